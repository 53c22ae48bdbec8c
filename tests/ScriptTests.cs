/*
 * Drives the compass and control scripts frame by frame through the stub's static Input and Time,
 * and compares the rotations they produce against Euler angles. Each check sets the sensor
 * readings, runs Update twice, and tests the resulting quaternion.
 */
using System;
using UnityEngine;
using Xunit;

// One class: Input and Time are static, and xunit runs classes in parallel.
public class ScriptTests
{
    // The scripts take a new x tilt or heading one frame after they see it move.
    static void Frames(MonoBehaviour script, float x, float y, float z, float heading)
    {
        Input.acceleration = new Vector3(x, y, z);
        Input.compass.magneticHeading = heading;
        script.SendMessage("Update");
        script.SendMessage("Update");
    }

    static bool Near(Transform transform, float x, float y, float z)
    {
        Quaternion a = transform.rotation, b = Quaternion.Euler(x, y, z);
        // A quaternion and its negative are the same rotation, hence the absolute dot product;
        // above 0.99999 the orientations differ by under about half a degree.
        return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.99999f;
    }

    [Fact]
    public void CompassTurnsNeedleToHeadingOutsideDelay()
    {
        var needle = new compass { CompasObject = new GameObject() };
        needle.SendMessage("Start");
        Time.deltaTime = 10;
        Frames(needle, 0, 0, -1, 90);
        Assert.True(Near(needle.CompasObject.transform, 90, 90, 0));
        // A 2 degree change in heading is expected to leave the needle where it was, while the 10
        // degree change below moves it.
        Frames(needle, 0, 0, -1, 92);
        Assert.True(Near(needle.CompasObject.transform, 90, 90, 0));
        Frames(needle, 0, 0, -1, 100);
        Assert.True(Near(needle.CompasObject.transform, 90, 100, 0));
        Time.deltaTime = 0.1f;
        Frames(needle, 0, 0, -1, 180);
        // At this smaller deltaTime the needle is expected to stop partway, at neither the old
        // heading nor the new one.
        Assert.False(Near(needle.CompasObject.transform, 90, 100, 0));
        Assert.False(Near(needle.CompasObject.transform, 90, 180, 0));
    }

    [Fact]
    public void ControlTiltsWithPhoneOutsideDelays()
    {
        var tilt = new control();
        tilt.SendMessage("Start");
        Frames(tilt, 0.5f, 0, -0.866f, 0);
        Assert.True(Near(tilt.transform, 90, 0, -30));
        Frames(tilt, 0, 0.5f, -0.866f, 0);
        Assert.True(Near(tilt.transform, 120, 0, 0));
        // A small shift from the last acceleration reading, which is expected to leave the tilt
        // unchanged.
        Frames(tilt, 0.017f, 0.515f, -0.866f, 0);
        Assert.True(Near(tilt.transform, 120, 0, 0));
    }
}

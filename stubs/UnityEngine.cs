// Stand-in for the Unity engine and the phone's sensors: the members the scripts call, so they run outside Unity.
// The readings and Time.deltaTime are set by whoever plays the engine's part.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }

    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();

        public void SendMessage(string methodName)
        {
            // A missing method makes this throw, unlike Unity, which by default logs an error.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class GameObject
    {
        public Transform transform { get; } = new Transform();
    }

    public class Transform
    {
        public Quaternion rotation = new Quaternion { w = 1 };

        /// <summary>
        /// Write-only in this stub, unlike Unity, where eulerAngles can also be read.
        /// </summary>
        public Vector3 eulerAngles
        {
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        static Quaternion From(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

        public static Quaternion Euler(float x, float y, float z)
        {
            const float Deg2Rad = 1 / Mathf.Rad2Deg;
            return From(N.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return From(N.Quaternion.Slerp(new N.Quaternion(a.x, a.y, a.z, a.w), new N.Quaternion(b.x, b.y, b.z, b.w), System.Math.Clamp(t, 0, 1)));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180 / System.MathF.PI;

        public static float Atan2(float y, float x) => System.MathF.Atan2(y, x);
        public static float Sqrt(float f) => System.MathF.Sqrt(f);
        public static float Pow(float f, float p) => System.MathF.Pow(f, p);
        public static float Round(float f) => System.MathF.Round(f);
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Gyroscope gyro = new Gyroscope();
        public static LocationService location = new LocationService();
        public static Compass compass = new Compass();
    }

    public class Gyroscope
    {
        public bool enabled;
    }

    public class LocationService
    {
        /// <summary>
        /// Does nothing in this stub, while in Unity it starts location updates.
        /// </summary>
        public void Start()
        {
        }
    }

    public class Compass
    {
        public bool enabled;
        public float magneticHeading;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}

/*
 * Turns the device's magnetic heading and accelerometer tilt into a smoothed rotation for
 * CompasObject each frame. Heading, X tilt and Z tilt each keep a reference value that is
 * re-sampled only after a reading leaves a band around it (delay, X_delay or Z_delay), so small
 * sensor jitter does not move the object.
 */
using UnityEngine;

public class compass : MonoBehaviour
{
    [SerializeField]
    public float TiltSpeed = 0.5f;
    public float X_delay = 0.02f;
    public float Z_delay = 0.02f;

    private bool firstStateX;
    private bool firstStateZ = true;

    float xrot1, xrot2;
    float zrot1, zrot2;

    public float delayTime = 0.5f;

    public GameObject CompasObject;

    public float delay = 2f;
    bool firstState = true;


    int X, Y, Z;
    float heading1, heading2;

   float min, max, mid;

    void Start()
    {
        Input.gyro.enabled = true;
        Input.location.Start();
        Input.compass.enabled = true;
    }

	void Update ()
    {
        Debug.Log(Input.compass.magneticHeading);

		if(firstState)
        {
            heading1 = Mathf.Round(Input.compass.magneticHeading);
            firstState = false;
        }      

        heading2 = Mathf.Round(Input.compass.magneticHeading);

        // With delay 2 and heading1 100, a reading of 103 sets firstState, and the next frame
        // takes the current rounded heading as heading1, while 101 leaves heading1 at 100.
        if(heading2 < heading1 - delay || heading2 > heading1 + delay)
        {
            firstState = true;
        }
        

        //ressource for x axes

        if (firstStateX)
        {
            // firstStateX starts false, so xrot1 stays 0 until a reading first differs from 0 by
            // more than X_delay radians.
            xrot1 = Mathf.Atan2(Input.acceleration.z, Input.acceleration.y);
            firstStateX = false;
        }

        xrot2 = Mathf.Atan2(Input.acceleration.z, Input.acceleration.y);

        if(xrot2 < xrot1 - X_delay || xrot2 > xrot1 + X_delay)
        {
            firstStateX = true;
        }

        float finalX = xrot1 * Mathf.Rad2Deg + 90;


        //resource foor 2 axes

        float r;
        float finalZ;


        if (firstStateZ)
        {
            r = Mathf.Sqrt(Mathf.Pow(Input.acceleration.y, 2) + Mathf.Pow(Input.acceleration.z, 2));
            zrot1 = Mathf.Atan2(Input.acceleration.x, r);
            firstStateZ = false;
        }

        zrot2 = Mathf.Atan2(Input.acceleration.x, Mathf.Sqrt(Mathf.Pow(Input.acceleration.y, 2) + Mathf.Pow(Input.acceleration.z, 2)));

        if (zrot2 < zrot1 - Z_delay || zrot2 > zrot1 + Z_delay)
        {
            firstStateZ = true;
        }

        finalZ = -zrot1 * Mathf.Rad2Deg;






        // Each frame moves Time.deltaTime * delayTime of the remaining angle, for example 0.016 *
        // 0.5 = 0.008, so the object eases toward the target.
        CompasObject.transform.rotation = Quaternion.Slerp(CompasObject.transform.rotation, Quaternion.Euler(finalX + 90, heading1, finalZ), Time.deltaTime * delayTime); 
	}
}

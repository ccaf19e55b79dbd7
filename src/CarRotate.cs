using UnityEngine;

/* This script makes a 3d object on ui screen to continuously rotate around its own axis and also move forward in a circular path */

public class CarRotate : MonoBehaviour
{
   /// <summary>
   /// Step interval is 1/180 s, so the car turns at most about 180 degrees per second, one degree
   /// per step.
   /// </summary>
   private float timeDelay = 0.0055555557f;
   private float time;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        if (time >= timeDelay)
        {
            transform.Rotate(0.0f, 1.0f, 0.0f);
            // Sine of one degree in radians, about 0.01745; times 1.25 each step gives about
            // 0.0218 units forward.
            transform.position = transform.position + transform.forward * (float)System.Math.Sin(0.017453292519943295) * 1.25f;
            time = 0.0f;
        }
    }
}

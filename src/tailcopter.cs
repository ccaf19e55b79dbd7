using UnityEngine;

/* This script makes tail rotor of helis rotate */

public class tailcopter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Two full turns per second about the local z axis, twice the main rotor's rate.
        transform.Rotate(0.0f, 0.0f, Time.deltaTime * 360 * 2f);
    }
}

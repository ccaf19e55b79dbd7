using UnityEngine;

/* This code makes heli do rotate */

public class cOPTERROATESCRIPT : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // One full turn per second about the local y axis, scaled by frame time.
        transform.Rotate(0.0f, Time.deltaTime * 360f, 0.0f);
    }
}

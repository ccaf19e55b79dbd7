using UnityEngine;

public class RotateBus : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about the local z axis at 90 degrees per second, independent of frame rate.
        transform.Rotate(0.0f, 0.0f, Time.deltaTime * 90f);
    }
}

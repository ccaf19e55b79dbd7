using UnityEngine;
using UnityEngine.SceneManagement;

/*This script works to load the splash to start screen*/
public class SceneSplashManager : MonoBehaviour
{
    private float timedelay = 1f;
    private float time;
    private int count;

    // Start is called before the first frame update
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("Hello");
        time += Time.deltaTime;

        // Counts once per second; the scene loads when count reaches 6, roughly seven seconds
        // after start.
        if (time >= timedelay)
        {
            if (count == 6)
            {
                // Load happens before the increment, so the check fires only once.
                SceneManager.LoadScene(1);
            }

            count++;
            Debug.Log(count);

            time = 0.0f;
        }
    }
}

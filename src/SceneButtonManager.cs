using UnityEngine;
using UnityEngine.SceneManagement;

/* This script work to load the scenes after clicking on respective buttons on splash screen */

public class SceneButtonManager : MonoBehaviour
{
    /// <summary>
    /// Scene indices follow the build settings order; reordering scenes there changes what each
    /// button loads.
    /// </summary>
    public void play_mode()
    {
        SceneManager.LoadScene(3);
    }

    public void instructions_mode()
    {
        SceneManager.LoadScene(2);
    }
    public void quit_mode()
    {
        Application.Quit();
    }
    public void book_mode()
    {
        Application.OpenURL("https://drive.google.com/file/d/FILE_ID/view?usp=sharing");
    }

    /// <summary>
    /// Loads the same scene index as play_mode.
    /// </summary>
    public void targetbased()
    {
        SceneManager.LoadScene(3);
    }
    public void targetless()
    {
        SceneManager.LoadScene(4);
    }
}

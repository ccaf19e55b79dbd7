/*
 * Finds the Vuforia virtual buttons on this object and its children in Start and registers a press
 * and a release handler on each. Presses are logged by button name, with ROAD, SEA and AIR getting
 * an extra message; releases do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Vuforia;

/* This script is for road, air and water based environment*/
public class Virtual_Button_Script : MonoBehaviour
{
    VirtualButtonBehaviour[] virtualButtons;
    void Start()
    {
        virtualButtons = GetComponentsInChildren<VirtualButtonBehaviour>();

        for (int i = 0; i < virtualButtons.Length; i++)
        {
            virtualButtons[i].RegisterOnButtonPressed( OnButtonPressed );
            virtualButtons[i].RegisterOnButtonReleased( OnButtonReleased );

        }
    }

    public void OnButtonPressed(VirtualButtonBehaviour  vb)
    {
        Debug.Log(vb.VirtualButtonName);

        // The name match is exact and case-sensitive, so any other name is only logged above.
        if(vb.VirtualButtonName== "ROAD")
        {
            Debug.Log("LAND Button Pressed");
        }

        else if(vb.VirtualButtonName == "SEA")
        {
            Debug.Log("SEA Button Pressed");
        }

        else if (vb.VirtualButtonName == "AIR")
        {
            Debug.Log("AIR Button Pressed");
        }
    }

    public void OnButtonReleased(VirtualButtonBehaviour vb)
    {
    }
}

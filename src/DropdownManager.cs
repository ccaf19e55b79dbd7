using UnityEngine;
using UnityEngine.UI;

/* This script works to select targetless and marker space based option 
 * through drop_down menu*/

public class DropdownManager : MonoBehaviour
{
    public Dropdown dropdown;
    private string selectedOption;

    public GameObject MidAir;
    public GameObject GroundPlane;
    public GameObject PlanefINDER;
    public GameObject pOSITIONER;
   // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reads the visible option text, so these strings must match the dropdown labels exactly;
        // any other label leaves objects unchanged.
        selectedOption = dropdown.options[dropdown.value].text;

        // Mid Air and Ground Plane each enable one stage with its positioner or plane finder and
        // disable the other pair.
        if (selectedOption == "Mid Air")
        {
            MidAir.SetActive(true);
            GroundPlane.SetActive(false);
            pOSITIONER.SetActive(true);
            PlanefINDER.SetActive(false);
        }

        else if (selectedOption == "Ground Plane")
        {
            Debug.Log("Ground Plane");
            MidAir.SetActive(false);
            GroundPlane.SetActive(true);
            pOSITIONER.SetActive(false);
            PlanefINDER.SetActive(true);
        }

    }
}

/*
 * Shows the on-screen controls for the chosen scheme each frame, and switches between forward and
 * reverse through the shared Reverse flag. Enabling it always starts in forward.
 */
using UnityEngine;

public class VehicleControllerMeta : MonoBehaviour
{
    public GameObject Steering;
    public GameObject Buttons;
    public GameObject Tilt;
    public GameObject forward;
    public GameObject reverse;

    void OnEnable()
    {
        Controller.Reverse = false;
        SetState();
    }

    void SetState()
    {
        // Only one of the two objects is active at a time, matching the current Reverse flag.
        reverse.SetActive(Controller.Reverse);
        forward.SetActive(!Controller.Reverse);
    }

	void Update ()
    {
		// The scheme is checked every frame, so a settings change applies without re-enabling; 1
		// is the wheel, 2 is tilt, and any other value, including 0, gives buttons.
		if(DataCentre.VehicleController == 1)
        {
            Steering.SetActive(true);
            Tilt.SetActive(false);
            Buttons.SetActive(false);
        }
        else if(DataCentre.VehicleController == 2)
        {
            Tilt.SetActive(true);
            Steering.SetActive(false);
            Buttons.SetActive(false);
        }
        else
        {
            Buttons.SetActive(true);
            Tilt.SetActive(false);
            Steering.SetActive(false);
        }
	}

    public void Reverse()
    {
        Controller.Reverse = true;
        SetState();
    }

    public void Forward()
    {
        Controller.Reverse = false;
        SetState();
    }
}

/*
 * Stores the chosen control scheme number and flips the shared sound and music flags.
 */
using UnityEngine;

public class SettingsMenuController : IMenuController
{
    public void SelectControls(int val)
    {
        // VehicleControllerMeta reads 1 as wheel, 2 as tilt, anything else as buttons.
        DataCentre.VehicleController = val;
    }

    public void ToggleSound()
    {
        DataCentre.Sound = !DataCentre.Sound;
    }

    public void ToggleMusic()
    {
        DataCentre.Music = !DataCentre.Music;
    }
}

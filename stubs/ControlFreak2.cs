// Stand-in for the ControlFreak2 touch-input package, which can't be had here: its input hands on
// to the engine's Input, so the keyboard plays the touch controls.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
        public static bool GetButton(string buttonName) => Input.GetButton(buttonName);
        public static bool GetKey(KeyCode key) => Input.GetKey(key);
    }
}

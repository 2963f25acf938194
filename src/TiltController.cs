/*
 * Sets steering each frame from the device's sideways tilt, multiplied by five.
 */
using UnityEngine;
using ControlFreak2;

public class TiltController : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        Controller.Steer = Input.acceleration.x * 5;
    }
}

/*
 * Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;
using ControlFreak2;
using VehicleBehaviour;

public class VehicleMenu : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}

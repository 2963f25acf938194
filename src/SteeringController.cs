using UnityEngine;
using ControlFreak2;

public class SteeringController : MonoBehaviour
{
    void Update()
    {
        // The wheel's axis runs from -1 to 1, as Steer does.
        Controller.Steer = CF2Input.GetAxis("Horizontal");
    }
}

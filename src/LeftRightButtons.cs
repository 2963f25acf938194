/*
 * Drives the shared Steer value from the arrow keys, easing it toward -1 or 1 while a key is held
 * and back to 0 when neither is.
 */
using UnityEngine;
using ControlFreak2;

public class LeftRightButtons : MonoBehaviour
{
    void Update()
    {
        if (CF2Input.GetKey(KeyCode.LeftArrow))
        {
            // At 7 units per second, a full swing from 0 to -1 takes about 0.14 seconds.
            Controller.Steer = Mathf.MoveTowards(Controller.Steer, -1, 7 * Time.deltaTime);
        }
        else if (CF2Input.GetKey(KeyCode.RightArrow))
        {
            Controller.Steer = Mathf.MoveTowards(Controller.Steer, 1, 7 * Time.deltaTime);
        }
        else
        {
            Controller.Steer = Mathf.MoveTowards(Controller.Steer, 0, 7 * Time.deltaTime);
        }
    }
}

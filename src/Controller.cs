/*
 * Reads input once per frame into static fields that other scripts read; Steer and Reverse are not
 * set here but are written by the steering and button scripts.
 */
using UnityEngine;
using ControlFreak2;

public class Controller : MonoBehaviour
{

    void Update()
    {
        Accel = CF2Input.GetAxis("Vertical");
        Brake = CF2Input.GetButton("Jump");
        Up = CF2Input.GetKey(KeyCode.LeftShift);
        Down = CF2Input.GetKey(KeyCode.RightShift);
        Fire = Input.GetKey(KeyCode.F);
    }
    public static float Accel;
    public static float Steer = 0;
    public static bool Brake;
    public static bool Up;
    public static bool Down;
    public static bool Reverse;
    public static bool Fire;
}

// Stand-in for Realistic Car Controller, a Unity asset that is not here: plain fields only, with the
// members that the game sets. Driving physics and camera rendering are not rebuilt.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
    public float distance;
    public float height;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl;
}

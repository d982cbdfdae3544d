// Stand-in for the car-physics package's car controller and follow camera: no physics and no camera, only
// the members the scripts use (the controller is switched by enabled; the camera follows playerCar).
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { }

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}

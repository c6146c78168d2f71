// Stand-in for the Realistic Car Controller package's car controller: it holds the control flags that the
// scripts set. Car physics is not rebuilt.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool mobileController;
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
}

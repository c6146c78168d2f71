// Stand-ins for the camera follow scripts SmoothFollow and CarSmoothFollow: plain components that the
// scripts switch on and off. Camera rigs are not rebuilt.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
}

public class CarSmoothFollow : MonoBehaviour
{
}

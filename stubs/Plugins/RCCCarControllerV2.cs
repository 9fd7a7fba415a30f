// Stand-in for the vehicle controller plug-in's car controller: the scripts only switch it off when
// the truck is parked, so it is a plain behaviour that drives nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

/*
 * Holds a flag that WiFi sets once a town's population is counted.
 */
using UnityEngine;

public class BoolTown : MonoBehaviour {

    public bool townOff;
}

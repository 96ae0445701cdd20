using UnityEngine;

public class Rotation : MonoBehaviour {

    public float dirRot;
    public float speed;

    // Update is called once per frame
    public void Update () {
        // Rotates about the up axis scaled by dirRot, at speed degrees per second.
        transform.Rotate(Vector3.up * dirRot,speed * Time.deltaTime);
    }
}

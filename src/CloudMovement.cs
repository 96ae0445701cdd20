/*
 * Scrolls the cloud texture sideways by Changed every frame, so its speed depends on the frame
 * rate.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour {
    public float Changed;

    void Update()
    {

        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(GetComponent<Renderer>().material.mainTextureOffset.x + Changed, 0f);
    }

}

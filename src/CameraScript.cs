/*
 * Pans the camera with the keyboard axes inside fixed bounds. Update works out a clamped step for
 * each axis, FixedUpdate applies it, and stopMove switches whether steps are zero.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

    private Vector3 movVector;
    /// <summary>
    /// Flipped by stopMove; while false, every step is zero, so the camera stays put.
    /// </summary>
    private bool allowMov = true;
    private void Update()
    {
        float zAxis = moveFunction(Input.GetAxis("Vertical"), transform.position.z, -4200f, 4200f);

        // X stays between -8000 and -1000, while Z stays between -4200 and 4200.
        float xAxis = moveFunction(Input.GetAxis("Horizontal"), transform.position.x, -8000f, -1000f);

        movVector = new Vector3(xAxis, 0, zAxis);
    }

    private void FixedUpdate()
    {
        transform.position += movVector;
    }

    private float moveFunction(float direction, float position, float minvalue, float maxvalue)
    {
        if (allowMov)
        {
            // Each axis unit gives 30 world units per physics step, and no step passes a bound.
            direction = Mathf.Clamp(position + direction * 30, minvalue, maxvalue) - position;
        } else
        {
            direction = 0;
        }
        return direction;
    }

    public void stopMove()
    {
        // This toggles rather than sets, so each lock call needs exactly one matching unlock call.
        allowMov = !allowMov;
    } 
}

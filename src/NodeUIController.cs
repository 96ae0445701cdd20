/*
 * Deactivates its game object as soon as Unity runs Start on it.
 */
using UnityEngine;

public class NodeUIController : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }

}

/*
 * Hides its own game object when Unity first calls Start.
 */
using UnityEngine;

public class MenuUIControler : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }

}

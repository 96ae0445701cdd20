/*
 * Tracks contact with Node-tagged colliders in activate and counts frames, checking the flag on
 * every 60th frame.
 */
using UnityEngine;

public class Counter : MonoBehaviour
{

    public GameObject game;

    private Manager manager;
    private int townCountStable;
    private bool activate;
    private int i = 0;
    // Use this for initialization
    void Start()
    {
        // game must be assigned and carry a Manager.
        manager = game.GetComponent<Manager>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Node")
        {
            activate = true;
        }
    }

    void OnCollisionExit()
    {
        // Any exit clears the flag, even if another Node contact is still touching.
        activate = false;
    }

    // Update is called once per frame
    void Update()
    {
        i++;
        if (i % 60 == 0)
        {
            if (activate == true)
            { 
            }
        }
    }
}

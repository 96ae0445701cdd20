/*
 * Records an exit button press, which NodeCheckClick reads and resets.
 */
using UnityEngine;

public class NodeExitOption : MonoBehaviour {

    public bool exitClicked;

    public void ExitUI()
    {
        exitClicked = true;
    }

}

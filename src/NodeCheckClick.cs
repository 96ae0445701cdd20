/*
 * Opens the node panel when a node is clicked. It locks the camera, saves where it was, moves it
 * onto the node and tells TowerSpawnScript which slot is chosen. Update then waits for the flag
 * from NodeExitOption, puts the camera back, unlocks it and hides the panel. Only the node with
 * nodePush set answers the exit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NodeCheckClick : MonoBehaviour
{
    public Vector3 nodePosition;
    private Vector3 originalCamera;
    public bool isClicked;
    public int place;
    public bool nodePush;

    private TowerSpawnScript tower;
    private CameraScript cameraScript;
    private NodeExitOption nodeExitOption;
    private NodeUIController nodeUIController;

    void Awake()
    {
        // NodeUI and Exit must be active at Awake for Find to locate them; the references still
        // work after they are hidden.
        nodeUIController = GameObject.Find("NodeUI").GetComponent<NodeUIController>();
        nodeExitOption = GameObject.Find("Exit").GetComponent<NodeExitOption>();

        tower = GameObject.Find("TowerSpawnObj").GetComponent<TowerSpawnScript>();
    }

    void Start()
    {
        cameraScript = GameObject.Find("CameraGameObj").GetComponent<CameraScript>();
    }

    void OnMouseDown()
    {
        // A click while the node UI is open does nothing, so it can't overwrite the saved camera
        // position. Only the opening click locks movement, and the exit branch in Update unlocks it.
        if (!nodeUIController.gameObject.activeSelf)
        {
            cameraScript.stopMove();
            nodeUIController.gameObject.SetActive(true);
            nodePosition = gameObject.transform.position;
            originalCamera = cameraScript.gameObject.transform.position;
            cameraScript.gameObject.transform.position = nodePosition;
            // This picks the spawner slot used by the next tower button click.
            tower.place = place;
            nodePush = true;
        }

    }

    void Update()
    {

        if (nodePush && nodeExitOption.exitClicked)
        {
            cameraScript.gameObject.transform.position = originalCamera;
            // This second toggle undoes the one made when the panel opened.
            cameraScript.stopMove();

            // Clearing the flag keeps the next opened node from closing at once.
            nodeExitOption.exitClicked = false;
            nodePush = false;
            nodeUIController.gameObject.SetActive(false);

        }
    }

}

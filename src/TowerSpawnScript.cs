using UnityEngine;

public class TowerSpawnScript : MonoBehaviour {

    private GameObject towerOne;
    private GameObject towerTwo;
    private GameObject towerThree;

    private CameraScript cameraScript;
    private Vector3 camPosition;

    public bool spawned;
    public int count;

    /// <summary>
    /// There is one slot per node. The array gets 15 entries in Start, so place must be between 0
    /// and 14.
    /// </summary>
    public bool[] spawner;
    public int place;

    void Start ()
    {
        spawner = new bool[15];
        cameraScript = GameObject.Find("CameraGameObj").GetComponent<CameraScript>();
        spawned = false;
    }

    void Update ()
    {
        // The prefab names must exist under a Resources folder, or the loads return null.
        towerOne = (GameObject)(Resources.Load("Small Tower"));
        towerTwo = (GameObject)(Resources.Load("Medium Tower"));
        towerThree = (GameObject)(Resources.Load("Large Tower"));
    }

    public void TowerOneClick()
    {
        SpawnTower(towerOne);
    }

    public void TowerTwoClick()
    {
        SpawnTower(towerTwo);
    }

    public void TowerThreeClick()
    {
        SpawnTower(towerThree);
    }

    private void SpawnTower(GameObject tower)
    {
        // spawned tells whether this node's slot was already marked, so a node holds one tower.
        spawned = spawner[place];
        spawner[place] = true;

        // A tower is placed at the camera position, which sits on the clicked node.
        if (spawned == false)
        {
            camPosition = cameraScript.transform.position;
            Instantiate(tower, camPosition, Quaternion.identity);
            spawned = true;
            count++;
        }
        
       

    }

}

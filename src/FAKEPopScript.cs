/*
 * Shows Manager.coveredPopulation in this object's Text while spawned is set, and adds the tower
 * count to its own population field.
 */
using UnityEngine;
using UnityEngine.UI;

public class FAKEPopScript : MonoBehaviour {
    public int population;
    public Manager manager;
    private TowerSpawnScript towerSpawnScript;
    // Use this for initialization
    void Start () {
        towerSpawnScript = GameObject.Find("TowerSpawnObj").GetComponent<TowerSpawnScript>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (towerSpawnScript.spawned)
        {
            // This runs every frame while spawned is true, so population grows by count each
            // frame, not once per tower.
            population += towerSpawnScript.count;
            gameObject.GetComponent<Text>().text = "Population: " + manager.coveredPopulation;
        }
      
	}
}

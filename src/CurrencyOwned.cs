/*
 * Shows the Manager's currency in this object's Text, refreshed each frame but only while
 * TowerSpawnScript reports spawned.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyOwned : MonoBehaviour {
    public Manager manager;
    private TowerSpawnScript towerSpawnScript;
	
    void Start()
    {
        towerSpawnScript = GameObject.Find("TowerSpawnObj").GetComponent<TowerSpawnScript>();
    }

	void Update () {
        if (towerSpawnScript.spawned)
        {
            gameObject.GetComponent<Text>().text = "Currency: " + manager.Currency;
        }
	}
}

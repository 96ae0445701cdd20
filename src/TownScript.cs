using UnityEngine;

public class TownScript : MonoBehaviour {
    /// <summary>
    /// Private field.
    /// </summary>
    private int townNum = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

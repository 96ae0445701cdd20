/*
 * Adds coverage when this tower touches a Town. A town's first contact raises
 * Manager.MaxcoverDailyPopulation by maxPopulation / conv, and the town's BoolTown flag then
 * blocks repeat counts.
 */
using UnityEngine;

public class WiFi : MonoBehaviour {
    private Manager manager;
    public float conv;
    public int a = 0;
    public GameObject[] game;
    private int TownCount;
    // Use this for initialization

    void Start()
    {
        game = new GameObject[5];
        manager = GameObject.Find("Manager").GetComponent<Manager>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Town")
        {
            if (collision.collider.gameObject.GetComponent<BoolTown>().townOff == false)
            {
                float maxPop = manager.MaxPop();

                // For example, a conv of 100 adds 65000 of the 6,500,000 maximum.
                manager.MaxcoverDailyPopulation += (maxPop / conv);

                collision.collider.gameObject.GetComponent<BoolTown>().townOff = true;
            }
        }
    }
}

/*
 * Exposes a GameObject field, game, and a public spawn method.
 */
using UnityEngine;

public class SpawnTower : MonoBehaviour {
public GameObject game;

    public void spawn()
    {
    }
}

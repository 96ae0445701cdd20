/*
 * Loads the TestLvl scene when this object is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Play : MonoBehaviour {

    void OnMouseDown()
    {
        SceneManager.LoadScene("TestLvl");
    }
}

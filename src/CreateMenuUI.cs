/*
 * Shows the menu panel again whenever the Cancel button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateMenuUI : MonoBehaviour {

    private MenuUIControler menuUi;

    void Awake ()
    {
        // Find locates only active objects, so MenuUi must be active when this Awake runs.
        menuUi = GameObject.Find("MenuUi").GetComponent<MenuUIControler>();
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Cancel"))
        {
            Debug.Log("Meme");
            menuUi.gameObject.SetActive(true);
        }
	}
}

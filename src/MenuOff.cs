/*
 * Hides the MenuUi panel when Whatever is called; CreateMenuUI shows it again on Cancel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOff : MonoBehaviour {

    private MenuUIControler menuUi;

    void Awake ()
    {
        menuUi = GameObject.Find("MenuUi").GetComponent<MenuUIControler>();
    }

    public void Whatever()
    {
            menuUi.gameObject.SetActive(false);
    }

}

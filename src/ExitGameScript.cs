/*
 * Exposes GameExit, which closes the running player application.
 */
using UnityEngine;

public class ExitGameScript : MonoBehaviour {

    public ExitGameScript()
    {
    }

    public void GameExit()
    {
        Application.Quit();
    }
}

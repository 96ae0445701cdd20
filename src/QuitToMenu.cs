/*
 * Loads MainScene when QuitMenu is called from the UI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitToMenu : MonoBehaviour {

    public void QuitMenu ()
    {
        SceneManager.LoadScene("MainScene");
    }

}

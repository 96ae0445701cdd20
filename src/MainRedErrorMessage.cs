/*
 * On click, shows an unavailable-level message in the LevelUnavaliable text, then a coroutine
 * clears it two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MainRedErrorMessage : MonoBehaviour {

    void OnMouseDown ()
    {
        GameObject.Find("LevelUnavaliable").GetComponent<Text>().text = "Level Unavaliable";
        Debug.Log("text");
        StartCoroutine(Wait());
    }

    System.Collections.IEnumerator Wait()
    {
        // This waits in scaled time, so a timeScale of zero holds the message on screen.
        yield return new WaitForSeconds(2);
        GameObject.Find("LevelUnavaliable").GetComponent<Text>().text = string.Empty;
    }
}

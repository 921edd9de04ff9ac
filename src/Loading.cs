/*
 * Resets timeScale so the scaled five-second wait can elapse, then loads "Startmenu".
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{

	// Use this for initialization
    void Start()
    {
        Time.timeScale = 1.0f;
        StartCoroutine(LoadMainMenu());
    }
    IEnumerator LoadMainMenu()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("Startmenu");
    }
}

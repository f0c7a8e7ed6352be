/*
 * Drives the home screen: Start writes the application version into the Version text and plays a
 * sound through AudioManager, and ExitHome shows LoadingScreen, waits one second, then loads the
 * World scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HomeManager : MonoBehaviour
{
    public GameObject Version;
    public GameObject LoadingScreen;

    // Start is called before the first frame update
    void Start()
    {
        

        //Updating
        UpdateVersion();

        //Play music
        AudioManager.instance.Play("MG_complete");
    }

    public void UpdateVersion()
    {
        Version.GetComponent<Text>().text = "v " + Application.version;

    }

    public void ExitHome()
    {
        StartCoroutine(ExitAnimation());
    }

    IEnumerator ExitAnimation()
    {
        LoadingScreen.gameObject.SetActive(true);

        yield return new WaitForSeconds(1.0f);

        SceneManager.LoadScene("World");

    }
}

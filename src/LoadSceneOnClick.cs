/*
 * Routes a UI click to a scene, tutorial, reward or link action chosen by the Metodo string set on
 * the component, passing Param or Num as its argument. Level and game-mode buttons carry their
 * data in their own GameObject name. LoadGameMode stores that name as the current game mode, and
 * LoadLevel parses its name as a level number and loads the scene named after that mode. Most
 * actions log through GameController.debugNumber and so need GameController.instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LoadSceneOnClick : MonoBehaviour, IPointerDownHandler, IPointerClickHandler {
	//Variables

	private string levelName;
	private string gameModeName;

    private int level;

    /// <summary>
    /// Compared against exact, case-sensitive string cases; a value that matches none of them only
    /// logs.
    /// </summary>
    public string Metodo;
    /// <summary>
    /// Used as the scene name for LoadScene, the panel name for LoadWorld and the URL for
    /// SocialButton; Num is the star amount or the tutorial selector.
    /// </summary>
    public string Param;
    public int Num;

    //Seleziona il metodo corretto per il bottone
     public void OnPointerClick(PointerEventData eventData)
     {
        switch (Metodo)
        {
            case "LoadLevel":
                {
                    LoadLevel();
                    break;
                }
            case "LoadNextLevel":
                {
                    LoadNextLevel();
                    break;
                }
            case "LoadGameMode":
                {
                    LoadGameMode();
                    break;
                }
            case "LoadWorld":
                {
                    LoadWorld(Param);
                    break;
                }
            case "LoadScene":
                {
                    LoadScene(Param);
                    break;
                }
            case "AddStars":
                {
                    AddStars(Num);
                    break;
                }
            case "SocialButton":
                {
                    SocialButton(Param);
                    break;
                }
            case "Tutorial_Ok":
                {
                    Tutorial_Ok(Num);
                    break;
                }
            case "Tutorial_Panel":
                {
                    Tutorial_Panel(Num);
                    break;
                }
            default:
                {
                    Debug.Log("LOAD SCENE ON CLICK: Nessun metodo lanciato...");
                    break;
                }
        }

     }

     public void OnPointerDown(PointerEventData eventData)
     {
     }

    //Carico una scena
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Carico la scena: " + sceneName);
    }

    //Carico la scena di world con panelToOpen
    public void LoadWorld(string panelToOpen)
    {
        GameController.instance.PANEL_TO_OPEN = panelToOpen;
        GameController.instance.save("panelToOpen", panelToOpen);
        // Una pausa ancora attiva finisce qui, altrimenti la mappa resterebbe ferma
        if (Time.timeScale == 0) GameController.instance.setPause();
        SceneManager.LoadScene("World");
        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Apro World con il pannello " + panelToOpen);
    }

    //Aggiungo stelle
    public void AddStars(int stars)
    {
        // Credits the stars first and then asks for an interstitial; GameOver shows the new total
        // on its next frame.
        GameController.instance.save("stars", (GameController.instance.loadInt("stars") + stars));
        GameController.instance.Show_Intestitial();
    }

    // METODO DISMESSO!!!!!
    public void StopMinigames()
    {
        GameController.instance.playMinigames = false;
        SceneManager.LoadScene("World");
        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Carico la scena: World");
    }

    // Social button
    public void SocialButton(string url)
    {
        Application.OpenURL(url);
    }

    // Logica pulsanti tutorial
    public void Tutorial_Ok(int number)
    {
        // Logica per chiudere il tutorial
        if(number == 1)
        {
            // Cases 1 and 2 close the panel in place and differ only in the tutorial step they
            // pass. Any other number also passes 13 but reloads World instead of closing a panel.
            GameController.instance.UImanager("null");
            GameController.instance.UpdateTutorial(1);
        }
        else if(number == 2)
        {
            GameController.instance.UImanager("null");
            GameController.instance.UpdateTutorial(13);
        }
        else
        {
            GameController.instance.UpdateTutorial(13);
            SceneManager.LoadScene("World");
        }
    }

    // Logica per disattivare pannello tutorial
    public void Tutorial_Panel(int panel)
    {
        // Each case pairs a UI array index with a child index, for example panel 2 hides child 3
        // of UI[10], so the hierarchy must keep those positions.
        switch(panel)
        {
            case 0:
                {
                    GameController.instance.UI[0].transform.GetChild(8).gameObject.SetActive(false);
                    break;
                }
            case 1:
                {
                    GameController.instance.UI[5].transform.GetChild(6).gameObject.gameObject.SetActive(false);
                    break;
                }
            case 2:
                {
                    GameController.instance.UI[10].transform.GetChild(3).gameObject.SetActive(false);
                    break;
                }
            case 3:
                {
                    GameController.instance.UI[1].transform.GetChild(6).gameObject.SetActive(false);
                    break;
                }
            case 4:
                {
                    GameController.instance.UI[4].transform.GetChild(3).gameObject.SetActive(false);
                    break;
                }
            default:
                {
                    Debug.Log("Il pannello tutorial non esiste!");
                    break;
                }
        }
    }

    public void LoadLevel(){		
        // StopMinigames is the only place in this class that clears this flag again.
        GameController.instance.playMinigames = true;

        levelName = this.gameObject.name;
        // A failed parse leaves level at 0, so a button named "7" selects level 7 while a name
        // that is not a number selects level 0.
        int.TryParse(levelName, out level);
		
		GameController.instance.setCurrentLevel(level);

        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Carico il livello: " + levelName);
        //Carico la scena relativa alla game mode corrente
        SceneManager.LoadScene(GameController.instance.getCurrentGameMode());
	}

	/// <summary>
	/// Loads the last stored scene name; GameModePanel stores the current game mode there, so this
	/// reloads that mode's scene.
	/// </summary>
	public void LoadNextLevel(){	
		//Carico la scena successiva
        SceneManager.LoadScene(GameController.instance.getCurrentSceneName());
        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Carico la scena seguente");
	}

	public void LoadGameMode(){
		// The button's name becomes the mode name, and it must also be a scene name because
		// LoadLevel loads a scene by it.
		gameModeName = gameObject.name;

        GameController.instance.setCurrentGameMode(gameModeName);

        Debug.Log(GameController.instance.debugNumber() + "LOAD SCENE ON CLICK: Carico la game mode: " + gameModeName);
        
        //Apro il pannello con i livelli
        GameController.instance.UImanager("Livelli");
        
	}
}

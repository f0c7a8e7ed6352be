/*
 * Colours the level buttons of the current game mode when the panel starts. The mode name comes
 * from GameController, is shown in this object's Text and is stored as the scene name that
 * LoadNextLevel loads. The same name keys the saved int array of level states.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameModePanel : MonoBehaviour {

    private GameObject button;
    private Text gameModeText;
    private string currentGameMode;
    private int[] arrayOfButton;
    private string buttonName;
    public Sprite newSprite;

    void Start () {
        // Must run first, because it sets currentGameMode, which setButtonState uses as the save
        // key.
        setGameModeText();
        setButtonState();
    }

    // Setto il Text della gamemode in base a quella attuale
    private void setGameModeText(){
        currentGameMode = GameController.instance.getCurrentGameMode();
        GameController.instance.setCurrentSceneName(currentGameMode);

        gameModeText = this.gameObject.GetComponent<Text>();
        gameModeText.text = currentGameMode;
        Debug.Log(GameController.instance.debugNumber() + "GAME MODE PANEL: Aggiorno il testo della game mode");
    }

    // Setto lo stato del bottone in base alla gameMode e al suo esito (errore, passato, superato)
    private void setButtonState(){
        Debug.Log(GameController.instance.debugNumber() + "GAME MODE PANEL: Aggiorno l'array dei bottoni relativi ai livelli");

        arrayOfButton = GameController.instance.loadIntArray(currentGameMode);
    
        // Buttons are found by name, so entry i drives the object named i, and indices 0 and
        // Length-1 are not read.
        for(int i=1;i<arrayOfButton.Length-1;i++){
            buttonName = ""+i;

            button = GameObject.Find(buttonName);
            // States other than 0, 1 and 2 leave the button as it is; only state 0 disables its
            // Button.
            if(arrayOfButton[i] == 0){
                button.GetComponent<Image>().color = new Color(0.93f, 0.28f, 0.18f, 1);
                button.GetComponent<Button>().enabled = false;
            }else if(arrayOfButton[i] == 1){
                button.GetComponent<Image>().color = new Color(1.0f, 0.51f, 0.18f, 1);
            }else if(arrayOfButton[i] == 2){
                button.GetComponent<Image>().color = new Color(0.48f, 0.77f, 0.46f, 1);
            }
        }
    }
}

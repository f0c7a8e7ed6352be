/*
 * On Start, styles one button per character from the stored "Characters" int array. The button for
 * index i is the GameObject named by i's digits, and its stored state picks its sprite. The array
 * needs at least as many entries as the character count, and every named button must exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    GameObject button;
    /// <summary>
    /// One state per character, indexed in the same order as the buttons.
    /// </summary>
    int[] arrayOfButton;
    int numberOfChar;

    string buttonName;

    // Start is called before the first frame update
    void Start()
    {
                setButtonState();
    }

    void setButtonState()
    {
        Debug.Log(GameController.instance.debugNumber() + "GAME MODE PANEL: Aggiorno l'array dei bottoni relativi ai livelli");
        arrayOfButton = GameController.instance.loadIntArray("Characters");
        numberOfChar = GameController.instance.getNumberOfCharacters();

        //Settiamo i bottoni
        for (int i = 0; i < numberOfChar; i++)
        {
            buttonName = i.ToString();
            // GameObject.Find returns only active objects, so an inactive button with this name is
            // not found.
            button = GameObject.Find(buttonName);

            Debug.Log("Indice: " + i + ", valore: " + arrayOfButton[i]);
            // State 0 sets the "Home-min" sprite and disables clicks. Sprites load by name from a
            // Resources folder.
            if (arrayOfButton[i] == 0)
            {
                button.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home-min");
                button.GetComponent<Button>().interactable = false;
            }

            else if (arrayOfButton[i] == 1)
            {
                // States 1 and 2 change only the sprite and never set interactable back to true.
                // Any other value leaves the button as it is.
                button.GetComponent<Image>().sprite = Resources.Load<Sprite>("Player-min");
            }
            else if (arrayOfButton[i] == 2)
            {
                button.GetComponent<Image>().sprite = Resources.Load<Sprite>("News-min");
            }
        }
    }
}

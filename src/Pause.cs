/*
 * Calls GameController's setPause from a UI event and logs the press.
 */
using UnityEngine;


public class Pause : MonoBehaviour
{
    public void Paused()
    {
        GameController.instance.setPause();

        Debug.Log(GameController.instance.debugNumber() + "PAUSE: Seleziono la pausa");
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    public void restartScene()
    {
        // Reloads the scene named by GameController, not a fixed name, so the same button works in
        // any scene.
        SceneManager.LoadScene(GameController.instance.getCurrentSceneName());

        Debug.Log(GameController.instance.debugNumber() + "RESTART: Ricarico la scena " + GameController.instance.getCurrentSceneName());
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    public void restartScene()
    {
        // Reloads the scene named by GameController, not a fixed name, so the same button works in
        // any scene. A pause still on ends here, or the reloaded scene would stay frozen.
        if (Time.timeScale == 0) GameController.instance.setPause();
        SceneManager.LoadScene(GameController.instance.getCurrentSceneName());

        Debug.Log(GameController.instance.debugNumber() + "RESTART: Ricarico la scena " + GameController.instance.getCurrentSceneName());
    }
}

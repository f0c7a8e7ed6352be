using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

// Gestisce tutti gli eventi di cliccamento che avvengono nella scena delle opzioni
public class OptionManager : MonoBehaviour, IPointerDownHandler
{
    // Metodo selezionato
    public string Metodo;

    /// <summary>
    /// Metodo must match one of the case names exactly; anything else only logs.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (Metodo)
        {
            // Accende o spegne l audio
            case "AudioOnOff": AudioOnOff(); break;

            // Accende o spegne i suoni
            case "SoundOnOff": SoundOnOff(); break;

            // Elimina tutti i dati salvati nel gioco
            case "ResetApplication": ResetApplication(); break;

            // Lancia un messaggio di errore 
            default: Debug.Log("OPTION MANAGER: Nessun metodo lanciato..."); break;
        }
    }

    // Elimina il salvataggio e ricarica la scena "World"
    public void ResetApplication()
    {
        // Elimina tutti i dati salvati nel gioco
        PlayerPrefs.DeleteAll();

        // Carica la scena del mondo
        SceneManager.LoadScene("World");
    }

    // Accende o spegne l audio
    public void AudioOnOff()
    {
        // Inverte l abilitazione dell audio
        GameController.instance.OPTION_Audio_On_Off = !GameController.instance.OPTION_Audio_On_Off;

        // Salva abilitazione dell audio
        GameController.instance.save("Audio", GameController.instance.OPTION_Audio_On_Off);

        // Aggiorna lo stato on/off dell audio
        GameController.instance.OPTION_Update_Option();
    }

    // Accende o spegne i suoni
    public void SoundOnOff()
    {
        // Inverte l abilitazione dei suoni
        GameController.instance.OPTION_Sound_On_Off = !GameController.instance.OPTION_Sound_On_Off;

        // Salva abilitazione dei suoni
        GameController.instance.save("Sound", GameController.instance.OPTION_Sound_On_Off);

        // Aggiorna lo stato on/off dei suoni
        GameController.instance.OPTION_Update_Option();
    }

}

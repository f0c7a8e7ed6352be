using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// Gestisce la traduzione del testo nelle varie lingue
public class LanguageManager : MonoBehaviour, IPointerDownHandler
{
    // Metodo da lanciare
    public string Metodo;

    // Lingua da cambiare
    public string Lingua;

    // Testo del bottone che indica la lingua corrente
    public Text currentLanguage;

    // Tipo di testo del bottone da cambiare in base alla lingua
    public string Testo;
	

    /// <summary>
    /// Runs once when the object starts, so labels set here do not follow a later language change
    /// unless the scene is reloaded or the object is re-enabled. The language goes to the
    /// currentLanguage label; every other text to a Text component on this same game object.
    /// </summary>
    private void Start()
    {
        // Controlla che il bottone esiste 
        if (currentLanguage != null)
        {
            // When currentLanguage is assigned, the label shows the word for "language" followed
            // by the name of the current language. An unknown language value only logs, leaving
            // the label untouched.
            switch (GameController.instance.Game_Language)
            {
                // Imposta il testo del bottone con la lingua selezionata
                case "Italiano": currentLanguage.text = Language.Get.Lingua + ": " + Language.Get.Italiano; break;
                // Each language name comes from Language.Get, so it appears in the chosen language
                // rather than as the raw key.
                case "Inglese": currentLanguage.text = Language.Get.Lingua + ": " + Language.Get.Inglese; break;
                case "Francese": currentLanguage.text = Language.Get.Lingua + ": " + Language.Get.Francese; break;
                case "Tedesco": currentLanguage.text = Language.Get.Lingua + ": " + Language.Get.Tedesco; break;
                case "Spagnolo": currentLanguage.text = Language.Get.Lingua + ": " + Language.Get.Spagnolo; break;
                default: Debug.Log("error!"); break;
            }
        }

        // Testo is matched against fixed keys that must be spelled exactly as here, including
        // underscores and case. A typo in the inspector falls through to the default and leaves
        // the label unchanged. This switch runs even when the language switch above has already
        // written the label, so a non-matching Testo keeps that earlier text.
        switch (Testo)
        {
            // Imposta il testo dell bottone con "Opzioni"
            case "Opzioni": gameObject.GetComponent<Text>().text = Language.Get.Opzioni; break;

            // Imposta il testo dell bottone con "Musica"
            case "Musica": gameObject.GetComponent<Text>().text = Language.Get.Musica; break;

            // Imposta il testo dell bottone con "Suoni"
            case "Suoni": gameObject.GetComponent<Text>().text = Language.Get.Suoni; break;

            // Imposta il testo dell bottone con "Cambia lingua"
            case "Cambia_lingua": gameObject.GetComponent<Text>().text = Language.Get.Cambia_lingua; break;

            // Imposta il testo dell bottone con "Si"
            case "Si": gameObject.GetComponent<Text>().text = Language.Get.Si; break;

            // Imposta il testo dell bottone con "No"
            case "No": gameObject.GetComponent<Text>().text = Language.Get.No; break;

            // Imposta il testo dell bottone con "Lingua"
            case "Lingua": gameObject.GetComponent<Text>().text = Language.Get.Lingua; break;

            // Imposta il testo dell bottone con "Italiano"
            case "Italiano": gameObject.GetComponent<Text>().text = Language.Get.Italiano; break;

            // Imposta il testo dell bottone con "Inglese"
            case "Inglese": gameObject.GetComponent<Text>().text = Language.Get.Inglese; break;

            // Imposta il testo dell bottone con "Francese"
            case "Francese": gameObject.GetComponent<Text>().text = Language.Get.Francese; break;

            // Imposta il testo dell bottone con "Tedesco"
            case "Tedesco": gameObject.GetComponent<Text>().text = Language.Get.Tedesco; break;

            // Imposta il testo dell bottone con "Spagnolo"
            case "Spagnolo": gameObject.GetComponent<Text>().text = Language.Get.Spagnolo; break;

            // Imposta il testo dell bottone con "Cancella i progressi"
            case "Cancella_i_progressi": gameObject.GetComponent<Text>().text = Language.Get.Cancella_i_progressi; break;

            // Imposta il testo dell bottone con "Deposito"
            case "Deposito": gameObject.GetComponent<Text>().text = Language.Get.Deposito; break;

            // Imposta il testo dell bottone con "Minigiochi"
            case "Minigiochi": gameObject.GetComponent<Text>().text = Language.Get.Minigiochi; break;

            // Imposta il testo dell bottone con "Prossimamente"
            case "Prossimamente": gameObject.GetComponent<Text>().text = Language.Get.Prossimamente; break;

            // Imposta il testo dell bottone con "Mappa"
            case "Mappa": gameObject.GetComponent<Text>().text = Language.Get.Mappa; break;

            // Imposta il testo dell bottone con "Terreni"
            case "Terreni": gameObject.GetComponent<Text>().text = Language.Get.Terreni; break;

            // Imposta il testo dell bottone con "Alberi"
            case "Alberi": gameObject.GetComponent<Text>().text = Language.Get.Alberi; break;

            // Imposta il testo dell bottone con "Magazzino"
            case "Magazzino": gameObject.GetComponent<Text>().text = Language.Get.Magazzino; break;

            // Imposta il testo dell bottone con "Fattoria"
            case "Fattoria": gameObject.GetComponent<Text>().text = Language.Get.Fattoria; break;

            // Imposta il testo dell bottone con "Mercato"
            case "Mercato": gameObject.GetComponent<Text>().text = Language.Get.Mercato; break;

            // Imposta il testo dell bottone con "Sala giochi"
            case "Sala_Giochi": gameObject.GetComponent<Text>().text = Language.Get.Sala_Giochi; break;

            // Imposta il testo dell bottone con "Negozio"
            case "Negozio": gameObject.GetComponent<Text>().text = Language.Get.Negozio; break;

            // Imposta il testo dell bottone con "Nuova ricetta"
            case "Nuova_Ricetta": gameObject.GetComponent<Text>().text = Language.Get.Nuova_Ricetta; break;

            // Imposta il testo dell bottone con "Livello"
            case "Livello": gameObject.GetComponent<Text>().text = Language.Get.Livello; break;

            // Imposta il testo dell bottone con "Livello"
            case "Livelli": gameObject.GetComponent<Text>().text = Language.Get.Livello; break;

            // Imposta il testo dell bottone con "Minuti"
            case "Minuti": gameObject.GetComponent<Text>().text = Language.Get.Minuti; break;

            // Imposta il testo dell bottone con "Secondi"
            case "Secondi": gameObject.GetComponent<Text>().text = Language.Get.Secondi; break;

            // Imposta il testo dell bottone con "Raccogli"
            case "Raccogli": gameObject.GetComponent<Text>().text = Language.Get.Raccogli; break;

            // Imposta il testo dell bottone con "Produci"
            case "Produci": gameObject.GetComponent<Text>().text = Language.Get.Produci; break;

            // Imposta il testo dell bottone con "In attesa"
            case "In_Attesa": gameObject.GetComponent<Text>().text = Language.Get.In_Attesa; break;

            // Imposta il testo dell bottone con "Ottieni"
            case "Ottieni": gameObject.GetComponent<Text>().text = Language.Get.Ottieni; break;

            // Imposta il testo dell bottone con "Completa"
            case "Completa": gameObject.GetComponent<Text>().text = Language.Get.Completa; break;

            // Imposta il testo dell bottone con "Livelli di"
            case "Livelli_Di": gameObject.GetComponent<Text>().text = Language.Get.Livelli_Di; break;

            // Imposta il testo dell bottone con "Gioca"
            case "Gioca": gameObject.GetComponent<Text>().text = Language.Get.Gioca; break;

            // Imposta il testo dell bottone con "Gioca a"
            case "Gioca_a": gameObject.GetComponent<Text>().text = Language.Get.Gioca_a; break;

            // Imposta il testo dell bottone con "Vuoi scartare"
            case "Vuoi_scartare": gameObject.GetComponent<Text>().text = Language.Get.Vuoi_scartare; break;

            // Imposta il testo dell bottone con "Prossimo cliente"
            case "Prossimo_cliente": gameObject.GetComponent<Text>().text = Language.Get.Prossimo_cliente; break;

            // Imposta il testo dell bottone con "Ricevi ora"
            case "Ricevi_ora": gameObject.GetComponent<Text>().text = Language.Get.Ricevi_ora; break;

            // Imposta il testo dell bottone con "Clienti"
            case "Clienti": gameObject.GetComponent<Text>().text = Language.Get.Clienti; break;

            // Imposta il testo dell bottone con "Riscuoti"
            case "Riscuoti": gameObject.GetComponent<Text>().text = Language.Get.Riscuoti; break;

            // Imposta il testo dell bottone con "Raddoppia"
            case "Raddoppia": gameObject.GetComponent<Text>().text = Language.Get.Raddoppia; break;

            // Imposta il testo dell bottone con "Cucina"
            case "Cucina": gameObject.GetComponent<Text>().text = Language.Get.Cucina; break;

            // Imposta il testo dell bottone con "Completato"
            case "Completato": gameObject.GetComponent<Text>().text = Language.Get.Completato; break;

            // Imposta il testo bottone con "Vai agli ordini"
            case "Vai_agli_ordini": gameObject.GetComponent<Text>().text = Language.Get.Vai_agli_ordini; break;

            // Imposta il testo bottone con "Non ci sono ordini"
            case "Non_ci_sono_ordini": gameObject.GetComponent<Text>().text = Language.Get.Non_ci_sono_ordini; break;

            // Imposta il testo bottone con "Congratulazioni"
            case "Congratulazioni": gameObject.GetComponent<Text>().text = Language.Get.Congratulazioni; break;

            // Imposta il testo bottone con "Hai raggiunto"
            case "Hai_raggiunto": gameObject.GetComponent<Text>().text = Language.Get.Hai_raggiunto; break;

            // Imposta il testo bottone con "Continua"
            case "Continua": gameObject.GetComponent<Text>().text = Language.Get.Continua; break;

            // Imposta il testo bottone con "Benvenuto"
            case "Benvenuto": gameObject.GetComponent<Text>().text = Language.Get.Benvenuto; break;

            // Imposta il testo bottone con "Complimenti"
            case "Complimenti": gameObject.GetComponent<Text>().text = Language.Get.Complimenti; break;

            // Imposta il testo bottone con "Tutorial_1"
            case "Tutorial_1": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_1; break;

            // Imposta il testo bottone con "Tutorial_2"
            case "Tutorial_2": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_2; break;

            // Imposta il testo bottone con "Tutorial_3"
            case "Tutorial_3": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_3; break;

            // Imposta il testo bottone con "Tutorial_4"
            case "Tutorial_4": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_4; break;

            // Imposta il testo bottone con "Tutorial_5"
            case "Tutorial_5": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_5; break;

            // Imposta il testo bottone con "Tutorial_6"
            case "Tutorial_6": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_6; break;

            // Imposta il testo bottone con "Tutorial_7"
            case "Tutorial_7": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_7; break;

            // Imposta il testo bottone con "Tutorial_8"
            case "Tutorial_8": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_8; break;

            // Imposta il testo bottone con "Tutorial_9"
            case "Tutorial_9": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_9; break;

            // Imposta il testo bottone con "Tutorial_Panel_0"
            case "Tutorial_Panel_0": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_Panel_0; break;

            // Imposta il testo bottone con "Tutorial_Panel_1"
            case "Tutorial_Panel_1": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_Panel_1; break;

            // Imposta il testo bottone con "Tutorial_Panel_2"
            case "Tutorial_Panel_2": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_Panel_2; break;

            // Imposta il testo bottone con "Tutorial_Panel_3"
            case "Tutorial_Panel_3": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_Panel_3; break;

            // Imposta il testo bottone con "Tutorial_Panel_4"
            case "Tutorial_Panel_4": gameObject.GetComponent<Text>().text = Language.Get.Tutorial_Panel_4; break;

            // Messaggio che avvisa che il testo non è stato trovato
            default: Debug.Log("Testo non trovato!"); break;
        }
    }

    /// <summary>
    /// Metodo is read on every press, so the action can be changed in the inspector without code
    /// changes; any value other than "ChangeLanguage" does nothing but log.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (Metodo)
        {
            // Lingua is passed as typed in the inspector and must match what Language.Set accepts.
            case "ChangeLanguage": ChangeLanguage(Lingua); break;

            // Lancia un messaggio di errore
            default: Debug.Log("LANGUAGE MANAGER: Nessun metodo lanciato..."); break;
        }
    }



    // Imposta la lingua del gioco 
    public void ChangeLanguage(string language)
    {
        // Only changes the language; labels already filled in by Start keep their old text.
        Language.Set(language);
    }

}

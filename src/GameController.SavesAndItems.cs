/*
 * Gathers the shared controller's storage helpers, its audio and language options and a fixed
 * catalogue of producible items. Saves and loads pass straight to PlayerPrefs or the PlayerPrefsX
 * helpers under the caller's key, and most of them log through debugNumber, which advances one
 * counter shared by every caller. The two option flags are plain fields until OPTION_Update_Option
 * reads them, mutes AudioManager sources and restyles the option buttons, so it needs
 * AudioManager.instance to exist. ResourceTable builds a fresh Item for an ID on each call, and
 * BuildManager reads its CostoProduzione to charge coins.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    [Header("Variables")]
    public static GameController instance = null;

    /// <summary>
    /// Value type: ResourceTable returns a copy, so changing a field on the result does not alter
    /// the catalogue, which is rebuilt from literals on every call.
    /// </summary>
    public struct Item
    {
        public int ID;
        public int LvlSblocco;
        public string Nome;
        public int Settore;
        public int MateriaPrima1;
        public int Quantita1;
        public int MateriaPrima2;
        public int Quantita2;
        public int MateriaPrima3;
        public int Quantita3;
        public int CostoProduzione;
        public int TempoProduzione;
        public int GuadagnoVendita;
        /// <summary>
        /// The only floating-point column; the fallback row sets it to -0.1 rather than -1.
        /// </summary>
        public double Percentuale;

        // Constructor to set the data for each item
        public Item(int _ID, int _LVLSblocco, string _Nome, int _Settore, int _MateriaPrima1, int _Quantita1, int _MateriaPrima2, int _Quantita2, int _MateriaPrima3, int _Quantita3, int _CostoProduzione, int _TempoProduzione, int _GuadagnoVendita, double _percentuale)
        {
            ID = _ID;
            LvlSblocco = _LVLSblocco;
            Nome = _Nome;
            Settore = _Settore;
            MateriaPrima1 = _MateriaPrima1;
            Quantita1 = _Quantita1;
            MateriaPrima2 = _MateriaPrima2;
            Quantita2 = _Quantita2;
            MateriaPrima3 = _MateriaPrima3;
            Quantita3 = _Quantita3;
            CostoProduzione = _CostoProduzione;
            TempoProduzione = _TempoProduzione;
            GuadagnoVendita = _GuadagnoVendita;
            Percentuale = _percentuale;
        }
    }

    //Salvataggio in locale
    public void save(string key, string value)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Sovrascrivo la variabile: " + key + " con valore: " + value);
        PlayerPrefs.SetString(key, value);
    }

    public void save(string key, bool value)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Sovrascrivo la variabile: " + key + " con valore: " + value);
        PlayerPrefsX.SetBool(key, value);
    }

    public void saveArray(string key, int[] array)
    {
        // The array saves skip the debug log, so they do not advance the log counter.
        PlayerPrefsX.SetIntArray(key, array);
    }

    public void saveArray(string key, bool[] array)
    {
        PlayerPrefsX.SetBoolArray(key, array);
    }

    public void saveArray(string key, string[] array)
    {
        PlayerPrefsX.SetStringArray(key, array);
    }

    //Caricamento da locale
    public int loadInt(string key)
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset totalCoins reads as zero
        // coins and BuildManager can then build only rows whose CostoProduzione is 0, such as ID
        // 2.
        return PlayerPrefs.GetInt(key);
    }

    public string loadString(string key)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Carico la variabile: " + key);
        return PlayerPrefs.GetString(key);
    }

    //bool = true/false
    public bool loadBool(string key)
    {
        return PlayerPrefsX.GetBool(key);
    }

    //int[] = 0,0,0,0...
    public int[] loadIntArray(string key)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Carico l'array: " + key);
        return PlayerPrefsX.GetIntArray(key);
    }

    //bool[] = false, false, false ...
    public bool[] loadBoolArray(string key)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Carico l'array: " + key);
        return PlayerPrefsX.GetBoolArray(key);
    }

    public string[] loadStringArray(string key)
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Carico l'array: " + key);
        return PlayerPrefsX.GetStringArray(key);
    }

    /// <summary>
    /// Setting this only stores the flag; nothing is muted or restyled until OPTION_Update_Option
    /// runs.
    /// </summary>
    public bool OPTION_Audio_On_Off
    {
        get { return _audio_on_off; }
        set { _audio_on_off = value; }
    }

    public bool OPTION_Sound_On_Off
    {
        get { return _sound_on_off; }
        set { _sound_on_off = value; }
    }

    /// <summary>
    /// Brings the option screen and the AudioManager in line with Game_Language and the two flags:
    /// looping sounds follow the Audio flag and one-shot sounds follow the Sound flag, each muted
    /// or unmuted through Mute by name.
    /// </summary>
    public void OPTION_Update_Option()
    {
        //Cambio la bandiera
        for(int i = 0; i < LanguageButton.Length; i++)
        {
            // A language button is matched by its GameObject name, so button names must equal the
            // Game_Language values; child 0 marks the selected one.
            if(LanguageButton[i].name == Game_Language)
            {
                LanguageButton[i].transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                LanguageButton[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        //Aggiorno il testo
        Debug.Log("Audio: " + OPTION_Audio_On_Off);
        Debug.Log("Sound: " + OPTION_Sound_On_Off);
        if (OPTION_Audio_On_Off == true)
        {
            // Mute looks each sound up again by name and takes the first match, so a second Sound
            // entry with the same name is never changed.
            for (int i = 0; i < AudioManager.instance.sounds.Length; i++)
            {
                if (AudioManager.instance.sounds[i].loop == true)
                {
                    AudioManager.instance.Mute(AudioManager.instance.sounds[i].name, false);
                }
            }
            // Child 0 is shown when the option is off and hidden when it is on, and child 2 holds
            // the Si or No label from Language.Get.
            AudioButton.transform.GetChild(0).gameObject.SetActive(false);
            AudioButton.transform.GetChild(2).GetComponent<Text>().text = Language.Get.Si;
        }
        else
        {
            for (int i = 0; i < AudioManager.instance.sounds.Length; i++)
            {
                if (AudioManager.instance.sounds[i].loop == true)
                {
                    AudioManager.instance.Mute(AudioManager.instance.sounds[i].name, true);
                }
            }
            AudioButton.transform.GetChild(0).gameObject.SetActive(true);
            AudioButton.transform.GetChild(2).GetComponent<Text>().text = Language.Get.No;
        }

        if (OPTION_Sound_On_Off == true)
        {
            for (int i = 0; i < AudioManager.instance.sounds.Length; i++)
            {
                if (AudioManager.instance.sounds[i].loop == false)
                {
                    AudioManager.instance.Mute(AudioManager.instance.sounds[i].name, false);
                }
            }
            SoundButton.transform.GetChild(0).gameObject.SetActive(false);
            SoundButton.transform.GetChild(2).GetComponent<Text>().text = Language.Get.Si;
            // Only the sound button also swaps children 4 and 5, one active and one inactive in
            // each state.
            SoundButton.transform.GetChild(4).gameObject.SetActive(true);
            SoundButton.transform.GetChild(5).gameObject.SetActive(false);
        }
        else
        {
            for (int i = 0; i < AudioManager.instance.sounds.Length; i++)
            {
                if (AudioManager.instance.sounds[i].loop == false)
                {
                    AudioManager.instance.Mute(AudioManager.instance.sounds[i].name, true);
                }
            }
            SoundButton.transform.GetChild(0).gameObject.SetActive(true);
            SoundButton.transform.GetChild(2).GetComponent<Text>().text = Language.Get.No;
            SoundButton.transform.GetChild(4).gameObject.SetActive(false);
            SoundButton.transform.GetChild(5).gameObject.SetActive(true);
        }
    }

    //PER VEDERE IL NUMERO DEL LOG
    public string debugNumber()
    {
        // The counter grows by one per call and is shared by all callers, so the prefix puts log
        // lines from GameModePanel, LoadSceneOnClick and this class into one running sequence.
        logInt += 1;
        return logInt + " - ";
    }

    /// <summary>
    /// Maps an ID to its fixed catalogue row; IDs 0 to 15 are defined and any other ID gets the
    /// fallback row.
    /// </summary>
    public Item ResourceTable(int ID)
    {
        Item index;
        switch (ID)
        {
            case 0:
                {
                    index = new Item(0, 0, "Arato",0,0,0,0,0,0,0,50,0,0,0.1);
                    break;
                }
            case 1:
                {
                    // Arguments are positional and follow the field order, so this row has
                    // LvlSblocco 1, Settore 1, CostoProduzione 4, TempoProduzione 0,
                    // GuadagnoVendita 1 and Percentuale 0.2.
                    index = new Item(1, 1, "Grano",1,0,0,0,0,0,0,4,0,1,0.2);
                    break;
                }
            case 2:
                {
                    // In this table the rows with CostoProduzione 0 carry a nonzero
                    // MateriaPrima1/Quantita1 pair and a TempoProduzione, here 1, 3 and 30, while
                    // rows like ID 1 carry a coin cost and a time of 0.
                    index = new Item(2, 2, "Gallina/Uovo",2,1,3,0,0,0,0,0,30,3,0.4);
                    break;
                }
            case 3:
                {
                    index = new Item(3, 3, "Carota",1,0,0,0,0,0,0,10,0,3,0.4);
                    break;
                }
            case 4:
                {
                    index = new Item(4, 3, "Pane",2,1,6,0,0,0,0,0,60,6,0.5);
                    break;
                }
            case 5:
                {
                    index = new Item(5, 4, "Insalata",1,0,0,0,0,0,0,18,0,5,0.5);
                    break;
                }
            case 6:
                {
                    index = new Item(6, 5, "Mais",1,0,0,0,0,0,0,28,0,7,0.5);
                    break;
                }
            case 7:
                {
                    // This row and ID 15 are the only ones filling all three MateriaPrima/Quantita
                    // pairs; here they are (1,4), (6,2) and (2,1).
                    index = new Item(7, 5, "Toast",3,1,4,6,2,2,1,0,90,22,0.7);
                    break;
                }
            case 8:
                {
                    index = new Item(8, 6, "Mucca/Latte",2,3,5,0,0,0,0,0,120,13,0.6);
                    break;
                }
            case 9:
                {
                    index = new Item(9, 7, "Pomodoro",1,0,0,0,0,0,0,40,0,10,0.8);
                    break;
                }
            case 10:
                {
                    index = new Item(10, 7, "Mozzarella",3,8,2,0,0,0,0,0,150,25,0.7);
                    break;
                }
            case 11:
                {
                    index = new Item(11, 8, "Mela",1,0,0,0,0,0,0,54,0,14,0.8);
                    break;
                }
            case 12:
                {
                    index = new Item(12, 8, "Pasta",3,2,4,9,3,0,0,0,180,42,0.7);
                    break;
                }
            case 13:
                {
                    index = new Item(13, 9, "Patata",1,0,0,0,0,0,0,70,0,18,0.8);
                    break;
                }
            case 14:
                {
                    index = new Item(14, 10, "Maiale/Bacon",2,6,6,0,0,0,0,0,210,42,0.6);
                    break;
                }
            case 15:
                {
                    index = new Item(15, 10, "Hamburger",3,4,1,14,1,5,4,0,240,56,0.4);
                    break;
                }
            default:
                {
                    Debug.Log("ERRORE NELLA CREAZIONE DELL'ITEM");
                    // Fallback row: every int is -1 and Percentuale is -0.1, so callers can tell
                    // it apart by ID == -1.
                    index = new Item(-1, -1, "NULL", -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,-0.1);
                    break;
                }
        }
        return index;
    }

}

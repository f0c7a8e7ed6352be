using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// Gestisce tutti gli eventi di cliccamento che avvengono sulla scena degli ordini
public class OrdersManager : MonoBehaviour, IPointerDownHandler
{
    // Metodo da lanciare
    public string Metodo;

    // Numero di ricompensa 
    public int Num;

    // Parametro passato al metodo
    public string Param;

    // Id degli ordini
    public int ID;

    // Gestione scarto ordine
    public GameObject scartaOrdine;
    /// <summary>
    /// Assigned in the inspector but not read by the code here.
    /// </summary>
    public GameObject confermaOrdine;


    // Testo per le ricompense
    public   Text rewardCoinText;
    /// <summary>
    /// These labels are assigned in the inspector but not written by the code here.
    /// </summary>
    public   Text rewardExpText;

    // Stato del rider per le richieste dell ordine
    public GameObject[] check;

    // Immagine e quantità per ogni richiesta dell ordine
    public GameObject[] itemImage;
    public Text[] itemText;

    // Per ciclare richieste già passate
    private int count;
    /// <summary>
    /// Not read by the code here.
    /// </summary>
    private bool reduplicate;

    // Elementi per riduplicare
    private int inizioOrdine;
    /// <summary>
    /// Set only for orders 1, 3 and 5, and reused as the start of their three request entries.
    /// </summary>
    private int inizio;

    /// <summary>
    /// ID picks the order panel, and Num is the reward multiplier used by "Collect".
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (Metodo)
        {

            // Apre la finestra per scartare un ordine in attesa
            case "X_Discard": X_Discard(); break;

            // Scarta un ordine o annulla lo scarto
            case "Discarder": Discarder(Param); break;
           
            // Scarta un ordine e attiva un altro ordine
            case "Video_New_Order": Video_New_Order(); break; 
           
            // Riscuote la ricompensa dell ordine
            case "Collect": Collect(Num); break;



            // Lancia un messaggio di errore 
            default: Debug.Log("ORDER MANAGER: Nessun metodo lanciato..."); break;
        }
    }

    // Apre la finestra di scelta per scartare l ordine
    public void X_Discard()
    {
        // Riproduce il suono dello scarto
        if (AudioManager.instance != null)
        {
            // Child 7 is the discard confirmation and child 4 the order details, so the order
            // panel's child layout must keep these positions.
            AudioManager.instance.Play("ORDINI_scarta");
        }

        // Attiva la finestra delle scelte
        GameController.instance.Order[ID].transform.GetChild(7).gameObject.SetActive(true);

        // Disattiva la finestra esagerante informazioni 
        GameController.instance.Order[ID].transform.GetChild(4).gameObject.SetActive(false);
    }

    // Scarta l ordine se la scelta è "yes", altrimenti chiude la finestra di scelta
    public void Discarder(string yes_no)
    {
        // Riproduce il suono dello scarto
        if (AudioManager.instance != null)
        {
            // Plays on both "yes" and "no", and also when Collect calls this method.
            AudioManager.instance.Play("ORDINI_scarta");
        }

        // Any Param other than exactly "yes", including null, only closes the confirmation.
        if (yes_no == "yes")
        {
            // Azzera la variabile della modalità di gioco
            GameController.instance.ORDINI_Game_Mode[ID] = "null";
            GameController.instance.ORDINI_Orders_Is_Active[ID] = false;

            // Discard_Temp counts the seconds already waited out of Discard_Time (180): while
            // tutorial_level is below 13 a start of 160 leaves a short wait, from 13 on the full
            // wait applies. Collect also passes through here, so completed orders get the same
            // wait.
            if (GameController.instance.loadInt("tutorial_level") < 13)
            {
                // Imposta il timer antispam dopo lo scarto di un ordine
                GameController.instance.ORDINI_Discard_Temp[ID] = 160;
            }
            else
            {
                // Imposta o rimuove il timer antispam 
                GameController.instance.ORDINI_Discard_Temp[ID] = 0;
            }

            // Imposta il tipo di ordine scartato per i futuri ordini scartati
            GameController.instance.ORDINI_Orders_Type[ID] = "scartato";



            // Salva tutti i dati
            GameController.instance.saveArray("Orders_Game_Mode", GameController.instance.ORDINI_Game_Mode);
            // The four order arrays are saved together so they stay consistent after a reload.
            GameController.instance.saveArray("Orders_Is_Active", GameController.instance.ORDINI_Orders_Is_Active);
            GameController.instance.saveArray("Orders_Discard_Temp", GameController.instance.ORDINI_Discard_Temp);
            GameController.instance.saveArray("Orders_Type", GameController.instance.ORDINI_Orders_Type);



            // Disattiva la finestra per la scelta dello scarto
            GameController.instance.Order[ID].transform.GetChild(7).gameObject.SetActive(false);

            // Disattiva la finestra esagerante informazioni 
            GameController.instance.Order[ID].transform.GetChild(4).gameObject.SetActive(false);

            // Aggiorna i dati della scena ordini
            GameController.instance.UpdateOrders();
        }
        else
        {
            // Disattiva la finestra per la scelta dello scarto
            GameController.instance.Order[ID].transform.GetChild(7).gameObject.SetActive(false);

            // Riattiva la finestra esagerante informazioni 
            GameController.instance.Order[ID].transform.GetChild(4).gameObject.SetActive(true);
        }
    }

    // Sostituisce l ordine con uno nuovo e avvia un video
    public void Video_New_Order()
    {
        // Azzera la variabile della modalità di gioco
        GameController.instance.ORDINI_Game_Mode[ID] = "null";
        // Unlike a discard, this leaves no delay and the type becomes "null" rather than
        // "scartato", so the slot can be refilled at once by CreateNewOrder. Orders_Type is not
        // saved here.
        GameController.instance.ORDINI_Orders_Is_Active[ID] = false;

        // Imposta o rimuove il timer antispam 
        GameController.instance.ORDINI_Discard_Temp[ID] = 0;

        // Azzera il tipo di ordine
        GameController.instance.ORDINI_Orders_Type[ID] = "null";

        // Salva tutti i dati
        GameController.instance.saveArray("Orders_Game_Mode", GameController.instance.ORDINI_Game_Mode);
        GameController.instance.saveArray("Orders_Is_Active", GameController.instance.ORDINI_Orders_Is_Active);
        GameController.instance.saveArray("Orders_Discard_Temp", GameController.instance.ORDINI_Discard_Temp);

        // Crea un ordine
        GameController.instance.CreateNewOrder(ID);

        // Aggiorna i dati della scena ordini
        GameController.instance.UpdateOrders();
            
        // Avvia un video
        GameController.instance.Show_Video();
    }

    // Riscuote la ricompensa dell ordine moltiplicata per X
    public void Collect(int X)
    {
        // Oltre il livello 16 la ricompensa viene azzerata
        if (GameController.instance.loadInt("playerLevel") >= 16)
        {
            // From player level 16 the multiplier becomes 0, so no coins or experience are added
            // and the video below is never shown.
            X = 0;
        }

        // Collecting advances the tutorial only from steps 4 and 11, to 5 and 12.
        if (GameController.instance.loadInt("tutorial_level") == 4)
        {
            // Incremete il tutorial
            GameController.instance.UpdateTutorial(5);
        }
        else if (GameController.instance.loadInt("tutorial_level") == 11)
        {
            // Salva il tutorial
            GameController.instance.UpdateTutorial(12);
        }

        // Segna il suono dell ordine come già riprodotto
        GameController.instance.chechSound[ID] = false;

        // Riproduce il suono della riscossione
        if (AudioManager.instance != null)
        {
            // Coins and experience are read, increased and saved straight away. With X = 2, an
            // order worth 50 coins adds 100.
            AudioManager.instance.Play("ORDINI_riscuoti");
        }

        // Aggiunge la ricompensa per aver completato l'ordine
        GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") + GameController.instance.ORDINI_Coin_Selected_Order[ID] * X);
        // Experience uses the same multiplier as coins.
        GameController.instance.save("exp", GameController.instance.loadInt("exp") + GameController.instance.ORDINI_Exp_Selected_Order[ID] * X);



        // Completa l ordine con la ricompensa
        GameController.instance.ORDINI_Orders_Is_Active[ID] = false;

        // Toglie la quantità di prodotto dal magazzino dopo la consegna
        if (ID == 1 || ID == 3 || ID == 5)
        {
            // Only orders 1, 3 and 5 take goods from the store. Each one owns three entries in the
            // request arrays, starting at index 3, 9 and 15.
            if (ID == 1)
            {
                inizio = 3;
            }
            if (ID == 3)
            {
                inizio = 9;
            }
            if (ID == 5)
            {
                inizio = 15;
            }

            // Sottrae le quantità richieste dall ordine
            for (int index = 0; index < 3; index++)
            {
                // No stock check is made here, so the store quantity can go negative if the order
                // was not really fillable. Order 1 uses entries 3, 4 and 5.
                GameController.instance.STORE_Item_Quantity[GameController.instance.ORDINI_Item_Id[(inizio + index)]] = GameController.instance.STORE_Item_Quantity[GameController.instance.ORDINI_Item_Id[(inizio + index)]] - GameController.instance.ORDINI_Item_Quantity[(inizio + index)];
            }
            GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);

            // Aggiorna la scena magazzino
            for (int index = 0; index < GameController.instance.ScoreMagazzino.Length; index++)
            {
                // Each store entry is refreshed so the shown quantities match the new totals.
                GameController.instance.UpdateStore(index);
            }
        }



        // Scarta l'ordine
        Discarder("yes");

        // Aggiorna lo slider di progresso di completamento degli ordini
        for (int index = 0; index < 5; index++)
        {
            // Refreshes five progress entries; the count is fixed at 5.
            GameController.instance.UpdateScore(index);
        }

        // Con la ricompensa raddoppiata avvia un video
        if (X == 2)
        {
            // Avvia un video
            GameController.instance.Show_Video();
        }

    }

}

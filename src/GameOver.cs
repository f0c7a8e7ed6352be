/*
 * Runs the game-over screen. On start it shows tutorial and ad hints, counts deaths to pace
 * interstitials, replaces the music with the death sound and fills the order panel for the current
 * game mode. After that it adds one to the saved time_away_from_map each second and reads the
 * saved star count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {

    public GameObject OrderButton;
    public GameObject Check;
    public Text OrderText;
    public Text Quantity;
    public Text totalStars;
    private int time_away_from_map;
    public GameObject[] Notification;
    public GameObject AddStars;

    public GameObject BucoNero;
    // Use this for initialization
    void Start ()
    {
        if(GameController.instance.loadInt("tutorial_level") == 3)
            {
                BucoNero.gameObject.SetActive(true);
            }
        if (GameController.instance.Intestitial_Is_Available() == true)
        {
            AddStars.transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            AddStars.transform.GetChild(0).gameObject.SetActive(true);
        }
        GameController.instance.Number_Of_Death++;
        // Every fourth game over shows an interstitial: the counter goes 1, 2, 3, and at 4 it
        // resets to 0 and the ad is requested.
        if(GameController.instance.Number_Of_Death == 4)
        {
            GameController.instance.Number_Of_Death = 0;
            GameController.instance.Show_Intestitial();
        }
        //Solo un sound alla volta
        if (AudioManager.instance != null)
        {
            AudioManager.instance.Stop("MAP_idle");
            AudioManager.instance.Stop("MG_idle");
            AudioManager.instance.Stop("MG_complete");
            AudioManager.instance.Play("MG_death");
        }
        //Get dati salvati
        time_away_from_map = GameController.instance.loadInt("time_away_from_map");
        //Notifiche
        startNotification();
        //Avvio tempo
        InvokeRepeating("UpdateTime", 0f, 1f);
        //Aggiorno il testo dell'ordine
        totalStars.text = GameController.instance.loadInt("stars").ToString();
        bool check = false;
        // Stops at the first order whose game mode matches and whose unlock level is reached. Each
        // entry that does not match writes the no-orders text, and a later match overwrites it:
        // with modes [A, B] and current mode B, index 0 writes no orders and index 1 then writes
        // B's order.
        for (int is_present_order = 0; is_present_order < GameController.instance.ORDINI_Game_Mode.Length && check == false; is_present_order++)
        {
            if ((GameController.instance.ORDINI_Game_Mode[is_present_order].Equals(GameController.instance.getCurrentGameMode())) && (GameController.instance.loadInt("playerLevel") >= GameController.instance.ORDINI_Level_For_Unlock[is_present_order]))
            {
                check = true;
                Quantity.gameObject.SetActive(true);
                OrderText.text = Language.Get.Completa + " " + GameController.instance.ORDINI_Level_Quantity[is_present_order] + " " + Language.Get.Livelli_Di + " " + GameController.instance.ORDINI_Game_Mode[is_present_order];
                Quantity.text = GameController.instance.ORDINI_Level_Complete[is_present_order] + "/" + GameController.instance.ORDINI_Level_Quantity[is_present_order];
                // The order is ready once completed levels reach the quantity; for example 3/3
                // enables the button and hides its child 0.
                if (GameController.instance.ORDINI_Level_Complete[is_present_order] >= GameController.instance.ORDINI_Level_Quantity[is_present_order])
                {
                    Check.gameObject.SetActive(true);
                    OrderButton.GetComponent<Button>().interactable = true;
                    OrderButton.transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            else
            {
                OrderText.text = Language.Get.Non_ci_sono_ordini + " " + GameController.instance.getCurrentGameMode();
                Quantity.gameObject.SetActive(false);
            }
        }
    }

    public void Update()
    {
        // Polled every frame because the AddStars button changes the saved star count without
        // notifying this screen.
        totalStars.text = GameController.instance.loadInt("stars").ToString();
    }

    //Aggiornare il tempo che l'utente è stato via
    private void UpdateTime()
    {
        // InvokeRepeating starts with zero delay, so the first tick runs right after Start, and
        // the value is saved on every tick.
        time_away_from_map = time_away_from_map + 1;
        GameController.instance.save("time_away_from_map", time_away_from_map);
    }

    //L'utente e stato via per algun tempo?
    public void startNotification()
    {
        //Ci sono risorse in attesa che sono pronte per essere ritirate?
        bool slotLogic = false;
        for (int i = 0; i < GameController.instance.Market_Slots.Length && slotLogic == false; i++)
        {
            // Reads the saved time, so from Start it sees the value before the first tick; the
            // flag ends the loop so NEWS_1 plays at most once.
            if (GameController.instance.loadInt("time_away_from_map") >= GameController.instance.MARKET_Production_Time[i] && GameController.instance.MARKET_Full_Slot[i] == true)
            {
                slotLogic = true;
                Notification[0].gameObject.SetActive(true);
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_1");
                }
            }
        }

        //Ci sono ordini che sono pronti per essere ritirati?
        bool orderLogic = false;
        for (int i = 0; i < GameController.instance.Order.Length && orderLogic == false; i++)
        {
            // Uses the same readiness rule as the order panel, but across every order whatever its
            // game mode or unlock level; NEWS_2 plays at most once.
            if (GameController.instance.ORDINI_Level_Complete[i] >= GameController.instance.ORDINI_Level_Quantity[i])
            {
                orderLogic = true;
                Notification[1].gameObject.SetActive(true);
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_2");
                }
            }
        }

    }
}

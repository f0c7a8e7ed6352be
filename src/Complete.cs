/*
 * Runs the level-complete screen. On start it advances the saved current level and credits each
 * order entry whose game mode matches the current one. It then shows that mode's order progress or
 * a no-orders message, and raises market and order notifications. While the screen is open it adds
 * one to the saved seconds-away-from-map count every second and refreshes the star total every
 * frame. All state lives in GameController's saved values and arrays; this component reads,
 * increments and writes them back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Complete : MonoBehaviour
{
    public GameObject OrderButton;
    public GameObject Check;
    public Text OrderText;
    public Text Quantity;
    public Text totalStars;

    public GameObject BigHome;
    public GameObject SmallHome;

    public GameObject NextButton;

    private int currentLevel;
    private int nextLevel;
    private int scoreGameMode;

    private int time_away_from_map;

    public GameObject[] Notification;

    public GameObject AddStars;

    public GameObject Freccia;
    public GameObject BucoNero;

    // Start is called before the first frame update
    void Start()
    {
        // Tutorial step 3 is saved as 4 before the Freccia and BucoNero objects are shown, so they
        // appear only on the first completion at that step.
        if (GameController.instance.loadInt("tutorial_level") == 3)
        {
            GameController.instance.save("tutorial_level", 4);
            Freccia.gameObject.SetActive(true);
            BucoNero.gameObject.SetActive(true);
        }

        // Child 0 of AddStars is shown only while no interstitial is available.
        if( GameController.instance.Intestitial_Is_Available()){
            AddStars.transform.GetChild(0).gameObject.SetActive(false);
        }
        else{
            AddStars.transform.GetChild(0).gameObject.SetActive(true);
        }

        // SETTING AUDIO
        if (AudioManager.instance != null)
        {
            AudioManager.instance.Stop("MAP_idle");
            AudioManager.instance.Stop("MG_idle");
            AudioManager.instance.Play("MG_complete");
            AudioManager.instance.Stop("MG_death");
        }

        // The stored count is loaded before the repeating call starts, so UpdateTime continues
        // from it. The first tick runs immediately and later ticks follow each second.
        time_away_from_map = GameController.instance.loadInt("time_away_from_map");
        InvokeRepeating("UpdateTime", 0f, 1f);

        totalStars.text = GameController.instance.loadInt("stars").ToString();

        currentLevel = GameController.instance.getCurrentLevel();
        nextLevel = currentLevel + 1;
        scoreGameMode = GameController.instance.scoreGameMode(GameController.instance.getCurrentGameMode());
        for (int i = 0; i < GameController.instance.ORDINI_Game_Mode.Length; i++)
        {
            if (GameController.instance.ORDINI_Game_Mode[i].Equals(GameController.instance.getCurrentGameMode()))
            {
                // For a mode scored below 100, the two tests together credit only when the score
                // is below currentLevel. With currentLevel 5, a score of 4 credits, while 5 or 7
                // do not. A score of 100 always credits.
                if (GameController.instance.scoreGameMode(GameController.instance.getCurrentGameMode()) != 100)
                {   
                    if(scoreGameMode < nextLevel && scoreGameMode != currentLevel ){
                        GameController.instance.ORDINI_Level_Complete[i] = GameController.instance.ORDINI_Level_Complete[i] + 1;
                        GameController.instance.saveArray("Orders_Level_Complete", GameController.instance.ORDINI_Level_Complete);
                    }
                }
                else {
                        GameController.instance.ORDINI_Level_Complete[i] = GameController.instance.ORDINI_Level_Complete[i] + 1;
                        GameController.instance.saveArray("Orders_Level_Complete", GameController.instance.ORDINI_Level_Complete);
                }
            }
        }

        // Past level 100 the saved current level is left unchanged. Next is hidden and the small
        // home button is swapped for the big one.
        if (nextLevel <= 100)
        {
            GameController.instance.setCurrentLevel(nextLevel);
        } else
        {
            SmallHome.gameObject.SetActive(false);
            BigHome.gameObject.SetActive(true);
            NextButton.gameObject.SetActive(false);
        }

        GameController.instance.updateButtonState(GameController.instance.getCurrentGameMode(), currentLevel, nextLevel);
        Debug.Log(GameController.instance.debugNumber() + "COMPLETE: Scena fra il livello " + currentLevel + " e " + nextLevel);

        // This runs after the counters above are incremented, so an order completed by this level
        // can already raise the order notification.
        startNotification();

        // CONTROLLO SE 1 DEI 3 ORDINI E' STATO COMPLETATO
        bool trovato = false;
        // The loop stops at the first entry for this mode whose unlock level the player has
        // reached. Non-qualifying entries before it write the no-orders text, which a later match
        // overwrites. If none qualifies, the last entry's no-orders text stays.
        for (int i = 0; i < GameController.instance.ORDINI_Game_Mode.Length && !trovato; i++)
        {
            if (GameController.instance.ORDINI_Game_Mode[i].Equals(GameController.instance.getCurrentGameMode()) && GameController.instance.loadInt("playerLevel") >= GameController.instance.ORDINI_Level_For_Unlock[i])
            {
                trovato = true;
                Quantity.gameObject.SetActive(true);
                OrderText.text = Language.Get.Completa  + " " + GameController.instance.ORDINI_Level_Quantity[i] + " " + Language.Get.Livelli_Di + " " + GameController.instance.ORDINI_Game_Mode[i];
                Quantity.text = GameController.instance.ORDINI_Level_Complete[i] + "/" + GameController.instance.ORDINI_Level_Quantity[i];
                // Once the completed count reaches the required quantity, the check is shown and
                // child 0 of OrderButton is hidden.
                if (GameController.instance.ORDINI_Level_Complete[i] >= GameController.instance.ORDINI_Level_Quantity[i])
                {
                    Check.gameObject.SetActive(true);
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

    // Update is called once per frame
    public void Update()
    {
        // The value is reread every frame so that star changes made elsewhere, such as by
        // AddStars, show up here.
        totalStars.text = GameController.instance.loadInt("stars").ToString();
    }

    void UpdateTime()
    {
        time_away_from_map = time_away_from_map + 1;
        // The value is saved on every tick, so the time spent on this screen is kept after the
        // scene changes.
        GameController.instance.save("time_away_from_map", time_away_from_map);
    }

    public void startNotification()
    {
        bool trovato = false;
        // Only the first full slot whose production time has elapsed raises Notification[0], so
        // the sound plays at most once.
        for (int i = 0; i < GameController.instance.Market_Slots.Length && !trovato; i++)
        {
            if (GameController.instance.loadInt("time_away_from_map") >= GameController.instance.MARKET_Production_Time[i] && GameController.instance.MARKET_Full_Slot[i])
            {
                trovato = true;
                Notification[0].gameObject.SetActive(true);
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_1");
                }
            }
        }

        bool trovato1 = false;
        // Likewise, only the first order whose completed count has reached its quantity raises
        // Notification[1] and plays its sound.
        for (int i = 0; i < GameController.instance.Order.Length && !trovato1; i++)
        {
            if (GameController.instance.ORDINI_Level_Complete[i] >= GameController.instance.ORDINI_Level_Quantity[i])
            {
                trovato1 = true;
                Notification[1].gameObject.SetActive(true);
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_2");
                }
            }
        }

    }
}

/*
 * Loads the saved game state into this controller, starts the Heyzap ads and the once-a-second
 * update timers, then redraws the farm, score bar, store, orders, cards and shop from that state
 * before reopening the saved panel. The order inside Awake matters: storage is initialised and
 * loaded first, the singleton is settled, the screens are drawn, and then the time spent away is
 * replayed. Only after that replay are notifications checked and the away time cleared. UImanager
 * hides every panel, then shows one by name, and shows each tutorial hint only once through
 * persisted flags. UpdateScore sets the experience bar range for the stored level and raises the
 * level when the bar is full.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System;
using UnityEngine.Timeline;
using UnityEngine.Events;
using UnityEngine.Advertisements;

public partial class GameController : MonoBehaviour
{
    public Item Temp___Item
    {
        get { return _temp___Item; }
        set { _temp___Item = value; }
    }

    /// <summary>
    /// Per-slot state read by updateSprite: -2 and -1 are two locked looks (only -1 shows a price),
    /// 0 is an empty plot, and any positive value is a plant type. Farm and PriceText are indexed
    /// by the same slot number, so both need at least this many entries.
    /// </summary>
    public int[] SlotType
    {
        get { return _slotType; }
        set { _slotType = value; }
    }

    public string Game_Language
    {
        get { return _game_language; }
        set { _game_language = value; }
    }

    public int Exp
    {
        get { return _exp; }
        set { _exp = value; }
    }
    public int TotalCoins
    {
        get { return _totalCoins; }
        set { _totalCoins = value; }
    }
    public int PlayerLevel
    {
        get { return _playerLevel; }
        set { _playerLevel = value; }
    }
    public int Stars
    {
        get { return _stars; }
        set { _stars = value; }
    }
    public int Index
    {
        get { return _index; }
        set { _index = value; }
    }
    public string SelectedItem
    {
        get { return _selectedItem; }
        set { _selectedItem = value; }
    }
    /// <summary>
    /// Awake replays UpdateOrders and UpdateMarketSlot once for each unit of this value.
    /// startNotification compares it with market production times and order discard times.
    /// </summary>
    public int Time_Away_From_Map
    {
        get { return _time_away_from_map; }
        set { _time_away_from_map = value; }
    }
    /// <summary>
    /// Counts pauses in the current run (incremented in OnApplicationPause) and is shown by score
    /// label 3. Nothing in this file saves it.
    /// </summary>
    public int Background_Time
    {
        get { return background_time; }
        set { background_time = value; }
    }
    public int Number_Of_Death
    {
        get { return number_of_death; }
        set { number_of_death = value; }
    }
    public int Tutorial_Level
    {
        get { return tutorial_level; }
        set { tutorial_level = value; }
    }
    public GameObject[] Card
    {
        get { return _card; }
        set { _card = value; }
    }
    public GameObject[] ScoreUI
    {
        get { return _scoreUI; }
        set { _scoreUI = value; }
    }
    public GameObject[] Slider
    {
        get { return _slider; }
        set { _slider = value; }
    }
    public GameObject[] PriceText
    {
        get { return _priceText; }
        set { _priceText = value; }
    }
    public int[] SelectedSlot
    {
        get { return _selectedSlot; }
        set { _selectedSlot = value; }
    }
    /// <summary>
    /// Name of the panel that Awake passes to UImanager. The default branch of UImanager stores the
    /// string "null" here, and OnApplicationQuit stores "Intro".
    /// </summary>
    public string PANEL_TO_OPEN
    {
        get { return panel_to_open; }
        set { panel_to_open = value; }
    }
    /// <summary>
    /// Index 0 is the sprite for slot type -2 and index 1 is the sprite for type -1.
    /// </summary>
    public Sprite[] SlotImage
    {
        get { return _slotImage; }
        set { _slotImage = value; }
    }
    /// <summary>
    /// Only index 0 is used here, as the empty-plot sprite for slot type 0.
    /// </summary>
    public Sprite[] SlotImage___Temp
    {
        get { return _slotImage___Temp; }
        set { _slotImage___Temp = value; }
    }
    public Sprite[] IMAGE_ITEM
    {
        get { return _Image_Item; }
        set { _Image_Item = value; }
    }
    /// <summary>
    /// Indexed directly by the positive slot type, so it needs an entry for the highest type that
    /// SlotType can hold.
    /// </summary>
    public Sprite[] IMAGE_PIANTINE
    {
        get { return _Image_Piantine; }
        set { _Image_Piantine = value; }
    }
    /// <summary>
    /// Indexed by the compact 0–6 index that updateSprite derives from the slot type, not by the
    /// type itself.
    /// </summary>
    public RuntimeAnimatorController[] ANIMATION_PIANTINE
    {
        get { return _animation_piantine; }
        set { _animation_piantine = value; }
    }
    public RuntimeAnimatorController[] ANIMATION_FARM
    {
        get { return _animation_farm; }
        set { _animation_farm = value; }
    }
    public Sprite[] GAME_MODE_BANNER
    {
        get { return Game_Mode_Banner; }
        set { Game_Mode_Banner = value; }
    }
    public Sprite[] Minim_Sprite_Laterale
    {
        get { return _minim_sprite_laterale; }
        set { _minim_sprite_laterale = value; }
    }
    public Sprite[] Minim_Sprite_Frontale
    {
        get { return _minim_sprite_frontale; }
        set { _minim_sprite_frontale = value; }
    }
    public RuntimeAnimatorController[] Minim_Animation_Frontale
    {
        get { return _minim_animation_frontale; }
        set { _minim_animation_frontale = value; }
    }
    public RuntimeAnimatorController[] Minim_Animation_Laterale
    {
        get { return _minim_animation_laterale; }
        set { _minim_animation_laterale = value; }
    }

    /// <summary>
    /// Copies every persisted value into the controller's fields. Awake calls it right after
    /// preferencesInitialization and before any redraw, so all later steps see loaded data. Array
    /// lengths come from what was stored. Later loops bound their indices by other arrays, such as
    /// Market_Slots, Order and SlotType, so the stored arrays must be at least that long.
    /// </summary>
    private void preferencesLoading()
    {
        WEATHER_day = loadInt("day");
        WEATHER_hour = loadInt("hour");
        WEATHER_minutes = loadInt("minute");
        Exp = loadInt("exp");
        TotalCoins = loadInt("totalCoins");
        PlayerLevel = loadInt("playerLevel");
        Stars = loadInt("stars");
        Time_Away_From_Map = loadInt("time_away_from_map");
        Game_Language = loadString("language");
        Tutorial_Level = loadInt("tutorial_level");

        // One "hint already seen" flag per panel. UImanager uses indices 0 to 4 and writes the
        // array back the first time each hint is shown.
        Tutorial_Panel = loadBoolArray("tutorial_panel");

        SHOP_Selected_Minim = loadInt("selectedMinim");
        SHOP_Selected_Terrain = loadInt("selectedTerrain");
        SHOP_Selected_Trees = loadInt("selectedTrees");
        SHOP_Selected_Municipio = loadInt("selectedMunicipio");
        SHOP_Selected_Fattoria = loadInt("selectedFattoria");
        SHOP_Selected_Mercato = loadInt("selectedMercato");
        SHOP_Selected_Sala_Giochi = loadInt("selectedSalaGiochi");
        SHOP_Selected_Shop = loadInt("selectedShop");

        SHOP_Unlocks_Minim = loadBoolArray("unlocksMinim");
        SHOP_Unlocked_Terrain = loadBoolArray("unlockedTerrain");
        SHOP_Unlocked_Trees = loadBoolArray("unlockedTrees");
        SHOP_Unlocked_Municipio = loadBoolArray("unlockedMunicipio");
        SHOP_Unlocked_Fattoria = loadBoolArray("unlockedFattoria");
        SHOP_Unlocked_Mercato = loadBoolArray("unlockedMercato");
        SHOP_Unlocked_Sala_Giochi = loadBoolArray("unlockedSalaGiochi");
        SHOP_Unlocked_Shop = loadBoolArray("unlockedShop");

        // Read back here and opened at the end of Awake, so the player returns to the panel they
        // left open.
        PANEL_TO_OPEN = loadString("panelToOpen");

        SlotType = loadIntArray("SlotType");
        STORE_Item_Quantity = loadIntArray("ItemQuantity");

        ORDINI_Orders_Type = loadStringArray("Orders_Type");
        ORDINI_Coin_Selected_Order = loadIntArray("Orders_Coin");
        ORDINI_Exp_Selected_Order = loadIntArray("Orders_Exp");

        ORDINI_Item_Id = loadIntArray("Orders_Item_Id");
        ORDINI_Item_Quantity = loadIntArray("Orders_Item_Quantity");

        ORDINI_Game_Mode = loadStringArray("Orders_Game_Mode");
        ORDINI_Level_Quantity = loadIntArray("Orders_Level_Quantity");
        ORDINI_Level_Complete = loadIntArray("Orders_Level_Complete");

        ORDINI_Discard_Temp = loadIntArray("Orders_Discard_Temp");
        ORDINI_Orders_Is_Active = loadBoolArray("Orders_Is_Active");

        ORDINI_Minim = loadIntArray("Orders_Minim");

        MARKET_Full_Slot = loadBoolArray("MarketFullSlot");
        MARKET_Active_slot = loadBoolArray("MarketActiveSlot");
        MARKET_Production_Time = loadIntArray("MarketProductionTime");
        MARKET_Slot_Id = loadIntArray("MarketSlotId");

        OPTION_Audio_On_Off = loadBool("Audio");
        OPTION_Sound_On_Off = loadBool("Sound");
    }

    private void Awake()
    {
        // Ads are started first. The bottom banner is requested, and video and rewarded ads are
        // prefetched, so that Show_Video and Show_Rewarded_Video can find them available later.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        Heyzap.HZBannerAd.ShowWithOptions(new Heyzap.HZBannerShowOptions { Position = "bottom"});
        Heyzap.HZVideoAd.Fetch();
        Heyzap.HZIncentivizedAd.Fetch(); 

        Application.targetFrameRate = 30;

        // The timers call these methods by name, with no first delay and then every second. A
        // rename of any target method breaks its timer without a compile error.
        InvokeRepeating("UpdateFarm", 0, 1);
        InvokeRepeating("UpdateMarketSlot", 0, 1);
        InvokeRepeating("UpdateProduct", 0, 1);
        InvokeRepeating("UpdateOrders", 0, 1);
        InvokeRepeating("UpdateTime", 0, 1);

        // Loading must follow initialisation. Every redraw below reads the fields filled here.
        preferencesInitialization();
        preferencesLoading();

        // Keeps a single controller across scene loads. A World loaded again brings a new copy,
        // drawn from the saves; it replaces the kept one, whose screen went with the old World.
        if (instance == null)
        {
            instance = this;
            //Creazione nuovo Game Controller
            Debug.Log(debugNumber() + "GAME CONTROLLER: Creazione nuovo Game Controller");
        }
        else if (instance != this)
        {
            // The old controller's whole GameObject is removed, and the newer copy, built from the
            // current saves, takes its place.
            Destroy(instance.gameObject);
            instance = this;
            // Distruzione del vecchio Game Controller
            Debug.Log(debugNumber() + "GAME CONTROLLER: Distruzione del vecchio Game Controller, mantengo il nuovo");
        }
        // Keeps this object alive through scene loads. Unity applies this only to a root
        // GameObject.
        DontDestroyOnLoad(gameObject);
        
        // Farm slots are drawn before the score labels. Each UpdateScore call below may raise the
        // level and open the new-level panel.
        updateSprite();

        // Calls beyond index 4 only refresh the bar range and the level-up check, because
        // UpdateScore has labels only for 0 to 4.
        for (int i=0; i < ScoreUI.Length; i++)
        {
            UpdateScore(i);
        }

        for(int i = 0; i < ScoreMagazzino.Length; i++)
        {
            UpdateStore(i);
        }
        UpdateStore_PopUp();

        // Fills every order slot at startup, before the catch-up loop below advances them.
        for(int i = 0; i < Order.Length; i ++)
        {
            CreateNewOrder(i);
        }

        for (int i = 0; i < Card.Length; i++)
        {
            UpdateCard(i);
        }
        
        SHOP_Update_Minim();
        SHOP_Update_Map();

        // Replays the missed time by running the same two updates that the one-second timers run,
        // once per unit. For example, a stored value of 120 runs each update 120 times in a row
        // here.
        for (int i = 0; i < Time_Away_From_Map; i++)
        {
            UpdateOrders();
            UpdateMarketSlot();
        }

        // Must run before the reset below, because it compares Time_Away_From_Map with market and
        // order times. The reset keeps the next launch from replaying the same time again.
        startNotification();
        save("time_away_from_map", 0);

        UpdateProduct();

        Debug.Log("------------------" + PANEL_TO_OPEN);
        // Any name that UImanager does not know, including "null", falls to its default branch,
        // which closes every panel.
        UImanager(PANEL_TO_OPEN);
        Debug.Log("------------------ Language: " + Game_Language);

        // 13 marks the tutorial as finished: OnApplicationQuit stores it, and the farm panel only
        // shows its hint from 13 up. Below that, the stored step is resumed.
        if (Tutorial_Level < 13)
            UpdateTutorial(Tutorial_Level);
    }

    private void Start()
    {
        // Playing the map idle track and stopping the three minigame tracks is skipped when no
        // AudioManager exists. The options are applied either way.
        if(AudioManager.instance != null)
        {
            AudioManager.instance.Play("MAP_idle");
            AudioManager.instance.Stop("MG_idle");
            AudioManager.instance.Stop("MG_complete");
            AudioManager.instance.Stop("MG_death");
        }
        OPTION_Update_Option();

    }

    void OnApplicationQuit()
    {
        // Quitting marks the tutorial as done, and sets the next launch to open the "Intro" panel.
        save("tutorial_level", 13);
        PANEL_TO_OPEN = "Intro";
        save("panelToOpen", PANEL_TO_OPEN);

    }

    void OnApplicationPause()
    {

    }

    void Update()
    {
        // Runs every frame. It asks for the bottom banner again and prefetches both video types
        // again.
        Show_Banner();
        ADS_Fetch();


    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background and with false when it
    /// returns. Each pause adds one to Background_Time, and each return shows the count in score
    /// label 3.
    /// </summary>
    public void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            //app is going to sleep
            Debug.Log("Sono in pausa...");
            Background_Time++;
            
        }
        else
        {
            //app is waking up
            Debug.Log("Sono tornato merdeeeeee!");
            UpdateScore(3);
        }
    }
    
    
    public void Show_Banner()
    {
        Heyzap.HZBannerAd.ShowWithOptions(new Heyzap.HZBannerShowOptions { Position = "bottom" });

    }

    public void ADS_Fetch()
    {
        Heyzap.HZVideoAd.Fetch();
        Heyzap.HZIncentivizedAd.Fetch(); 
    }

    public void Show_Video()
    {
        // Shows an interstitial video only when one is loaded, and otherwise does nothing.
        if (Heyzap.HZVideoAd.IsAvailable())
        {
            Heyzap.HZVideoAd.Show();
        }
        
    }

    public bool Video_Is_Available()
    {
        return Heyzap.HZVideoAd.IsAvailable();
    }

    public void Show_Rewarded_Video()
    {
        // Same as Show_Video, for the rewarded video.
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
        }

    }

    public bool Intestitial_Is_Available()
    {
        return Heyzap.HZInterstitialAd.IsAvailable();
    }

    public void Show_Intestitial()
    {
        // Calls Show without checking whether an ad is loaded. Callers can ask
        // Intestitial_Is_Available first.
        Heyzap.HZInterstitialAd.Show();
    }
    

    public void ADS_Mediation_Test_Suite()
    {
        Heyzap.HeyzapAds.ShowMediationTestSuite();
    }


    // UI 
    public GameObject[] UI
    {
        // Panel order relied on by UImanager: 0 store, 1 market, 2 orders, 3 Minim, 4 farm, 5
        // minigames, 6 levels, 7 intro options, 8 new level, 9 options, 10 characters, 11 ads
        // test, 12 language. At least 13 entries are needed.
        get { return _ui; }
        set { _ui = value; }
    }

    public GameObject[] Notification
    {
        // Index 0 is the market badge and index 1 is the orders badge. startNotification turns
        // them on, and opening the matching panel in UImanager turns them off.
        get { return _notification; }
        set { _notification = value; }
    }

    public bool Open_UI
    {
        // Set to true whenever UImanager runs, and set back to false only by its default branch.
        get { return _open_UI; }
        set { _open_UI = value; }
    }

    /// <summary>
    /// Index 0 store, 1 minigames, 2 characters, 3 market, 4 farm. Once a flag is true, that
    /// panel's hint child is hidden on every later opening.
    /// </summary>
    public bool[] Tutorial_Panel
    {
        get { return _tutorial_panel; }
        set { _tutorial_panel = value; }
    }

    /// <summary>
    /// Each badge is lit at most once per call: the flag ends its loop at the first match. For
    /// example, with away time 300, production times [500, 200] and both slots full, slot 1 lights
    /// badge 0 and stops the loop.
    /// </summary>
    public void startNotification()
    {
        bool idStampa = false;

        for (int i = 0; i < Market_Slots.Length && idStampa == false; i++)
        {
            if (Time_Away_From_Map >= MARKET_Production_Time[i] && MARKET_Full_Slot[i] == true)
            {
                idStampa = true;

                Notification[0].gameObject.SetActive(true);
                if(AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_1");
                }
            }
        }

        bool idStampa2 = false;
        for(int i = 0; i < Order.Length && idStampa2 == false; i++)
        {
            // An order counts only when its discard time has passed and the player level, read
            // from storage rather than from PlayerLevel, reaches its unlock level.
            if(Time_Away_From_Map >= ORDINI_Discard_Time[i] && loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i])
            {
                idStampa2 = true;

                Notification[1].gameObject.SetActive(true);
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("NEWS_2");
                } 
            }
        }
    }

    public void updateSprite()
    {
        

        // Each slot gets exactly one look, chosen by the sign of its type: negative is locked,
        // zero is empty, positive is a plant.
        for (int i = 0; i<SlotType.Length; i++)
        {
            if (SlotType[i] == -2)
            {
                Farm[i].transform.GetChild(0).GetComponent<Image>().sprite = SlotImage[0];
                Farm[i].transform.GetChild(0).GetComponent<Animator>().enabled = false;
                PriceText[i].SetActive(false);
            }
            if (SlotType[i] == -1)
            {
                Farm[i].transform.GetChild(0).GetComponent<Image>().sprite = SlotImage[1];
                Farm[i].transform.GetChild(0).GetComponent<Animator>().enabled = false;
                PriceText[i].SetActive(true);
                // Locked slots in this index set show a price of 300, and the set in the next test
                // shows 999. A locked slot in neither set keeps whatever text its label already
                // had.
                if (i == 5 || i == 10 || i == 15 || i == 20 || i == 6 || i == 21 || i == 7 || i == 22 || i == 8 || i == 23 || i == 9 || i == 14 || i == 19 || i == 24)
                {
                    PriceText[i].transform.GetChild(1).GetComponent<Text>().text = "300";
                }
                if (i == 0 || i == 1 || i == 2 || i == 3 || i == 4 || i == 25 || i == 26 || i == 27 || i == 28 || i == 29)
                {
                    PriceText[i].transform.GetChild(1).GetComponent<Text>().text = "999";
                }
            }
            if(SlotType[i] == 0)
            {

                // An empty plot is centred at 100×100. The alpha is set back to 1 while the
                // existing red, green and blue are kept.
                Farm[i].GetComponentInChildren<Image>().GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0);
                Farm[i].GetComponentInChildren<Image>().GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
                Farm[i].GetComponentInChildren<Image>().sprite = SlotImage___Temp[0];
                Farm[i].GetComponentInChildren<Image>().color = new Color(Farm[i].GetComponentInChildren<Image>().color.r, Farm[i].GetComponentInChildren<Image>().color.g, Farm[i].GetComponentInChildren<Image>().color.b, 1);
                Farm[i].transform.GetChild(0).GetComponent<Animator>().enabled = false;
                PriceText[i].SetActive(false);

            }
            if (SlotType[i] > 0)
            {
                // A plant is raised by 15 and drawn at 125×125. Its sprite is taken straight from
                // the type, and its animation from the compact index below.
                Farm[i].GetComponentInChildren<Image>().GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 15f, 0);
                Farm[i].GetComponentInChildren<Image>().GetComponent<RectTransform>().sizeDelta = new Vector2(125, 125);
                Farm[i].GetComponentInChildren<Image>().sprite = IMAGE_PIANTINE[SlotType[i]];
                Farm[i].GetComponentInChildren<Image>().color = new Color(Farm[i].GetComponentInChildren<Image>().color.r, Farm[i].GetComponentInChildren<Image>().color.g, Farm[i].GetComponentInChildren<Image>().color.b, 1);
                Farm[i].transform.GetChild(0).GetComponent<Animator>().enabled = true;

                // Maps plant types 1, 3, 5, 6, 9, 11 and 13 to animation indices 0 to 6. Any other
                // positive type keeps index 0. For example, type 9 uses sprite IMAGE_PIANTINE[9]
                // with animation ANIMATION_PIANTINE[4].
                int index = 0;

                if (SlotType[i] == 1)
                {
                    index = 0;
                }
                if (SlotType[i] == 3)
                {
                    index = 1;
                }
                if (SlotType[i] == 5)
                {
                    index = 2;
                }
                if (SlotType[i] == 6)
                {
                    index = 3;
                }
                if (SlotType[i] == 9)
                {
                    index = 4;
                }
                if (SlotType[i] == 11)
                {
                    index = 5;
                }
                if (SlotType[i] == 13)
                {
                    index = 6;
                }

                Farm[i].transform.GetChild(0).GetComponent<Animator>().runtimeAnimatorController = ANIMATION_PIANTINE[index];
                PriceText[i].SetActive(false);
            }

        }

    }
    
    /// <summary>
    /// Hiding every panel first means at most one named panel is visible afterwards, except
    /// "OpzioniIntro", which shows two. Tutorial steps are read from storage, not from
    /// Tutorial_Level. UpdateTutorial is called only on the exact step each panel expects.
    /// </summary>
    public void UImanager(string UIpanel)
    {
        if(AudioManager.instance != null)
        {
            AudioManager.instance.Play("UI_button");
        }

        Open_UI = true;

        for (int i = 0; i < UI.Length; i++)
        {
            UI[i].SetActive(false);
        }
        switch (UIpanel)
        {
            case "Magazzino":
                UI[0].SetActive(true);
                for (int i = 0; i < ScoreMagazzino.Length; i++)
                {
                    UpdateStore(i);
                }

                // The first opening shows hint child 8 and saves the flag at once, so the hint
                // does not return after a restart.
                if (Tutorial_Panel[0] == false)
                {
                    UI[0].transform.GetChild(8).gameObject.SetActive(true);
                    Tutorial_Panel[0] = true;

                    saveArray("tutorial_panel", Tutorial_Panel);
                }
                else
                {
                    UI[0].transform.GetChild(8).gameObject.SetActive(false);
                }



                break;

            case "Mercato":
                Notification[0].gameObject.SetActive(false);
                UI[1].SetActive(true);

                if (Tutorial_Panel[3] == false)
                {
                    UI[1].transform.GetChild(6).gameObject.SetActive(true);
                    Tutorial_Panel[3] = true;

                    saveArray("tutorial_panel", Tutorial_Panel);
                }
                else
                {
                    UI[1].transform.GetChild(6).gameObject.SetActive(false);
                }

                break;

            case "Ordini":

                // Step 1 advances to 2, and step 10 advances to 11. Any other step opens the panel
                // with no tutorial change.
                if (loadInt("tutorial_level") == 1)
                {
                    UpdateTutorial(2);
                }
                else if(loadInt("tutorial_level") == 10)
                {
                    UpdateTutorial(11);
                }

                Notification[1].gameObject.SetActive(false);
                UI[2].SetActive(true);
                break;

            case "Minim":
                UI[3].SetActive(true);
                break;

            case "Close_Home":
                // All panels stay hidden by the loop above, and nothing is reopened here.
                Debug.Log("Qualcuno richiama Close Home");
                break;

            case "Fattoria":


                // Step 5 advances to 6. From 13 up, the first-visit hint is handled. For steps 6
                // to 12, the hint child is left as it was.
                if (loadInt("tutorial_level") == 5)
                {
                    UpdateTutorial(6);
                }
                else if(loadInt("tutorial_level") >= 13) {
                    if (Tutorial_Panel[4] == false)
                    {
                        UI[4].transform.GetChild(3).gameObject.SetActive(true);
                        Tutorial_Panel[4] = true;

                        saveArray("tutorial_panel", Tutorial_Panel);
                    }
                    else
                    {
                        UI[4].transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
                
                // The box and the store pop-up are refreshed before the farm panel becomes
                // visible.
                UpdateBox();
                UpdateStore_PopUp();
                UI[4].SetActive(true);
                break;

            case "Minigiochi":
                scoreGameModeTotal();
                UI[5].SetActive(true);

                if (Tutorial_Panel[1] == false)
                {
                    UI[5].transform.GetChild(6).gameObject.SetActive(true);
                    Tutorial_Panel[1] = true;

                    saveArray("tutorial_panel", Tutorial_Panel);
                }
                else
                {
                    UI[5].transform.GetChild(6).gameObject.SetActive(false);
                }
                break;

            case "Livelli":

                if(loadInt("tutorial_level") == 2)
                {
                    UpdateTutorial(3);
                }

                UI[6].SetActive(true);
                setButtonState();
                // An unknown game mode leaves the banner sprite and title as they were before.
                switch (currentGameMode)
                {
                    case "Flappy":
                        UI[6].transform.GetChild(4).GetComponent<Image>().sprite = GAME_MODE_BANNER[0];
                        UI[6].transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = currentGameMode;
                        break;
                    case "Drag":
                        UI[6].transform.GetChild(4).GetComponent<Image>().sprite = GAME_MODE_BANNER[1];
                        UI[6].transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = currentGameMode;
                        break;
                    case "Jetpack":
                        UI[6].transform.GetChild(4).GetComponent<Image>().sprite = GAME_MODE_BANNER[2];
                        UI[6].transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().text = currentGameMode;
                        break;
                    default:
                        Debug.Log("Game mode non trovata :(");
                        break;
                }

                break;

            case "OpzioniIntro":
                // Opens the intro options panel together with the Minim panel.
                UI[7].SetActive(true);
                UI[3].SetActive(true);
                break;

            case "NuovoLivello":
                UI[8].SetActive(true);

                UI[8].transform.GetChild(2).GetComponent<Text>().text = Language.Get.Congratulazioni;
                UI[8].transform.GetChild(3).GetComponent<Text>().text = Language.Get.Hai_raggiunto + loadInt("playerLevel") + "!";

                // Shows only the reward child whose index equals the stored level. For example,
                // level 4 turns on child 4 and turns off children 2, 3 and 5 to 10. Children 0 and
                // 1 are not touched.
                for (int i = 2; i < 11; i ++)
                {
                    if (loadInt("playerLevel") == i)
                    {
                        UI[8].transform.GetChild(4).transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    { 
                        UI[8].transform.GetChild(4).transform.GetChild(i).gameObject.SetActive(false);
                    }
                }

                break;
            case "Opzioni":
                UI[9].SetActive(true);
                break;

            case "Personaggi":
                UI[10].SetActive(true);

                if (Tutorial_Panel[2] == false)
                {
                    UI[10].transform.GetChild(3).gameObject.SetActive(true);
                    Tutorial_Panel[2] = true;

                    saveArray("tutorial_panel", Tutorial_Panel);
                }
                else
                {
                    UI[10].transform.GetChild(3).gameObject.SetActive(false);
                }

                break;
            case "AdsTest":
                UI[11].SetActive(true);
                break;

            case "Language":
                UI[12].SetActive(true);
                break;

            default:
                // Every name without its own case lands here. Tutorial step 9 advances to 10, all
                // panels close, Open_UI is cleared, and "null" is saved so that the next launch
                // opens nothing.
                if (loadInt("tutorial_level") == 9)
                {
                    UpdateTutorial(10);
                }

                for (int i = 0; i < UI.Length; i++)
                {
                    Open_UI = false;
                    UI[i].SetActive(false);
                }
                PANEL_TO_OPEN = "null";
                save("panelToOpen", PANEL_TO_OPEN);
                break;
        }
    }
    /// <summary>
    /// The bar range comes from the stored level, and the value from stored experience. For
    /// example, level 3 uses 101 to 250. Levels outside 1 to 10 leave the slider as it was. After
    /// updating one label, a full bar triggers the level-up check below.
    /// </summary>
    public void UpdateScore(int typeSlot)
    {
        switch (loadInt("playerLevel"))
        {
            case 1:
                Slider[0].GetComponent<Slider>().minValue = 0;
                Slider[0].GetComponent<Slider>().maxValue = 25;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");

                break;
            case 2:
                Slider[0].GetComponent<Slider>().minValue = 26;
                Slider[0].GetComponent<Slider>().maxValue = 100;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");

                break;
            case 3:
                Slider[0].GetComponent<Slider>().minValue = 101;
                Slider[0].GetComponent<Slider>().maxValue = 250;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            case 4:
                Slider[0].GetComponent<Slider>().minValue = 251;
                Slider[0].GetComponent<Slider>().maxValue = 500;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");

                break;
            case 5:
                Slider[0].GetComponent<Slider>().minValue = 501;
                Slider[0].GetComponent<Slider>().maxValue = 1000;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");

                break;
            case 6:
                Slider[0].GetComponent<Slider>().minValue = 1001;
                Slider[0].GetComponent<Slider>().maxValue = 2500;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            case 7:
                Slider[0].GetComponent<Slider>().minValue = 2501;
                Slider[0].GetComponent<Slider>().maxValue = 5000;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            case 8:
                Slider[0].GetComponent<Slider>().minValue = 5001;
                Slider[0].GetComponent<Slider>().maxValue = 10000;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            case 9:
                Slider[0].GetComponent<Slider>().minValue = 10001;
                Slider[0].GetComponent<Slider>().maxValue = 25000;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            case 10:
                Slider[0].GetComponent<Slider>().minValue = 25001;
                Slider[0].GetComponent<Slider>().maxValue = 50000;
                Slider[0].GetComponent<Slider>().value = loadInt("exp");
                break;
            default: break;
        }

        switch (typeSlot)
        {
            case 0:
                _scoreUI[0].GetComponent<Text>().text = loadInt("playerLevel").ToString();
                break;

            case 1:
                // Progress within the current level, truncated. For example, at level 3 with 175
                // experience: (175−101)/(250−101)×100 ≈ 49.7, shown as "49%".
                _scoreUI[1].GetComponent<Text>().text = ((int)((Slider[0].GetComponent<Slider>().value - Slider[0].GetComponent<Slider>().minValue) / (Slider[0].GetComponent<Slider>().maxValue - Slider[0].GetComponent<Slider>().minValue) * 100)).ToString() + "%";
                break;

            case 2:
                _scoreUI[2].GetComponent<Text>().text = loadInt("totalCoins").ToString();
                break;

            case 3:

                _scoreUI[3].GetComponent<Text>().text = Background_Time.ToString();
                break;

            case 4:
                _scoreUI[4].GetComponent<Text>().text = loadInt("stars").ToString();
                break;
            default: break;
        }

        // Experience is not reduced on a level-up. Each nested call sets the new level's range and
        // checks again. For example, level 1 with 120 experience goes to level 2 (range 26–100,
        // still full) and then to level 3 (range 101–250), where it stops. The new-level panel
        // opens at each step.
        if (Slider[0].GetComponent<Slider>().value >= Slider[0].GetComponent<Slider>().maxValue)
        {
            // Level 10 is the last one with a bar range (and a reward on the level-up panel).
            if (loadInt("playerLevel") < 10)
            {
                save("playerLevel", loadInt("playerLevel") + 1);

                // The nested calls go to the singleton and refresh all five labels against the
                // raised level.
                for (int i = 0; i < 5; i++)
                {
                    instance.UpdateScore(i);
                }
                    
                // Orders and cards are redrawn after the level changes, and then the new-level
                // panel and sound follow.
                UpdateOrders();

                for (int i = 0; i < Card.Length; i++)
                {
                    UpdateCard(i);
                }

                UImanager("NuovoLivello");

                if(AudioManager.instance != null)
                {
                    AudioManager.instance.Play("New_Level");
                }

            }
            else if (!_refreshing_score)
            {
                // Below this point the level is not raised again. Labels, orders and cards are
                // only refreshed, once: the bar stays full, so the nested calls skip this branch.
                _refreshing_score = true;
                for (int i = 0; i < 5; i++)
                {
                    instance.UpdateScore(i);
                }
                UpdateOrders();

                for (int i = 0; i < Card.Length; i++)
                {
                    UpdateCard(i);
                }
                _refreshing_score = false;
            }
        }
    }

}

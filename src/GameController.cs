/*
 * Holds the state of a small farm game with minigames, grouped into regions for orders, store,
 * market, map shop, minigames and settings, and seeds its saved preferences on first run.
 * preferencesInitialization walks a long list of PlayerPrefs keys and writes a starting value for
 * each one that is absent. Keys already present are left alone, so a second call does not reset
 * progress. Scalars go through PlayerPrefs directly, while arrays and booleans go through
 * PlayerPrefsX, with each array paired with a separate int marker key whose presence is what gets
 * tested. Some arrays are reset to a known value just before saving; others are written with
 * whatever the in-memory array holds at that moment.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

//Classe per gestire dati della partita e della mini farm
public partial class GameController : MonoBehaviour
{
    //GENERALI: tutte le variabili che non rientrano nelle categorie sotto
    #region GENERALI
    private int _exp = 0;
    /// <summary>
    /// Runtime copy of the coin balance; a fresh save starts it at 50 through the "totalCoins" key
    /// written below.
    /// </summary>
    private int _totalCoins = 0;
    private int _playerLevel;
    /// <summary>
    /// Stays false until something sets it, which keeps a score refresh from being treated as
    /// already running.
    /// </summary>
    private bool _refreshing_score = false;
    private int _stars = 0;
    private int _index = 0;
    private string _selectedItem;
    private string PanelToOpen;
    private int _time_away_from_map = 0;
    private int background_time = 0;
    private int tutorial_level = 0;
    private string _game_language;
    private Item _temp___Item;
    /// <summary>
    /// Thirty entries, the same length as _priceText, so both can be indexed by the same slot
    /// number.
    /// </summary>
    private int[] _slotType = new int[30];
    public GameObject[] _priceText = new GameObject[30];
    /// <summary>
    /// Two-element pair starting at -1, -1, an index no array accepts, so nothing counts as
    /// selected until both parts are set.
    /// </summary>
    public int[] _selectedSlot = { -1, -1 };
    /// <summary>
    /// Holds the literal text "null", not a C# null, matching the "panelToOpen" default saved in
    /// preferencesInitialization; comparisons must use the string.
    /// </summary>
    private string panel_to_open = "null";

    //CARDS
    public GameObject[] _card;
    public GameObject[] _scoreUI;
    public GameObject[] _slider;

    //MINIGAMES: flag di gioco
    public bool playMinigames, TestMinigames;

    #region IMMAGINI GAMECONTROLLER
    [Header("Images")]
    public Sprite[] _slotImage;
    public Sprite[] _slotImage___Temp;
    public Sprite[] _Image_Item;
    public Sprite[] _Image_Piantine;
    public RuntimeAnimatorController[] _animation_piantine;
    public RuntimeAnimatorController[] _animation_farm;
    public Sprite[] Game_Mode_Banner;
    public Sprite[] _minim_sprite_laterale;
    public Sprite[] _minim_sprite_frontale;
    public RuntimeAnimatorController[] _minim_animation_frontale;
    public RuntimeAnimatorController[] _minim_animation_laterale;
    #endregion

   

    //Banner heyzap
    #region HEYZAP
    HZBannerShowOptions showOptions;
    #endregion

    /// <summary>
    /// Counter that starts at zero for each new instance; it is not one of the keys seeded below.
    /// </summary>
    private int number_of_death = 0;

    #region UI GAMECONTROLLER
    [Header("UI")]
    public GameObject[] _ui;
    public GameObject[] _notification;
    private bool _open_UI = false;
    #endregion

    //TUTORIAL
    #region TUTORIAL GAMECONTROLLER
    [Header("Tutorial")]
    public GameObject TUTORIAL_Minim;
    public GameObject[] TUTORIAL_Frecce;
    public GameObject[] TUTORIAL_Swipe;
    public GameObject[] TUTORIAL_Buco_Nero;
    /// <summary>
    /// Five flags, one per tutorial panel, all false by default.
    /// </summary>
    private bool[] _tutorial_panel = new bool[5];

    private DateTime TIME_Date_1;
    private DateTime TIME_Date_2;
    /// <summary>
    /// Integer pieces of a time span split into seconds, minutes, hours and days, with TIME_rm and
    /// TIME_rh as further integer parts of that split.
    /// </summary>
    private int TIME_differnce, TIME_second, TIME_minutes, TIME_hours, TIME_day, TIME_rm, TIME_rh;

    #endregion

    //TEMPO E GIORNO
    #region TEMPO E GIORNO GAMECONTROLLER
    [Header("Weather")]
    private int weather_day;
    private int weather_hour;
    private int weather_minutes;
    #endregion

    //FATTORIA E COSTRUZIONI
    #region FATTORIA E COSTRUZIONI GAMECONTROLLER
    [Header("Farm e Build")]

    public GameObject[] _farm;
    public GameObject[] Box;

    #endregion

    //ORDINI
    #region ORDINI GAMECONTROLLER
    [Header("Orders")]
    public GameObject[] _order;
    /// <summary>
    /// Sixteen entries, the same length as store_item_quantity, so the two can be indexed by the
    /// same item number.
    /// </summary>
    private int[] farm_box_item = new int[16];
    public GameObject MAP_Order_Check;
    public Sprite[] background_ordini;
    /// <summary>
    /// Starts at 3 rather than zero, so any countdown or comparison on it begins from three.
    /// </summary>
    private int touch = 3;
    private bool ordini_yes_no_panel;
    private int inizioOrdine;
    //Array per salvare il tipo d'ordine
    private string[] ordini_orders_type = new string[6];
    //Array per salvare le monete dell'ordine
    private int[] ordini_orders_coin = new int[6];
    //Array per salvare gli exp dell'ordine
    private int[] ordini_orders_exp = new int[6];
    //Array per salvare il nome dell'item
    private int[] ordini_item_id = new int[18];
    //Array per salvare la quantità di ogni oggetto
    private int[] ordini_item_quantity = new int[18];
    //Array per salvare le modalità di gioco
    private string[] ordini_game_mode = new string[6];
    //Array per salvare la quantità di livelli         
    private int[] ordini_level_quantity = new int[6];
    //Array per salvare i livelli completati        
    private int[] ordini_level_complete = new int[6];
    //Array per salvare il tempo rimanente
    private int[] ordini_discard_time = new int[6] { 180, 180, 180, 180, 180, 180 };
    //Array per salvare tempo da scartare
    private int[] ordini_discard_temp = new int[6];
    //Array per salvare il livello necessario per sbloccare l'ordine
    private int[] ordini_level_for_unlock = new int[6] { 1, 1, 3, 5, 7, 9 };
    //Array per salvare lo stato dell'ordine
    private bool[] ordini_orders_is_active = new bool[6];
    //Array per salvare la quantità di aiutanti per ogni ordine
    private int[] ordini_minim = new int[6];
    //variabile per il check sonoro
    public bool[] chechSound = new bool[6];
    #endregion

    //MAGAZZINO
    #region MAGAZZINO GAMECONTROLLER
    [Header("Store")]
    public GameObject[] _scoreMagazzino;
    public GameObject Store_PopUp;
    /// <summary>
    /// Fixed total of 100, separate from the per-item counts in store_item_quantity.
    /// </summary>
    private int store_total_quantity = 100;
    private int[] store_item_quantity = new int[16];

    private int store_selected_item;
    private int store_selected_cost;
    private int store_selected_temp_num;
    private int store_cost_X1;
    private int store_cost_X2;
    /// <summary>
    /// Scratch values for the item being bought; they are not saved by preferencesInitialization.
    /// </summary>
    private int store_temp_quantity;

    #endregion

    //MERCATO
    #region MERCATO GAMECONTROLLER
    [Header("Market")]
    public GameObject[] Market_Products;
    public GameObject[] Market_Slots;

     
    public Sprite[] Production_Button;
    
    /// <summary>
    /// All three market slots start unlocked, while market_active_slot below enables only the
    /// first.
    /// </summary>
    private bool[] market_unlocked_slot = { true, true, true };
    private bool[] market_full_slot = new bool[3];
    /// <summary>
    /// Only slot 0 is active at start; slots 1 and 2 begin inactive.
    /// </summary>
    private bool[] market_active_slot = { true, false, false };
    private int[] market_production_time = new int[3];
    private int[] market_slot_id = new int[3];
    /// <summary>
    /// Each entry starts at -1, an index no array accepts, so a slot with no production queued is
    /// never read as position 0.
    /// </summary>
    private int[] market_production_order = { -1, -1, -1 };
    private bool one_slot_in_production;
    private bool put_slot_in_production;

    //Array per verificare gli argommenti degli ordini in base ai prodotti in produzione
    public bool[] chechMarket = new bool[3];
    /// <summary>
    /// Counters paired with chechMarket's three flags; both start at zero.
    /// </summary>
    private int totalCheck;
    private int currentCheck;
    private bool product_confirmed;
    #endregion


    //MAP e SHOP
    #region MAP E SHOP GAMECONTROLLER
    [Header("Map e Shop")]
    public GameObject AddCoins;
    public GameObject AddStars;

    public GameObject SHOP_Decorazioni;
    //Elementi dalla mappa:
    public GameObject MAP_Terrain;
    public GameObject[] MAP_Trees;
    public GameObject[] MAP_Bushes;
    public GameObject[] MAP_Leaves;
    public GameObject MAP_Municipio;
    public GameObject MAP_Fattoria;
    public GameObject MAP_Mercato;
    public GameObject MAP_Sala_Giochi;
    public GameObject MAP_Shop;

    //Sprites disponibili:
    public Sprite[] MAP_Terrain_Sprite;
    public Sprite[] MAP_Trees_Sprite;
    public Sprite[] MAP_Bushes_Sprite;
    public Sprite[] MAP_Leaves_Sprite;
    public Sprite[] MAP_Municipio_Sprite;
    public Sprite[] MAP_Fattoria_Sprite;
    public Sprite[] MAP_Mercato_Sprite;
    public Sprite[] MAP_Sala_Giochi_Sprite;
    public Sprite[] MAP_Shop_Sprite;

    public GameObject[] MAP_Piantine;
    //Variabili booleane per sbloccare il prodotto
    private bool[] _unlocked_terrain = new bool[3];
    /// <summary>
    /// Each category has three variants, indexed 0 to 2 and matching the three-entry price arrays
    /// below.
    /// </summary>
    private bool[] _unlocked_trees = new bool[3];
    private bool[] _unlocked_municipio = new bool[3];
    private bool[] _unlocked_fattoria = new bool[3];
    private bool[] _unlocked_mercato = new bool[3];
    private bool[] _unlocked_sala_giochi = new bool[3];
    private bool[] _unlocked_shop = new bool[3];

    //Variabili prezzo e se sono acquistati        
    private int[] _price_terrain = { 0, 100, 200 };
    /// <summary>
    /// Index 0 costs nothing, which matches preferencesInitialization marking entry 0 of every shop
    /// unlock array as owned; the other two variants cost 100 and 200.
    /// </summary>
    private int[] _price_trees = { 0, 100, 200 };
    private int[] _price_municipio = { 0, 100, 200 };
    private int[] _price_fattoria = { 0, 100, 200 };
    private int[] _price_mercato = { 0, 100, 200 };
    private int[] _price_sala_giochi = { 0, 100, 200 };
    private int[] _price_shop = { 0, 100, 200 };


    //Array bottoni Minims
    public GameObject[] _minimPrice = new GameObject[9];
    /// <summary>
    /// Runtime minim objects; the nine-entry _minimPrice and _unlocks_minim arrays set the count
    /// the minim shop works with.
    /// </summary>
    public GameObject[] _minim;
    private int _selected_minim;
    //Variabili per sbloccare il minim
    private bool[] _unlocks_minim = new bool[9];

    //Variabili per salvare la selezione effettuata
    private int _selected_terrain;
    /// <summary>
    /// Indices of the chosen variant per category, in the range 0 to 2; fresh saves store 0 for
    /// each under the "selected..." keys.
    /// </summary>
    private int _selected_trees;
    private int _selected_municipio;
    private int _selected_fattoria;
    private int _selected_mercato;
    private int _selected_sala_giochi;
    private int _selected_shop;

    #endregion

    //MINIGAMES: variabili caratteristiche di ciascuno
    #region MINIGAMES GAMECONTROLLER
    [Header("MiniGames")]
    public Sprite[] LevelButton;
    /// <summary>
    /// Starts at the text "error", so a scene or game mode never assigned keeps a visible value
    /// instead of null or empty.
    /// </summary>
    private string currentScene = "error";
    private string currentGameMode = "error";
    /// <summary>
    /// currentLevel starts at -1 before any level is chosen; the counters and selectedChar start at
    /// zero.
    /// </summary>
    private int currentLevel = -1,
                countScoreGameMode = 0,
                tempGameOverCount = 0,
                countUnlockedCharacters = 0,
                selectedChar = 0;
    private bool Game_Over, pause;
    private GameObject button;
    private Text gameModeText;
    /// <summary>
    /// Negative speed, so whatever it moves scrolls toward decreasing coordinates.
    /// </summary>
    private float scrollSpeed = -1.5f;
    /// <summary>
    /// Only this many leading entries of the 1000-entry charactersArray are seeded as 1 in
    /// preferencesInitialization.
    /// </summary>
    private int numberOfCharacters = 10;
    private int[] arrayOfButton;
    /// <summary>
    /// Ten slots, matching numberOfCharacters, per the existing note on unlock status.
    /// </summary>
    private int[] selectedArray = new int[10]; //array di interi per salvare lo status di unlock
    private int[] charactersArray = new int[1000];
    private int[] tempCharactersArray = new int[1000];
    private string buttonName;
    /// <summary>
    /// 102 entries; index 1 is set to 1 just before this array seeds all four minigame arrays, so
    /// every mode starts with that one entry marked.
    /// </summary>
    private int[] initArray = new int[102];
    private int[] tempArray = new int[102];
    private Sprite newSprite;
    /// <summary>
    /// Starts at -1, outside the range of any array index.
    /// </summary>
    private int logInt = -1;
    #endregion

    //IMPOSTAZIONI
    #region IMPOSTAZIONI GAMECONTROLLER
    public GameObject AudioButton, SoundButton, AlertButton;
    private bool _audio_on_off;
    private bool _sound_on_off;
    public GameObject[] LanguageButton;
    #endregion  
    #endregion

    /// <summary>
    /// Makes sure every saved key has a value, using the same pattern each time: test
    /// PlayerPrefs.HasKey, write the default only if the key is missing, then log it. Nothing here
    /// reads a saved value back into the fields, and no existing key is overwritten, so changing a
    /// default only affects players who have never saved that key.
    /// </summary>
    private void preferencesInitialization()
    {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Inizializzazione delle preferenze");
        //------------------------------------------------------

        if (!PlayerPrefs.HasKey("exp"))
        {
            PlayerPrefs.SetInt("exp", 0);
            Debug.Log("Valore exp: " + PlayerPrefs.GetInt("exp"));
        }

        if (!PlayerPrefs.HasKey("totalCoins"))
        {
            // A fresh save starts with 50 coins, while exp and stars start at 0.
            PlayerPrefs.SetInt("totalCoins", 50);
            Debug.Log("Valore totalCoins: " + PlayerPrefs.GetInt("totalCoins"));
        }
        if (!PlayerPrefs.HasKey("playerLevel"))
        {
            // Player level starts at 1, not 0.
            PlayerPrefs.SetInt("playerLevel", 1);
            Debug.Log("Valore playerLevel: " + PlayerPrefs.GetInt("playerLevel"));
        }
        if (!PlayerPrefs.HasKey("stars"))
        {
            PlayerPrefs.SetInt("stars", 0);
            Debug.Log("Valore Stars: " + PlayerPrefs.GetInt("stars"));
        }

        if (!PlayerPrefs.HasKey("time_away_from_map"))
        {
            PlayerPrefs.SetInt("time_away_from_map", 0);
            Debug.Log("Valore time_away_from_map: " + PlayerPrefs.GetInt("time_away_from_map"));
        }

        if (!PlayerPrefs.HasKey("language"))
        {
            // Maps the device language to a stored name written in Italian. Italian, French,
            // German and Spanish have their own entries, and every other system language, English
            // included, falls to "Inglese".
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Italian:
                    PlayerPrefs.SetString("language", "Italiano");
                    break;
                case SystemLanguage.French:
                    PlayerPrefs.SetString("language", "Francese");
                    break;
                case SystemLanguage.German:
                    PlayerPrefs.SetString("language", "Tedesco");
                    break;
                case SystemLanguage.Spanish:
                    PlayerPrefs.SetString("language", "Spagnolo");
                    break;
                default:
                    PlayerPrefs.SetString("language", "Inglese");
                    break;
            }
            // Logs a different key from the one just written, so this line does not show the
            // chosen language.
            Debug.Log("Valore time_away_from_map: " + PlayerPrefs.GetInt("time_away_from_map"));
        }



        if (!PlayerPrefs.HasKey("panelToOpen"))
        {
            // Stored as the text "null", which panel_to_open also uses as its default.
            PlayerPrefs.SetString("panelToOpen", "null");
            Debug.Log("panelToOpen: " + PlayerPrefs.GetString("panelToOpen"));
        }
        if (!PlayerPrefs.HasKey("tutorial_level"))
        {
            PlayerPrefs.SetInt("tutorial_level", 0);
            Debug.Log("tutorial_level: " + PlayerPrefs.GetInt("tutorial_level"));
        }

        if (!PlayerPrefs.HasKey("tutorial_panel_array"))
        {
            // Clears every flag before saving, so the stored tutorial array is all false whatever
            // the in-memory array held.
            for (int i = 0; i < Tutorial_Panel.Length; i++)
            {
                Tutorial_Panel[i] = false;
            }
            // The int written here is only a marker; the check above tests this key, while the
            // flags themselves live under "tutorial_panel". If the marker exists, the array is not
            // rewritten even when its own key is missing.
            PlayerPrefs.SetInt("tutorial_panel_array", 0);
            PlayerPrefsX.SetBoolArray("tutorial_panel", Tutorial_Panel);
            Debug.Log("Array Tutorial Panel SOVRASCRITTO");

        }

        //WEATHER PREFERENCES
        if (!PlayerPrefs.HasKey("day"))
        {
            // A fresh save starts on day 1 at 10:00, with hour 10 and minute 0.
            PlayerPrefs.SetInt("day", 1);
            Debug.Log("Valore day: " + PlayerPrefs.GetInt("day"));
        }
        if (!PlayerPrefs.HasKey("hour"))
        {
            PlayerPrefs.SetInt("hour", 10);
            Debug.Log("Valore hour: " + PlayerPrefs.GetInt("hour"));
        }
        if (!PlayerPrefs.HasKey("minute"))
        {
            PlayerPrefs.SetInt("minute", 0);
            Debug.Log("Valore minute: " + PlayerPrefs.GetInt("minute"));
        }

        if (!PlayerPrefs.HasKey("ItemQuantityArray"))
        {

            PlayerPrefs.SetInt("ItemQuantityArray", 0);
            // The current item quantities are saved as they stand, not reset; the log text below
            // names a different array.
            PlayerPrefsX.SetIntArray("ItemQuantity", STORE_Item_Quantity);
            Debug.Log("Array OrdersCoin SOVRASCRITTO");
        }

        if (!PlayerPrefs.HasKey("SlotTypeArray"))
        {
            // Indices 11, 12, 13, 16, 17 and 18 become 0; indices 5 to 10, 14, 15 and 19 to 24
            // become -1; all others, 0 to 4 and 25 onward, fall to the else branch. Read in rows
            // of five, indices 5 to 24 are four rows, and columns 1 to 3 of the middle two rows
            // are 0 while the rest of those rows is -1. For example, i = 12 is row 2, column 2, so
            // it gets 0; i = 14 is row 2, column 4, so it gets -1.
            for (int i = 0; i < SlotType.Length; i++)
            {
                if (i == 11 || i == 16 || i == 12 || i == 17 || i == 13 || i == 18)
                {
                    SlotType[i] = 0;
                }
                else if (i == 5 || i == 10 || i == 15 || i == 20 || i == 6 || i == 21 || i == 7 || i == 22 || i == 8 || i == 23 || i == 9 || i == 14 || i == 19 || i == 24)
                {
                    SlotType[i] = -1;
                }
                else
                {
                    SlotType[i] = -2; //Slot invalido!        
                }
            }

            PlayerPrefs.SetInt("SlotTypeArray", 0);
            PlayerPrefsX.SetIntArray("SlotType", SlotType);
            Debug.Log("Array SlotType SOVRASCRITTO");
        }

        //ARRAY ORDERS TYPE PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Type_Array"))
        {
            // Empty order slots are marked with the text "null", not a C# null, before the array
            // is stored.
            for (int i = 0; i < ORDINI_Orders_Type.Length; i++)
            {
                ORDINI_Orders_Type[i] = "null";
            }

            PlayerPrefs.SetInt("Orders_Type_Array", 0);
            PlayerPrefsX.SetStringArray("Orders_Type", ORDINI_Orders_Type);
            Debug.Log("Array Orders_Type SOVRASCRITTO");
        }

        //ARRAY ORDERS COIN PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Coin_Array"))
        {
            PlayerPrefs.SetInt("Orders_Coin_Array", 0);
            // Coin, exp, item and quantity arrays in this run of checks are saved with their
            // current contents; only the type, game-mode and active arrays are explicitly reset
            // first.
            PlayerPrefsX.SetIntArray("Orders_Coin", ORDINI_Coin_Selected_Order);
            Debug.Log("Array Orders_Coin SOVRASCRITTO");
        }

        //ARRAY ORDERS EXP PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Exp_Array"))
        {
            PlayerPrefs.SetInt("Orders_Exp_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Exp", ORDINI_Exp_Selected_Order);
            Debug.Log("Array Orders_Exp SOVRASCRITTO");
        }

        //ARRAY ORDERS ITEM_ID PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Item_Id_Array"))
        {
            PlayerPrefs.SetInt("Orders_Item_Id_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Item_Id", ORDINI_Item_Id);
            Debug.Log("Array Orders_Item_Id SOVRASCRITTO");
        }

        //ARRAY ORDERS ITEM_QUANTITY PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Item_Quantity_Array"))
        {
            PlayerPrefs.SetInt("Orders_Item_Quantity_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Item_Quantity", ORDINI_Item_Quantity);
            Debug.Log("Array Orders_Item_Quantity SOVRASCRITTO");
        }

        //ARRAY ORDERS GAME_MODE PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Game_Mode_Array"))
        {
            // Same "null"-text convention as the order types, so each mode entry is set before
            // saving.
            for (int i = 0; i < ORDINI_Game_Mode.Length; i++)
            {
                ORDINI_Game_Mode[i] = "null";
            }
            PlayerPrefs.SetInt("Orders_Game_Mode_Array", 0);
            PlayerPrefsX.SetStringArray("Orders_Game_Mode", ORDINI_Game_Mode);
            Debug.Log("Array Orders_Game_Mode SOVRASCRITTO");
        }

        //ARRAY ORDERS LEVEL_QUANTITY PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Level_Quantity_Array"))
        {
            PlayerPrefs.SetInt("Orders_Level_Quantity_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Level_Quantity", ORDINI_Level_Quantity);
            Debug.Log("Array Level_Quantity SOVRASCRITTO");
        }
        //ARRAY ORDERS LEVEL_COMPLETE PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Level_Complete_Array"))
        {
            PlayerPrefs.SetInt("Orders_Level_Complete_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Level_Complete", ORDINI_Level_Complete);
            Debug.Log("Array Level_Complete SOVRASCRITTO");
        }
        //ARRAY ORDERS DISCARD_TEMP PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Discard_Temp_Array"))
        {
            PlayerPrefs.SetInt("Orders_Discard_Temp_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Discard_Temp", ORDINI_Discard_Temp);
            Debug.Log("Array Discard_Temp SOVRASCRITTO");
        }

        //ARRAY ORDERS IS_ACTIVE PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Is_Active_Array"))
        {
            // Every order starts inactive in a fresh save.
            for (int i = 0; i < ORDINI_Orders_Is_Active.Length; i++)
            {
                ORDINI_Orders_Is_Active[i] = false;
            }
            PlayerPrefs.SetInt("Orders_Is_Active_Array", 0);
            PlayerPrefsX.SetBoolArray("Orders_Is_Active", ORDINI_Orders_Is_Active);
            Debug.Log("Array Orders_Is_Active SOVRASCRITTO");
        }
        //ARRAY ORDERS MINIM PERSISTENCE
        if (!PlayerPrefs.HasKey("Orders_Minim_Array"))
        {
            PlayerPrefs.SetInt("Orders_Minim_Array", 0);
            PlayerPrefsX.SetIntArray("Orders_Minim", ORDINI_Minim);
            Debug.Log("Array Orders_Minim SOVRASCRITTO");
        }

        //ARRAY MARKET FULL_SLOT PERSISTENCE
        if (!PlayerPrefs.HasKey("MarketFullSlotArray"))
        {
            // The market arrays are saved as they are in memory. With the field initialisers
            // above, that means no full slots, only slot 0 active, and zero production times and
            // ids.
            PlayerPrefs.SetInt("MarketFullSlotArray", 0);
            PlayerPrefsX.SetBoolArray("MarketFullSlot", MARKET_Full_Slot);
            Debug.Log("Array MarketFullSlot SOVRASCRITTO");
        }
        //ARRAY ACTIVE_SLOT PERSISTENCE
        if (!PlayerPrefs.HasKey("MarketActiveSlotArray"))
        {
            PlayerPrefs.SetInt("MarketActiveSlotArray", 0);
            PlayerPrefsX.SetBoolArray("MarketActiveSlot", MARKET_Active_slot);
            Debug.Log("Array MarketActiveSlot SOVRASCRITTO");
        }
        //ARRAY MARKET PRODUCTION_TIME PERSISTENCE
        if (!PlayerPrefs.HasKey("MarketProductionTimeArray"))
        {
            PlayerPrefs.SetInt("MarketProductionTimeArray", 0);
            PlayerPrefsX.SetIntArray("MarketProductionTime", MARKET_Production_Time);
            Debug.Log("Array MarketProductionTime SOVRASCRITTO");
        }
        //ARRAY MARKET SLOT_ID PERSISTENCE
        if (!PlayerPrefs.HasKey("MarketSlotIdArray"))
        {
            PlayerPrefs.SetInt("MarketSlotIdArray", 0);
            PlayerPrefsX.SetIntArray("MarketSlotId", MARKET_Slot_Id);
            Debug.Log("Array MarketSlotId SOVRASCRITTO");
        }

        //MINIM SHOP ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedMinim"))
        {
            // Minim selection and every map-category selection default to index 0, the variant
            // that is unlocked and free.
            PlayerPrefs.SetInt("selectedMinim", 0);
            Debug.Log("Valore selectedMinim: " + PlayerPrefs.GetInt("selectedMinim"));
        }


        //TERRAIN SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedTerrain"))
        {
            PlayerPrefs.SetInt("selectedTerrain", 0);
            Debug.Log("Valore selectedTerrain: " + PlayerPrefs.GetInt("selectedTerrain"));
        }

        //TREES SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedTrees"))
        {
            PlayerPrefs.SetInt("selectedTrees", 0);
            Debug.Log("Valore selectedTrees: " + PlayerPrefs.GetInt("selectedTrees"));
        }

        //MUNICIPIO SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedMunicipio"))
        {
            PlayerPrefs.SetInt("selectedMunicipio", 0);
            Debug.Log("Valore selectedMunicipio: " + PlayerPrefs.GetInt("selectedMunicipio"));
        }

        //FATTORIA SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedFattoria"))
        {
            PlayerPrefs.SetInt("selectedFattoria", 0);
            Debug.Log("Valore selectedFattoria: " + PlayerPrefs.GetInt("selectedFattoria"));
        }

        //MERCATO SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedMercato"))
        {
            PlayerPrefs.SetInt("selectedMercato", 0);
            Debug.Log("Valore selectedMercato: " + PlayerPrefs.GetInt("selectedMercato"));
        }

        //SALA GIOCHI SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedSalaGiochi"))
        {
            PlayerPrefs.SetInt("selectedSalaGiochi", 0);
            Debug.Log("Valore selectedSalaGiochi: " + PlayerPrefs.GetInt("selectedSalaGiochi"));
        }

        //SHOP SELECTED ITEM PERSISTENCE
        if (!PlayerPrefs.HasKey("selectedShop"))
        {
            PlayerPrefs.SetInt("selectedShop", 0);
            Debug.Log("Valore selectedShop: " + PlayerPrefs.GetInt("selectedShop"));
        }

        //MINIM SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlocksMinimArray"))
        {
            // Entry 0 of each unlock array is set to true just before saving, so a fresh save owns
            // the first variant in every category; the other entries keep their in-memory values.
            SHOP_Unlocks_Minim[0] = true;
            PlayerPrefs.SetInt("unlocksMinimArray", 0);
            PlayerPrefsX.SetBoolArray("unlocksMinim", SHOP_Unlocks_Minim);
            Debug.Log("Array unlocksMinim SOVRASCRITTO");
        }

        //TERRAIN SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedTerrainArray"))
        {
            // Same pattern for the terrain: unlock index 0, then save the whole array under
            // "unlockedTerrain" with its marker key.
            SHOP_Unlocked_Terrain[0] = true;
            PlayerPrefs.SetInt("unlockedTerrainArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedTerrain", SHOP_Unlocked_Terrain);
            Debug.Log("Array unlockedTerrain SOVRASCRITTO");
        }

        //TREES SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedTreesArray"))
        {
            SHOP_Unlocked_Trees[0] = true;
            PlayerPrefs.SetInt("unlockedTreesArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedTrees", SHOP_Unlocked_Trees);
            Debug.Log("Array unlockedTrees SOVRASCRITTO");
        }

        //MUNICIPIO SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedMunicipioArray"))
        {
            SHOP_Unlocked_Municipio[0] = true;
            PlayerPrefs.SetInt("unlockedMunicipioArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedMunicipio", SHOP_Unlocked_Municipio);
            Debug.Log("Array unlockedMunicipio SOVRASCRITTO");
        }

        //FATTORIA SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedFattoriaArray"))
        {
            SHOP_Unlocked_Fattoria[0] = true;
            PlayerPrefs.SetInt("unlockedFattoriaArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedFattoria", SHOP_Unlocked_Fattoria);
            Debug.Log("Array unlockedFattoria SOVRASCRITTO");
        }

        //MERCATO SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedMercatoArray"))
        {
            SHOP_Unlocked_Mercato[0] = true;
            PlayerPrefs.SetInt("unlockedMercatoArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedMercato", SHOP_Unlocked_Mercato);
            Debug.Log("Array unlockedMercato SOVRASCRITTO");
        }

        //SALA GIOCHI SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedSalaGiochiArray"))
        {
            SHOP_Unlocked_Sala_Giochi[0] = true;
            PlayerPrefs.SetInt("unlockedSalaGiochiArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedSalaGiochi", SHOP_Unlocked_Sala_Giochi);
            Debug.Log("Array unlockedSalaGiochi SOVRASCRITTO");
        }

        //SHOP SHOP UNLOCK PERSISTENCE
        if (!PlayerPrefs.HasKey("unlockedShopArray"))
        {
            SHOP_Unlocked_Shop[0] = true;
            PlayerPrefs.SetInt("unlockedShopArray", 0);
            PlayerPrefsX.SetBoolArray("unlockedShop", SHOP_Unlocked_Shop);
            Debug.Log("Array unlockedShop SOVRASCRITTO");
        }

        //PLAYER PREFERENCES
        if (!PlayerPrefs.HasKey("totalCompletedLevels"))
        {
            // Player statistics start from zero, and the name starts as the text "Unknown".
            PlayerPrefs.SetInt("totalCompletedLevels", 0);
            Debug.Log("Valore totalCompletedLevels: " + PlayerPrefs.GetInt("totalCompletedLevels"));
        }
        if (!PlayerPrefs.HasKey("playerName"))
        {
            PlayerPrefs.SetString("playerName", "Unknown");
            Debug.Log("Valore playerName: " + PlayerPrefs.GetString("playerName"));
        }
        if (!PlayerPrefs.HasKey("gamesPlayed"))
        {
            PlayerPrefs.SetInt("gamesPlayed", 0);
            Debug.Log("Valore gamesPlayed: " + PlayerPrefs.GetInt("gamesPlayed"));
        }
        if (!PlayerPrefs.HasKey("numGameOver"))
        {
            PlayerPrefs.SetInt("numGameOver", 0);
            Debug.Log("Valore numGameOver: " + PlayerPrefs.GetInt("numGameOver"));
        }

        //PLAYER PREFERENCES
        initArray[1] = 1; //1 -> UNLOCKED CHARACTER

        // All four game modes are seeded from the same initArray, so they start with identical
        // contents.
        if (!PlayerPrefs.HasKey("ClassicArray"))
        {
            PlayerPrefs.SetInt("ClassicArray", 0);
            PlayerPrefsX.SetIntArray("Classic", initArray);
            Debug.Log("Array Classic SOVRASCRITTO");
        }
        if (!PlayerPrefs.HasKey("FlappyArray"))
        {
            PlayerPrefs.SetInt("FlappyArray", 0);
            PlayerPrefsX.SetIntArray("Flappy", initArray);
            Debug.Log("Array Flappy SOVRASCRITTO");
        }
        if (!PlayerPrefs.HasKey("JetpackArray"))
        {
            PlayerPrefs.SetInt("JetpackArray", 0);
            PlayerPrefsX.SetIntArray("Jetpack", initArray);
            Debug.Log("Array Jetpack SOVRASCRITTO");
        }
        if (!PlayerPrefs.HasKey("DragArray"))
        {
            PlayerPrefs.SetInt("DragArray", 0);
            PlayerPrefsX.SetIntArray("Drag", initArray);
            Debug.Log("Array Drag SOVRASCRITTO");
        }


        // Stato dei personaggi letto dallo shop (Shop.Start): 1 = acquistabile, 0 = bottone disattivato
        if (!PlayerPrefs.HasKey("CharactersArray"))
        {
            // Only entries 0 to 9 (numberOfCharacters) become 1; entries 10 to 999 stay 0, so just
            // the first ten characters start out purchasable.
            for (int i = 0; i < numberOfCharacters; i++)
            {
                charactersArray[i] = 1;
            }
            PlayerPrefs.SetInt("CharactersArray", 0);
            PlayerPrefsX.SetIntArray("Characters", charactersArray);
            Debug.Log("Array Characters SOVRASCRITTO");
        }

        //PLAYER PREFERENCES
        if (!PlayerPrefs.HasKey("Audio"))
        {
            // Audio and sound effects both default to on; the presence check uses plain
            // PlayerPrefs.HasKey on the same key name passed to PlayerPrefsX.SetBool.
            PlayerPrefsX.SetBool("Audio", true);
            Debug.Log("Valore Audio: " + PlayerPrefsX.GetBool("Audio"));
        }
        if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefsX.SetBool("Sound", true);
            Debug.Log("Valore Sound: " + PlayerPrefsX.GetBool("Sound"));
        }
    }
}

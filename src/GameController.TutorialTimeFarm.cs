/*
 * Drives the tutorial overlays, replays elapsed time, stores clock values, builds production slots
 * and sums how many raw resources the open orders need. UpdateTutorial hides every tutorial
 * overlay, shows the ones for one step and saves that step number. Build reads the saved step back
 * so that it can move step 6 on to step 7. UpdateTime keeps two timestamps between calls and runs
 * UpdateOrders and UpdateMarketSlot once per elapsed second, capped at 300. UpdateBox rebuilds
 * FARM_Box_Item from the ORDINI_ arrays and ResourceTable recipes, then writes "stored/needed"
 * counters on the Box objects.
 */
using UnityEngine;
using UnityEngine.UI;

using LitJson;
using System;

public partial class GameController : MonoBehaviour
{

    #region Tutorial
    /// <summary>
    /// Works in two phases: it first hides all overlays, then the switch turns on only the overlays
    /// for the given step. Cases 1 to 13 also save the step under "tutorial_level". Case 0 saves
    /// nothing, so the stored value is not changed when the first step is shown. A negative or
    /// unknown step falls to the default case, which only logs.
    /// </summary>
    public void UpdateTutorial(int level)  // viene aggiornata ogni qualvolta un utente compie un'azione con successo
    {
        #region Scompare tutto
        // Hiding everything first means no overlay from an earlier step stays on. Calling the
        // method again with the same step redraws just that step.
        TUTORIAL_Minim.gameObject.SetActive(false);
        for (int i = 0; i < TUTORIAL_Frecce.Length; i++)
        {
            TUTORIAL_Frecce[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < TUTORIAL_Swipe.Length; i++)
        {
            TUTORIAL_Swipe[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < TUTORIAL_Buco_Nero.Length; i++)
        {
            TUTORIAL_Buco_Nero[i].gameObject.SetActive(false);
        }
        #endregion

        #region  Stage e ordine del tutorial
        switch (level)
        {

            case 0:
                // Step 0 and step 12 both open the "Minim" panel. They show opposite children of
                // TUTORIAL_Minim and of UI[3] (children 3 and 4), so each of the two steps has its
                // own hint on the same panel.
                UImanager("Minim");
                TUTORIAL_Minim.gameObject.SetActive(true);
                TUTORIAL_Minim.transform.GetChild(0).gameObject.SetActive(true);
                TUTORIAL_Minim.transform.GetChild(1).gameObject.SetActive(false);
                UI[3].transform.GetChild(3).gameObject.SetActive(true);
                UI[3].transform.GetChild(4).gameObject.SetActive(false);
                break;

            case 1:
                // The step is saved before its overlays appear, so code that later calls
                // loadInt("tutorial_level") sees the current step. Build checks this value for 6.
                save("tutorial_level", 1);
                TUTORIAL_Frecce[0].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[0].gameObject.SetActive(true);
                break;
            case 2:
                save("tutorial_level", 2);
                TUTORIAL_Frecce[1].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[1].gameObject.SetActive(true);
                // TUTORIAL_Buco_Nero[1] is shared with step 4. The two grandchildren under child 0
                // → child 1 pick which inner variant is visible: step 2 shows the first, and step
                // 4 swaps them.
                TUTORIAL_Buco_Nero[1].transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[1].transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 3:
                save("tutorial_level", 3);
                TUTORIAL_Frecce[2].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[2].gameObject.SetActive(true);
                break;
            case 4:
                save("tutorial_level", 4);
                TUTORIAL_Frecce[3].gameObject.SetActive(true);
                // Step 4 reuses Buco_Nero[1] from step 2, but with the opposite inner child
                // switched on.
                TUTORIAL_Buco_Nero[1].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[1].transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                TUTORIAL_Buco_Nero[1].transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                break;
            case 5:
                save("tutorial_level", 5);
                TUTORIAL_Frecce[4].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[3].gameObject.SetActive(true);
                // Buco_Nero[3] is shared with step 11. Here the first inner variant is shown and
                // the second is hidden.
                TUTORIAL_Buco_Nero[3].transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[3].transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 6:
                save("tutorial_level", 6);
                TUTORIAL_Frecce[5].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[4].gameObject.SetActive(true);
                break;
            case 7:
                save("tutorial_level", 7);
                // Steps 7 and 8 use swipe hints instead of arrows, and both use the same
                // Buco_Nero[5] highlight.
                TUTORIAL_Swipe[0].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[5].gameObject.SetActive(true);
                break;

            case 8:
                save("tutorial_level", 8);
                TUTORIAL_Swipe[1].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[5].gameObject.SetActive(true);
                break;
            case 9:
                save("tutorial_level", 9);
                TUTORIAL_Frecce[6].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[6].gameObject.SetActive(true);
                break;
            case 10:
                save("tutorial_level", 10);
                TUTORIAL_Frecce[7].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[7].gameObject.SetActive(true);
                break;
            case 11:
                save("tutorial_level", 11);
                // Step 11 uses the same arrow and highlight as step 5, with the inner variants
                // flipped.
                TUTORIAL_Frecce[4].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[3].gameObject.SetActive(true);
                TUTORIAL_Buco_Nero[3].transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                TUTORIAL_Buco_Nero[3].transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                break;
            case 12:
                save("tutorial_level", 12);
                UImanager("Minim");
                TUTORIAL_Minim.gameObject.SetActive(true);
                TUTORIAL_Minim.transform.GetChild(0).gameObject.SetActive(false);
                TUTORIAL_Minim.transform.GetChild(1).gameObject.SetActive(true);
                UI[3].transform.GetChild(3).gameObject.SetActive(false);
                UI[3].transform.GetChild(4).gameObject.SetActive(true);
                break;
            case 13:
                 // 13 is the highest value this method saves. Steps 14 and 15 only leave
                 // everything hidden and neither save nor log.
                 save("tutorial_level", 13);
                 Debug.Log("Tutorial completato!");
                break;
            case 14:
                break;
            case 15:
                break;
            default:
                Debug.Log("Tutorial completato!");
                break;
        }
        #endregion
    }
    #endregion

    #region Time
    /// <summary>
    /// Keeps two timestamps across calls. The first call fills TIME_Date_1 and the second fills
    /// TIME_Date_2, and neither of these calls replays anything. From the third call on, it
    /// measures the gap between the two stored stamps, replays that many one-second ticks, then
    /// shifts the stamps forward. So each call replays the interval between the two previous calls,
    /// not the time up to now.
    /// </summary>
    public void UpdateTime()
    {
        // Starting at -1 means that when the two stamps are in different years, no difference is
        // computed and nothing is replayed.
        TIME_differnce = -1;
        TIME_second = TIME_minutes = TIME_hours = TIME_rm = TIME_rh = 0;

        // A default DateTime has Year 1, which is used here to mean that the slot has not been
        // filled yet.
        if (TIME_Date_1.Year == 1)
        {
            TIME_Date_1 = DateTime.Now;
        }
        else if (TIME_Date_2.Year == 1)
        {
            TIME_Date_2 = DateTime.Now;
        }
        else
        {
            if (TIME_Date_1.Year == TIME_Date_2.Year)
            {
                // The gap is taken field by field with borrows. Example: 10:05:50 to 10:06:10
                // gives seconds -40, which becomes 20 with TIME_rm = 1. Minutes 1 - 1 = 0 and
                // hours 0, for a total of 20 seconds.
                TIME_second = TIME_Date_2.Second - TIME_Date_1.Second; // calcola la differenza di secondi
                if (TIME_second < 0) { TIME_second = TIME_second + 60; TIME_rm = 1; } // riporta il tempo su notazione positiva
                else { TIME_rm = 0; }

                TIME_minutes = TIME_Date_2.Minute - TIME_Date_1.Minute; // calcola la differenza di minuti
                // TIME_rh is decided before TIME_rm is taken off at the next step. Example:
                // 10:05:50 to 11:05:10 gives minutes 0, which then becomes -1, and hours 1, so the
                // total is 3600 - 60 + 20 = 3560.
                if (TIME_minutes < 0) { TIME_minutes = TIME_minutes + 60; TIME_rh = 1; } // riporta il tempo su notazione positiva
                else { TIME_rh = 0; }

                TIME_minutes = TIME_minutes - TIME_rm;

                TIME_hours = TIME_Date_2.Hour - TIME_Date_1.Hour;  // calcola la differenza di ore
                if (TIME_hours < 0) { TIME_hours = TIME_hours + 24; } // riporta il tempo su notazione positiva

                TIME_hours = TIME_hours - TIME_rh;

                // Days wrap by adding 31. The check below uses the raw Day difference instead: a
                // gap of more than one day forces hours to 1. That makes the total at least 3540,
                // which the cap then lowers to 300.
                TIME_day = TIME_Date_2.Day - TIME_Date_1.Day; // calcola la differenza di giorni
                if (TIME_day < 0) { TIME_day = TIME_day + 31; } // riporta il tempo su notazione positiva

                if ((TIME_Date_2.Day - TIME_Date_1.Day) > 1) { TIME_hours = 1; }

                TIME_differnce = TIME_hours * 3600 + TIME_minutes * 60 + TIME_second; // converte il tempo in secondi

                // The cap limits catch-up to 300 ticks however long the gap was. A total of 0 or
                // 1, or -1 when the years differ, replays nothing.
                if(TIME_differnce > 300)  { TIME_differnce = 300;}
                 if (TIME_differnce > 1)
                {
                    // Each pass counts as one second of game time for orders and market slots.
                    // Both are advanced in the same pass, in this order.
                    for (int i = 0; i < TIME_differnce; i++)
                    {
                        UpdateOrders();
                        UpdateMarketSlot();
                    }
                }
            }
            // Moves the window forward, so the next call measures from the stamp just compared to
            // the current time.
            TIME_Date_1 = TIME_Date_2;
            TIME_Date_2 = DateTime.Now;
        }
    }
    #endregion

    #region Weather
    /// <summary>
    /// Every read goes back to PlayerPrefs and overwrites the cached weather_day. Every write
    /// updates the cache and stores the value under "day". A key that was never set reads as 0,
    /// which is PlayerPrefs' default for GetInt.
    /// </summary>
    public int WEATHER_day
    {
        get
        {
            weather_day = loadHour("day");
            return weather_day;
        }
        set
        {
            weather_day = value;
            saveHour("day", weather_day);
        }
    }

    /// <summary>
    /// Same read-through and write-through pattern as WEATHER_day, using the key "hour".
    /// </summary>
    public int WEATHER_hour
    {
        get
        {
            weather_hour = loadHour("hour");
            return weather_hour;
        }
        set
        {
            weather_hour = value;
            saveHour("hour", weather_hour);
        }
    }

    /// <summary>
    /// Same pattern again, using the key "minute".
    /// </summary>
    public int WEATHER_minutes
    {
        get
        {
            weather_minutes = loadHour("minute");
            return weather_minutes;
        }
        set
        {
            weather_minutes = value;
            saveHour("minute", weather_minutes);
        }
    }

    /// <summary>
    /// Thin wrapper over PlayerPrefs.SetInt. Unity writes PlayerPrefs to disk when PlayerPrefs.Save
    /// is called or the application quits.
    /// </summary>
    public void saveHour(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Returns 0 for a key that has never been saved.
    /// </summary>
    public int loadHour(string key)
    {
        return PlayerPrefs.GetInt(key);
    }
    #endregion

    #region Fattorie e Build
    public GameObject[] Farm
    {
        get { return _farm; }
        set { _farm = value; }
    }

    /// <summary>
    /// Indexed by resource ID, not by order. UpdateBox clears and refills it, so any value written
    /// elsewhere lasts only until the next UpdateBox call.
    /// </summary>
    public int[] FARM_Box_Item { get { return farm_box_item; } set { farm_box_item = value; } }

    /// <summary>
    /// Puts a resource in slot indice, saves all of SlotType, redraws the sprites and plays a
    /// sound. While the saved tutorial step is 6, each call also counts down touch. Example: touch
    /// 3 becomes 2 and the arrow label shows "2"; once touch reaches 0, the tutorial moves to step
    /// 7.
    /// </summary>
    public void Build(int indice, int item_ID)
    {
        if (loadInt("tutorial_level") == 6)
        {
            touch = touch - 1;

            if (touch > 0)
                TUTORIAL_Frecce[5].transform.GetChild(0).GetComponent<Text>().text = "" + touch;
            else
                UpdateTutorial(7);

        }

        // The slot stores the ID field of the ResourceTable entry. The whole array is saved right
        // away, so the build is stored before the sprite refresh.
        SlotType[indice] = ResourceTable(item_ID).ID;
        saveArray("SlotType", SlotType);     // salva il risultato
        updateSprite();
        // The null check lets Build run in scenes that have no AudioManager instance.
        if(AudioManager.instance != null)
        {
            AudioManager.instance.Play("FARM_produci");
        }
    }

    /// <summary>
    /// Reads the item ID from the card's name, taking the part after the first '-'. For example, a
    /// name ending "-7" reads item 7. A name with no '-' or with a non-numeric part makes the
    /// indexing or int.Parse throw. The card is disabled and faded to half alpha while the saved
    /// player level is below the item's LvlSblocco. Only the alpha changes; the existing RGB values
    /// are copied back unchanged.
    /// </summary>
    public void UpdateCard(int CardIndex)  // Abilita / disabilita carte in base a Item scelto, cioè la risorsa che sarà dentro al slot
    {
        string[] Temp_Data = Card[CardIndex].name.Split('-');
        int Item = int.Parse(Temp_Data[1]);

        int PlayerLevel = loadInt("playerLevel"); // recupera la partita

        Card[CardIndex].transform.GetChild(0).GetComponent<Image>().sprite = SlotImage___Temp[Item];
        Card[CardIndex].transform.GetChild(2).GetComponent<Text>().text = "" + ResourceTable(Item).CostoProduzione;

        // Example: with player level 3 and LvlSblocco 5, the button turns off and the icon, frame
        // and cost text drop to alpha 0.5. At level 5 or above they return to alpha 1.
        if (PlayerLevel < ResourceTable(Item).LvlSblocco)
        {
            Card[CardIndex].GetComponent<Button>().interactable = false;
            Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color = new Color(Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.r, Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.g, Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.b, 0.5f);
            Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color = new Color(Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.r, Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.g, Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.b, 0.5f);
            Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color = new Color(Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.r, Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.g, Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.b, 0.5f);
        }
        else
        {
            Card[CardIndex].GetComponent<Button>().interactable = true;
            Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color = new Color(Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.r, Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.g, Card[CardIndex].transform.GetChild(0).GetComponent<Image>().color.b, 1f);
            Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color = new Color(Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.r, Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.g, Card[CardIndex].transform.GetChild(1).GetComponent<Image>().color.b, 1f);
            Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color = new Color(Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.r, Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.g, Card[CardIndex].transform.GetChild(2).GetComponent<Text>().color.b, 1f);
        }

    }

    /// <summary>
    /// Calls updateSprite once for each element of Farm, passing no index. An empty Farm array
    /// means no call at all.
    /// </summary>
    private void UpdateFarm()
    {
        for (int i = 0; i < Farm.Length; i++)
        {
            updateSprite();
        }
    }

    /// <summary>
    /// Fills FARM_Box_Item with the raw quantities that open orders need, then shows one Box per
    /// resource that has any demand. Only the first N order slots are read, where N depends on the
    /// saved player level. An order ID of 0 marks an empty slot. Sector 1 items count as they are.
    /// Sector 2 items expand into up to three ingredients. Sector 3 items expand their sector 1
    /// ingredients directly and their sector 2 ingredients one level further down.
    /// </summary>
    public void UpdateBox() // Calcola quantità item - Quantità richieste intere materie prime ecc..
    {
        for (int i = 0; i < FARM_Box_Item.Length; i++) { FARM_Box_Item[i] = 0; }  // Ricalcola da capo

        int numero_ordini_attivi = 0;   // numero di ordini per grandezza componente Grafica Box - Minim
        // Levels 1–4 read 6 order slots, 5–8 read 12 and 9 or more read 18. A level of 0 or below
        // reads none, so every Box ends up hidden. ORDINI_Item_Id and ORDINI_Item_Quantity need at
        // least as many elements as are read.
        if (loadInt("playerLevel") > 0 && loadInt("playerLevel") < 5) { numero_ordini_attivi = 6; }
        if (loadInt("playerLevel") >= 5 && loadInt("playerLevel") < 9) { numero_ordini_attivi = 12; }
        if (loadInt("playerLevel") >= 9) { numero_ordini_attivi = 18; }
        Debug.Log("------------------------------------------------ Max Item: " + numero_ordini_attivi);

        for (int i = 0; i < numero_ordini_attivi; i++)
        {
            if (ORDINI_Item_Id[i] != 0)
            {
                #region  1.0 Settore Primario
                if (ResourceTable(ORDINI_Item_Id[i]).Settore == 1)
                {
                    int ID = ORDINI_Item_Id[i];
                    // Example: an order for item 4 with quantity 3 adds 3 to FARM_Box_Item[4].
                    FARM_Box_Item[ID] = FARM_Box_Item[ID] + ORDINI_Item_Quantity[i];
                }
                #endregion

                #region  2.0 Settore Secondario
                if (ResourceTable(ORDINI_Item_Id[i]).Settore == 2)
                {
                    // An ingredient ID of 0 means the slot has no ingredient and is skipped.
                    // Example: an item needing 2 of resource 1 and 1 of resource 5, ordered 3
                    // times, adds 6 to [1] and 3 to [5].
                    int RAW_Number_1 = ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1;
                    if (RAW_Number_1 != 0)
                    {
                        int RAW_Need_quantity = ResourceTable(ORDINI_Item_Id[i]).Quantita1 * ORDINI_Item_Quantity[i];
                        FARM_Box_Item[RAW_Number_1] = FARM_Box_Item[RAW_Number_1] + RAW_Need_quantity;
                    }

                    int RAW_Number_2 = ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2;
                    if (RAW_Number_2 != 0)
                    {
                        int RAW_Need_quantity = ResourceTable(ORDINI_Item_Id[i]).Quantita2 * ORDINI_Item_Quantity[i];
                        FARM_Box_Item[RAW_Number_2] = FARM_Box_Item[RAW_Number_2] + RAW_Need_quantity;
                    }

                    int RAW_Number_3 = ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3;
                    if (RAW_Number_3 != 0)
                    {
                        int RAW_Need_quantity = ResourceTable(ORDINI_Item_Id[i]).Quantita3 * ORDINI_Item_Quantity[i];
                        FARM_Box_Item[RAW_Number_3] = FARM_Box_Item[RAW_Number_3] + RAW_Need_quantity;
                    }
                }
                #endregion

                #region 3.0 Settore Terziario
                if (ResourceTable(ORDINI_Item_Id[i]).Settore == 3)
                {
                    #region MP - SP - TP
                    // These ingredient IDs are looked up without the 0 check used for sector 2. An
                    // ingredient whose sector is neither 1 nor 2 adds nothing anywhere in this
                    // sector 3 branch.
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).Settore == 1)
                    {
                        FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1] = FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1] + ((ResourceTable(ORDINI_Item_Id[i]).Quantita1) * ORDINI_Item_Quantity[i]);
                    }
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).Settore == 1)
                    {
                        FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2] = FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2] + ((ResourceTable(ORDINI_Item_Id[i]).Quantita2) * ORDINI_Item_Quantity[i]);
                    }
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).Settore == 1)
                    {
                        FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3] = FARM_Box_Item[ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3] + ((ResourceTable(ORDINI_Item_Id[i]).Quantita3) * ORDINI_Item_Quantity[i]);
                    }
                    #endregion

                    #region MP - MP
                    // Two levels of quantities multiply together. Example: the order needs 2 of
                    // intermediate A (Quantita1 = 2), A needs 3 of raw X, and 4 orders are placed,
                    // so 3 × 2 × 4 = 24 is added to FARM_Box_Item[X].
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).Settore == 2)
                    {

                        // 1) -------------------------------------------------------------
                        int RAW_Number_1_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).MateriaPrima1;
                        if (RAW_Number_1_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).Quantita1 * ResourceTable(ORDINI_Item_Id[i]).Quantita1;
                            FARM_Box_Item[RAW_Number_1_SP_TP] = FARM_Box_Item[RAW_Number_1_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_2_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).MateriaPrima2;
                        if (RAW_Number_2_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).Quantita2 * ResourceTable(ORDINI_Item_Id[i]).Quantita1;
                            FARM_Box_Item[RAW_Number_2_SP_TP] = FARM_Box_Item[RAW_Number_2_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_3_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).MateriaPrima3;
                        if (RAW_Number_3_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima1).Quantita3 * ResourceTable(ORDINI_Item_Id[i]).Quantita1;
                            FARM_Box_Item[RAW_Number_3_SP_TP] = FARM_Box_Item[RAW_Number_3_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }
                    }

                    // Same expansion for the second ingredient; the outer multiplier here is the
                    // order item's Quantita2.
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).Settore == 2)
                    {

                        // 2) -------------------------------------------------------------
                        int RAW_Number_1_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).MateriaPrima1;
                        if (RAW_Number_1_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).Quantita1 * ResourceTable(ORDINI_Item_Id[i]).Quantita2;
                            FARM_Box_Item[RAW_Number_1_SP_TP] = FARM_Box_Item[RAW_Number_1_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_2_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).MateriaPrima2;
                        if (RAW_Number_2_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).Quantita2 * ResourceTable(ORDINI_Item_Id[i]).Quantita2;
                            FARM_Box_Item[RAW_Number_2_SP_TP] = FARM_Box_Item[RAW_Number_2_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_3_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).MateriaPrima3;
                        if (RAW_Number_3_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima2).Quantita3 * ResourceTable(ORDINI_Item_Id[i]).Quantita2;
                            FARM_Box_Item[RAW_Number_3_SP_TP] = FARM_Box_Item[RAW_Number_3_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }
                    }

                    // Same expansion for the third ingredient; the outer multiplier here is
                    // Quantita3.
                    if (ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).Settore == 2)
                    {
                        // 3) -------------------------------------------------------------
                        int RAW_Number_1_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).MateriaPrima1;
                        if (RAW_Number_1_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).Quantita1 * ResourceTable(ORDINI_Item_Id[i]).Quantita3;
                            FARM_Box_Item[RAW_Number_1_SP_TP] = FARM_Box_Item[RAW_Number_1_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_2_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).MateriaPrima2;
                        if (RAW_Number_2_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).Quantita2 * ResourceTable(ORDINI_Item_Id[i]).Quantita3;
                            FARM_Box_Item[RAW_Number_2_SP_TP] = FARM_Box_Item[RAW_Number_2_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }

                        int RAW_Number_3_SP_TP = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).MateriaPrima3;
                        if (RAW_Number_3_SP_TP != 0)
                        {
                            int RAW_Need_quantity = ResourceTable(ResourceTable(ORDINI_Item_Id[i]).MateriaPrima3).Quantita3 * ResourceTable(ORDINI_Item_Id[i]).Quantita3;
                            FARM_Box_Item[RAW_Number_3_SP_TP] = FARM_Box_Item[RAW_Number_3_SP_TP] + (RAW_Need_quantity * ORDINI_Item_Quantity[i]);
                        }
                    }

                    #endregion
                }
                #endregion
            }
        }

        // Each Box name carries a resource ID after its first '-'. A Box with demand is shown with
        // the label "stored/needed", for example "5/24". A Box with zero demand is hidden,
        // whatever amount is in the store.
        for (int i = 0; i < Box.Length; i++)
        {
            string[] Temp_Data = Box[i].name.Split('-');
            int ID_BOX = int.Parse(Temp_Data[1]);

            if (FARM_Box_Item[ID_BOX] != 0)
            {
                Box[i].gameObject.SetActive(true);
                Box[i].transform.GetChild(4).GetComponent<Text>().text = "" + STORE_Item_Quantity[ID_BOX] + "/" + FARM_Box_Item[ID_BOX];
            }
            else
            {
                Box[i].gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region Ordini

    public GameObject[] Order
    {
        get { return _order; }
        set { _order = value; }
    }

    public Sprite[] BACKGROUND_ORDINI { get { return background_ordini; } set { background_ordini = value; } }

    /// <summary>
    /// The ORDINI_ arrays are parallel and indexed by order slot. UpdateBox reads ORDINI_Item_Id[i]
    /// and ORDINI_Item_Quantity[i] together, so the two must stay aligned slot by slot.
    /// </summary>
    public string[] ORDINI_Orders_Type { get { return ordini_orders_type; } set { ordini_orders_type = value; } }

    /// <summary>
    /// Backed by ordini_orders_coin.
    /// </summary>
    public int[] ORDINI_Coin_Selected_Order { get { return ordini_orders_coin; } set { ordini_orders_coin = value; } }

    public int[] ORDINI_Exp_Selected_Order { get { return ordini_orders_exp; } set { ordini_orders_exp = value; } }

    public int[] ORDINI_Item_Id { get { return ordini_item_id; } set { ordini_item_id = value; } }

    public int[] ORDINI_Item_Quantity { get { return ordini_item_quantity; } set { ordini_item_quantity = value; } }

    public string[] ORDINI_Game_Mode { get { return ordini_game_mode; } set { ordini_game_mode = value; } }

    public int[] ORDINI_Level_Quantity { get { return ordini_level_quantity; } set { ordini_level_quantity = value; } }

    public int[] ORDINI_Level_Complete { get { return ordini_level_complete; } set { ordini_level_complete = value; } }

    public int[] ORDINI_Discard_Time { get { return ordini_discard_time; } set { ordini_discard_time = value; } }

    public int[] ORDINI_Discard_Temp { get { return ordini_discard_temp; } set { ordini_discard_temp = value; } }

    public int[] ORDINI_Level_For_Unlock { get { return ordini_level_for_unlock; } set { ordini_level_for_unlock = value; } }

    public bool[] ORDINI_Orders_Is_Active { get { return ordini_orders_is_active; } set { ordini_orders_is_active = value; } }

    public int[] ORDINI_Minim { get { return ordini_minim; } set { ordini_minim = value; } }

    /// <summary>
    /// A single flag backed by ordini_yes_no_panel, not a per-order array like the properties above
    /// it.
    /// </summary>
    public bool Yes_No_Panel { get { return ordini_yes_no_panel; } set { ordini_yes_no_panel = value; } }

    #endregion

}

/*
 * Keeps the warehouse and market screens in step with stored quantities, market slot flags and the
 * player level, and exposes the shop's selection, unlock and price arrays as plain properties.
 * UpdateStore and UpdateStore_PopUp add up STORE_Item_Quantity into store_temp_quantity and show
 * it against STORE_Total_Quantity on two sliders. UpdateMarketSlot runs one tick of the market: it
 * advances the active slot's counter, redraws every slot, starts the next waiting slot and saves
 * four slot arrays through saveArray. UpdateProduct shows a product's produce button only when
 * every raw material it needs is in stock, and UpdateMarketSlot picks that button's sprite.
 * MARKET_Production_Order is a three-place queue in which -1 marks a free place;
 * Add_Production_Order fills it and Reduce_Production_Order shifts it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Warehouse capacity. UpdateStore and UpdateStore_PopUp only display it as the denominator of
    /// the used/total label; the summed stock is not limited to it here.
    /// </summary>
    public int STORE_Total_Quantity
    {
        get
        {
            return store_total_quantity;
        }
        set
        {
            store_total_quantity = value;
        }
    }
    /// <summary>
    /// Stock per item, indexed by item ID: UpdateProduct reads it at raw-material IDs and
    /// UpdateStore at ID + 1. The getter returns the backing array itself, so element writes
    /// through it change the stored counts directly.
    /// </summary>
    public int[] STORE_Item_Quantity
    {
        get
        {
            return store_item_quantity;
        }
        set
        {
            store_item_quantity = value;
        }
    }
    /// <summary>
    /// Index of the item picked in the store, stored exactly as given with no range check.
    /// </summary>
    public int STORE_Selected_Item
    {
        get
        {
            return store_selected_item;
        }
        set
        {
            store_selected_item = value;
        }
    }

    public int STORE_Selected_Cost
    {
        get
        {
            return store_selected_cost;
        }
        set
        {
            store_selected_cost = value;
        }
    }

    public int STORE_Selected_Temp_Num
    {
        get
        {
            return store_selected_temp_num;
        }
        set
        {
            store_selected_temp_num = value;
        }
    }
    public int STORE_Cost_X1
    {
        get
        {
            return store_cost_X1;
        }
        set
        {
            store_cost_X1 = value;
        }
    }
    public int STORE_Cost_X2
    {
        get
        {
            return store_cost_X2;
        }
        set
        {
            store_cost_X2 = value;
        }
    }

    /// <summary>
    /// Refreshes the capacity slider and one warehouse row, where ID is the row index into
    /// ScoreMagazzino. For example, quantities {0, 3, 5} and a total of 20 give a slider value of 8
    /// and the label "8/20".
    /// </summary>
    public void UpdateStore(int ID)
    {
        // store_temp_quantity is a class field shared with UpdateStore_PopUp. Without this reset,
        // the totals would pile up across calls.
        store_temp_quantity = 0;

        // Every index is summed, index 0 included.
        for (int i = 0; i < STORE_Item_Quantity.Length; i++)
        {
            store_temp_quantity += STORE_Item_Quantity[i];
        }

        // Unity's Slider clamps its value to its own min and max. A sum above maxValue therefore
        // shows as a full bar, while the label still shows the real sum.
        Slider[1].GetComponent<Slider>().value = store_temp_quantity;
        Slider[1].transform.GetChild(3).GetComponent<Text>().text = store_temp_quantity + "/" + STORE_Total_Quantity;
        // ID + 1 must be a valid index into both STORE_Item_Quantity and SlotImage___Temp.
        ScoreMagazzino[ID].transform.GetChild(5).GetComponent<Text>().text = instance.STORE_Item_Quantity[ID + 1].ToString() ;
        ScoreMagazzino[ID].transform.GetChild(3).GetComponent<Image>().sprite = instance.SlotImage___Temp[ID + 1];


        // The row holds item ID + 1, shown once the player's level reaches its LvlSblocco, as in
        // the market.
        if (loadInt("playerLevel") >= ResourceTable(ID + 1).LvlSblocco)
        {
            // Child 1 of the row is left untouched in both branches; only children 0 and 2 to 6
            // follow the unlock test.
            ScoreMagazzino[ID].transform.GetChild(0).gameObject.SetActive(true);
            ScoreMagazzino[ID].transform.GetChild(2).gameObject.SetActive(true);
            ScoreMagazzino[ID].transform.GetChild(3).gameObject.SetActive(true);
            ScoreMagazzino[ID].transform.GetChild(4).gameObject.SetActive(true);
            ScoreMagazzino[ID].transform.GetChild(5).gameObject.SetActive(true);
            ScoreMagazzino[ID].transform.GetChild(6).gameObject.SetActive(true);
        }
        else
        {
            ScoreMagazzino[ID].transform.GetChild(0).gameObject.SetActive(false);
            ScoreMagazzino[ID].transform.GetChild(2).gameObject.SetActive(false);
            ScoreMagazzino[ID].transform.GetChild(3).gameObject.SetActive(false);
            ScoreMagazzino[ID].transform.GetChild(4).gameObject.SetActive(false);
            ScoreMagazzino[ID].transform.GetChild(5).gameObject.SetActive(false);
            ScoreMagazzino[ID].transform.GetChild(6).gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Computes the same total as UpdateStore but writes it to the pop-up slider Slider[2], whose
    /// label is child 4 rather than child 3. No warehouse row is touched.
    /// </summary>
    public void UpdateStore_PopUp()
    {
        store_temp_quantity = 0;

        for (int i = 0; i < STORE_Item_Quantity.Length; i++)
        {
            store_temp_quantity += STORE_Item_Quantity[i];
        }

        Slider[2].GetComponent<Slider>().value = store_temp_quantity;
        Slider[2].transform.GetChild(4).GetComponent<Text>().text = store_temp_quantity + "/" + STORE_Total_Quantity;

    }

    /// <summary>
    /// Two sprites for the produce buttons. UpdateMarketSlot uses index 1 when market slots 0 to 2
    /// are all full and index 0 otherwise.
    /// </summary>
    public Sprite[] PRODUCTION_BUTTON
    {
        get
        {
            return Production_Button;
        }
        set
        {
            Production_Button = value;
        }
    }

    /// <summary>
    /// Per-slot flags that UpdateMarketSlot reads alongside the other MARKET_ arrays at the same
    /// index z. Unlike those arrays, this one is not saved at the end of that method.
    /// </summary>
    public bool[] MARKET_Unlocked_Slot
    {
        get
        {
            return market_unlocked_slot;
        }
        set
        {
            market_unlocked_slot = value;
        }
    }

    /// <summary>
    /// True when a slot holds a product. Only a slot with this flag set shows its product, counts
    /// down or can be activated.
    /// </summary>
    public bool[] MARKET_Full_Slot
    {
        get
        {
            return market_full_slot;
        }
        set
        {
            market_full_slot = value;
        }
    }

    /// <summary>
    /// True for a slot whose product is being made or is ready. UpdateMarketSlot sets it for at
    /// most one slot per scheduling pass.
    /// </summary>
    public bool[] MARKET_Active_slot
    {
        get
        {
            return market_active_slot;
        }
        set
        {
            market_active_slot = value;
        }
    }

    /// <summary>
    /// Elapsed production units per slot. Each UpdateMarketSlot call raises an active slot's value
    /// by one until it reaches the product's TempoProduzione, at which point the slot counts as
    /// ready.
    /// </summary>
    public int[] MARKET_Production_Time
    {
        get
        {
            return market_production_time;
        }
        set
        {
            market_production_time = value;
        }
    }

    /// <summary>
    /// Resource ID of the product held in each slot. It is passed to ResourceTable to get the
    /// product's image, production time and ready threshold.
    /// </summary>
    public int[] MARKET_Slot_Id
    {
        get
        {
            return market_slot_id;
        }
        set
        {
            market_slot_id = value;
        }
    }

    /// <summary>
    /// Queue of slot IDs in which -1 marks a free place. Reduce_Production_Order shifts only
    /// indices 0 to 2, and both queue methods log those three, so the array needs at least three
    /// entries.
    /// </summary>
    public int[] MARKET_Production_Order
    {
        get
        {
            return market_production_order;
        }
        set
        {
            market_production_order = value;
        }
    }

    /// <summary>
    /// Runs one production tick and redraws every market slot. All of a slot's indicator children
    /// are hidden first, then one state is switched back on: locked, empty, queued, counting down
    /// or ready. The four MARKET_ arrays must be at least as long as Market_Slots.
    /// </summary>
    public void UpdateMarketSlot()
    {
        for (int z = 0; z < Market_Slots.Length; z++)
        {
            // Because everything is cleared first, each branch below only has to enable its own
            // children. Without this, a slot that changes state would keep its old frame visible.
            Market_Slots[z].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);    // Main frame
            Market_Slots[z].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);    // Main frame DONE
            Market_Slots[z].transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);

            Market_Slots[z].transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);    // Product frame
            Market_Slots[z].transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);    // Product frame DONE

            Market_Slots[z].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);    // Time frame
            Market_Slots[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);    // Time frame
            Market_Slots[z].transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(false);    // Time frame DONE

            if (MARKET_Unlocked_Slot[z])
            {
                int temp = 0;

                // Only slots 0 to 2 are counted, whatever Market_Slots.Length is.
                for (int a = 0; a < 3; a++)
                {
                    if (MARKET_Full_Slot[a])
                    {
                        temp += 1;
                    }
                }

                // MARKET_Full_Slot is not changed inside the loop, so this gives the same sprite
                // choice for every unlocked z in one call.
                if (temp == 3)
                {
                    for (int a = 0; a < Market_Products.Length; a ++)
                    {
                        Market_Products[a].transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().sprite = Production_Button[1];
                    }
                }
                else
                {
                    for (int a = 0; a < Market_Products.Length; a++)
                    {
                        Market_Products[a].transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().sprite = Production_Button[0];
                    }
                }

                if (MARKET_Full_Slot[z])
                {
                    Market_Slots[z].transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(true);                                                             // Attiva prodotto
                    // The image index is the ID stored in the resource table entry, not the slot's
                    // MARKET_Slot_Id value itself.
                    Market_Slots[z].transform.GetChild(1).transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = SlotImage___Temp[ResourceTable(MARKET_Slot_Id[z]).ID];   // Immagine prodotto

                    // A full but inactive slot is queued. It waits in the else branch until the
                    // scheduling there activates it.
                    if (MARKET_Active_slot[z])
                    {
                        // This is the only place production time advances, so the countdown runs
                        // at the rate this method is called. The bound keeps the counter from
                        // going past TempoProduzione.
                        if (MARKET_Production_Time[z] < ResourceTable(MARKET_Slot_Id[z]).TempoProduzione)
                        {
                            MARKET_Production_Time[z] += 1;
                        }

                        // The test is repeated after the increment, so the tick that reaches
                        // TempoProduzione already draws the slot as ready.
                        if (MARKET_Production_Time[z] < ResourceTable(MARKET_Slot_Id[z]).TempoProduzione)
                        {
                            Market_Slots[z].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);                                                             // Frame in lavorazione ATTIVO
                            Market_Slots[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);                                                             // Finestra tempo in lavorazione
                            int tempo_rimasto = ResourceTable(MARKET_Slot_Id[z]).TempoProduzione - MARKET_Production_Time[z];

                            // Below 60 only seconds are shown with the localized unit; for
                            // example, 45 gives "45 " followed by Language.Get.Secondi.
                            if (tempo_rimasto < 60)
                            {
                                if (tempo_rimasto != 0)
                                {
                                    Market_Slots[z].transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = tempo_rimasto + " " + Language.Get.Secondi;             // testo in lavorazione SECONDI
                                }
                                else
                                {
                                    Market_Slots[z].transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = Language.Get.In_Attesa;             // testo in Attesa

                                }
                            }
                            else
                            {
                                // Integer division splits the seconds. For example, 125 remaining
                                // gives minuti 2 and secondi 5, shown as "2 min. 5 sec.".
                                int minuti = tempo_rimasto / 60;
                                int secondi = tempo_rimasto - (minuti * 60);
                                Market_Slots[z].transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = minuti + " min. " + secondi + " sec.";
                            }
                        }
                        else
                        {
                            // chechMarket[z] makes the ready notification and the NEWS_1 sound
                            // fire once per slot. Later ticks of the same ready slot only redraw
                            // its frames until the flag is cleared.
                            if (!chechMarket[z])
                            {
                                Notification[0].gameObject.SetActive(true);                                                                                                         // NOTIFICA PRODOTTO PRONTO
                                // With no AudioManager instance the sound is skipped, but the
                                // notification is still shown.
                                if (AudioManager.instance != null)
                                {
                                    AudioManager.instance.Play("NEWS_1");
                                }
                                chechMarket[z] = true;
                            }
                            Market_Slots[z].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);                                                             // Frame Pronto ATTIVO
                            Market_Slots[z].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(true);                                                             // Testo di spunta PRONTO
                            Market_Slots[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        Market_Slots[z].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);                                                                 // Frame in attesa ATTIVO
                        Market_Slots[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);                                                                 // Finestra tempo in Attesa
                        Market_Slots[z].transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = Language.Get.In_Attesa;                                         // testo in Attesa

                        // A filled but idle slot starts production only when no active slot is
                        // still counting down. The first filled idle slot in index order is
                        // activated, which need not be z, so slots run one at a time in order.
                        one_slot_in_production = false;
                        put_slot_in_production = false;

                        // The scan stops at the first active slot still below its TempoProduzione.
                        // Active slots that have finished do not block a new start.
                        for (int a = 0; a < Market_Slots.Length && !one_slot_in_production; a++)
                        {
                            if (MARKET_Active_slot[a])
                            {
                                if (MARKET_Production_Time[a] < ResourceTable(MARKET_Slot_Id[a]).TempoProduzione)
                                {
                                    one_slot_in_production = true;
                                }
                            }
                        }

                        if (!one_slot_in_production)
                        {
                            // Example: slot 0 is ready and slots 1 and 2 are full and idle. At z =
                            // 1 this activates slot 1. At z = 2, slot 1's counter is still below
                            // its time, so slot 2 keeps waiting. Slot 1 gets its first tick on the
                            // next call.
                            for (int a = 0; a < Market_Slots.Length && !put_slot_in_production; a++)
                            {
                                if (MARKET_Full_Slot[a] && !MARKET_Active_slot[a])
                                {
                                    MARKET_Active_slot[a] = true;
                                    put_slot_in_production = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The slot is unlocked but empty, so it shows the waiting frame plus the
                    // empty-product placeholder.
                    Market_Slots[z].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);                                                                     // Frame in attesa ATTIVO
                    Market_Slots[z].transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);                                                                     // Prodotto in attesa ATTIVO
                }
            }
            else
            {
                // For a locked slot, only the locked frame and its text are shown. The full,
                // active and time arrays are not read in this branch.
                Market_Slots[z].transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);                                                                         // Slot in attesa ATTIVO
                Market_Slots[z].transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(true);                                                                         // Testo "Non sbloccato ATTIVO
            }
        }
        // These arrays are saved on every call, so each tick's counter increase and any activation
        // persist. MARKET_Unlocked_Slot and MARKET_Production_Order are not saved here.
        saveArray("MarketFullSlot", MARKET_Full_Slot);
        saveArray("MarketActiveSlot", MARKET_Active_slot);
        saveArray("MarketProductionTime", MARKET_Production_Time);
        saveArray("MarketSlotId", MARKET_Slot_Id);
    }

    /// <summary>
    /// Redraws each product card in Market_Products from its recipe and the current stock. A
    /// product whose recipe has no raw materials gets totalCheck 0, so once unlocked it always
    /// shows the produce button.
    /// </summary>
    public void UpdateProduct()
    {
        for (int z = 0; z < Market_Products.Length; z++)
        {
            // The product ID is the text between the first and any second '-' in the card's
            // GameObject name; for example, "Prod-12" gives 12. A name without '-' makes code[1]
            // throw IndexOutOfRangeException, and non-numeric text makes int.Parse throw
            // FormatException.
            string[] code = Market_Products[z].name.Split(new string[] { "-" }, System.StringSplitOptions.None);
            int ProductID = int.Parse(code[1]);
            // Both counters are class fields, so they are reset for each card.
            totalCheck = 0;
            currentCheck = 0;

            // A raw-material ID of 0 marks an unused recipe entry, so only non-zero entries count
            // toward totalCheck.
            if (ResourceTable(ProductID).MateriaPrima1 != 0)
            {
                totalCheck += 1;
            }
            if (ResourceTable(ProductID).MateriaPrima2 != 0)
            {
                totalCheck += 1;
            }
            if (ResourceTable(ProductID).MateriaPrima3 != 0)
            {
                totalCheck += 1;
            }

            // An item unlocks at exactly its LvlSblocco, here as in the warehouse.
            if (loadInt("playerLevel") >= ResourceTable(ProductID).LvlSblocco)
            {
                Market_Products[z].transform.GetChild(1).gameObject.SetActive(true);                                                                        // Attiva prodotto sbloccato
                Market_Products[z].transform.GetChild(1).gameObject.SetActive(true);                                                                        // Attiva image prodotto

                Market_Products[z].transform.GetChild(3).gameObject.SetActive(false);                                                                       // Non attiva Blocco

                if (ResourceTable(ProductID).MateriaPrima1 != 0)
                {
                    Market_Products[z].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);                                              // Attiva RawMaterial 1
                    // The label reads stock/required, with stock taken from STORE_Item_Quantity at
                    // the raw material's own ID.
                    Market_Products[z].transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Text>().text = STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima1] + "/" + ResourceTable(ProductID).Quantita1;         // Testo quantità raw material 1
                    // Example: a recipe needs 3 of item 4 and 2 of item 7, with 5 and 1 in stock.
                    // It shows "5/3" with a tick and "1/2" without, so currentCheck 1 against
                    // totalCheck 2 leaves the button disabled.
                    if (STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima1] >= ResourceTable(ProductID).Quantita1)
                    {
                        currentCheck += 1;
                        Market_Products[z].transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(true);                                          // Attiva spunta per materiale presente
                    }
                    else
                    {
                        Market_Products[z].transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(false);
                    }
                }

                if (ResourceTable(ProductID).MateriaPrima2 != 0)
                {
                    Market_Products[z].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);                                              // Attiva RawMaterial 2
                    Market_Products[z].transform.GetChild(0).transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima2] + "/" + ResourceTable(ProductID).Quantita2;         // Testo quantità raw
                    if (STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima2] >= ResourceTable(ProductID).Quantita2)
                    {
                        currentCheck += 1;
                        Market_Products[z].transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(true);                                          // Attiva spunta per materiale presente
                    }
                    else
                    {
                        Market_Products[z].transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
                    }
                }

                if (ResourceTable(ProductID).MateriaPrima3 != 0)
                {
                    Market_Products[z].transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);                                              // Attiva RawMaterial 3
                    Market_Products[z].transform.GetChild(0).transform.GetChild(2).transform.GetChild(2).GetComponent<Text>().text = STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima3] + "/" + ResourceTable(ProductID).Quantita3;
                    if (STORE_Item_Quantity[ResourceTable(ProductID).MateriaPrima3] >= ResourceTable(ProductID).Quantita3)
                    {
                        currentCheck += 1;
                        Market_Products[z].transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(true);                                          // Attiva spunta per materiale presente
                    }
                    else
                    {
                        Market_Products[z].transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(false);
                    }
                }

                // Child 0 of child 2 is the button whose sprite UpdateMarketSlot swaps; this test
                // decides whether that button is shown at all.
                if (currentCheck == totalCheck)
                {
                    Market_Products[z].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(true);                                               // Attiva button produci
                    Market_Products[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);                                            // Disattiva button non Produci
                }
                else
                {
                    Market_Products[z].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);                                            // Disattiva button produci
                    Market_Products[z].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);                                             // Attiva button non Produci
                }
            }
            else
            {
                // A locked card shows only the lock and the required level. Its material and
                // button children keep whatever state they had before.
                Market_Products[z].transform.GetChild(1).gameObject.SetActive(false);                                                                       // Disattiva prodotto sbloccato
                Market_Products[z].transform.GetChild(3).gameObject.SetActive(true);                                                                        // Attiva Blocco
                Market_Products[z].transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Language.Get.Livello + " " + ResourceTable(ProductID).LvlSblocco;  // Testo sblocco
            }
        }
    }

    /// <summary>
    /// Stores slotID in the first -1 place of MARKET_Production_Order; for example, [4, -1, -1]
    /// with 7 becomes [4, 7, -1]. When no place holds -1, the ID is dropped with nothing returned
    /// to signal it.
    /// </summary>
    public void Add_Production_Order(int slotID)
    {        
        Debug.Log("SlotID: " + slotID);

        // product_confirmed stops the loop after the first free place, so one call fills only one
        // place.
        product_confirmed = false;

        for (int a = 0; a < MARKET_Production_Order.Length && !product_confirmed; a ++)
        {
            if (MARKET_Production_Order[a] == -1)
            {
                MARKET_Production_Order[a] = slotID;
                product_confirmed = true;
            }
        }

        Debug.Log("Add: " + MARKET_Production_Order[0] + " | " + MARKET_Production_Order[1] + " | " + MARKET_Production_Order[2]);
    }

    /// <summary>
    /// Removes the head of the queue by moving the next two entries forward and freeing the last.
    /// For example, [4, 7, 9] becomes [7, 9, -1], and an empty [-1, -1, -1] stays unchanged.
    /// Entries past index 2 are not moved.
    /// </summary>
    public void Reduce_Production_Order()
    {
        MARKET_Production_Order[0] = MARKET_Production_Order[1];
        MARKET_Production_Order[1] = MARKET_Production_Order[2];
        MARKET_Production_Order[2] = -1;

        Debug.Log("Reduce: " + MARKET_Production_Order[0] + " | " + MARKET_Production_Order[1] + " | " + MARKET_Production_Order[2]);
    }

    /// <summary>
    /// Selected item index per shop category. Each getter and setter only reads or replaces its
    /// backing field.
    /// </summary>
    public int SHOP_Selected_Terrain
    {
        get
        {
            return _selected_terrain;
        }
        set
        {
            _selected_terrain = value;
        }
    }
    public int SHOP_Selected_Trees
    {
        get
        {
            return _selected_trees;
        }
        set
        {
            _selected_trees = value;
        }
    }
    public int SHOP_Selected_Municipio
    {
        get
        {
            return _selected_municipio;
        }
        set
        {
            _selected_municipio = value;
        }
    }

    public int SHOP_Selected_Fattoria
    {
        get
        {
            return _selected_fattoria;
        }
        set
        {
            _selected_fattoria = value;
        }
    }

    public int SHOP_Selected_Mercato
    {
        get
        {
            return _selected_mercato;
        }
        set
        {
            _selected_mercato = value;
        }
    }

    public int SHOP_Selected_Sala_Giochi
    {
        get
        {
            return _selected_sala_giochi;
        }
        set
        {
            _selected_sala_giochi = value;
        }
    }

    public int SHOP_Selected_Shop
    {
        get
        {
            return _selected_shop;
        }
        set
        {
            _selected_shop = value;
        }
    }

    /// <summary>
    /// Unlock flags per shop category. The getters return the backing arrays themselves, so element
    /// writes change the stored flags.
    /// </summary>
    public bool[] SHOP_Unlocked_Terrain
    {
        get
        {
            return _unlocked_terrain;
        }
        set
        {
            _unlocked_terrain = value;
        }
    }
    public bool[] SHOP_Unlocked_Trees
    {
        get
        {
            return _unlocked_trees;
        }
        set
        {
            _unlocked_trees = value;
        }
    }
    public bool[] SHOP_Unlocked_Municipio
    {
        get
        {
            return _unlocked_municipio;
        }
        set
        {
            _unlocked_municipio = value;
        }
    }

    public bool[] SHOP_Unlocked_Fattoria
    {
        get
        {
            return _unlocked_fattoria;
        }
        set
        {
            _unlocked_fattoria = value;
        }
    }

    public bool[] SHOP_Unlocked_Mercato
    {
        get
        {
            return _unlocked_mercato;
        }
        set
        {
            _unlocked_mercato = value;
        }
    }

    public bool[] SHOP_Unlocked_Sala_Giochi
    {
        get
        {
            return _unlocked_sala_giochi;
        }
        set
        {
            _unlocked_sala_giochi = value;
        }
    }

    public bool[] SHOP_Unlocked_Shop
    {
        get
        {
            return _unlocked_shop;
        }
        set
        {
            _unlocked_shop = value;
        }
    }


    /// <summary>
    /// Prices per shop category, exposed the same way as the unlock flags.
    /// </summary>
    public int[] SHOP_Price_Terrain
    {
        get
        {
            return _price_terrain;
        }
        set
        {
            _price_terrain = value;
        }
    }
    public int[] SHOP_Price_Trees
    {
        get
        {
            return _price_trees;
        }
        set
        {
            _price_trees = value;
        }
    }
    public int[] SHOP_Price_Municipio
    {
        get
        {
            return _price_municipio;
        }
        set
        {
            _price_municipio = value;
        }
    }

    public int[] SHOP_Price_Fattoria
    {
        get
        {
            return _price_fattoria;
        }
        set
        {
            _price_fattoria = value;
        }
    }

    public int[] SHOP_Price_Mercato
    {
        get
        {
            return _price_mercato;
        }
        set
        {
            _price_mercato = value;
        }
    }

    public int[] SHOP_Price_Sala_Giochi
    {
        get
        {
            return _price_sala_giochi;
        }
        set
        {
            _price_sala_giochi = value;
        }
    }

    public int[] SHOP_Price_Shop
    {
        get
        {
            return _price_shop;
        }
        set
        {
            _price_shop = value;
        }
    }

}

/*
 * Redraws every order panel in Order from parallel per-order arrays (ORDINI_*, chechSound,
 * MAP_Order_Check children), all indexed by the same order index. UpdateOrders first resets each
 * panel's children to a default, then branches on ORDINI_Orders_Type: minigame orders show level
 * progress, discarded orders run a countdown that replaces the order through CreateNewOrder when
 * it expires, locked orders show the required level, and "fattoria" orders go on to shared code
 * that compares stored quantities of three resources with the required ones. SelectRandomItem
 * picks a resource ID weighted by Percentuale among the unlocked ones, and setInizio gives the
 * first of the three item slots owned by an order index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using System.Security;
using Heyzap;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the whole visual state of each panel on every call, so the result depends only on
    /// the current array contents and not on what a previous call showed. The panel layout is
    /// positional: child 0 holds the content groups, child 1 the rewards, child 2 the action
    /// buttons, child 4 the minimized menu, child 5 the discard overlay, child 6 the lock overlay,
    /// and child 7 is only read. Each call also advances the discard countdown of every "scartato"
    /// order by one.
    /// </summary>
    public void UpdateOrders()
    {
        // Every array indexed by i below, and MAP_Order_Check's children, must have at least
        // Order.Length entries.
        for (int i = 0; i < Order.Length; i++)
        {
            //RESET ORDINI
            Order[i].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
            // Both content groups start hidden; the minigame case turns on child 1 and the code
            // after the switch turns on child 0, so at most one of them is left visible.
            Order[i].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);

            // The three resource slots are shown and their three check marks (children 3 to 5)
            // hidden; a check is turned back on only when the stock covers that slot's
            // requirement.
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(false);
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(false);

            // The sell group starts hidden, and child 0 of each sell button is turned on; only a
            // required resource with a matching Settore turns it off again below.
            Order[i].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
            Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
            Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(true);

            //Disabilità i bottoni 
            Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Button>().interactable = false;
            Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Button>().interactable = false;

            // Children 1 to 3 of the button group are the "Non Completato" button, the
            // "Completato" label and the ad button, as the comments further down name them; all
            // start hidden.
            Order[i].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
            Order[i].transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(false);
            Order[i].transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(false);

            // The minimized menu and its three indicators are hidden here, so only the one that
            // matches ORDINI_Minim is re-enabled below.
            Order[i].transform.GetChild(4).gameObject.SetActive(false);
            Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);//Suona
            Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);//Sveglia 1 suona
            Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);//Sveglia 2 suone

            // The discard overlay (5) and lock overlay (6) are hidden; only the matching case or
            // the level check turns one back on.
            Order[i].transform.GetChild(5).gameObject.SetActive(false);
            Order[i].transform.GetChild(6).gameObject.SetActive(false);

            Order[i].transform.GetChild(6).gameObject.SetActive(false);
            // The map check for this order is cleared and set again only for a completed order
            // that the player's level has unlocked.
            MAP_Order_Check.transform.GetChild(i).gameObject.SetActive(false);

            //COSA CE DENTRO ORDINE
            int i_Temp = 0;
            // i_Temp counts how many of the three resources are covered (0 to 3). i_a, i_b and i_c
            // are indices into ORDINI_Item_Id and ORDINI_Item_Quantity; they are assigned below
            // only for i from 0 to 5.
            int i_a = -1;
            int i_b = -1;
            int i_c = -1;

            // Only "fattoria" leaves the switch with break and reaches the resource code after it;
            // every other case ends with continue and moves straight to the next order.
            switch (ORDINI_Orders_Type[i])
            {
                // Resource orders need nothing type-specific here; all of their drawing happens
                // after the switch.
                case "fattoria":
                    {
                        break;
                    }
                // Minigame orders track how many levels have been completed instead of resource
                // stocks.
                case "minigiochi":
                    {
                        //TIPO ORDINE
                        Order[i].transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);

                        // Minigame orders use backgrounds 1 and 3, and resource orders use 0 and 2
                        // after the switch.
                        Order[i].GetComponent<Image>().sprite = BACKGROUND_ORDINI[1];
                        Order[i].transform.GetChild(1).GetComponent<Image>().sprite = BACKGROUND_ORDINI[3];

                        // Progress reads completed/required; for example, 2 completed of 5 shows
                        // "2/5".
                        Order[i].transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = ORDINI_Level_Complete[i] + "/" + ORDINI_Level_Quantity[i];
                        Order[i].transform.GetChild(0).transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = Language.Get.Completa + " " + ORDINI_Level_Quantity[i] + " " + Language.Get.Livelli_Di + " " + ORDINI_Game_Mode[i];

                        //Controlla gli ordini eseguiti e abilità/disabilita i bottoni e il banner per l'ordine incompleto.
                        if (ORDINI_Level_Complete[i] >= ORDINI_Level_Quantity[i])
                        {
                            // A complete order shows its map check only once the player's level
                            // reaches ORDINI_Level_For_Unlock.
                            if (loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i])
                            {
                                MAP_Order_Check.transform.GetChild(i).gameObject.SetActive(true);
                            }

                            // chechSound[i] works as a latch: the notification and the "NEWS_2"
                            // sound fire once per order index, and this method never clears the
                            // flag.
                            if (!chechSound[i] && loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i])
                            {
                                Notification[1].gameObject.SetActive(true);
                                // The flag below is set even when no AudioManager exists, so a
                                // sound skipped here is not retried on a later call.
                                if (AudioManager.instance != null)
                                {
                                    AudioManager.instance.Play("NEWS_2");

                                }
                                chechSound[i] = true;
                            }

                            //Completato
                            Order[i].transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).gameObject.SetActive(true);//Check

                            Order[i].transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(true);//Completato

                            // The ad button is shown in both branches. It becomes clickable, and
                            // its child 0 is hidden, only while HZInterstitialAd.IsAvailable()
                            // returns true.
                            if (HZInterstitialAd.IsAvailable())
                            {
                                Order[i].transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(true); //bottone

                                Order[i].transform.GetChild(2).transform.GetChild(3).GetComponent<Button>().interactable = true;
                                Order[i].transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
                            }
                            else
                            {
                                Order[i].transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(true); //bottone

                                Order[i].transform.GetChild(2).transform.GetChild(3).GetComponent<Button>().interactable = false;
                                Order[i].transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            //Non Completato
                            Order[i].transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).gameObject.SetActive(false);//Check

                            Order[i].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);//Non Completato

                            // The GameObject name of the "Non Completato" button is overwritten
                            // with the game mode string on every call.
                            Order[i].transform.GetChild(2).transform.GetChild(1).name = ORDINI_Game_Mode[i];
                            Order[i].transform.GetChild(2).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = Language.Get.Gioca_a + " " + ORDINI_Game_Mode[i];
                        }

                        // The reward texts are written here as well because the continue at the
                        // end of this case skips the shared writes at the bottom of the loop.
                        Order[i].transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = ORDINI_Exp_Selected_Order[i].ToString();
                        Order[i].transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = ORDINI_Coin_Selected_Order[i].ToString();

                        // Menu Minimizzato

                        if (!Order[i].transform.GetChild(7).gameObject.activeInHierarchy)
                        {
                            // Runs only while child 7 is inactive in the hierarchy. ORDINI_Minim
                            // indexes Minim_Sprite_Laterale, and its range picks one indicator: 0
                            // to 2 picks the first, 3 to 5 the second, 6 to 8 the third. For
                            // example, 4 turns on indicator 1, and a value outside 0 to 8 leaves
                            // all three hidden.
                            Order[i].transform.GetChild(4).gameObject.SetActive(true);
                            Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Minim_Sprite_Laterale[ORDINI_Minim[i]];

                            if (ORDINI_Minim[i] == 0 || ORDINI_Minim[i] == 1 || ORDINI_Minim[i] == 2)
                            {
                                Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                            }
                            if (ORDINI_Minim[i] == 3 || ORDINI_Minim[i] == 4 || ORDINI_Minim[i] == 5)
                            {
                                Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
                            }
                            if (ORDINI_Minim[i] == 6 || ORDINI_Minim[i] == 7 || ORDINI_Minim[i] == 8)
                            {
                                Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
                            }
                        }

                        //Controlla se il player è in grado di fare questo ordine
                        if (loadInt("playerLevel") < ORDINI_Level_For_Unlock[i])
                        {
                            // This check runs after the minimized menu was set up, so for a
                            // level-locked order it hides that menu again and shows the lock
                            // overlay with the required level.
                            Order[i].transform.GetChild(4).gameObject.SetActive(false);
                            Order[i].transform.GetChild(6).gameObject.SetActive(true);
                            Order[i].transform.GetChild(6).transform.GetChild(0).GetComponent<Text>().text = Language.Get.Livello + " " + ORDINI_Level_For_Unlock[i];
                        }

                        continue;
                    }

                // Discarded orders show only the overlay with a countdown until the order is
                // replaced.
                case "scartato":
                    {
                        //TIPO ORDINE
                        Order[i].transform.GetChild(5).gameObject.SetActive(true);

                        // The reroll button starts disabled with child 0 shown, and both are
                        // flipped only when an interstitial ad is available.
                        Order[i].transform.GetChild(5).transform.GetChild(2).GetComponent<Button>().interactable = false;
                        Order[i].transform.GetChild(5).transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(true);//Interstitial Not Available
                        if (HZInterstitialAd.IsAvailable())
                        {
                            Order[i].transform.GetChild(5).transform.GetChild(2).GetComponent<Button>().interactable = true;
                            Order[i].transform.GetChild(5).transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
                        }
                        // Each call adds one elapsed unit; the remaining time is
                        // ORDINI_Discard_Time minus this count, so the seconds shown equal the
                        // number of calls left.
                        ORDINI_Discard_Temp[i] += 1;

                        int time_temp = ORDINI_Discard_Time[i] - ORDINI_Discard_Temp[i];
                        // Values of 59 and below, including zero and negatives, show seconds only;
                        // for example, 0 on the final call shows "0 sec".
                        if (time_temp < 60)
                        {
                            Order[i].transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = time_temp + " sec";
                        }
                        else
                        {
                            // Splits the remaining time into whole minutes and leftover seconds;
                            // for example, 124 gives 2 and 4, shown as "2 min. 4 sec.".
                            int minuti = time_temp / 60;
                            int secondi = time_temp - (minuti * 60);

                            Order[i].transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = minuti + " min. " + secondi + " sec.";
                        }

                        // Once the countdown reaches 0 or less, the slot is cleared to "null" and
                        // inactive, the counter is reset and saved, a new order is created for
                        // index i, and every panel is redrawn by the recursive call before this
                        // loop moves on to the next index.
                        if (time_temp <= 0)
                        {
                            ORDINI_Game_Mode[i] = "null";
                            ORDINI_Orders_Is_Active[i] = false;
                            ORDINI_Discard_Temp[i] = 0;
                            ORDINI_Orders_Type[i] = "null";

                            saveArray("Orders_Game_Mode", instance.ORDINI_Game_Mode);
                            saveArray("Orders_Is_Active", instance.ORDINI_Orders_Is_Active);
                            saveArray("Orders_Discard_Temp", instance.ORDINI_Discard_Temp);

                            CreateNewOrder(i);
                            UpdateOrders();
                        }

                        // The counter is saved on every call, so the elapsed count is written
                        // through saveArray each time.
                        saveArray("Orders_Discard_Temp", ORDINI_Discard_Temp);

                        continue;
                    }

                // Locked orders show only the lock overlay with the level needed to unlock them.
                case "bloccato":
                    {
                        Order[i].transform.GetChild(6).gameObject.SetActive(true);
                        Order[i].transform.GetChild(6).transform.GetChild(0).GetComponent<Text>().text = Language.Get.Livello + " " + ORDINI_Level_For_Unlock[i];

                        continue;
                    }

                // Any type string not listed, such as "null", is logged and left in the reset
                // state.
                default:
                    {
                        UnityEngine.Debug.Log("L'ordine non ha un tipo specifico!");
                        continue;
                    }
            }

            // Only "fattoria" orders reach this point; they show the resource group with
            // backgrounds 0 and 2.
            Order[i].transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
            Order[i].GetComponent<Image>().sprite = BACKGROUND_ORDINI[0];
            Order[i].transform.GetChild(1).GetComponent<Image>().sprite = BACKGROUND_ORDINI[2];

            //CERCA IL MODELLO
            if (i == 0)
            {
                // Each order owns three consecutive slots, 3*i to 3*i+2; for example, order 2 uses
                // slots 6, 7 and 8. setInizio returns the same start index.
                i_a = 0;
                i_b = 1;
                i_c = 2;
            }
            if (i == 1)
            {
                i_a = 3;
                i_b = 4;
                i_c = 5;
            }
            if (i == 2)
            {
                i_a = 6;
                i_b = 7;
                i_c = 8;
            }
            if (i == 3)
            {
                i_a = 9;
                i_b = 10;
                i_c = 11;
            }
            if (i == 4)
            {
                i_a = 12;
                i_b = 13;
                i_c = 14;
            }
            if (i == 5)
            {
                i_a = 15;
                i_b = 16;
                i_c = 17;
            }

            //RICERCA IMMAGINE
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1)
                .GetComponent<Image>().sprite = SlotImage___Temp[ORDINI_Item_Id[i_a]];

            // The item ID indexes SlotImage___Temp directly, so that array must have a sprite for
            // every ID used, ID 0 included.
            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(1)
                .GetComponent<Image>().sprite = SlotImage___Temp[ORDINI_Item_Id[i_b]];

            Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform.GetChild(1)
                .GetComponent<Image>().sprite = SlotImage___Temp[ORDINI_Item_Id[i_c]];

            //VALUTO HO PIU DI 3 RISORSE
            Text text_a = Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).GetComponent<Text>();
            // Shows stock/required; stock is read through ResourceTable(id).ID. For example, 4 in
            // store of 6 needed shows "4/6".
            text_a.text = STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_a]).ID] + "/" + ORDINI_Item_Quantity[i_a];

            Text text_b = Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(2).GetComponent<Text>();
            text_b.text = STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_b]).ID] + "/" + ORDINI_Item_Quantity[i_b];

            Text text_c = Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).transform.GetChild(2).GetComponent<Text>();
            text_c.text = STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_c]).ID] + "/" + ORDINI_Item_Quantity[i_c];

            //Compartimenti per verificare risorse
            // check risorsa 1
            if (STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_a]).ID] >= ORDINI_Item_Quantity[i_a])
            {
                // Each covered slot shows its check mark and adds one to i_Temp.
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(true);
                i_Temp++;
            }

            //check risorsa 2
            if (STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_b]).ID] >= ORDINI_Item_Quantity[i_b])
            {
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(true);
                i_Temp++;
            }

            //check risorsa 3
            if (STORE_Item_Quantity[ResourceTable(ORDINI_Item_Id[i_c]).ID] >= ORDINI_Item_Quantity[i_c])
            {
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(true);
                i_Temp++;
            }
            // Item ID 0 marks an empty slot, so its slot and check are hidden. The i_Temp count
            // above is not undone, so an empty slot counts toward completion exactly when its
            // comparison passed.
            if (ORDINI_Item_Id[i_a] == 0)
            {
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(false);
            }

            if (ORDINI_Item_Id[i_b] == 0)
            {
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            }

            if (ORDINI_Item_Id[i_c] == 0)
            {
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);
                Order[i].transform.GetChild(0).transform.GetChild(0).transform.GetChild(5).gameObject.SetActive(false);
            }

            //CONTROLLO SE L'ORDINE E COMPLETATO
            if (i_Temp == 3)
            {
                // The order is complete only when all three comparisons passed (i_Temp == 3). The
                // map check, one-time notification and ad button follow the same rules as for
                // minigame orders.
                if (loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i])
                {
                    MAP_Order_Check.transform.GetChild(i).gameObject.SetActive(true);
                }

                if (!chechSound[i] && loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i])
                {
                    Notification[1].gameObject.SetActive(true);
                    if (AudioManager.instance != null)
                    {
                        AudioManager.instance.Play("NEWS_2");

                    }
                    chechSound[i] = true;
                }

                if (HZInterstitialAd.IsAvailable())
                {
                    Order[i].transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(true); //bottone

                    Order[i].transform.GetChild(2).transform.GetChild(3).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    Order[i].transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(true); //bottone

                    Order[i].transform.GetChild(2).transform.GetChild(3).GetComponent<Button>().interactable = false;
                    Order[i].transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(true);
                }

                // The "Completato" label is shown alongside the ad button.
                Order[i].transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                //vendi
                Order[i].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(true);

                // An incomplete order shows the sell group instead. Each of the three resources is
                // checked: Settore 1 enables button 0, and Settore 2 or 3 enables button 1.
                // Buttons are only ever switched on here, so a button is usable if any slot
                // matches; for example, Settore values 1, 3 and 1 enable both.
                Item res_a = ResourceTable(ORDINI_Item_Id[i_a]);
                if (res_a.Settore == 1)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                }
                Item res_a_2 = ResourceTable(ORDINI_Item_Id[i_a]);
                if (res_a_2.Settore == 2 || res_a_2.Settore == 3)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                }

                Item res_b = ResourceTable(ORDINI_Item_Id[i_b]);
                if (res_b.Settore == 1)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                }
                Item res_b_2 = ResourceTable(ORDINI_Item_Id[i_b]);
                if (res_b_2.Settore == 2 || res_b_2.Settore == 3)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                }

                Item res_c = ResourceTable(ORDINI_Item_Id[i_c]);
                if (res_c.Settore == 1)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                }
                Item res_c_2 = ResourceTable(ORDINI_Item_Id[i_c]);
                if (res_c_2.Settore == 2 || res_c_2.Settore == 3)
                {
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Button>().interactable = true;
                    Order[i].transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                }
            }

            // Experience and coin rewards for resource orders; minigame orders write the same
            // texts inside their case.
            Order[i].transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = ORDINI_Exp_Selected_Order[i].ToString();
            Order[i].transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = ORDINI_Coin_Selected_Order[i].ToString();

            // Menu Minimizzato

            if (!Order[i].transform.GetChild(7).gameObject.activeInHierarchy)
            {
                // The same minimized-menu rule as in the minigame case: shown only while child 7
                // is inactive, with the indicator chosen by ORDINI_Minim in groups of three.
                Order[i].transform.GetChild(4).gameObject.SetActive(true);
                Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = Minim_Sprite_Laterale[ORDINI_Minim[i]];

                if (ORDINI_Minim[i] == 0 || ORDINI_Minim[i] == 1 || ORDINI_Minim[i] == 2)
                {
                    Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                }
                if (ORDINI_Minim[i] == 3 || ORDINI_Minim[i] == 4 || ORDINI_Minim[i] == 5)
                {
                    Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
                }
                if (ORDINI_Minim[i] == 6 || ORDINI_Minim[i] == 7 || ORDINI_Minim[i] == 8)
                {
                    Order[i].transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(true);
                }
            }

            //Controlla se il player è in grado di fare questo ordine
            if (loadInt("playerLevel") < ORDINI_Level_For_Unlock[i])
            {
                // The level lock is checked last, so it overrides the minimized menu shown just
                // above.
                Order[i].transform.GetChild(4).gameObject.SetActive(false);
                Order[i].transform.GetChild(6).gameObject.SetActive(true);
                Order[i].transform.GetChild(6).transform.GetChild(0).GetComponent<Text>().text = Language.Get.Livello + " " + ORDINI_Level_For_Unlock[i];
            }

        }
    }
    /// <summary>
    /// Counts how many of IDs 1 to 15 have LvlSblocco at or below PlayerLevel, then treats IDs 1
    /// through that count as the candidates. It returns one of them with probability proportional
    /// to its Percentuale, and returns 0 when none is unlocked.
    /// </summary>
    public int SelectRandomItem()
    {
        double i_ProbabilitaTot = 0;
        int i_Temp = 0;
        //Controlla player level
        for (int i = 1; i < 16; i++)
        {
            if (PlayerLevel >= ResourceTable(i).LvlSblocco)
            {
                i_Temp++; //è sbloccato
            }
        }

        // somma probabilita
        for (int s = 1; s < i_Temp + 1; s++)
        {
            // Total weight of the candidates; for example, weights 50, 30 and 20 give 100.
            i_ProbabilitaTot += ResourceTable(s).Percentuale;
        }

        // A point in [0, total]. With the weights above and a random value of 0.6, this gives 60;
        // subtracting 50 leaves 10, and subtracting 30 leaves -20, so ID 2 is returned.
        double probabilita = randomUniformPositive() * i_ProbabilitaTot;
        for (int i = 1; i < i_Temp + 1; i++)
        {
            // scala la probabilita
            probabilita -= ResourceTable(i).Percentuale;
            if (probabilita < 0)
            {
                return i; //torna item ID
            }
        }

        // Reached when the random value is exactly 1.0, since the subtractions then end at 0 and
        // never go below it; the last candidate is returned. It also returns 0 when no candidate
        // exists.
        return i_Temp;
    }

    /// <summary>
    /// A result of 0 makes the first subtraction in SelectRandomItem negative whenever ID 1 has a
    /// positive weight, so that case picks ID 1.
    /// </summary>
    private double randomUniformPositive()
    {
        // The float overload of Random.Range includes both ends, so the result lies in [0.0,
        // 1.0].
        return UnityEngine.Random.Range(0.0f, 1.0f);
    }

    /// <summary>
    /// Returns 3 * indice for indice 0 to 6, the first of the three item slots that the order owns
    /// (for example, 4 gives 12), and -1 for any other value.
    /// </summary>
    public int setInizio(int indice)
    {
        // questo serve per ricercare le immagini degli ordini
        if (indice == 0) return 0;
        if (indice == 1) return 3;
        if (indice == 2) return 6;
        if (indice == 3) return 9;
        if (indice == 4) return 12;
        if (indice == 5) return 15;
        if (indice == 6) return 18;
        return -1;
    }

    /// <summary>
    /// Reads and writes _scoreMagazzino directly, with no checks; the setter replaces the array
    /// reference.
    /// </summary>
    public GameObject[] ScoreMagazzino { get => _scoreMagazzino; set => _scoreMagazzino = value; }
}

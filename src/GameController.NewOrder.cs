/*
 * Fills one order slot with a new random order when that slot is inactive, then saves every order
 * array and refreshes the orders. The slots share parallel ORDINI_ arrays indexed by ID. Slots 0,
 * 2 and 4 get minigame orders, which are a mode and a number of levels, with coins based on the
 * levels to be played. Slots 1, 3 and 5 get farm orders of up to three item lines, priced from
 * production costs. levelRange sizes each line's quantity, and costoPrimario, costoSecondario and
 * costoTerziario price a line by walking zero, one or two levels of ingredients through
 * ResourceTable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    /// Crea un ordine alla posizione indicata del numero 
    public void CreateNewOrder(int ID)
    {

        // NB: CONTROLLO ANCHE SE L'ORDINE RISIA INILIZZATO CON UNO SCARTATO
        if (!ORDINI_Orders_Is_Active[ID])
        {
            // se l'ordine in quella posizione non era stato scartato passa a generare il nuovo ordine
            if (ORDINI_Orders_Type[ID] != "scartato")
            {
                //Raccolto minimo per ordini fattorie
                ORDINI_Minim[ID] = UnityEngine.Random.Range(0, 9);
                // Orders_Minim is saved right after the roll, apart from the batch save at the
                // end. Int Random.Range excludes its upper bound, so the value is 0 to 8.
                saveArray("Orders_Minim", ORDINI_Minim);

                // distinzione tra ordine di tipo fattoria e minigioco - utilizzano due diverse gestione e 3 posizioni a testa
                if (ID == 0 || ID == 2 || ID == 4)
                {
                    // While tutorial_level is 0, slot 0 gets a fixed Flappy order instead of a
                    // random one: one level, 10 coins and 3 experience.
                    if (ID == 0 && loadInt("tutorial_level") == 0)
                    {
                        ORDINI_Orders_Type[0] = "minigiochi";
                        ORDINI_Game_Mode[0] = "Flappy";
                        ORDINI_Level_Quantity[0] = 1;
                        ORDINI_Level_Complete[0] = 0;
                        ORDINI_Coin_Selected_Order[0] = 10;
                        ORDINI_Exp_Selected_Order[0] = 3;
                    }
                    else
                    {
                        ORDINI_Orders_Type[ID] = "minigiochi";
                        // scelta ends the reroll loop once the drawn mode clashes with no other
                        // slot.
                        var scelta = false;

                        // OGNI ORDINE DI MINIGIOCO SCEGLIE UN TIPO DI MINIGIOCO  e controllo se ci sono già 2 orders con lo stesso minigioco che sono disponibili
                        while (!scelta)
                        {
                            // The int overload of Random.Range excludes the maximum, so the draw
                            // is 0, 1 or 2, one value per mode.
                            int numeroGioco = UnityEngine.Random.Range(0, 3);
                            if (numeroGioco == 0)
                            {
                                ORDINI_Game_Mode[ID] = "Flappy";
                            }
                            if (numeroGioco == 1)
                            {
                                ORDINI_Game_Mode[ID] = "Drag";
                            }
                            if (numeroGioco == 2)
                            {
                                ORDINI_Game_Mode[ID] = "Jetpack";
                            }
                            var aggiunto = false;
                            // i takes 0, 2 and 4, the three minigame slots, and the slot being
                            // filled is skipped.
                            for (var i = 0; i < 5; i += 2)
                            {
                                if (i != ID)
                                {
                                    // Another slot counts as a clash only if playerLevel reaches
                                    // its ORDINI_Level_For_Unlock value and it already holds the
                                    // drawn mode. A clash sets aggiunto and forces a new draw, so
                                    // the loop exits only with a mode that no other unlocked
                                    // minigame slot uses.
                                    if (loadInt("playerLevel") >= ORDINI_Level_For_Unlock[i] && ORDINI_Game_Mode[i].Equals(ORDINI_Game_Mode[ID]))
                                    {
                                        aggiunto = true;
                                    }
                                }
                            }
                            if (!aggiunto)
                            {
                                scelta = true;
                            }
                        }


                        // L'ORDINE SCEGLIE LA QUANTITà che gli serve per completare l'ordine
                        int q = UnityEngine.Random.Range(2, 6);

                        // CONTROLLO SE IL NUMERO E SUPERIORE AI LIVELLI RIMASTI - se è così la quantità random diventa i livelli rimasti
                        if ((scoreGameMode(ORDINI_Game_Mode[ID]) != 100) && ((100 - scoreGameMode(ORDINI_Game_Mode[ID])) < q))
                        {
                            // q is clamped to the levels left below a score of 100. With a score
                            // of 98 and q = 5, 100 − 98 = 2 is below 5, so q becomes 2. At a score
                            // of 100 the clamp is skipped and q stays between 2 and 5.
                            q = 100 - scoreGameMode(ORDINI_Game_Mode[ID]);
                        }
                        ORDINI_Level_Quantity[ID] = q;
                        // The order asks for q levels and starts with none of them completed.
                        ORDINI_Level_Complete[ID] = 0;
                        // MONETE_ORDINE - in base al punteggio attuale e alla quantità scelta dall'ordine
                        if (scoreGameMode(ORDINI_Game_Mode[ID]) != 100)
                        {
                            // Both bounds start at 0 and are set only by the band that somma falls
                            // in.
                            var coinMin = 0;
                            var coinMax = 0;
                            // somma adds up the level numbers the player will play, from score + 1
                            // to score + q.
                            var somma = 0;
                            // Example: with a score of 10 and q = 3, the loop adds 11 + 12 + 13 =
                            // 36.
                            for (var i = scoreGameMode(ORDINI_Game_Mode[ID]) + 1; i < (scoreGameMode(ORDINI_Game_Mode[ID]) + q + 1); i++)
                            {
                                somma += i;
                            }
                            // The bands double in width: [0,10), [10,20), [20,40) and so on up to
                            // [320,640). Each band's maximum is twice its minimum, except the
                            // first band, which runs from 5 to 15. A sum of 640 or more matches no
                            // band, so both bounds stay 0.
                            if ((somma >= 0) && (somma < 10))
                            {
                                coinMin = 5;
                                coinMax = 10 * 1 + 5;
                            }
                            if ((somma >= 10) && (somma < 20))
                            {
                                coinMin = 15;
                                coinMax = 10 * 2 + 10;
                            }
                            if ((somma >= 20) && (somma < 40))
                            {
                                coinMin = 30;
                                coinMax = 10 * 4 + 20;
                            }
                            if ((somma >= 40) && (somma < 80))
                            {
                                coinMin = 60;
                                coinMax = 10 * 8 + 40;
                            }
                            if ((somma >= 80) && (somma < 160))
                            {
                                coinMin = 120;
                                coinMax = 10 * 16 + 80;
                            }
                            if ((somma >= 160) && (somma < 320))
                            {
                                coinMin = 240;
                                coinMax = 10 * 32 + 160;
                            }
                            if ((somma >= 320) && (somma < 640))
                            {
                                coinMin = 480;
                                coinMax = 10 * 64 + 320;
                            }
                            // The int Random.Range excludes coinMax, so the sum of 36 falls in the
                            // [20,40) band and gives 30 to 59 coins. Experience is 30% of the
                            // coins, truncated, so 45 coins give 13.
                            ORDINI_Coin_Selected_Order[ID] = UnityEngine.Random.Range(coinMin, coinMax);
                            ORDINI_Exp_Selected_Order[ID] = (int)(ORDINI_Coin_Selected_Order[ID] * 0.30f);
                        }
                        else //ordine valido ma livello massimo gia raggiunto
                        {
                            // When the mode is already at a score of 100, the reward is 20 to 40
                            // coins per requested level. For example, 30 × 4 levels gives 120
                            // coins and 36 experience.
                            ORDINI_Coin_Selected_Order[ID] = (UnityEngine.Random.Range(20, 41)) * q;
                            ORDINI_Exp_Selected_Order[ID] = (int)(ORDINI_Coin_Selected_Order[ID] * 0.30f);
                        }
                    }
                }
                else // se l'ID è 1,3,5 - l'ordine è di tipo fattoria
                {
                    // During the tutorial, slot 1 gets a fixed order written straight into item
                    // slots 3 to 5 without setInizio: two units of item 1, two cleared lines, 10
                    // coins and 3 experience.
                    if (ID == 1 && loadInt("tutorial_level") == 0)
                    {
                        ORDINI_Orders_Type[1] = "fattoria";
                        ORDINI_Item_Id[3] = 1;
                        ORDINI_Item_Quantity[3] = 2;
                        ORDINI_Item_Id[4] = 0;
                        ORDINI_Item_Quantity[4] = 0;
                        ORDINI_Item_Id[5] = 0;
                        ORDINI_Item_Quantity[5] = 0;
                        ORDINI_Coin_Selected_Order[1] = 10;
                        ORDINI_Exp_Selected_Order[1] = 3;

                    }
                    else
                    {

                        ORDINI_Orders_Type[ID] = "fattoria";

                        // int start è l'indice dell'array per comporre l'ordine - l'indice dipende dall'iD che è il numero dell'ordine (la durata ) 
                        int start = setInizio(ID);
                        // Each farm order uses three consecutive item slots starting at start. The
                        // code below writes only start, start + 1 and start + 2.
                        int end = setInizio(ID + 1);


                        // ritorna quanti primari sono disponibili in base al livello ( il numero rappresenta anche il numero di prodotti che l'ordine può chiedere)
                        int dimensioneArray = 0;
                        for (var i = 1; i < 16; i++) //le risorse vanno dalla 1 alla 15
                        {
                            // A resource counts if its LvlSblocco is at or below playerLevel. Only
                            // ids 1 to 15 are checked.
                            if (loadInt("playerLevel") >= ResourceTable(i).LvlSblocco) dimensioneArray++;
                        }
                        // Random.Range(1, n + 1) below picks 1 to n lines. With five unlocked
                        // resources n is capped at 3, so one, two or three lines are equally
                        // likely.
                        if (dimensioneArray >= 3) dimensioneArray = 3; // il limite massimo di richieste per ordini di fattoria è 3


                        // compone l'ordine in base ai tre scenari
                        switch (UnityEngine.Random.Range(1, dimensioneArray + 1))
                        {
                            case 1: // una richiesta
                                // The unused slots are zeroed so that items from the order that
                                // was in this slot before do not remain.
                                ORDINI_Item_Id[start] = SelectRandomItem();
                                // levelRange sizes the quantity from the item's sector.
                                ORDINI_Item_Quantity[start] = levelRange(ORDINI_Item_Id[start]);
                                ORDINI_Item_Id[start + 1] = 0;
                                ORDINI_Item_Quantity[start + 1] = 0;
                                ORDINI_Item_Id[start + 2] = 0;
                                ORDINI_Item_Quantity[start + 2] = 0;
                                break;

                            case 2: // due richieste
                                ORDINI_Item_Id[start] = SelectRandomItem();
                                ORDINI_Item_Quantity[start] = levelRange(ORDINI_Item_Id[start]);

                                ORDINI_Item_Id[start + 1] = SelectRandomItem();
                                ORDINI_Item_Quantity[start + 1] = levelRange(ORDINI_Item_Id[start + 1]);

                                ORDINI_Item_Id[start + 2] = 0;
                                ORDINI_Item_Quantity[start + 2] = 0;

                                // se le ID dei prodotti selezionati per l'ordine sono uguali uniamo i due in uno unico - e metto in ID 0 e quantità 0 il campo di order[start+1 (per pulirlo)
                                if (ORDINI_Item_Id[start] == ORDINI_Item_Id[start + 1])
                                {
                                    // Two identical picks become one line. For example, item 4 × 3
                                    // and item 4 × 6 become item 4 × 9 in the first slot, and the
                                    // second slot is cleared.
                                    ORDINI_Item_Quantity[start] = ORDINI_Item_Quantity[start] + ORDINI_Item_Quantity[start + 1];
                                    ORDINI_Item_Id[start + 1] = 0;
                                    ORDINI_Item_Quantity[start + 1] = 0;
                                }
                                break;

                            case 3: // tre richieste 
                                ORDINI_Item_Id[start] = SelectRandomItem();
                                ORDINI_Item_Quantity[start] = levelRange(ORDINI_Item_Id[start]);

                                ORDINI_Item_Id[start + 1] = SelectRandomItem();
                                ORDINI_Item_Quantity[start + 1] = levelRange(ORDINI_Item_Id[start + 1]);

                                ORDINI_Item_Id[start + 2] = SelectRandomItem();
                                ORDINI_Item_Quantity[start + 2] = levelRange(ORDINI_Item_Id[start + 2]);

                                // primo_due records that the third pick was folded into another
                                // line. Because of the else if, at most one of the first two lines
                                // absorbs it.
                                var primo_due = false;
                                if (ORDINI_Item_Id[start] == ORDINI_Item_Id[start + 2])
                                {
                                    ORDINI_Item_Quantity[start] = ORDINI_Item_Quantity[start] + ORDINI_Item_Quantity[start + 2];
                                    primo_due = true;
                                }
                                else if (ORDINI_Item_Id[start + 1] == ORDINI_Item_Id[start + 2])
                                {
                                    ORDINI_Item_Quantity[start + 1] = ORDINI_Item_Quantity[start + 1] + ORDINI_Item_Quantity[start + 2];
                                    primo_due = true;
                                }
                                if (primo_due)
                                {
                                    ORDINI_Item_Id[start + 2] = 0;
                                    ORDINI_Item_Quantity[start + 2] = 0;
                                }
                                // This check runs after the third line is handled. With picks
                                // [5,5,5], the third merges into the first and is cleared, then
                                // the second merges too, leaving only item 5.
                                if (ORDINI_Item_Id[start] == ORDINI_Item_Id[start + 1])
                                {
                                    ORDINI_Item_Quantity[start] = ORDINI_Item_Quantity[start] + ORDINI_Item_Quantity[start + 1];
                                    ORDINI_Item_Id[start + 1] = 0;
                                    ORDINI_Item_Quantity[start + 1] = 0;
                                }
                                // Compaction step: if the second line was emptied while the third
                                // still holds an item, the third moves up. So [5,5,7] ends as item
                                // 5 then item 7, with the last slot empty.
                                if ((ORDINI_Item_Id[start + 1] == 0) && (ORDINI_Item_Id[start + 2] != 0))
                                {
                                    ORDINI_Item_Id[start + 1] = ORDINI_Item_Id[start + 2];
                                    ORDINI_Item_Quantity[start + 1] = ORDINI_Item_Quantity[start + 2];
                                    ORDINI_Item_Id[start + 2] = 0;
                                    ORDINI_Item_Quantity[start + 2] = 0;
                                }
                                break;

                            default:
                                ORDINI_Item_Id[start] = 0;
                                ORDINI_Item_Quantity[start] = 0;
                                ORDINI_Item_Id[start + 1] = 0;
                                ORDINI_Item_Quantity[start + 1] = 0;
                                ORDINI_Item_Id[start + 2] = 0;
                                ORDINI_Item_Quantity[start + 2] = 0;
                                break;
                        }

                        // CALCOLO IL PREZZO DELL'ORDINE - SOMMA DEI PRODOTTI NELL'ORDINE + IL TRADING ECONOMICO - +20% DEL VALORE DELL'ORDINE
                        ORDINI_Coin_Selected_Order[ID] = 0;
                        // Each of the three lines is priced by its item's sector. Sector 1 uses
                        // the item's own production cost, sector 2 goes through its raw materials,
                        // and sector 3 goes through two levels of ingredients.
                        for (var i = 0; i < 3; i++)
                        {
                            if (ORDINI_Item_Id[start] != 0)
                            {
                                if (ResourceTable(ORDINI_Item_Id[start + i]).Settore == 1)
                                {
                                    ORDINI_Coin_Selected_Order[ID] += costoPrimario(start + i);
                                }
                                if (ResourceTable(ORDINI_Item_Id[start + i]).Settore == 2)
                                {
                                    ORDINI_Coin_Selected_Order[ID] += costoSecondario(start + i);
                                }
                                if (ResourceTable(ORDINI_Item_Id[start + i]).Settore == 3)
                                {
                                    ORDINI_Coin_Selected_Order[ID] += costoTerziario(start + i);
                                }
                            }
                        }
                        // The cost total is raised by 20% and truncated, so 25 becomes 30.
                        // Experience is then 30% of that, which is 9.
                        ORDINI_Coin_Selected_Order[ID] = (int)(ORDINI_Coin_Selected_Order[ID] * 1.2f);
                        ORDINI_Exp_Selected_Order[ID] = (int)(ORDINI_Coin_Selected_Order[ID] * 0.30f);
                    }

                }

            }

            // SETTA L'ORDINE COME ORDINE ATTIVO E SALVA

            ORDINI_Orders_Is_Active[ID] = true;


            //OBBLIGATORIO SALVARE TUTTI I DATI PER EVITARE CONFLITTI E BUG!!!
            saveArray("Orders_Type", ORDINI_Orders_Type);
            // All order arrays are saved, not just the values of this slot, so stored state
            // matches memory as a whole. A slot typed "scartato" also reaches this point, with its
            // old data left as it was and only marked active.
            saveArray("Orders_Coin", ORDINI_Coin_Selected_Order);
            saveArray("Orders_Exp", ORDINI_Exp_Selected_Order);
            saveArray("Orders_Item_Id", ORDINI_Item_Id);
            saveArray("Orders_Item_Quantity", ORDINI_Item_Quantity);
            saveArray("Orders_Game_Mode", ORDINI_Game_Mode);
            saveArray("Orders_Level_Quantity", ORDINI_Level_Quantity);
            saveArray("Orders_Level_Complete", ORDINI_Level_Complete);
            // ORDINI_Discard_Temp is not changed in this method but is saved along with the rest.
            saveArray("Orders_Discard_Temp", ORDINI_Discard_Temp);
            // The stored arrays already hold the new order by the time preferencesLoading and
            // UpdateOrders run.
            saveArray("Orders_Is_Active", ORDINI_Orders_Is_Active);

            // CARICA I DATI DA USARE SUL VERO ORDINE
            preferencesLoading();

            // AGGIORNA ORDINI CON I NUOVI ORDINI 
            UpdateOrders();
        }
    }

    // per calcolare l'item quantity
    private int levelRange(int ID)
    {
        // Quantity depends on the item's sector: 1 to 10 for sector 1, 1 to 5 for sector 2 and 1
        // to 3 for sector 3, since the int Random.Range excludes its maximum. Any other sector
        // returns -1.
        var range = ResourceTable(ID).Settore;
        if (range == 1) return UnityEngine.Random.Range(1, 11);
        else if (range == 2) return UnityEngine.Random.Range(1, 6);
        else if (range == 3) return UnityEngine.Random.Range(1, 4);
        else return -1;
    }

    /// <summary>
    /// Takes a position in the item arrays, not an item id. The cost is the item's CostoProduzione
    /// times the line quantity, so 4 × 3 units gives 12.
    /// </summary>
    private int costoPrimario(int item_position)
    {
        var costo = 0;
        var costo_totale = 0;
        costo = ResourceTable(ORDINI_Item_Id[item_position]).CostoProduzione;
        costo *= ORDINI_Item_Quantity[item_position];
        costo_totale += costo;
        return costo_totale;
    }

    /// <summary>
    /// Prices one line whose item is built from up to three raw materials. For each material, its
    /// CostoProduzione is multiplied by the matching Quantita1 to Quantita3 of the item. The
    /// per-unit sum is then multiplied by the line quantity. Example: materials at 2 × 3 and 4 × 1
    /// give 10 per unit, so 2 units cost 20.
    /// </summary>
    private int costoSecondario(int item_position)
    {
        var costo1 = 0;
        var costo2 = 0;
        var costo3 = 0;

        // A raw-material id of 0 marks an empty slot. It is skipped, so it adds nothing and
        // ResourceTable is not looked up for it.
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1 != 0)
        {
            costo1 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).CostoProduzione;
            costo1 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita1;
        }
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2 != 0)
        {
            costo2 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).CostoProduzione;
            costo2 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita2;
        }
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3 != 0)
        {
            costo3 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).CostoProduzione;
            costo3 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita3;
        }
        var costo_totale = costo1 + costo2 + costo3;
        return costo_totale * ORDINI_Item_Quantity[item_position];
    }
    /// <summary>
    /// Prices a line one ingredient level deeper than costoSecondario. Each of the item's up to
    /// three ingredients is priced directly if it is primary, or through its own ingredients if it
    /// is not. The per-unit total is then scaled by the line quantity.
    /// </summary>
    private int costoTerziario(int item_position)
    {
        var costo_prodotto1 = 0;
        var costo_prodotto2 = 0;
        var costo_prodotto3 = 0;

        var costo11 = 0;
        var costo12 = 0;
        var costo13 = 0;
        var costo21 = 0;
        var costo22 = 0;
        var costo23 = 0;
        var costo31 = 0;
        var costo32 = 0;
        var costo33 = 0;


        // A primary first ingredient (sector 1) costs its CostoProduzione times Quantita1.
        // Otherwise its own raw materials are summed the way costoSecondario does it, and that
        // per-unit cost is multiplied by Quantita1. Example: materials at 2 × 3 and 1 × 5 give 11,
        // and with Quantita1 = 2 the result is 22.
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1 != 0)
        {
            if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).Settore == 1)
            {
                costo11 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).CostoProduzione;
                costo11 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita1;

                costo_prodotto1 = costo11;
            }
            else
            {
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima1 != 0)
                {
                    costo11 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima1).CostoProduzione;
                    costo11 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).Quantita1;

                }

                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima2 != 0)
                {

                    costo12 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima2).CostoProduzione;
                    costo12 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).Quantita2;

                }
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima3 != 0)
                {

                    costo13 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).MateriaPrima3).CostoProduzione;
                    costo13 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima1).Quantita3;
                }
                costo_prodotto1 = costo11 + costo12 + costo13;
                costo_prodotto1 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita1;
            }

        }
        // Same steps for the second ingredient, using the item's Quantita2 for the final scaling.
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2 != 0)
        {
            if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).Settore == 1)
            {
                costo21 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).CostoProduzione;
                costo21 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita2;
                costo_prodotto2 = costo21;
            }
            else
            {
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima1 != 0)
                {
                    costo21 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima1).CostoProduzione;
                    costo21 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).Quantita1;

                }

                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima2 != 0)
                {

                    costo22 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima2).CostoProduzione;
                    costo22 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).Quantita2;

                }
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima3 != 0)
                {

                    costo23 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).MateriaPrima3).CostoProduzione;
                    costo23 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima2).Quantita3;
                }
                costo_prodotto2 = costo21 + costo22 + costo23;
                costo_prodotto2 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita2;
            }
        }
        // Same steps for the third ingredient, using the item's Quantita3.
        if (ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3 != 0)
        {
            if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).Settore == 1)
            {
                costo31 = ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).CostoProduzione;
                costo31 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita3;
                costo_prodotto3 = costo31;
            }
            else
            {
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima1 != 0)
                {
                    costo31 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima1).CostoProduzione;
                    costo31 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).Quantita1;

                }

                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima2 != 0)
                {

                    costo32 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima2).CostoProduzione;
                    costo32 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).Quantita2;

                }
                if (ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima3 != 0)
                {

                    costo33 = ResourceTable(ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).MateriaPrima3).CostoProduzione;
                    costo33 *= ResourceTable(ResourceTable(ORDINI_Item_Id[item_position]).MateriaPrima3).Quantita3;
                }
                costo_prodotto3 = costo31 + costo32 + costo33;
                costo_prodotto3 *= ResourceTable(ORDINI_Item_Id[item_position]).Quantita3;
            }

        }
        // Per-unit ingredient costs are summed and multiplied by the line quantity. For example,
        // 22 + 10 + 0 = 32 per unit, so 2 units cost 64.
        return (costo_prodotto1 + costo_prodotto2 + costo_prodotto3) * ORDINI_Item_Quantity[item_position];
    }
}

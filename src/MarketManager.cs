using UnityEngine;
using UnityEngine.EventSystems;

// Gestisce tutti gli eventi di cliccamento che avvengono sul mercato
public class MarketManager : MonoBehaviour, IPointerDownHandler
{
    // Metodo da lanciare
    public string Metodo;

    // Id dei prodotti
    public int ID;

    // Controlla in quale slot deve andare il prodotto
    private bool posiz;


    /// <summary>
    /// Metodo picks the action, and ID means a product for "Produce" but a slot index for
    /// "GetProduct".
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (Metodo)
        {
            // Produce un prodotto
            case "Produce": Produce(ID); break;

            // Riceve il prodotto
            case "GetProduct": GetProduct(ID); break;

            // Lancia un messaggio di errore 
            default: Debug.Log("MARKET MANAGER: Nessun metodo lanciato..."); break;
        }
    }

    // Mette in produzione un prodotto nel primo slot libero
    public void Produce(int ID)
    {
        // Salva che il prodotto non è ancora stato messo in uno slot
        posiz = false;

        // Riproduce il suono della produzione
        if (AudioManager.instance != null)
        {
            // The sound plays even when no free slot is found and nothing is produced.
            AudioManager.instance.Play("FARM_produci");
        }

        // Cicla tutti gli slot di produzione
        for (int index = 0; index < GameController.instance.Market_Slots.Length && posiz == false; index++) // cicla gli slot
        {
            // Controlla che lo slot sia libero
            if (GameController.instance.MARKET_Full_Slot[index] == false)
            {
                // Segna lo slot come occupato
                GameController.instance.MARKET_Full_Slot[index] = true;

                // Salva che il prodotto è stato messo in uno slot
                posiz = true;

                // Salva il tipo di prodotto nello slot dove viene aggiunto
                GameController.instance.MARKET_Slot_Id[index] = ID;

                // Elimina le materie richieste per la produzione del prodotto
                GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima1] = GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima1] - GameController.instance.ResourceTable(ID).Quantita1;
                // Three materials are always subtracted. A recipe that uses fewer still names a
                // material and a quantity for the unused entries, so zero quantities make those
                // subtractions no-ops. No stock check is made here, so quantities can go negative
                // if the caller allows the press.
                GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima2] = GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima2] - GameController.instance.ResourceTable(ID).Quantita2;
                // posiz becomes true after the first free slot, which ends the loop, so one press
                // fills at most one slot. If every slot is full, nothing is consumed.
                GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima3] = GameController.instance.STORE_Item_Quantity[GameController.instance.ResourceTable(ID).MateriaPrima3] - GameController.instance.ResourceTable(ID).Quantita3;

                // Salva lo stato del magazzino
                GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);
            }
        }

        // Aggirona lo stato dell slot
        GameController.instance.UpdateMarketSlot();
        
        // Aggiorna lo stato della produzione
        GameController.instance.UpdateProduct();
    }


    // Raccoglie il prodotto di uno slot e lo aggiunge al magazzino
    public void GetProduct(int SlotID)
    {
        // Salva il fatto che il prodotto dello slot è stato raccolto
        GameController.instance.chechMarket[SlotID] = false;

        // Riproduce il suono della riscossione
        if (AudioManager.instance != null)
        {
            // The slot is expected to hold a finished product; the store gains exactly one unit of
            // MARKET_Slot_Id[SlotID].
            AudioManager.instance.Play("ORDINI_riscuoti");
        }

        // Aggiunge il prodotto nel magaziino
        GameController.instance.STORE_Item_Quantity[GameController.instance.MARKET_Slot_Id[SlotID]] = GameController.instance.STORE_Item_Quantity[GameController.instance.MARKET_Slot_Id[SlotID]] + 1;



        // Svuota lo slot raccolto
        GameController.instance.MARKET_Full_Slot[SlotID] = false;
        // The collected slot is cleared before shifting, so if it is the last slot it simply stays
        // empty.
        GameController.instance.MARKET_Active_slot[SlotID] = false;
        GameController.instance.MARKET_Production_Time[SlotID] = 0;
        GameController.instance.MARKET_Slot_Id[SlotID] = 0;


        // The slots behave as a queue of three. Collecting slot 0 moves slots 1 and 2 down by one,
        // for example [A,B,C] becomes [B,C,empty]. This assumes at least three slots, whatever
        // Market_Slots.Length is.
        if (SlotID == 0)
        {
            // Sposta gli slot successivi nella posizone vuota
            GameController.instance.MARKET_Full_Slot[0] = GameController.instance.MARKET_Full_Slot[1];
            // Every slot array must be shifted together; moving only some of them would mismatch a
            // product with another slot's timer or state.
            GameController.instance.MARKET_Active_slot[0] = GameController.instance.MARKET_Active_slot[1];
            GameController.instance.MARKET_Production_Time[0] = GameController.instance.MARKET_Production_Time[1];
            GameController.instance.MARKET_Slot_Id[0] = GameController.instance.MARKET_Slot_Id[1];

            // This copy must come after the copy into slot 0, or slot 1's contents would be
            // overwritten before they are moved.
            GameController.instance.MARKET_Full_Slot[1] = GameController.instance.MARKET_Full_Slot[2];
            GameController.instance.MARKET_Active_slot[1] = GameController.instance.MARKET_Active_slot[2];
            GameController.instance.MARKET_Production_Time[1] = GameController.instance.MARKET_Production_Time[2];
            GameController.instance.MARKET_Slot_Id[1] = GameController.instance.MARKET_Slot_Id[2];

            // Svuota l ultimo slot
            GameController.instance.MARKET_Full_Slot[2] = false;
            GameController.instance.MARKET_Active_slot[2] = false;
            GameController.instance.MARKET_Production_Time[2] = 0;
            GameController.instance.MARKET_Slot_Id[2] = 0;
        }

        // Collecting slot 1 moves only slot 2 down; slot 0 is untouched. Collecting slot 2 needs
        // no shift.
        if (SlotID == 1)
        {
            // Sposta l ultimo slot nella posizone vuota
            GameController.instance.MARKET_Full_Slot[1] = GameController.instance.MARKET_Full_Slot[2];
            GameController.instance.MARKET_Active_slot[1] = GameController.instance.MARKET_Active_slot[2];
            GameController.instance.MARKET_Production_Time[1] = GameController.instance.MARKET_Production_Time[2];
            GameController.instance.MARKET_Slot_Id[1] = GameController.instance.MARKET_Slot_Id[2];

            // Svuota l ultimo slot
            GameController.instance.MARKET_Full_Slot[2] = false;
            GameController.instance.MARKET_Active_slot[2] = false;
            GameController.instance.MARKET_Production_Time[2] = 0;
            GameController.instance.MARKET_Slot_Id[2] = 0;
        }



        // Aggiorna lo stato degli slot del market
        GameController.instance.UpdateMarketSlot();

        // Aggiorna lo stato della produzione
        GameController.instance.UpdateProduct();

        // Salva lo stato del magazzino
        GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);

        // Salva lo stato delle liste di produzione
        GameController.instance.saveArray("MarketFullSlot", GameController.instance.MARKET_Full_Slot);
        // All four slot arrays are saved together so that a reload does not restore a half-shifted
        // queue.
        GameController.instance.saveArray("MarketActiveSlot", GameController.instance.MARKET_Active_slot);
        GameController.instance.saveArray("MarketProductionTime", GameController.instance.MARKET_Production_Time);
        GameController.instance.saveArray("MarketSlotId", GameController.instance.MARKET_Slot_Id);
    }
}

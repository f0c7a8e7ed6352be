/*
 * Runs the warehouse sale screen: the player picks a slot, chooses an amount with a slider and
 * sells it for coins at single or double value. SelectedItem stores the slot in
 * GameController.STORE_Selected_Item with a +1 offset and resets the slider to the range 0 to
 * stock. Each slider change runs ChangeValue, which prices the amount and records it in
 * STORE_Selected_Temp_Num. Sell_X1 and Sell_X2 then add that price to totalCoins, subtract the
 * amount from stock, save, refresh every slot and reselect the same item, so the slider follows
 * the new stock.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour
{
    //Variabili per il bottone selezionato
    public GameObject SelectedBox;
    public GameObject Selected;

    //Variabili per la quantità da vendere
    public Slider Slider;
    public Text Item_Number;
    /// <summary>
    /// This caches the selected item's stock for the label and the slider maximum. SelectedItem
    /// sets it; ChangeValue reads it but does not change it.
    /// </summary>
    int Item_Quantity;

    //Variabili per il bottone
    public GameObject Coin_X1;
    public GameObject Coin_X2;
    public Text Coin_X1_Text;
    public Text Coin_X2_Text;

    /// <summary>
    /// Uses the amount and price left by the last ChangeValue without checking stock again. With
    /// GuadagnoVendita 5 and the slider at 3, 15 coins are added and a stock of 10 becomes 7.
    /// </summary>
    public void Sell_X1()
    {
        GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") + GameController.instance.STORE_Cost_X1);

        GameController.instance.STORE_Item_Quantity[GameController.instance.STORE_Selected_Item] = GameController.instance.STORE_Item_Quantity[GameController.instance.STORE_Selected_Item] - GameController.instance.STORE_Selected_Temp_Num;
        GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);

        //Aggiorno tutte le slot
        for (int i = 0; i < GameController.instance.ScoreMagazzino.Length; i++)
        {
            GameController.instance.UpdateStore(i);
        }

        GameController.instance.UpdateScore(2);

        // STORE_Selected_Item holds ID + 1, so subtracting 1 reselects the same slot. That resets
        // the slider to 0 with the reduced stock as its maximum.
        SelectedItem(GameController.instance.STORE_Selected_Item - 1);
    }

    public void Sell_X2()
    {
        GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") + GameController.instance.STORE_Cost_X2);

        GameController.instance.STORE_Item_Quantity[GameController.instance.STORE_Selected_Item] = GameController.instance.STORE_Item_Quantity[GameController.instance.STORE_Selected_Item] - GameController.instance.STORE_Selected_Temp_Num;
        GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);

        //Aggiorno tutte le slot
        for (int i = 0; i < GameController.instance.ScoreMagazzino.Length; i++)
        {
            GameController.instance.UpdateStore(i);
        }

        GameController.instance.UpdateScore(2);

        SelectedItem(GameController.instance.STORE_Selected_Item - 1);

        // X2 differs from X1 only in the doubled price and this interstitial request after the
        // sale.
        GameController.instance.Show_Intestitial();
    }

    public void SelectedItem(int ID)
    {
        // The stored index is one above ID, and the sprite and quantity arrays are read at ID + 1
        // as well, so callers pass the slot number minus one.
        GameController.instance.STORE_Selected_Item = ID + 1;

        for (int i = 0; i < GameController.instance.ScoreMagazzino.Length; i++)
        {
            GameController.instance.ScoreMagazzino[i].transform.GetChild(1).gameObject.SetActive(false);
        }

        SelectedBox.SetActive(true);
        Selected.GetComponent<Image>().sprite = GameController.instance.SlotImage___Temp[ID + 1];

        Item_Quantity = GameController.instance.STORE_Item_Quantity[ID + 1];
        Item_Number.text = 0 + "/" + Item_Quantity;

        // With the value back at 0, nothing is offered for sale until the player moves the slider.
        Slider.value = 0;
        Slider.minValue = 0;
        Slider.maxValue = Item_Quantity;

        Coin_X1.GetComponent<Button>().interactable = false;
        Coin_X2.GetComponent<Button>().interactable = false;

        Coin_X1.transform.GetChild(0).gameObject.SetActive(true);
        Coin_X2.transform.GetChild(0).gameObject.SetActive(true);

        Coin_X1_Text.text = 0.ToString();
        Coin_X2_Text.text = 0.ToString();

        Slider.GetComponent<Slider>().interactable = true;

        Selected.gameObject.SetActive(true);
    }

    void OnEnable()
    {
        // Adds the `ChangeValue` method to the Slider.onValueChanged event
        Slider.onValueChanged.AddListener(ChangeValue);

        // Calls ChangeValue so it updates every time the game is played
        ChangeValue(Slider.value);
    }

    /// <summary>
    /// This pairs with the AddListener in OnEnable. Without it, each re-enable would register
    /// ChangeValue again, and it would run once per registration on every change.
    /// </summary>
    void OnDisable()
    {
        // Removes all the `UnityEvent` listeners on the slider so it doesn't throw a `NullReferenceException`
        Slider.onValueChanged.RemoveAllListeners();
    }

    void ChangeValue(float value)
    {
        //Mostro il valore tra il currente e il massimo del magazzino
        Item_Number.text = Slider.value + "/" + Item_Quantity;

        //Se sto trasferendo almeno un pezzo
        if (Slider.value != 0)
        {
            Coin_X1.GetComponent<Button>().interactable = true;
            Coin_X2.GetComponent<Button>().interactable = true;

            Coin_X1.transform.GetChild(0).gameObject.SetActive(false);

            // The first child of the X2 button is hidden only when an interstitial is available;
            // otherwise it stays visible while the button is still interactable.
            if (GameController.instance.Intestitial_Is_Available()) { Coin_X2.transform.GetChild(0).gameObject.SetActive(false); }            

            Slider.GetComponent<Slider>().interactable = true;

            // The price is amount × GuadagnoVendita: slider 3 with GuadagnoVendita 5 gives 15, and
            // X2 gives 30. The (int) cast drops any fraction of the slider value, so 2.7 counts as
            // 2.
            GameController.instance.STORE_Cost_X1 = (int)Slider.value * GameController.instance.ResourceTable(GameController.instance.STORE_Selected_Item).GuadagnoVendita;
            GameController.instance.STORE_Cost_X2 = (int)Slider.value * GameController.instance.ResourceTable(GameController.instance.STORE_Selected_Item).GuadagnoVendita * 2;

            Coin_X1_Text.text = GameController.instance.STORE_Cost_X1.ToString();
            Coin_X2_Text.text = GameController.instance.STORE_Cost_X2.ToString();

            GameController.instance.STORE_Selected_Temp_Num = (int)Slider.value;
        }
        //altrimenti
        else
        {
            // At 0 both buttons are disabled, while STORE_Selected_Temp_Num and the stored costs
            // keep their last values.
            Coin_X1.GetComponent<Button>().interactable = false;
            Coin_X2.GetComponent<Button>().interactable = false;

            Coin_X1.transform.GetChild(0).gameObject.SetActive(true);
            Coin_X2.transform.GetChild(0).gameObject.SetActive(true);

            Coin_X1_Text.text = 0.ToString();
            Coin_X2_Text.text = 0.ToString();
        }
    }
}

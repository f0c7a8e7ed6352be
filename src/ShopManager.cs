/*
 * Handles the shop's UI buttons: granting coins or stars, switching among three shop panels, and
 * buying or selecting minims and map decorations. Each purchase reads the balance with
 * GameController.loadInt and compares it with a price. It then writes the new selection, unlock
 * flags and reduced balance back through save and saveArray, and asks GameController to refresh
 * the shop view and the score. Minim and decoration handlers find their item from the name of the
 * GameObject this component is on, so each button needs its own instance with a suitable name.
 * Minims cost stars, with prices read from on-screen text; decorations cost coins, with prices
 * taken from GameController arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour
{
    //Contenitori dei pannelli di scelta
    public GameObject Minim_Panel;
    public GameObject Map_Panel;
    public GameObject Coin_Panel;

    /// <summary>
    /// Adds the given amount to the stored coin total, refreshes the score and then requests an
    /// interstitial. A negative value is added as it is.
    /// </summary>
    public void AddCoins(int coins)
    {
        //SFX
        if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

        // This reads, adds and writes the stored value: with 50 stored and coins = 20, 70 is
        // saved.
        GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") + coins);

        // Coin changes in this class pass 2 to UpdateScore, and star changes pass 4.
        GameController.instance.UpdateScore(2);

        // The new balance is saved before the interstitial is requested.
        GameController.instance.Show_Intestitial();
    }

    /// <summary>
    /// Works like AddCoins, but on the stored star count, and refreshes with UpdateScore(4).
    /// </summary>
    public void AddStars(int stars)
    {
        //SFX
        if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

        GameController.instance.save("stars", GameController.instance.loadInt("stars") + stars);

        GameController.instance.UpdateScore(4);

        GameController.instance.Show_Intestitial();
    }

    /// <summary>
    /// Shows the panel named by panel_name ("Minim", "Map" or "Coin") and hides the other two. The
    /// match is exact and case-sensitive.
    /// </summary>
    public void Show_Hide_Panel(string panel_name)
    {
        switch (panel_name)
        {
            case "Minim":
                Minim_Panel.gameObject.SetActive(true);
                Map_Panel.gameObject.SetActive(false);
                Coin_Panel.gameObject.SetActive(false);
                break;

            case "Map":
                Minim_Panel.gameObject.SetActive(false);
                Map_Panel.gameObject.SetActive(true);
                Coin_Panel.gameObject.SetActive(false);
                break;

            case "Coin":
                Minim_Panel.gameObject.SetActive(false);
                Map_Panel.gameObject.SetActive(false);
                Coin_Panel.gameObject.SetActive(true);
                break;

            // Any other name, including null, leaves all three panels as they were and only writes
            // a log line.
            default:
                Debug.Log("SHOP MANAGER: Non hai scritto il nome di alcun pannello");
                break;
        }
    }

    /// <summary>
    /// Buys or selects the minim whose index is this GameObject's name, paying in stars. The price
    /// is the integer in the Text of MinimPrice at that index. It is parsed even when the minim is
    /// already owned, so that text must stay numeric for every minim.
    /// </summary>
    public void SelectMinim()
    {
        //Leggo il nome del gameobject
        string temp_name = gameObject.name;
        // The object name must be a plain integer such as "3", or int.Parse throws
        // FormatException. The number indexes MinimPrice and SHOP_Unlocks_Minim, so it must lie
        // within both arrays.
        int temp_name_num = int.Parse(temp_name);

        //Prezzo dell'oggetto
        int temp_price = int.Parse(GameController.instance.MinimPrice[temp_name_num].GetComponent<Text>().text);

        //Se ho sbloccato l'oggetto
        if (GameController.instance.SHOP_Unlocks_Minim[temp_name_num])
        {
            //SFX
            if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

            // For an owned minim, only the selection changes; it is saved and SHOP_Update_Minim
            // refreshes the view. The stars stay as they are.
            GameController.instance.SHOP_Selected_Minim = temp_name_num;
            GameController.instance.save("selectedMinim", GameController.instance.SHOP_Selected_Minim);

            GameController.instance.SHOP_Update_Minim();
        }
        //Se non ho sbloccato l'oggetto
        else
        {
            //Se ho stelle focose a sufficienza
            if (GameController.instance.loadInt("stars") >= temp_price)
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                // The purchase path runs when stars >= price. With 10 stars and a price of 7, the
                // minim unlocks and 3 stars remain. Exactly 7 stars also buys it, leaving 0. With
                // fewer stars nothing changes and no sound plays.
                GameController.instance.SHOP_Selected_Minim = temp_name_num;

                GameController.instance.SHOP_Unlocks_Minim[temp_name_num] = true;

                GameController.instance.save("selectedMinim", GameController.instance.SHOP_Selected_Minim);

                // The balance is read again from storage here instead of reusing the value from
                // the check, so the price comes off the stored figure.
                GameController.instance.save("stars", GameController.instance.loadInt("stars") - temp_price);

                // The whole flag array is saved after this index was set to true in memory, so the
                // stored flags match the array.
                GameController.instance.saveArray("unlocksMinim", GameController.instance.SHOP_Unlocks_Minim);

                // The refresh comes after every save, so any stored value it reads is already
                // updated.
                GameController.instance.SHOP_Update_Minim();

                GameController.instance.UpdateScore(4);
            }
        }
    }

    /// <summary>
    /// Works like SelectMinim for minims unlocked through a link. A locked minim is unlocked and
    /// selected with no star check or cost, and then url opens. An owned minim is only selected,
    /// and no link opens.
    /// </summary>
    public void SocialUnlock(string url)
    {
        //Leggo il nome del gameobject
        string temp_name = gameObject.name;
        // The naming rule is the same as in SelectMinim: the name must parse as an integer within
        // SHOP_Unlocks_Minim.
        int temp_name_num = int.Parse(temp_name);
        //Se è sbloccato
        if (GameController.instance.SHOP_Unlocks_Minim[temp_name_num])
        {
            //SFX
            if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

            GameController.instance.SHOP_Selected_Minim = temp_name_num;
            GameController.instance.save("selectedMinim", GameController.instance.SHOP_Selected_Minim);

            GameController.instance.SHOP_Update_Minim();
        }
        //Se non è sbloccato
        else
        {
            //SFX
            if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

            //Passo a questo personaggio
            GameController.instance.SHOP_Selected_Minim = temp_name_num;
            // The unlock flag and the selection are saved before Application.OpenURL, so they stay
            // recorded whatever the link does.
            GameController.instance.SHOP_Unlocks_Minim[temp_name_num] = true;
            GameController.instance.save("selectedMinim", GameController.instance.SHOP_Selected_Minim);
            GameController.instance.saveArray("unlocksMinim", GameController.instance.SHOP_Unlocks_Minim);

            GameController.instance.SHOP_Update_Minim();

            // The star refresh (4) runs here even though no stars are spent on this path.
            GameController.instance.UpdateScore(4);

            //Apro link social
            Application.OpenURL(url);
        }
    }

    /// <summary>
    /// Buys or selects a map decoration, paying in coins. The GameObject name has the form
    /// "category-item". The handled categories are 1 terrain, 3 trees, 5 Municipio, 7 Fattoria, 9
    /// Mercato, 11 Sala Giochi and 13 Shop; any other number does nothing. The categories are
    /// tested with separate ifs, but temp_category holds one value, so at most one block runs per
    /// call.
    /// </summary>
    public void SelectDecoration()
    {
        //Leggo il nome del gameobject
        string temp_name = gameObject.name;
        //Divido il nome in due valori
        string[] temp_split = temp_name.Split(new[] { "-" }, System.StringSplitOptions.None);
        // For the name "5-2" the split gives ["5","2"]: category 5, item 2. A name with no "-"
        // gives one element, so reading temp_split[1] throws IndexOutOfRangeException. A
        // non-numeric part makes int.Parse throw.
        int temp_category = int.Parse(temp_split[0]);
        // The item number indexes the chosen category's Unlocked and Price arrays, so it must lie
        // within both.
        int temp_itemID = int.Parse(temp_split[1]);

        //Se sto interagendo con la categoria "terreno":
        if (temp_category == 1)
        {
            //Se questo terreno è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Terrain[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // For owned terrain, only the selection changes and is saved; no coins move.
                GameController.instance.SHOP_Selected_Terrain = temp_itemID;
                GameController.instance.save("selectedTerrain", GameController.instance.SHOP_Selected_Terrain);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo terreno non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Terrain[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Terrain = temp_itemID;
                    // The unlock happens only when totalCoins >= the price. With 120 coins and a
                    // price of 100, the terrain unlocks and 20 coins remain. With 99 coins nothing
                    // changes and no sound plays.
                    GameController.instance.SHOP_Unlocked_Terrain[temp_itemID] = true;
                    GameController.instance.save("selectedTerrain", GameController.instance.SHOP_Selected_Terrain);
                    GameController.instance.saveArray("unlockedTerrain", GameController.instance.SHOP_Unlocked_Terrain);
                    // The price comes off a fresh loadInt read of totalCoins, after the selection
                    // and the unlock flags are saved.
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Terrain[temp_itemID]);

                    // SHOP_Update_Map is the refresh shared by every decoration category; minims
                    // use SHOP_Update_Minim.
                    GameController.instance.SHOP_Update_Map();

                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "alberi":
        if (temp_category == 3)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Trees[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // Owned trees are only reselected and saved under selectedTrees.
                GameController.instance.SHOP_Selected_Trees = temp_itemID;
                GameController.instance.save("selectedTrees", GameController.instance.SHOP_Selected_Trees);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Trees[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Trees = temp_itemID;
                    // Each category saves its own pair of keys, here selectedTrees and
                    // unlockedTrees, so buying trees leaves the other categories' stored state
                    // alone.
                    GameController.instance.SHOP_Unlocked_Trees[temp_itemID] = true;
                    GameController.instance.save("selectedTrees", GameController.instance.SHOP_Selected_Trees);
                    GameController.instance.saveArray("unlockedTrees", GameController.instance.SHOP_Unlocked_Trees);
                    // Every decoration category spends the same totalCoins balance that AddCoins
                    // and StoreManager sales add to.
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Trees[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "Municipio":
        if (temp_category == 5)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Municipio[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // An owned Municipio item is only reselected and saved under selectedMunicipio.
                GameController.instance.SHOP_Selected_Municipio = temp_itemID;
                GameController.instance.save("selectedMunicipio", GameController.instance.SHOP_Selected_Municipio);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Municipio[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Municipio = temp_itemID;
                    // Municipio uses the same check-then-buy order, with the keys
                    // selectedMunicipio and unlockedMunicipio.
                    GameController.instance.SHOP_Unlocked_Municipio[temp_itemID] = true;
                    GameController.instance.save("selectedMunicipio", GameController.instance.SHOP_Selected_Municipio);
                    GameController.instance.saveArray("unlockedMunicipio", GameController.instance.SHOP_Unlocked_Municipio);
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Municipio[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "Fattoria":
        if (temp_category == 7)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Fattoria[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // An owned Fattoria item is only reselected and saved under selectedFattoria.
                GameController.instance.SHOP_Selected_Fattoria = temp_itemID;
                GameController.instance.save("selectedFattoria", GameController.instance.SHOP_Selected_Fattoria);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Fattoria[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Fattoria = temp_itemID;
                    // Fattoria uses the same order, with the keys selectedFattoria and
                    // unlockedFattoria and the prices in SHOP_Price_Fattoria.
                    GameController.instance.SHOP_Unlocked_Fattoria[temp_itemID] = true;
                    GameController.instance.save("selectedFattoria", GameController.instance.SHOP_Selected_Fattoria);
                    GameController.instance.saveArray("unlockedFattoria", GameController.instance.SHOP_Unlocked_Fattoria);
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Fattoria[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "Mercato":
        if (temp_category == 9)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Mercato[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // An owned Mercato item is only reselected and saved under selectedMercato.
                GameController.instance.SHOP_Selected_Mercato = temp_itemID;
                GameController.instance.save("selectedMercato", GameController.instance.SHOP_Selected_Mercato);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Mercato[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Mercato = temp_itemID;
                    // Mercato uses the same order, with the keys selectedMercato and
                    // unlockedMercato.
                    GameController.instance.SHOP_Unlocked_Mercato[temp_itemID] = true;
                    GameController.instance.save("selectedMercato", GameController.instance.SHOP_Selected_Mercato);
                    GameController.instance.saveArray("unlockedMercato", GameController.instance.SHOP_Unlocked_Mercato);
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Mercato[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "Sala Giochi":
        if (temp_category == 11)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Sala_Giochi[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // The save keys here drop the underscore: selectedSalaGiochi, while the field is
                // SHOP_Selected_Sala_Giochi.
                GameController.instance.SHOP_Selected_Sala_Giochi = temp_itemID;
                GameController.instance.save("selectedSalaGiochi", GameController.instance.SHOP_Selected_Sala_Giochi);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Sala_Giochi[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Sala_Giochi = temp_itemID;
                    // Sala Giochi unlocks are stored under unlockedSalaGiochi, again without the
                    // underscore.
                    GameController.instance.SHOP_Unlocked_Sala_Giochi[temp_itemID] = true;
                    GameController.instance.save("selectedSalaGiochi", GameController.instance.SHOP_Selected_Sala_Giochi);
                    GameController.instance.saveArray("unlockedSalaGiochi", GameController.instance.SHOP_Unlocked_Sala_Giochi);
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Sala_Giochi[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    // Coin score refresh, the same as the other decoration purchases.
                    GameController.instance.UpdateScore(2);
                }
            }
        }

        //Se sto interagendo con la categoria "Shop":
        if (temp_category == 13)
        {
            //Se questo oggetto è già sbloccato
            if (GameController.instance.SHOP_Unlocked_Shop[temp_itemID])
            {
                //SFX
                if (AudioManager.instance != null) { AudioManager.instance.Play("FARM_produci"); }

                // An owned Shop item is only reselected and saved under selectedShop.
                GameController.instance.SHOP_Selected_Shop = temp_itemID;
                GameController.instance.save("selectedShop", GameController.instance.SHOP_Selected_Shop);

                GameController.instance.SHOP_Update_Map();
            }
            //Se questo oggetto non è ancora sbloccato
            else
            {
                //Se ho abbastanza monete
                if (GameController.instance.loadInt("totalCoins") >= GameController.instance.SHOP_Price_Shop[temp_itemID])
                {
                    //SFX
                    if (AudioManager.instance != null) { AudioManager.instance.Play("ORDINI_riscuoti"); }

                    //Passo a questo oggetto
                    GameController.instance.SHOP_Selected_Shop = temp_itemID;
                    // The Shop category uses the keys selectedShop and unlockedShop and the prices
                    // in SHOP_Price_Shop.
                    GameController.instance.SHOP_Unlocked_Shop[temp_itemID] = true;
                    GameController.instance.save("selectedShop", GameController.instance.SHOP_Selected_Shop);
                    GameController.instance.saveArray("unlockedShop", GameController.instance.SHOP_Unlocked_Shop);
                    GameController.instance.save("totalCoins", GameController.instance.loadInt("totalCoins") - GameController.instance.SHOP_Price_Shop[temp_itemID]);

                    GameController.instance.SHOP_Update_Map();

                    // This is the last category block. After it, a category with no matching block
                    // leaves every value as it was.
                    GameController.instance.UpdateScore(2);
                }
            }
        }
    }
}

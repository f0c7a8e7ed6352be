/*
 * Exercises the warehouse, the market production queue and the order board through typed commands
 * on a fresh map. Stock is planted by writing GameController.STORE_Item_Quantity or the saved
 * arrays directly. Where a Restart follows, the array is first saved with saveArray, because
 * Restart starts again from what PlayerPrefs holds. Timers are advanced with wait. Buttons that
 * cannot act print "no active object" or "not interactable" instead of raising an engine error, so
 * those outputs are asserted as text.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>Jobs 12-18: warehouse sales, market production, orders.</summary>
public class TradeTests
{
    static GameController Gc { get { return GameController.instance; } }

    [Fact]
    public void SellingTakesStockForCoinsAndX2DoublesAndAsksForAnAd()
    {
        World();
        PlayerPrefs.SetInt("playerLevel", 3);
        Gc.STORE_Item_Quantity[3] = 5;
        // Here warehouse row 2 lists item 3. At level 3, 2 units are quoted at 6 coins, which is 3
        // each.
        Do("tap Apri_Magazzino", "call Riga-2 SelectedItem 2", "call Quantita_Vendita set_value 2");
        Assert.Contains("Monete_X1: 6", Show("Vendita"));
        // Worked: 50 + 6 = 56 coins, and stock falls from 5 to 3, both in the saved array and in
        // the row label.
        Do("call Vendi_X1 Sell_X1");
        Assert.Equal(56, Pref("totalCoins"));
        Assert.Equal(3, PlayerPrefsX.GetIntArray("ItemQuantity")[3]);
        Assert.Contains("Riga-2.5: 3", Show("Magazzino"));

        // X2 doubles the payment: 3 units × 3 coins × 2 = 18, so 56 becomes 74. Stock empties and
        // an interstitial is requested.
        Do("call Quantita_Vendita set_value 3", "call Vendi_X2 Sell_X2");
        Assert.Equal(74, Pref("totalCoins"));
        Assert.Equal(0, Gc.STORE_Item_Quantity[3]);
        Assert.True(Heyzap.HeyzapAds.Requests.ContainsKey("HZInterstitialAd.Show"));
        Assert.Contains("Monete: 74", Show("HUD"));
    }

    [Fact]
    public void SellingWithNothingInStockChangesNothing()
    {
        World();
        Gc.STORE_Item_Quantity[1] = 1;
        // Row 0 is item 1 at 1 coin each, so selling the single unit raises 50 to 51.
        Do("tap Apri_Magazzino", "call Riga-0 SelectedItem 0", "call Quantita_Vendita set_value 1", "call Vendi_X1 Sell_X1");
        Assert.Equal(51, Pref("totalCoins"));
        Do("call Quantita_Vendita set_value 1");
        // With stock at 0 the sell button is not interactable, and the tap leaves coins and stock
        // as they were.
        Assert.Contains("not interactable", Do("call Vendi_X1 Sell_X1"));
        Assert.Equal(51, Pref("totalCoins"));
        Assert.Equal(0, Gc.STORE_Item_Quantity[1]);
    }

    [Fact]
    public void ProducingUsesIngredientsCountsDownAndCollectsTheProduct()
    {
        World();
        Gc.STORE_Item_Quantity[1] = 9;
        // At level 1 the product 2 button is not shown, even with 9 units of item 1.
        Assert.Contains("no active object Produci-2", Do("tap Apri_Mercato", "tap Produci-2"));
        PlayerPrefs.SetInt("playerLevel", 3);
        // Saved before Restart, which reloads from PlayerPrefs; values held only in the controller
        // would not survive it.
        Gc.saveArray("ItemQuantity", Gc.STORE_Item_Quantity);
        Restart();
        // Queuing products 2 and then 4 uses up all 9 units of item 1. The queue is saved as slot
        // ids 2, 4, 0.
        Do("call Home ExitHome", "wait 1.1", "tap Apri_Mercato", "tap Produci-2", "tap Produci-4");
        Restart();
        Assert.Equal(0, PlayerPrefsX.GetIntArray("ItemQuantity")[1]);
        Assert.Equal(new[] { 2, 4, 0 }, PlayerPrefsX.GetIntArray("MarketSlotId"));
        Do("call Home ExitHome", "wait 1.1", "tap Apri_Mercato");
        // With no item 1 left, product 2 can no longer be started.
        Assert.False(Active("Produci-2"));
        Assert.Contains("no active object", Do("tap Produci-2"));

        Do("wait 10");
        string market = Show("Mercato");
        // Only the first slot counts down; the second waits its turn, and nothing can be collected
        // yet.
        Assert.Contains("Slot_Mercato-0.2.1: 17 Secondi", market);
        Assert.Contains("Slot_Mercato-1.2.1: In attesa", market);
        Assert.False(Active("Raccogli-0"));
        Do("wait 21");
        // After 21 more seconds the first slot has reached its 30 seconds of production.
        Assert.True(PlayerPrefsX.GetIntArray("MarketProductionTime")[0] >= 30);
        // Collecting adds one unit of item 2 and shifts the queue so 4 moves to the front. Slot 0
        // is active again, now working on it.
        Do("tap Raccogli-0");
        Assert.Equal(1, PlayerPrefsX.GetIntArray("ItemQuantity")[2]);
        Assert.Equal(new[] { 4, 0, 0 }, PlayerPrefsX.GetIntArray("MarketSlotId"));
        Assert.True(PlayerPrefsX.GetBoolArray("MarketActiveSlot")[0]);

        // An empty slot before a filled idle one is passed over.
        PlayerPrefsX.SetBoolArray("MarketFullSlot", new[] { false, true, false });
        PlayerPrefsX.SetBoolArray("MarketActiveSlot", new[] { false, false, false });
        PlayerPrefsX.SetIntArray("MarketSlotId", new[] { 0, 2, 0 });
        // Reloading World makes the start-up pass read the arrays written just above.
        UnityEngine.SceneManagement.SceneManager.LoadScene("World");
        Do("wait 2");
        Assert.Equal(new[] { false, true, false }, PlayerPrefsX.GetBoolArray("MarketActiveSlot"));
    }

    [Fact]
    public void OrdersAreFarmOnOddSlotsMinigamesOnEvenOnesAndLockedByLevel()
    {
        World();
        // The six order slots alternate: even indexes hold minigiochi and odd ones hold fattoria.
        for (int i = 0; i < 6; i++)
            Assert.Equal(i % 2 == 0 ? "minigiochi" : "fattoria", PlayerPrefsX.GetStringArray("Orders_Type")[i]);
        Do("tap Apri_Ordini");
        string orders = Show("Ordini");
        // Locked orders show the level that opens them: 3 for slot 2 and 9 for slot 5. Slot 1 is
        // open, so it has no lock label.
        Assert.Contains("Ordine-2.6.0: Livello 3", orders);
        Assert.Contains("Ordine-5.6.0: Livello 9", orders);
        Assert.DoesNotContain("Ordine-1.6.0", orders);
        Assert.Contains("Ordine-1.1.2: 10", orders);

        // Items are drawn by weight: at level 3 Grano has 0.2 of 1.5.
        Random.InitState(3);
        Gc.PlayerLevel = 3;
        int grano = 0;
        for (int i = 0; i < 3000; i++) if (Gc.SelectRandomItem() == 1) grano++;
        Assert.InRange(grano, 340, 460);
    }

    [Fact]
    public void CollectingPaysRemovesTheGoodsAndRaisesTheLevel()
    {
        World();
        // Exp starts at 24 so that the 3 exp from this order carry the player to level 2.
        PlayerPrefs.SetInt("exp", 24);
        Do("tap Apri_Ordini");
        Assert.Contains("no active object", Do("tap Riscuoti-1"));
        Gc.STORE_Item_Quantity[1] = 3;
        // Once 3 units of item 1 are in stock, collect becomes available, while doubling stays off
        // because no ad is ready.
        Assert.Contains("Raddoppia-1 is not interactable", Do("wait 1", "tap Raddoppia-1"));
        // The order pays 10 coins (50 to 60) and 3 exp (24 to 27), takes 2 of item 1 and leaves 1,
        // and raises the level to 2.
        Do("tap Riscuoti-1");
        Assert.Equal(60, Pref("totalCoins"));
        Assert.Equal(27, Pref("exp"));
        Assert.Equal(1, PlayerPrefsX.GetIntArray("ItemQuantity")[1]);
        Assert.Equal(2, Pref("playerLevel"));
        Assert.True(Active("NuovoLivello"));
        // The collected slot is marked scartato. After 21 seconds it refills as fattoria, the type
        // for odd slots.
        Assert.Equal("scartato", Gc.ORDINI_Orders_Type[1]);
        Do("wait 21");
        Assert.Equal("fattoria", Gc.ORDINI_Orders_Type[1]);
    }

    [Fact]
    public void DiscardingAsksFirstAndNoKeepsTheOrder()
    {
        World();
        // Discarding asks for confirmation: Scarta opens Conferma-3, and No closes it while the
        // order stays fattoria.
        Do("tap Apri_Ordini", "tap Scarta-3");
        Assert.True(Active("Conferma-3"));
        Do("tap No-3");
        Assert.False(Active("Conferma-3"));
        Assert.Equal("fattoria", Gc.ORDINI_Orders_Type[3]);

        // Si marks the slot scartato in the saved array and starts a refill countdown shown in
        // seconds.
        Do("tap Scarta-3", "tap Si-3");
        Assert.Equal("scartato", PlayerPrefsX.GetStringArray("Orders_Type")[3]);
        Assert.Contains("Ordine-3.5.1: 19 sec", Show("Ordine-3"));
    }

    [Fact]
    public void ANewOrderForAVideoReplacesTheDiscardedOneAtOnce()
    {
        World();
        Do("tap Apri_Ordini", "tap Scarta-0", "tap Si-0");
        // Without a ready ad the new-order button is disabled and the slot stays discarded.
        Assert.Contains("Nuovo_Ordine-0 is not interactable", Do("tap Nuovo_Ordine-0"));
        Assert.Equal("scartato", Gc.ORDINI_Orders_Type[0]);

        Heyzap.HeyzapAds.AdsReadyForTest = true;
        // With an ad ready and a second waited, the tap shows a video and slot 0 refills at once
        // as minigiochi, its even-slot type.
        Do("wait 1", "tap Nuovo_Ordine-0");
        Assert.Equal("minigiochi", Gc.ORDINI_Orders_Type[0]);
        Assert.True(Heyzap.HeyzapAds.Requests.ContainsKey("HZVideoAd.Show"));
    }
}

/*
 * xUnit tests for the farm screen: each builds a world with World, drives it with Session's text
 * commands (taps, method calls, pointer presses and waits) and checks GameController.instance's
 * plot and store arrays, the saved prefs and the text Show returns. Some set SlotType,
 * STORE_Item_Quantity or coins directly to stage a case before acting.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>Jobs 8-11: planting, buying plots, swapping and harvesting, growth, cards and boxes.</summary>
public class FarmTests
{
    static int[] Slots { get { return GameController.instance.SlotType; } }

    /// <summary>
    /// The pointer goes down at (500, 500) and up after moving by (dx, dy), with Release last so
    /// the button is still held at OnPointerUp. As the asserts show, +100 in x pairs plot 11 with
    /// 16 and -100 in y pairs it with 12.
    /// </summary>
    static void Swipe(string tile, int dx, int dy)
    {
        Do("press 500 500", "call " + tile + " OnPointerDown", "press " + (500 + dx) + " " + (500 + dy), "call " + tile + " OnPointerUp", "release");
    }

    [Fact]
    public void PlantingTakesTheFirstFreePlotAndItsCost()
    {
        World();
        Do("tap Apri_Fattoria", "call Carta-1 BuildItem", "call Carta-1 BuildItem");
        Assert.Equal(1, Slots[11]);
        Assert.Equal(1, Slots[12]);
        Assert.Equal(42, Pref("totalCoins"));
        Assert.Equal(1, PlayerPrefsX.GetIntArray("SlotType")[12]);
        Assert.Contains("Monete: 42", Show("HUD"));

        // With coins set straight to 3 the planting is refused, leaving the next free plot and the
        // balance as they were.
        PlayerPrefs.SetInt("totalCoins", 3);
        Do("call Carta-1 BuildItem");
        Assert.Equal(0, Slots[13]);
        Assert.Equal(3, Pref("totalCoins"));
    }

    [Fact]
    public void CardsAboveThePlayerLevelAreLocked()
    {
        World();
        Do("tap Apri_Fattoria");
        Assert.Contains("not interactable", Do("call Carta-3 BuildItem"));
        Assert.Equal(0, Slots[11]);
        Assert.Contains("Carta-3.2: 10", Show("Carta-3"));
        PlayerPrefs.SetInt("playerLevel", 3);
        // UpdateCard 1 follows the level change so the card is refreshed before BuildItem is tried
        // again.
        Do("call GameController UpdateCard 1", "call Carta-3 BuildItem");
        Assert.Equal(3, Slots[11]);
    }

    [Fact]
    public void BuyingAPlotOpensItAndPricesItsNeighbours()
    {
        World();
        Do("tap Slot-5");
        Assert.Equal(-1, Slots[5]);
        Assert.Equal(50, Pref("totalCoins"));

        // With 400 coins the purchase goes through and leaves 100, so plot 5 costs 300; the 50
        // left after the first tap, with plot 5 still -1, show that balance was too little.
        PlayerPrefs.SetInt("totalCoins", 400);
        Do("tap Slot-5");
        Assert.Equal(100, Pref("totalCoins"));
        Assert.Equal(0, Slots[5]);
        Assert.Equal(-1, Slots[0]);
        Assert.Equal(-2, Slots[4]);
        Assert.Equal(0, PlayerPrefsX.GetIntArray("SlotType")[5]);
        Assert.Contains("Costo-0: 999", Show("Campi"));
    }

    [Fact]
    public void SwipingSwapsDifferentCropsAndHarvestsEqualOnes()
    {
        World();
        // Two empty plots harvest nothing.
        Swipe("Slot-11", 0, -100);
        Assert.Equal(0, GameController.instance.STORE_Item_Quantity[0]);

        PlayerPrefs.SetInt("totalCoins", 100);
        Do("tap Apri_Fattoria", "call Carta-1 BuildItem", "call Carta-1 BuildItem", "tap Chiudi");
        GameController.instance.SlotType[16] = 5;

        Swipe("Slot-11", 100, 0);
        Assert.Equal(5, Slots[11]);
        Assert.Equal(1, Slots[16]);

        Swipe("Slot-11", 0, -100);
        Assert.Equal(1, Slots[11]);
        Assert.Equal(5, Slots[12]);

        // Plot 12 now matches plot 11, so this swipe meets two equal crops and harvests one item
        // of type 1.
        Slots[12] = 1;
        Swipe("Slot-12", 0, 100);
        Assert.Equal(0, Slots[12]);
        Assert.Equal(1, Slots[11]);
        Assert.Equal(1, PlayerPrefsX.GetIntArray("ItemQuantity")[1]);
        Assert.True(GameController.instance.Farm[12].transform.GetChild(3).gameObject.activeSelf);
        Do("wait 0.4");
        Assert.False(GameController.instance.Farm[12].transform.GetChild(3).gameObject.activeSelf);
    }

    [Fact]
    public void AFullWarehouseRefusesTheHarvestAndOpens()
    {
        World();
        // A hundred of item 3 fills the warehouse here, so the harvest of two type 1 crops is
        // refused.
        GameController.instance.STORE_Item_Quantity[3] = 100;
        Slots[11] = 1;
        Slots[12] = 1;
        Swipe("Slot-11", 0, -100);
        Assert.Equal(1, Slots[11]);
        Assert.Equal(0, GameController.instance.STORE_Item_Quantity[1]);
        Assert.True(Active("Magazzino"));
    }

    [Fact]
    public void PlotsAreDrawnByTypeAndBoxesShowWhatOrdersNeed()
    {
        World();
        Slots[11] = 3;
        Do("wait 1");
        Assert.Equal("_Image_Piantine[3]", GameController.instance.Farm[11].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.True(GameController.instance.Farm[11].transform.GetChild(0).GetComponent<Animator>().enabled);
        Assert.False(GameController.instance.Farm[0].transform.GetChild(0).GetComponent<Animator>().enabled);

        Do("tap Apri_Fattoria");
        Assert.Contains("Box-1.4: 0/", Show("Fattoria"));
    }
}

/*
 * Drives the shop through the test player on a freshly entered map, then checks saved prefs,
 * controller fields, active objects and printed labels. Each test starts from World(), so the
 * first-launch balance of 50 coins and 0 stars is the base for every sum below. Purchases are
 * funded by writing prefs directly before the call that spends them, and ad-gated buttons are
 * enabled by setting the Heyzap test flag. Within a test the order matters: a purchase is first
 * tried without enough currency, then again with enough.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>Jobs 19-24: shop, characters, decorations, music and sounds, language, reset.</summary>
public class ShopTests
{
    /// <summary>
    /// Shorthand for the controller singleton. As a property it is read on each use, so it returns
    /// whatever instance is current when the test reads it.
    /// </summary>
    static GameController Gc { get { return GameController.instance; } }

    [Fact]
    public void ShopTabsOpenOneAtATimeAndAdRewardsAddCoinsAndStars()
    {
        World();
        // The map tab brings up the decorations shop and leaves the character shop hidden.
        Do("tap Apri_Personaggi", "call Scheda_Map Show_Hide_Panel Map");
        Assert.True(Active("Negozio_Decorazioni"));
        Assert.False(Active("Negozio_Minim"));
        // Passing a different tab name to the same map button still leaves the decorations shop
        // shown.
        Do("call Scheda_Map Show_Hide_Panel Altro");
        Assert.True(Active("Negozio_Decorazioni"));
        Do("call Scheda_Minim Show_Hide_Panel Minim");
        Assert.True(Active("Negozio_Minim"));
        Assert.False(Active("Negozio_Decorazioni"));

        // With ads marked ready, the coin tab's reward buttons can be used. SHOP_Update_Map is
        // called before the coin tab opens.
        Heyzap.HeyzapAds.AdsReadyForTest = true;
        Do("call GameController SHOP_Update_Map", "call Scheda_Coin Show_Hide_Panel Coin");
        Assert.True(Active("Negozio_Monete"));
        Assert.False(Active("Negozio_Minim"));
        Do("call Aggiungi_Monete AddCoins 100", "call Aggiungi_Stelle AddStars 5");
        // Worked: the 50 starting coins plus the 100 reward give 150, and the 5-star reward on 0
        // stars gives 5.
        Assert.Equal(150, Pref("totalCoins"));
        Assert.Equal(5, Pref("stars"));
        Assert.Contains("Monete: 150", Show("HUD"));
        Assert.Contains("Stelle: 5", Show("HUD"));
    }

    [Fact]
    public void CharactersAreBoughtWithStarsOrSelectedWhenUnlocked()
    {
        World();
        Do("tap Apri_Personaggi");
        // On a first launch all ten character slots show the Player-min sprite.
        Assert.All(Enumerable.Range(0, 10), i => Assert.Equal("Player-min", GameObject.Find(i.ToString()).GetComponent<Image>().sprite.name));
        // With 0 stars, character 1 is neither unlocked nor selected; selection stays at 0.
        Do("call 1 SelectMinim");
        Assert.False(Gc.SHOP_Unlocks_Minim[1]);
        Assert.Equal(0, Pref("selectedMinim"));

        // 15 stars pay for character 1 and leave 5, so it costs 10 here. The purchase also selects
        // it and saves the unlock.
        PlayerPrefs.SetInt("stars", 15);
        Do("call 1 SelectMinim");
        Assert.Equal(5, Pref("stars"));
        Assert.Equal(1, Pref("selectedMinim"));
        Assert.True(PlayerPrefsX.GetBoolArray("unlocksMinim")[1]);
        Assert.Contains("Barra_Minim.3: 2/9", Show("Negozio"));

        // SocialUnlock unlocks and selects character 4 without spending stars, so the 5 stars
        // remain.
        Do("call 0 SelectMinim", "call 4 SocialUnlock https://example.org");
        Assert.Equal(4, Pref("selectedMinim"));
        Assert.True(PlayerPrefsX.GetBoolArray("unlocksMinim")[4]);
        Assert.Equal(5, Pref("stars"));
        // Child 4 of a character entry is on only for the selected one: character 4 now, no longer
        // character 1.
        Assert.True(Gc.Minim[4].transform.GetChild(4).gameObject.activeSelf);
        Assert.False(Gc.Minim[1].transform.GetChild(4).gameObject.activeSelf);
    }

    [Fact]
    public void DecorationsAreBoughtWithCoinsAndChangeTheMap()
    {
        World();
        // With 50 coins, decoration 1-1 cannot be bought, so the terrain stays 0 and no coins are
        // spent.
        Do("tap Apri_Personaggi", "call Scheda_Map Show_Hide_Panel Map", "call 1-1 SelectDecoration");
        Assert.Equal(0, Pref("selectedTerrain"));
        Assert.Equal(50, Pref("totalCoins"));

        PlayerPrefs.SetInt("totalCoins", 150);
        // Worked: from 150 coins, 1-1 costs 100 and leaves 50. That is too little for 3-2, so the
        // trees stay 0.
        Do("call 1-1 SelectDecoration", "call 3-2 SelectDecoration");
        Assert.Equal(50, Pref("totalCoins"));
        Assert.Equal(1, Pref("selectedTerrain"));
        Assert.Equal("MAP_Terrain_Sprite[1]", Gc.MAP_Terrain.GetComponent<Image>().sprite.name);
        Assert.Equal(0, Pref("selectedTrees"));
        Assert.Contains("Barra_Decorazioni.3: 8/21", Show("Negozio"));
        // Going back to terrain 0 costs nothing and puts the first terrain sprite back.
        Do("call 1-0 SelectDecoration");
        Assert.Equal("MAP_Terrain_Sprite[0]", Gc.MAP_Terrain.GetComponent<Image>().sprite.name);
        Assert.True(GameObject.Find("Piantina-2").transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void MusicAndSoundsAreMutedAndUnmutedAndSaved()
    {
        World();
        // Music and effect are looked up by name so each mute can be checked on its own
        // AudioSource.
        Sound music = AudioManager.instance.sounds.Single(s => s.name == "MAP_idle");
        Sound effect = AudioManager.instance.sounds.Single(s => s.name == "FARM_swipe");
        // Musica mutes only the music and saves Audio as false. Suoni mutes the effects
        // separately, and a second Musica tap unmutes the music and saves true.
        Do("tap Apri_Opzioni", "tap Musica");
        Assert.True(music.source.mute);
        Assert.False(effect.source.mute);
        Assert.False(PlayerPrefsX.GetBool("Audio"));
        Assert.Contains("Musica.2: No", Show("Opzioni"));
        Do("tap Suoni");
        Assert.True(effect.source.mute);
        Do("tap Musica");
        Assert.False(music.source.mute);
        Assert.True(PlayerPrefsX.GetBool("Audio"));
        Assert.Contains("Musica.2: Si", Show("Opzioni"));
    }

    /// <summary>
    /// Each row pairs a language button with the options title expected after the switch. French
    /// expects the same word as English.
    /// </summary>
    [Theory]
    [InlineData("Inglese", "Options")]
    [InlineData("Francese", "Options")]
    [InlineData("Tedesco", "Optionen")]
    [InlineData("Spagnolo", "Opciones")]
    [InlineData("Italiano", "Opzioni")]
    public void ChangingTheLanguageSavesItReloadsTheMapAndTranslatesTheLabels(string language, string options)
    {
        World();
        PlayerPrefs.SetInt("tutorial_level", 13);
        Do("tap Apri_Language", "tap " + language, "wait 0.1");
        Assert.Equal(language, PlayerPrefs.GetString("language"));
        Assert.True(Active("Language"));
        // Child 0 of the tapped language button marks it as the chosen one.
        Assert.True(Gc.LanguageButton.Single(b => b.name == language).transform.GetChild(0).gameObject.activeSelf);
        Do("tap Apri_Opzioni");
        Assert.Contains("Testo_Opzioni: " + options, Show("Opzioni"));
    }

    [Fact]
    public void ResetClearsTheSavesAndTheMapStartsFresh()
    {
        World();
        // Building on Carta-1 changes slot 11 before the reset. The checks below show the reset
        // undid that both in the controller and in the saved array, and left the World scene
        // showing the first-launch 50 coins and tutorial step 0.
        Do("tap Apri_Fattoria", "call Carta-1 BuildItem", "tap Apri_Opzioni", "tap Reset", "wait 0.1");
        Assert.Equal("World", Engine.ActiveScene);
        Assert.Contains("Monete: 50", Show("HUD"));
        Assert.Equal(0, Gc.SlotType[11]);
        Assert.Equal(0, PlayerPrefsX.GetIntArray("SlotType")[11]);
        Assert.Equal(0, Pref("tutorial_level"));
        Assert.True(Active("Tutorial_Minim"));
    }
}

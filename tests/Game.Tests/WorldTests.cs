/*
 * Walks the player from the Home scene onto the World map. It checks the first-launch defaults,
 * what survives a Restart or a scene reload, panel switching, tutorial steps, the clock, level-ups
 * and ad requests. Session's Fresh and World set the device language and clear the saves, and wait
 * advances game time so that delayed steps such as the scene change and the clock can be seen.
 * Results are read from PlayerPrefs, the controller singleton, the recorded Heyzap requests and
 * the labels printed by show.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>Jobs 1-7 and 32: Home, the map, panels, tutorial, clock, score labels, ads.</summary>
public class WorldTests
{
    [Fact]
    public void HomeShowsTheVersionAndPlaysItsMusic()
    {
        Fresh();
        Assert.Contains("Version: v 1.0", Show());
        Assert.True(AudioManager.instance.sounds.Single(s => s.name == "MG_complete").source.isPlaying);

        // The first launch takes the device's language.
        Fresh("de-DE");
        Do("call Home ExitHome", "wait 1.1");
        Assert.Equal("Tedesco", PlayerPrefs.GetString("language"));
    }

    [Fact]
    public void ExitHomeShowsTheLoadingScreenThenTheMapOneSecondLater()
    {
        Fresh();
        // ExitHome shows the loading screen at once. The scene is still Home at 0.5 seconds and
        // World at 1.1, which places the switch near one second.
        Do("call Home ExitHome");
        Assert.True(Active("LoadingScreen"));
        Do("wait 0.5");
        Assert.Equal("Home", Engine.ActiveScene);
        Do("wait 0.6");
        Assert.Equal("World", Engine.ActiveScene);
    }

    [Fact]
    public void FirstLaunchDrawsTheDefaultsAndARestartKeepsTheSaves()
    {
        World();
        string hud = Show("HUD");
        Assert.Contains("Livello: 1", hud);
        Assert.Contains("Percentuale: 0%", hud);
        Assert.Contains("Monete: 50", hud);
        Assert.Contains("Stelle: 0", hud);
        // On a first launch slots 11 to 13 hold 0 and slot 0 holds -2.
        Assert.Equal(new[] { 0, 0, 0 }, GameController.instance.SlotType.Skip(11).Take(3));
        Assert.Equal(-2, GameController.instance.SlotType[0]);
        Assert.Equal("minigiochi", GameController.instance.ORDINI_Orders_Type[0]);
        Assert.Equal("fattoria", GameController.instance.ORDINI_Orders_Type[1]);
        Assert.Contains("Costo-5: 300", Show("Campi"));
        Do("tap Apri_Opzioni");
        Assert.Contains("Statistica_totalCoins: 50", Show("Opzioni"));
        Assert.Contains("Testo_Lingua: Lingua: Italiano", Show("Opzioni"));

        // 77 is written straight to the prefs. After Restart and the exit from Home the HUD shows
        // it, so the start reads the saved coins.
        PlayerPrefs.SetInt("totalCoins", 77);
        Restart();
        Do("call Home ExitHome", "wait 1.1");
        Assert.Contains("Monete: 77", Show("HUD"));
    }

    [Fact]
    public void LoadingWorldAgainLeavesOneControllerDrawnFromTheSaves()
    {
        World();
        GameController first = GameController.instance;
        PlayerPrefs.SetInt("stars", 9);
        UnityEngine.SceneManagement.SceneManager.LoadScene("World");
        Do("wait 0.1");
        // Unity's overloaded == reports a destroyed object as null, so this shows that the first
        // controller was destroyed; Assert.Null would test the plain reference instead.
        Assert.True(first == null);
        // Exactly one object with a GameController remains, and its HUD reads the 9 stars from the
        // saves.
        Assert.Single(Engine.Objects(false), go => go.GetComponents<GameController>().Length > 0);
        Assert.Contains("Stelle: 9", Show("HUD"));
    }

    [Fact]
    public void TimeAwayIsReplayedOnTheMapAndRaisesTheMarketNotice()
    {
        World();
        PlayerPrefsX.SetBoolArray("MarketFullSlot", new[] { true, false, false });
        PlayerPrefsX.SetIntArray("MarketSlotId", new[] { 2, 0, 0 });
        // 40 seconds away are replayed on load: the first market slot's time reaches 30, the
        // market notice shows, and the away time is reset to 0.
        PlayerPrefs.SetInt("time_away_from_map", 40);
        UnityEngine.SceneManagement.SceneManager.LoadScene("World");
        Do("wait 0.1");
        Assert.Equal(30, PlayerPrefsX.GetIntArray("MarketProductionTime")[0]);
        Assert.True(Active("Notifica_Mercato"));
        Assert.Equal(0, Pref("time_away_from_map"));
    }

    [Fact]
    public void APanelOpensAloneShowsItsHintOnceAndNullClosesAll()
    {
        World();
        // Opening the warehouse while the market is open closes the market.
        Do("tap Apri_Mercato", "tap Apri_Magazzino");
        Assert.True(Active("Magazzino"));
        Assert.False(Active("Mercato"));
        // The first opening of UI[0] shows its hint, child 8, and records that in
        // tutorial_panel[0]. Once closed, the hint stays hidden when the panel is reopened.
        Assert.True(GameController.instance.UI[0].transform.GetChild(8).gameObject.activeSelf);
        Assert.True(PlayerPrefsX.GetBoolArray("tutorial_panel")[0]);
        Do("tap Chiudi_Suggerimento-0");
        Assert.False(GameController.instance.UI[0].transform.GetChild(8).gameObject.activeSelf);

        Do("tap Chiudi", "tap Apri_Magazzino");
        Assert.False(GameController.instance.UI[0].transform.GetChild(8).gameObject.activeSelf);
        // Chiudi closes every panel and saves the text "null" as the panel to open.
        Do("tap Chiudi");
        Assert.DoesNotContain(GameController.instance.UI, p => p.activeSelf);
        Assert.Equal("null", PlayerPrefs.GetString("panelToOpen"));
    }

    [Fact]
    public void TutorialStepsShowTheirOverlaysAndSaveTheStep()
    {
        World();
        Assert.True(Active("Tutorial_Minim"));
        // Each step saves its number in tutorial_level. Ok moves to step 1 with Freccia-0, and
        // opening the orders moves to step 2 with Freccia-1.
        Do("tap Tutorial_Ok-1");
        Assert.Equal(1, Pref("tutorial_level"));
        Assert.False(Active("Tutorial_Minim"));
        Assert.True(Active("Freccia-0"));
        Do("tap Apri_Ordini");
        Assert.Equal(2, Pref("tutorial_level"));
        Assert.True(Active("Freccia-1"));
        Assert.False(Active("Freccia-0"));
    }

    [Fact]
    public void TheClockAdvancesAMinuteEachSecondAndIsSaved()
    {
        World();
        // One game minute passes per second, so 61 seconds bring the saved hour to 11, still on
        // day 1.
        Do("wait 61");
        Assert.Equal(11, Pref("hour"));
        Assert.Contains("Ora: 11:0", Show("Meteo"));
        Assert.Contains("Giorno: Giorno 1", Show("Meteo"));
    }

    [Fact]
    public void ExpPastTheLevelCapRaisesTheLevelAndOpensNuovoLivello()
    {
        World();
        PlayerPrefs.SetInt("exp", 40);
        // Worked: calling UpdateScore with 0 re-checks the 40 exp written above. That passes the
        // level 1 cap, giving level 2 with the bar at 18%.
        Do("call GameController UpdateScore 0");
        Assert.Equal(2, Pref("playerLevel"));
        Assert.True(Active("NuovoLivello"));
        Assert.Contains("Livello: 2", Show("HUD"));
        Assert.Contains("Percentuale: 18%", Show("HUD"));

        // Level 10 is the last: more exp than its cap keeps it there.
        PlayerPrefs.SetInt("exp", 60000);
        Do("call GameController UpdateScore 0");
        Assert.Equal(10, Pref("playerLevel"));
        Assert.Contains("Percentuale: 100%", Show("HUD"));
    }

    [Fact]
    public void AdRequestsReachTheNetworkAndButtonsNeedingAnAdStayDisabled()
    {
        World();
        // Without a ready ad, Show_Video only fetches a video. By now the banner has been
        // requested more than once, and the mediation suite call is passed through.
        Do("call GameController Show_Video", "call GameController ADS_Mediation_Test_Suite");
        Assert.True(Heyzap.HeyzapAds.Requests["HZBannerAd.ShowWithOptions bottom"] > 1);
        Assert.True(Heyzap.HeyzapAds.Requests.ContainsKey("HZVideoAd.Fetch"));
        Assert.False(Heyzap.HeyzapAds.Requests.ContainsKey("HZVideoAd.Show"));
        Assert.True(Heyzap.HeyzapAds.Requests.ContainsKey("HeyzapAds.ShowMediationTestSuite"));
        Do("tap Apri_Personaggi", "call Scheda_Coin Show_Hide_Panel Coin");
        // The coin reward button stays disabled while no ad is ready.
        Assert.Contains("not interactable", Do("call Aggiungi_Monete AddCoins 100"));

        Heyzap.HeyzapAds.AdsReadyForTest = true;
        // Once ads are ready, one Show_Video call produces exactly one show request.
        Do("call GameController Show_Video");
        Assert.Equal(1, Heyzap.HeyzapAds.Requests["HZVideoAd.Show"]);
    }
}

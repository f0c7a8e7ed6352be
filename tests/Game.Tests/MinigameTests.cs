/*
 * xUnit tests for the minigames: they choose a mode and level from the map, play it through
 * Session's commands (presses, releases, waits and calls) and check the scene Engine reports, the
 * player's position, the saved prefs and what the screens show. Level opens a level that is
 * unlocked first, MoveOnto brings the player into contact with an object, and ActiveObstacles
 * lists the objects that carry MeldetraObject. ActiveChildren at the end counts the shown children
 * of an object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>Jobs 25-31: mode and level choice, layouts, play, stars, end line, death, screens.</summary>
public class MinigameTests
{
    static GameObject Player { get { return GameObject.Find("Player"); } }

    /// <summary>
    /// The mode's array must already hold an entry for the level, since a missing key reads as an
    /// empty array and the indexing would throw; raising the entry to at least 1 unlocks the level
    /// without lowering a higher value, e.g. 2 stays 2.
    /// </summary>
    static void Level(string mode, int level)
    {
        World();
        PlayerPrefs.SetInt("tutorial_level", 13);
        int[] levels = PlayerPrefsX.GetIntArray(mode);
        levels[level] = System.Math.Max(levels[level], 1);
        PlayerPrefsX.SetIntArray(mode, levels);
        Do("tap Apri_Minigiochi", "tap " + mode, "tap " + level);
    }

    // Holds the player still on the target until the contact has been handled.
    static void MoveOnto(GameObject target)
    {
        Player.GetComponent<Rigidbody2D>().gravityScale = 0;
        Player.transform.position = target.transform.position;
        Do("wait 0.2");
    }

    static string[] ActiveObstacles()
    {
        // Only names are returned, so callers that care about order sort them; GetComponents adds
        // nothing, unlike GetComponent for engine types.
        return Engine.Objects(true).Where(go => go.GetComponents<MeldetraObject>().Length > 0).Select(go => go.name).ToArray();
    }

    [Fact]
    public void ChoosingAModeOpensTheLevelPanelWithTheButtonStates()
    {
        World();
        // 102 entries, 2 at index 1, 1 at index 2 and 0 elsewhere: the asserts expect the entry to
        // pick the button's sprite, 0 to lock it, and the single 2 to give the 1/100 on the bar.
        PlayerPrefsX.SetIntArray("Drag", Enumerable.Range(0, 102).Select(i => i == 1 ? 2 : i == 2 ? 1 : 0).ToArray());
        Do("tap Apri_Minigiochi", "tap Drag");
        Assert.True(Active("Livelli"));
        string panel = Show("Livelli");
        Assert.Contains("Livelli.4.0: Drag", panel);
        Assert.Contains("Barra_Livelli.3: 1/100", panel);
        Assert.Equal("LevelButton[2]", GameObject.Find("1").GetComponent<Image>().sprite.name);
        Assert.Equal("LevelButton[1]", GameObject.Find("2").GetComponent<Image>().sprite.name);
        Assert.Contains("3 is not interactable", Do("tap 3"));
        Assert.Equal("World", Engine.ActiveScene);

        // Opening and closing Flappy's panel first checks that the later tap on 2 still starts a
        // Drag level.
        Do("tap Chiudi", "tap Apri_Minigiochi", "tap Flappy", "tap Chiudi", "tap Apri_Minigiochi", "tap Drag", "tap 2");
        Assert.Equal("Drag", Engine.ActiveScene);
        Assert.Contains("Livello: Drag - 2", Show("Drag"));
    }

    [Fact]
    public void ALevelPlacesItsObstaclesInOrderAndTheEndLineAfterTheLast()
    {
        Level("Flappy", 1);
        Assert.Equal(new[] { "PA1", "PB2", "PD3" }, ActiveObstacles().OrderBy(n => n));
        Assert.Equal(6f, GameObject.Find("PA1").transform.position.x);
        Assert.Equal(12f, GameObject.Find("PD3").transform.position.x);
        Assert.Equal(18f, GameObject.Find("PB2").transform.position.x);
        Assert.Equal(21f, GameObject.Find("EndLine").transform.position.x);
        Assert.Equal(3, GameObject.Find("Stelle_Livello").ActiveChildren());
        Assert.Contains("Livello: Flappy - 1", Show("Flappy"));
        Do("wait 2");
        Assert.True(Pref("time_away_from_map") >= 2);
    }

    [Theory]
    [InlineData("Flappy", 96, 7)]
    [InlineData("Classic", 75, 6)]
    public void EveryObstacleOfTheTableIsInTheLevel(string mode, int level, int count)
    {
        Level(mode, level);
        Assert.Equal(count, ActiveObstacles().Length);
    }

    [Fact]
    public void TapJumpsPressLiftsAndDragFollowsTheFinger()
    {
        // Waiting wins nothing: the player rests on the ground; one jump from there meets the first obstacle.
        Level("Flappy", 1);
        Do("wait 10");
        // Precision 1 compares the values rounded to one decimal place.
        Assert.Equal(-1.5f, Player.transform.position.y, 1);
        Do("press 0 0", "release", "wait 3");
        Assert.Equal("GameOver", Engine.ActiveScene);

        // Two jumps over each obstacle, again after each landing, reach the end line.
        Level("Flappy", 1);
        Do("wait 1", "press 0 0", "release", "wait 1.5", "press 0 0", "release", "wait 3", "press 0 0", "release", "wait 0.5", "press 0 0", "release", "wait 3");
        Assert.Equal("Complete", Engine.ActiveScene);

        Level("Jetpack", 1);
        Do("press 0 0", "wait 2", "release", "wait 1", "press 0 0", "wait 6");
        Assert.Equal("Complete", Engine.ActiveScene);

        Level("Drag", 1);
        // The assert expects screen x 250 to put the player at 2.5, one world unit for a hundred
        // pixels.
        Do("press 250 0", "wait 0.1");
        Assert.Equal(2.5f, Player.transform.position.x, 1);
    }

    [Fact]
    public void ASwipeMakesTheClassicPlayerJump()
    {
        Level("Classic", 1);
        Do("press 0 0", "wait 0.1");
        float before = Player.transform.position.y;
        // The second press comes while the button is still held, so Press raises no new Down and
        // only moves mousePosition 200 up; Release then raises Up, ending the swipe.
        Do("press 0 200", "release", "wait 0.2");
        Assert.True(Player.transform.position.y > before + 0.5f);
        Assert.Equal("Move", Player.GetComponent<Animator>().LastTrigger);
    }

    [Fact]
    public void ObstaclesMoveAndBlinkAndTheCameraFollowsForwardOnly()
    {
        Level("Flappy", 1);
        float y = GameObject.Find("PB2").transform.position.y;
        Do("wait 1");
        Assert.NotEqual(y, GameObject.Find("PB2").transform.position.y);
        Do("wait 3");
        Assert.Equal("Nothing", GameObject.Find("PD3").tag);
        Player.transform.position = new Vector3(4, 0, 0);
        Do("wait 0.1");
        // Precision 0 compares whole units; the camera takes the player's x of 4, and after the
        // player is thrown back at -30 it stays at 4.
        Assert.Equal(4f, GameObject.Find("Main Camera").transform.position.x, 0);
        Player.GetComponent<Rigidbody2D>().velocity = new Vector2(-30, 0);
        Do("wait 0.1");
        Assert.Equal(4f, GameObject.Find("Main Camera").transform.position.x, 0);
    }

    [Fact]
    public void AStarScoresAndTheEndLineSavesTheStarsAndCompletesTheLevel()
    {
        Level("Flappy", 1);
        // The mode's index in ORDINI_Game_Mode is where Orders_Level_Complete records it.
        int slot = System.Array.IndexOf(GameController.instance.ORDINI_Game_Mode, "Flappy");
        Player.transform.position = GameObject.Find("Stella_PA1").transform.position;
        Do("wait 0.1");
        Assert.Contains("Punteggio: 1", Show("Player"));
        Assert.False(Active("Stella_PA1"));
        MoveOnto(GameObject.Find("EndLine"));
        Assert.Equal("Complete", Engine.ActiveScene);
        Assert.Equal(1, Pref("stars"));
        // Level 1, unlocked at 1 by Level, is saved as 2, and level 2 is unlocked at 1.
        Assert.Equal(new[] { 2, 1 }, PlayerPrefsX.GetIntArray("Flappy").Skip(1).Take(2));
        Assert.Equal(2, GameController.instance.getCurrentLevel());
        Assert.Equal(1, PlayerPrefsX.GetIntArray("Orders_Level_Complete")[slot]);
        Assert.Contains("Stelle_Totali: 1", Show("Completato"));
        Assert.True(Active("Notifica_Ordini"));

        Do("tap Prossimo");
        Assert.Equal("Flappy", Engine.ActiveScene);
        Assert.Contains("Livello: Flappy - 2", Show("Flappy"));
    }

    [Fact]
    public void AnObstacleEndsTheRunCountsTheDeathAndEveryFourthAsksForAnAd()
    {
        Level("Jetpack", 1);
        for (int death = 1; death <= 4; death++)
        {
            // The obstacle is looked up again on each pass, after the restart has brought the
            // level back.
            GameObject obstacle = Engine.Objects(true).First(go => go.GetComponents<MeldetraObject>().Length > 0);
            MoveOnto(obstacle);
            Assert.Equal("GameOver", Engine.ActiveScene);
            Assert.Equal(death, Pref("numGameOver"));
            Assert.Equal(death == 4, Heyzap.HeyzapAds.Requests.ContainsKey("HZInterstitialAd.Show"));
            Do("call Riprova restartScene");
            Assert.Equal("Jetpack", Engine.ActiveScene);
        }
    }

    [Fact]
    public void GameOverLightsTheMarketNoticeForProductsReadyWhileAway()
    {
        World();
        PlayerPrefs.SetInt("tutorial_level", 13);
        PlayerPrefs.SetInt("playerLevel", 2);
        GameController.instance.STORE_Item_Quantity[1] = 3;
        // Three of item 1 and level 2 let the market start Produci-2 before the level; the test
        // expects that product to be ready by the game over.
        Do("tap Apri_Mercato", "wait 1", "tap Produci-2", "tap Apri_Minigiochi", "tap Flappy", "tap 1", "wait 3");
        MoveOnto(GameObject.Find("PA1"));
        Assert.Equal("GameOver", Engine.ActiveScene);
        Assert.True(Active("Notifica_Mercato"));
    }

    [Fact]
    public void PauseStopsTimeAndRetryOrTheMapStartUnpaused()
    {
        Level("Flappy", 1);
        Do("call Pausa Paused");
        Assert.Equal(0, Time.timeScale);
        float y = Player.transform.position.y;
        Do("wait 0.5");
        Assert.Equal(y, Player.transform.position.y);
        Do("call Pausa Paused");
        Assert.Equal(1, Time.timeScale);

        // Retry and the map button are each reached while paused, and each must leave timeScale at
        // 1.
        Do("call Pausa Paused", "call Ricomincia restartScene");
        Assert.Equal("Flappy", Engine.ActiveScene);
        Assert.Equal(1, Time.timeScale);

        Do("call Pausa Paused", "tap Torna_Mappa");
        Assert.Equal("World", Engine.ActiveScene);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("Minigiochi"));

        // After the last level only the big home button is left, and it leads to the map too.
        Level("Drag", 100);
        MoveOnto(GameObject.Find("EndLine"));
        Assert.False(Active("Prossimo"));
        Do("tap Casa_Grande");
        Assert.Equal("World", Engine.ActiveScene);
        Assert.True(Active("Minigiochi"));
    }
}

static class Children
{
    public static int ActiveChildren(this GameObject go)
    {
        int active = 0;
        // Counts activeSelf, not activeInHierarchy; the loop stops at childCount, so GetChild
        // never adds placeholder children here.
        for (int i = 0; i < go.transform.childCount; i++) if (go.transform.GetChild(i).gameObject.activeSelf) active++;
        return active;
    }
}

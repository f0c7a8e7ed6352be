// The minigame scenes' set-ups (Flappy, Drag, Jetpack, Classic) and the Complete and GameOver
// screens. A level holds one box per obstacle name its table uses, each with a star coin above it,
// the end line, the ground under a level that runs along x, the player and a camera that follows it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Registers each scene under its name; the four minigame levels are passed as lambdas, so a
    /// level's objects are built only when its scene loads. A spacing with y 0 gives a level that
    /// runs along x, and one with x 0 gives a level that runs along y.
    /// </summary>
    static void RegisterMinigames()
    {
        Engine.RegisterScene("Flappy", () => Level<Flappy>("Flappy", new[] { "P", "M", "E" }, new Vector2(6, 0), new MeldetraCharacter.Movement { Tap = true }));
        // Drag is the only level laid out along y, with spacing (0, 6), so it gets no ground and a
        // camera that follows vertically.
        Engine.RegisterScene("Drag", () => Level<Drag>("Drag", new[] { "P" }, new Vector2(0, 6), new MeldetraCharacter.Movement { Drag = true }));
        Engine.RegisterScene("Jetpack", () => Level<Jetpack>("Jetpack", new[] { "P" }, new Vector2(6, 0), new MeldetraCharacter.Movement { Press = true }));
        // With a single prefix that adds no characters, Classic's obstacle names are just a letter
        // and a digit, which gives 48 obstacles against Flappy's 144.
        Engine.RegisterScene("Classic", () => Level<Classic>("Classic", new[] { "" }, new Vector2(6, 0), new MeldetraCharacter.Movement { Swipe = true }));
        Engine.RegisterScene("Complete", Complete);
        Engine.RegisterScene("GameOver", GameOverScreen);
    }

    /// <summary>
    /// Adds a box collider and returns it, so a caller can chain on to its transform. A trigger box
    /// only reports overlaps, while a non-trigger box with no Rigidbody2D is a solid that the
    /// player rests against.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float width, float height, bool trigger)
    {
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    // Obstacles by their last character: 1 still, 2 moving up and down ever faster, 3 blinking,
    // 4 turning; those of column L spawn a copy once before they go.
    static GameObject Obstacle(string name, Transform parent)
    {
        GameObject obstacle = Make(name, parent);
        obstacle.AddComponent<SpriteRenderer>();
        // Each obstacle is a 1 by 4 trigger, so touching it reports an overlap instead of blocking
        // the player.
        Box(obstacle, 1, 4, true);
        MeldetraObject behaviour = Script<MeldetraObject>(obstacle);
        behaviour.Opacity = 1;
        behaviour.Indestructible = true;
        // The last character is the digit that Level appends. A '1', or any other character,
        // matches no case and keeps the defaults, so that obstacle stays still.
        switch (name[name.Length - 1])
        {
            case '2': behaviour.LinearVelocityY = 0.02f; behaviour.Swipe = true; behaviour.SwipeTime = 1; behaviour.MultiplierX = 1; behaviour.MultiplierY = -1.1f; break;
            case '3': behaviour.TurnOnOff = true; behaviour.TurnTime = 1; behaviour.TurnOffOpacity = 0.3f; break;
            case '4': behaviour.RotationSpeed = 90; break;
        }
        // The character before the digit is the letter, since Level's names end in a letter and
        // then a digit, so a name needs at least two characters. Only L obstacles get the spawn
        // settings, and the obstacle itself is what they spawn.
        if (name[name.Length - 2] == 'L') { behaviour.Spawn = true; behaviour.spawner = obstacle; behaviour.SpawnRate = 1; behaviour.SpawnDistance = 1.5f; }
        // The coin is a child of its obstacle, so it moves with it, and its name repeats the
        // obstacle's: PA2, for example, gives Stella_PA2.
        GameObject coin = Make("Stella_" + name, obstacle.transform);
        coin.tag = "Coin";
        coin.transform.position = new Vector3(0, 3, 0);
        Box(coin, 1, 1, true);
        return obstacle;
    }

    /// <summary>
    /// Builds one minigame level: a root object holds the script T, every obstacle, the star
    /// placeholders, the end line and the labels, and a separate player and a following camera are
    /// added after it. T's fields are filled by name through reflection, so T must declare the
    /// public fields set below.
    /// </summary>
    static void Level<T>(string mode, string[] prefixes, Vector2 spacing, MeldetraCharacter.Movement movement) where T : MonoBehaviour
    {
        Sounds(null);
        GameObject level = Make(mode, null);
        T script = Script<T>(level);
        // The query runs prefix, then letter, then digit, and the array keeps that order. Flappy's
        // three prefixes give 3 × 12 × 4 = 144 obstacles: PA1, PA2 … PL4, then MA1 and so on.
        GameObject[] obstacles = (from p in prefixes from letter in "ABCDEFGHIJKL" from digit in "1234" select Obstacle(p + letter + digit, level.transform)).ToArray();
        GameObject stars = Make("Stelle_Livello", level.transform);
        for (int i = 0; i < 7; i++) Make("Stella-" + i, stars.transform, false);
        // The ground under the obstacles of a level that runs along x, where the player lands.
        if (spacing.y == 0) Box(Make("Terreno", level.transform), 10000, 1, false).transform.position = new Vector3(0, -2.5f, 0);
        GameObject end = Make("EndLine", level.transform);
        end.tag = "End";
        // The end line spans the level across its direction of travel, so the player cannot pass
        // it without overlapping it. For spacing (6, 0) it is 1 wide and 1000 tall, and for Drag's
        // (0, 6) it is 1000 wide and 1 tall.
        Box(end, spacing.x == 0 ? 1000 : 1, spacing.y == 0 ? 1000 : 1, true);
        Text levelText = Label("Livello", level.transform);
        Text energy = Label("Energia", level.transform);
        Type t = typeof(T);
        // GetField(string) finds only public instance fields. If T lacks one of these fields,
        // GetField gives null, SetValue throws and the set-up stops there.
        t.GetField("Obstacles").SetValue(script, obstacles);
        t.GetField("EndLine").SetValue(script, end);
        t.GetField("LevelText").SetValue(script, levelText);
        t.GetField("EnergyText").SetValue(script, energy);
        // The same spacing serves both as the first obstacle's position and as the gap between
        // obstacles.
        t.GetField("PosPrimoOstacolo").SetValue(script, spacing);
        t.GetField("DistanzaFraOstacoli").SetValue(script, spacing);
        // This is half the spacing, for example (3, 0) for a spacing of (6, 0).
        t.GetField("VicinanzaEndLine").SetValue(script, new Vector2(spacing.x / 2, spacing.y / 2));
        // With ?., these two fields are optional. When T has no Home field, the argument is not
        // evaluated, so no Home button is made at all.
        t.GetField("Stars")?.SetValue(script, stars);
        t.GetField("Home")?.SetValue(script, Button("Home", level.transform));

        // The player is a root object of its own, not a child of the level.
        GameObject player = Make("Player", null);
        player.AddComponent<Rigidbody2D>();
        // A non-trigger box with a Rigidbody2D makes the player fall and land on the ground, while
        // it still reports overlaps with the obstacles' triggers.
        Box(player, 1, 1, false);
        player.AddComponent<Animator>();
        if (movement.Swipe) player.AddComponent<Swipe>();
        MeldetraCharacter character = Script<MeldetraCharacter>(player);
        character.PlayerMovement = movement;
        // Drag gets no sideways force. The vertical force is 90 for Drag and Press and 300 for Tap
        // and Swipe, so Jetpack gets 90 and 90 and Flappy gets 90 and 300.
        character.XForce = movement.Drag ? 0 : 90;
        character.YForce = movement.Drag || movement.Press ? 90 : 300;
        character.NumberOfJump = 2;
        character.ScoreText = Label("Punteggio", player.transform, "0");
        // The level label is shared with the level script, so both write to the same Text.
        character.LevelText = levelText;
        character.Backgrounds = Make("Sfondi", player.transform);
        for (int i = 0; i < 3; i++) Make("Sfondo-" + i, character.Backgrounds.transform, false);

        FollowPlayer follow = Script<FollowPlayer>(Camera());
        follow.player = player.transform;
        // The camera follows horizontally in levels that run along x and vertically in Drag.
        follow.MovimentoOrizzontale = spacing.y == 0;
        follow.MovimentoVerticale = spacing.x == 0;

        Script<Pause>(Button("Pausa", level.transform));
        Script<Restart>(Button("Ricomincia", level.transform));
        LoadSceneOnClick map = Script<LoadSceneOnClick>(Button("Torna_Mappa", level.transform));
        map.Metodo = "LoadWorld";
        map.Param = "Minigiochi";
    }

    /// <summary>
    /// Builds the level-complete screen: ScreenFields supplies the shared order, star and
    /// notification elements, then come two home buttons back to the minigame world and a
    /// next-level button with a method but no Param.
    /// </summary>
    static void Complete()
    {
        Sounds(null);
        GameObject screen = Make("Completato", null);
        Complete complete = Script<Complete>(screen);
        ScreenFields(screen.transform, out complete.OrderButton, out complete.Check, out complete.OrderText, out complete.Quantity, out complete.totalStars, out complete.Notification, out complete.AddStars, out complete.BucoNero);
        complete.Freccia = Make("Freccia", screen.transform, false);
        complete.BigHome = Make("Casa_Grande", screen.transform, false);
        complete.SmallHome = Make("Casa", screen.transform);
        foreach (GameObject button in new[] { complete.BigHome, complete.SmallHome })
        {
            LoadSceneOnClick home = Script<LoadSceneOnClick>(button);
            home.Metodo = "LoadWorld";
            home.Param = "Minigiochi";
        }
        complete.NextButton = Make("Prossimo", screen.transform);
        Script<LoadSceneOnClick>(complete.NextButton).Metodo = "LoadNextLevel";
    }

    /// <summary>
    /// Builds the defeat screen with the same shared elements as Complete, plus a Riprova button
    /// that restarts and a single home button.
    /// </summary>
    static void GameOverScreen()
    {
        Sounds(null);
        GameObject screen = Make("Sconfitta", null);
        GameOver gameOver = Script<GameOver>(screen);
        ScreenFields(screen.transform, out gameOver.OrderButton, out gameOver.Check, out gameOver.OrderText, out gameOver.Quantity, out gameOver.totalStars, out gameOver.Notification, out gameOver.AddStars, out gameOver.BucoNero);
        Script<Restart>(Button("Riprova", screen.transform));
        LoadSceneOnClick home = Script<LoadSceneOnClick>(Make("Casa", screen.transform));
        home.Metodo = "LoadWorld";
        home.Param = "Minigiochi";
    }

    /// <summary>
    /// Creates the elements that both end screens share and hands them back through out parameters,
    /// so Complete and GameOver can each fill their own fields with one call.
    /// </summary>
    static void ScreenFields(Transform screen, out GameObject orderButton, out GameObject check, out Text orderText, out Text quantity, out Text totalStars, out GameObject[] notification, out GameObject addStars, out GameObject bucoNero)
    {
        orderButton = Button("Ordine", screen);
        check = Make("Spunta", screen, false);
        orderText = Label("Testo_Ordine", screen);
        quantity = Label("Quantita", screen);
        totalStars = Label("Stelle_Totali", screen);
        // The order fixes the indices: 0 is the market notification and 1 is the orders
        // notification.
        notification = new[] { Make("Notifica_Mercato", screen, false), Make("Notifica_Ordini", screen, false) };
        addStars = Make("Stelle_Video", screen);
        LoadSceneOnClick stars = Script<LoadSceneOnClick>(addStars);
        stars.Metodo = "AddStars";
        stars.Num = 5;
        bucoNero = Make("Buco_Nero", screen, false);
    }
}

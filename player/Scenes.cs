// The scene set-ups: for each scene name the code loads, the objects that carry the project's
// scripts, with the inspector references, names and array sizes those scripts read. Deeper
// children and engine components come from the stand-in's placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Buttons whose OnClick calls a script on another object.</summary>
    public static readonly Dictionary<GameObject, MonoBehaviour> OnClick = new Dictionary<GameObject, MonoBehaviour>();

    /// <summary>
    /// Sounds builds one Sound per name here, and only MAP_idle, MG_idle and MG_complete are set to
    /// loop.
    /// </summary>
    public static readonly string[] SoundNames = { "MAP_idle", "MG_idle", "MG_complete", "MG_death", "MG_endline", "MG_star", "MINIM_death", "MINIM_tap", "NEWS_1", "NEWS_2", "New_Level", "ORDINI_riscuoti", "ORDINI_scarta", "FARM_produci", "FARM_swipe", "UI_button" };

    /// <summary>
    /// The scene builders are handed over as delegates, so no object is created here, and each
    /// builder runs only when its scene name is loaded.
    /// </summary>
    public static void Register()
    {
        // Emptying the map first means a repeated call does not carry buttons over from an earlier
        // registration.
        OnClick.Clear();
        Engine.RegisterScene("Home", Home);
        Engine.RegisterScene("World", World);
        RegisterMinigames();
    }

    /// <summary>
    /// Objects are created active, and passing false deactivates them at once. An inactive object
    /// cannot be found by GameObject.Find, so Player's tap, call and show report it as missing
    /// until game code activates it.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name, parent);
        if (!active) go.SetActive(false);
        return go;
    }

    /// <summary>
    /// The text defaults to empty, and Player.Show prints only non-empty Text, so a label stays out
    /// of the show output until something gives it text.
    /// </summary>
    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Art runs right after the component is added, so the script's public sprite and animator
    /// fields are filled before the scene builder sets its other fields. Scripts added with
    /// AddComponent directly get no blanks.
    /// </summary>
    static T Script<T>(GameObject go) where T : MonoBehaviour
    {
        T script = go.AddComponent<T>();
        Art(script);
        return script;
    }

    /// <summary>
    /// Each button gets a Button, which Player.Refused finds as its Selectable, and an Image. When
    /// onClick is given, Player.Call searches the button's own scripts first and then that script,
    /// so "call Gioca X" can fall through to a method of HomeManager.
    /// </summary>
    static GameObject Button(string name, Transform parent, MonoBehaviour onClick = null)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Button>();
        go.AddComponent<Image>();
        if (onClick != null) OnClick[go] = onClick;
        return go;
    }

    // Missing art is a blank placeholder: every empty sprite or animator field gets named blanks.
    static void Art(MonoBehaviour script)
    {
        // Only public instance fields are filled, and non-public fields are left as they are.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type t = f.FieldType;
            // An array field is replaced only when it is null or has length zero, and an array
            // that already has elements is kept.
            if ((t == typeof(Sprite[]) || t == typeof(RuntimeAnimatorController[])) && ((Array)f.GetValue(script) == null || ((Array)f.GetValue(script)).Length == 0))
            {
                // Each array gets sixteen blanks named after the field and index, so a Sprite[]
                // field called Frames would hold Frames[0] to Frames[15].
                Array blanks = Array.CreateInstance(t.GetElementType(), 16);
                for (int i = 0; i < 16; i++) blanks.SetValue(Blank(t.GetElementType(), f.Name + "[" + i + "]"), i);
                f.SetValue(script, blanks);
            }
            else if ((t == typeof(Sprite) || t == typeof(RuntimeAnimatorController)) && f.GetValue(script) == null)
                f.SetValue(script, Blank(t, f.Name));
        }
    }

    static UnityEngine.Object Blank(Type t, string name)
    {
        // Activator.CreateInstance calls the type's public parameterless constructor. The callers
        // pass the field name, the indexed name or the sound name as the blank's name.
        UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(t);
        blank.name = name;
        return blank;
    }

    static void Sounds(Transform parent)
    {
        // When parent is null, as in Home, the AudioManager object sits at the root of the scene.
        AudioManager audio = Script<AudioManager>(Make("AudioManager", parent));
        // Every sound starts at volume 1 and pitch 1, and its clip is a blank AudioClip carrying
        // the sound's own name.
        audio.sounds = SoundNames.Select(n => new Sound { name = n, clip = (AudioClip)Blank(typeof(AudioClip), n), volume = 1, pitch = 1, loop = n == "MAP_idle" || n == "MG_idle" || n == "MG_complete" }).ToArray();
    }

    static GameObject Camera()
    {
        GameObject camera = Make("Main Camera", null);
        // Camera.main looks up the MainCamera tag, and only World creates a camera.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Home()
    {
        // Home builds the sounds, and World does not.
        Sounds(null);
        // Version starts as an empty label and LoadingScreen starts hidden. Only the Gioca button
        // is wired, to the HomeManager on Home.
        HomeManager home = Script<HomeManager>(Make("Home", null));
        home.Version = Label("Version", home.transform).gameObject;
        home.LoadingScreen = Make("LoadingScreen", home.transform, false);
        Button("Gioca", home.transform, home);
    }

    // Panels named as GameController.UImanager opens them, in the order of its UI array.
    static readonly string[] Panels = { "Magazzino", "Mercato", "Ordini", "Minim", "Fattoria", "Minigiochi", "Livelli", "OpzioniIntro", "NuovoLivello", "Opzioni", "Personaggi", "AdsTest", "Language" };
    /// <summary>
    /// Crops and Products are disjoint, and together they cover every item id from 1 to 15, the
    /// same count as the fifteen warehouse rows.
    /// </summary>
    static readonly int[] Crops = { 1, 3, 5, 6, 9, 11, 13 };
    static readonly int[] Products = { 2, 4, 7, 8, 10, 12, 14, 15 };
    /// <summary>
    /// Each name becomes both a button's object name and the Lingua value of its LanguageManager.
    /// </summary>
    public static readonly string[] Languages = { "Italiano", "Inglese", "Francese", "Tedesco", "Spagnolo" };

    static void World()
    {
        // The camera is a root object, separate from GameController.
        Camera();
        GameObject root = Make("GameController", null);
        GameController gc = Script<GameController>(root);
        Transform t = root.transform;

        // HUD: level, percent, coins, pauses, stars; the exp bar; the two notifications.
        Transform hud = Make("HUD", t).transform;
        // The five HUD labels are stored in this order: level, percent, coins, pauses, stars.
        gc._scoreUI = new[] { "Livello", "Percentuale", "Monete", "Pause", "Stelle" }.Select(n => Label(n, hud).gameObject).ToArray();
        // All seven slots are filled by the end of World: 0 experience, 1 warehouse, 2 farm
        // pop-up, 3 minigames, 4 levels, 5 minims and 6 decorations.
        gc._slider = new GameObject[7];
        gc._slider[0] = Bar("Barra_Esperienza", hud);
        // Both notifications start hidden.
        gc._notification = new[] { Make("Notifica_Mercato", hud, false), Make("Notifica_Ordini", hud, false) };

        // The map: buildings, trees, plants unlocked by level, order checks, the panel buttons.
        Transform map = Make("Mappa", t).transform;
        gc.MAP_Terrain = Image("Terreno", map);
        gc.MAP_Trees = Enumerable.Range(0, 3).Select(i => Image("Albero-" + i, map)).ToArray();
        // Bushes and leaves hold no objects, as empty arrays rather than null.
        gc.MAP_Bushes = new GameObject[0];
        gc.MAP_Leaves = new GameObject[0];
        gc.MAP_Municipio = Image("Municipio", map);
        gc.MAP_Fattoria = Image("Fattoria_Mappa", map);
        gc.MAP_Mercato = Image("Mercato_Mappa", map);
        gc.MAP_Sala_Giochi = Image("Sala_Giochi", map);
        gc.MAP_Shop = Image("Negozio_Mappa", map);
        // The number in each name is a level, not an index: Piantina-2 sits at index 0 and
        // Piantina-8 at index 3.
        gc.MAP_Piantine = new[] { 2, 4, 6, 8 }.Select(l => Make("Piantina-" + l, map)).ToArray();
        gc.MAP_Order_Check = Make("Spunte_Ordini", map);
        // Appending "null" gives fourteen UI_manager objects: Apri_ plus each of the thirteen
        // panel names, and Chiudi, whose PanelName is the literal string "null".
        foreach (string panel in Panels.Append("null"))
        {
            UI_manager button = Script<UI_manager>(Make(panel == "null" ? "Chiudi" : "Apri_" + panel, map));
            button.Metodo = "ShowHidePanel";
            button.PanelName = panel;
        }
        WeatherManager weather = Script<WeatherManager>(Make("Meteo", map));
        weather.Days_Text = Label("Giorno", weather.transform);
        weather.Hours_Text = Label("Ora", weather.transform);
        // Only the terrain is tinted by the weather colours.
        weather.toColor = new[] { gc.MAP_Terrain };
        weather.Sunrise_Color = new Color(1, 0.9f, 0.8f, 1);
        weather.Day_Color = new Color(1, 1, 1, 1);
        weather.Sunset_Color = new Color(1, 0.8f, 0.6f, 1);
        weather.Night_Color = new Color(0.5f, 0.5f, 0.7f, 1);

        // The farm: 30 tiles named "Slot-i"; child 0 is the crop image, child 1 the selection
        // marker, child 2 the price, child 3 the harvest effect.
        Transform farm = Make("Campi", t).transform;
        gc._farm = new GameObject[30];
        for (int i = 0; i < 30; i++)
        {
            // The Make calls under each tile run in child order, so moving one would shift the
            // indices described above.
            GameObject tile = Make("Slot-" + i, farm);
            Script<FarmManager>(tile);
            GameObject crop = Make("Pianta-" + i, tile.transform);
            crop.AddComponent<Image>();
            crop.AddComponent<Animator>();
            Make("Selezione-" + i, tile.transform, false);
            // _priceText is indexed but not created here, so GameController must already hold it
            // with at least 30 entries. Icona_Prezzo and Costo are children of the price object.
            gc._priceText[i] = Make("Prezzo-" + i, tile.transform, false);
            Make("Icona_Prezzo-" + i, gc._priceText[i].transform);
            Label("Costo-" + i, gc._priceText[i].transform);
            Make("Raccolto-" + i, tile.transform, false);
            gc._farm[i] = tile;
        }

        // Tutorial overlays, all hidden until a step shows them.
        Transform tutorial = Make("Tutorial", t).transform;
        // Tutorial_Minim starts hidden, and so does every arrow, swipe and black hole.
        gc.TUTORIAL_Minim = Make("Tutorial_Minim", tutorial, false);
        gc.TUTORIAL_Frecce = Enumerable.Range(0, 8).Select(i => Make("Freccia-" + i, tutorial, false)).ToArray();
        gc.TUTORIAL_Swipe = Enumerable.Range(0, 2).Select(i => Make("Swipe-" + i, tutorial, false)).ToArray();
        gc.TUTORIAL_Buco_Nero = Enumerable.Range(0, 8).Select(i => Make("Buco_Nero-" + i, tutorial, false)).ToArray();

        // Ok 1 and Ok 3 go under child 0 of Tutorial_Minim, and Ok 2 goes under child 1. Num
        // carries the same n.
        foreach (int n in new[] { 1, 3, 2 })
        {
            LoadSceneOnClick ok = Script<LoadSceneOnClick>(Make("Tutorial_Ok-" + n, gc.TUTORIAL_Minim.transform.GetChild(n == 2 ? 1 : 0)));
            ok.Metodo = "Tutorial_Ok";
            ok.Num = n;
        }

        // The panels; the first ten children of each are kept for the hints and titles the code
        // reaches by index. Each first-opening hint has its close button.
        gc._ui = Panels.Select(n => Make(n, t, false)).ToArray();
        foreach (GameObject panel in gc._ui) panel.transform.GetChild(9);
        Transform[] ui = gc._ui.Select(p => p.transform).ToArray();
        // Each pair is a panel index and a child index. For example, {0, 8} puts
        // Chiudi_Suggerimento-0 under child 8 of Magazzino, and {10, 3} puts Chiudi_Suggerimento-2
        // under child 3 of Personaggi. The pair's position k becomes Num.
        int[][] hints = { new[] { 0, 8 }, new[] { 5, 6 }, new[] { 10, 3 }, new[] { 1, 6 }, new[] { 4, 3 } };
        for (int k = 0; k < hints.Length; k++)
        {
            LoadSceneOnClick close = Script<LoadSceneOnClick>(Make("Chiudi_Suggerimento-" + k, ui[hints[k][0]].GetChild(hints[k][1])));
            close.Metodo = "Tutorial_Panel";
            close.Num = k;
        }

        // Magazzino: the warehouse bar, one row per item 1..15 and the sale box.
        StoreManager store = Script<StoreManager>(gc._ui[0]);
        gc._slider[1] = Bar("Barra_Magazzino", ui[0]);
        // Fifteen rows, Riga-0 to Riga-14, are wired to the StoreManager, so a call on a row can
        // reach the store's methods.
        gc._scoreMagazzino = Enumerable.Range(0, 15).Select(i => Button("Riga-" + i, ui[0], store)).ToArray();
        // The sale box starts hidden, so its sell buttons cannot be tapped by name until the box
        // is shown.
        store.SelectedBox = Make("Vendita", ui[0], false);
        store.Selected = Image("Oggetto_Selezionato", store.SelectedBox.transform);
        store.Slider = Make("Quantita_Vendita", store.SelectedBox.transform).AddComponent<Slider>();
        store.Item_Number = Label("Numero", store.SelectedBox.transform);
        store.Coin_X1 = Button("Vendi_X1", store.SelectedBox.transform, store);
        store.Coin_X2 = Button("Vendi_X2", store.SelectedBox.transform, store);
        store.Coin_X1_Text = Label("Monete_X1", store.SelectedBox.transform);
        store.Coin_X2_Text = Label("Monete_X2", store.SelectedBox.transform);

        // Mercato: one card per product ("Prodotto-ID") whose produce button carries the
        // MarketManager and starts hidden until UpdateProduct shows it, and three production
        // slots whose ready frame collects.
        gc.Market_Products = Products.Select(id => Market("Prodotto-", "Produci-", id, 2, "Produce", ui[1])).ToArray();
        // The three slots take ids 0 to 2 rather than item ids. Their Raccogli buttons sit under
        // child 0 and start active.
        gc.Market_Slots = Enumerable.Range(0, 3).Select(z => Market("Slot_Mercato-", "Raccogli-", z, 0, "GetProduct", ui[1])).ToArray();

        // Ordini: six order cards; child 2.2 collects, 2.3 collects double for a video, 3 asks
        // to discard, 7 (hidden) confirms yes/no, 5.2 asks for a new order for a video.
        gc._order = Enumerable.Range(0, 6).Select(i => Order(i, ui[2])).ToArray();

        // Fattoria: the build cards ("Carta-ID"), the boxes of what the orders need, the store bar.
        gc._card = Crops.Select(id =>
        {
            // The cards get no OnClick entry, and the BuildManager sits on the card itself.
            GameObject card = Button("Carta-" + id, ui[4]);
            Script<BuildManager>(card);
            return card;
        }).ToArray();
        gc.Box = Crops.Select(id => Make("Box-" + id, ui[4])).ToArray();
        gc.Store_PopUp = Make("Magazzino_PopUp", ui[4]);
        gc._slider[2] = Bar("Barra_PopUp", gc.Store_PopUp.transform);

        // Minigiochi and Livelli: game modes, then level buttons "1".."100".
        gc._slider[3] = Bar("Barra_Minigiochi", ui[5]);
        // Four buttons are named after the modes, Classic included, and all of them call
        // LoadGameMode.
        foreach (string mode in new[] { "Flappy", "Drag", "Jetpack", "Classic" })
            Script<LoadSceneOnClick>(Button(mode, ui[5])).Metodo = "LoadGameMode";
        gc._slider[4] = Bar("Barra_Livelli", ui[6]);
        // The level panel reads "scoreGameMode", while the statistics in Opzioni use their own
        // score names.
        Script<ScoreReader>(Make("Punteggio_Modalita", ui[6])).scoreType = "scoreGameMode";
        // Level buttons are named by number alone, from "1" to "100".
        for (int level = 1; level <= 100; level++)
            Script<LoadSceneOnClick>(Button(level.ToString(), ui[6])).Metodo = "LoadLevel";

        // Opzioni: music, sounds, reset, the texts in the chosen language and the statistics.
        gc.AudioButton = Make("Musica", ui[9]);
        Script<OptionManager>(gc.AudioButton).Metodo = "AudioOnOff";
        gc.SoundButton = Make("Suoni", ui[9]);
        Script<OptionManager>(gc.SoundButton).Metodo = "SoundOnOff";
        // AlertButton gets no script, unlike the music and sound buttons.
        gc.AlertButton = Make("Avvisi", ui[9]);
        // Reset is not stored on GameController.
        Script<OptionManager>(Make("Reset", ui[9])).Metodo = "ResetApplication";
        foreach (string testo in new[] { "Opzioni", "Musica", "Suoni", "Cambia_lingua", "Cancella_i_progressi" })
            Script<LanguageManager>(Make("Testo_" + testo, ui[9])).Testo = testo;
        LanguageManager current = Script<LanguageManager>(Make("Lingua_Attuale", ui[9]));
        current.currentLanguage = Label("Testo_Lingua", current.transform);
        foreach (string stat in new[] { "totalCoins", "totalCompletedLevels", "numGameOver", "gamesPlayed" })
            Script<ScoreReader>(Make("Statistica_" + stat, ui[9])).scoreType = stat;

        // Personaggi: the shop with its three tabs.
        Shop(gc, ui[10]);

        // AdsTest and Language.
        foreach (string ad in new[] { "Show_Banner", "ADS_Fetch", "Show_Video", "Show_Intestitial", "Show_Rewarded_Video", "ADS_Mediation_Test_Suite" })
            Button(ad, ui[11], gc);
        // The array follows the order of Languages, so index 0 is Italiano.
        gc.LanguageButton = Languages.Select(l =>
        {
            GameObject button = Make(l, ui[12]);
            LanguageManager manager = Script<LanguageManager>(button);
            manager.Metodo = "ChangeLanguage";
            manager.Lingua = l;
            return button;
        }).ToArray();
    }

    static GameObject Image(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>();
        return go;
    }

    /// <summary>
    /// Each progress bar is a Slider on its own object, and the seven bars go into gc._slider.
    /// </summary>
    static GameObject Bar(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Slider>();
        go.transform.GetChild(4);
        return go;
    }

    // A market card whose child (by index) holds the button carrying the MarketManager.
    static GameObject Market(string card, string button, int id, int child, string method, Transform parent)
    {
        GameObject go = Make(card + id, parent);
        // The comparison sets the active flag, so GetProduct buttons start active and Produce
        // buttons start hidden. For example, id 2 with child 2 and "Produce" gives card Prodotto-2
        // with a hidden Produci-2 under its child 2.
        MarketManager manager = Script<MarketManager>(Make(button + id, go.transform.GetChild(child), method == "GetProduct"));
        manager.Metodo = method;
        manager.ID = id;
        return go;
    }

    static GameObject Order(int id, Transform parent)
    {
        GameObject order = Make("Ordine-" + id, parent);
        order.AddComponent<Image>();
        // Children 0 to 6 are reached before Conferma is made, which puts Conferma at index 7. The
        // Si and No buttons are attached there below.
        for (int i = 0; i < 7; i++) order.transform.GetChild(i);
        Make("Conferma-" + id, order.transform, false);
        Transform buttons = order.transform.GetChild(2);
        // Num 1 is the plain collection and Num 2 the doubled one, and both carry the order's ID.
        OrdersManager collect = Script<OrdersManager>(buttons.GetChild(2).gameObject);
        collect.Metodo = "Collect"; collect.Num = 1; collect.ID = id;
        OrdersManager collectDouble = Script<OrdersManager>(buttons.GetChild(3).gameObject);
        collectDouble.Metodo = "Collect"; collectDouble.Num = 2; collectDouble.ID = id;
        // Only the double button and the new-order video get a Button here, so they are the ones
        // Player.Refused can block.
        buttons.GetChild(3).gameObject.AddComponent<Button>();
        OrdersManager discard = Script<OrdersManager>(order.transform.GetChild(3).gameObject);
        discard.Metodo = "X_Discard"; discard.ID = id;
        foreach (string answer in new[] { "yes", "no" })
        {
            // Si and No sit under the hidden Conferma, so they can be reached by name only after
            // it is shown. Param carries "yes" or "no".
            OrdersManager confirm = Script<OrdersManager>(Make((answer == "yes" ? "Si-" : "No-") + id, order.transform.GetChild(7)));
            confirm.Metodo = "Discarder"; confirm.Param = answer; confirm.ID = id;
        }
        GameObject video = order.transform.GetChild(5).GetChild(2).gameObject;
        video.AddComponent<Button>();
        OrdersManager newOrder = Script<OrdersManager>(video);
        newOrder.Metodo = "Video_New_Order"; newOrder.ID = id;
        // Renaming comes last, after every lookup by index. Player reaches these objects by these
        // names, such as Riscuoti-0 or Scarta-5.
        buttons.GetChild(2).gameObject.name = "Riscuoti-" + id;
        buttons.GetChild(3).gameObject.name = "Raddoppia-" + id;
        order.transform.GetChild(3).gameObject.name = "Scarta-" + id;
        video.name = "Nuovo_Ordine-" + id;
        return order;
    }

    /// <summary>
    /// There is one price for each of minims 0 to 8, written as the text of its price label, so
    /// minim 7 shows "80".
    /// </summary>
    static readonly int[] MinimPrices = { 0, 10, 20, 30, 40, 50, 60, 80, 100 };

    static void Shop(GameController gc, Transform panel)
    {
        // Only the minim tab starts visible, and the decoration and coin tabs start hidden.
        GameObject shopObject = Make("Negozio", panel);
        ShopManager shop = Script<ShopManager>(shopObject);
        shop.Minim_Panel = Make("Negozio_Minim", shopObject.transform);
        shop.Map_Panel = Make("Negozio_Decorazioni", shopObject.transform, false);
        shop.Coin_Panel = Make("Negozio_Monete", shopObject.transform, false);
        // Scheda_Minim, Scheda_Map and Scheda_Coin are wired to the ShopManager on Negozio.
        foreach (string tab in new[] { "Minim", "Map", "Coin" }) Button("Scheda_" + tab, shopObject.transform, shop);

        // Characters: buttons "0".."9" (Shop.Start reads ten); the first nine are GameController's
        // minims, with the selection marker at child 4, the lock at 6 and the price at 7.
        gc._minim = new GameObject[9];
        // Ten buttons are made, but button 9 is left out of gc._minim and gc._minimPrice, which
        // hold only nine.
        for (int i = 0; i < 10; i++)
        {
            GameObject minim = Button(i.ToString(), shop.Minim_Panel.transform);
            Script<ShopManager>(minim);
            if (i == 9) continue;
            minim.transform.GetChild(6);
            // As with _priceText, _minimPrice must already exist on GameController with at least
            // nine entries.
            gc._minimPrice[i] = Label("Prezzo_Minim-" + i, minim.transform, MinimPrices[i].ToString()).gameObject;
            gc._minim[i] = minim;
        }
        Script<Shop>(Make("Personaggi_Stato", shop.Minim_Panel.transform));
        gc._slider[5] = Bar("Barra_Minim", shop.Minim_Panel.transform);

        // Decorations: headers at the even children, grids of three "category-item" buttons at
        // the odd ones (child 0, child 0, item).
        gc.SHOP_Decorazioni = Make("Decorazioni", shop.Map_Panel.transform);
        // Only odd children get a grid. Indices 1, 3 to 13 give seven grids and 21 buttons, named
        // "1-0" to "13-2".
        for (int i = 0; i < 14; i++)
        {
            GameObject part = Make("Decorazioni-" + i, gc.SHOP_Decorazioni.transform);
            if (i % 2 == 0) continue;
            Transform grid = Make("Griglia-" + i, Make("Contenuto-" + i, part.transform).transform).transform;
            for (int j = 0; j < 3; j++) Script<ShopManager>(Make(i + "-" + j, grid));
        }
        gc._slider[6] = Bar("Barra_Decorazioni", shop.Map_Panel.transform);

        // Coins and stars for an ad.
        gc.AddCoins = Button("Aggiungi_Monete", shop.Coin_Panel.transform, shop);
        // Both coin-panel buttons are wired to the ShopManager and stored on GameController as
        // AddCoins and AddStars.
        gc.AddStars = Button("Aggiungi_Stelle", shop.Coin_Panel.transform, shop);
    }
}

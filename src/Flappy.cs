/*
 * Builds the obstacle layout for one level when the scene starts. The level number comes from the
 * inspector in test mode, or from GameController.instance otherwise. obstaclesComponent turns that
 * number into an obstacle count N and writes N object names into Obs1–Obs7. levelComponent calls
 * it first, then scans the Obstacles array: it hides every object whose name is not among those N,
 * places the named ones in a straight row starting at PosPrimoOstacolo, lights the first N
 * children of Stars and puts EndLine past the row. Outside test mode, a once-per-second repeating
 * call also advances and saves a time_away_from_map counter.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scene component whose public fields must be wired in the inspector. Start does all the layout
/// work in one pass; after that, only the repeating UpdateTime call keeps running, and only when
/// Test is off.
/// </summary>
public class Flappy : MonoBehaviour
{
    /// <summary>
    /// Pool of candidate obstacles, matched against Obs1–Obs7 by GameObject.name with an exact,
    /// case-sensitive string comparison. An object that matches none of the level's names is
    /// deactivated. A matching object keeps whatever active state the scene gave it, because
    /// nothing here calls SetActive(true) on it. If two entries share a name, both get the same
    /// position. If a level names an object that is not in this array, that slot stays empty.
    /// </summary>
    public GameObject[] Obstacles;
    /// <summary>
    /// Parent object whose children are indexed from 0. levelComponent switches on children 0 to
    /// N−1, where N is the obstacle count (3 to 7), so it needs at least N children. Children at
    /// index N and above are never touched and keep their scene state.
    /// </summary>
    public GameObject Stars;
    /// <summary>
    /// Moved once by levelComponent to a point one spacing step past the last obstacle, pulled back
    /// by VicinanzaEndLine.
    /// </summary>
    public GameObject EndLine;
    /// <summary>
    /// Receives either "TEST - n" or the controller's game mode and level, joined with " - ".
    /// </summary>
    public Text LevelText;
    public Text EnergyText;
    /// <summary>
    /// Set from GameController.instance.getCurrentLevel() only in normal mode. In test mode it
    /// stays at its default of 0 and LevelTest is used instead.
    /// </summary>
    private int level;
    /// <summary>
    /// Seconds counter, loaded from the saved "time_away_from_map" value and advanced by
    /// UpdateTime. It is only loaded and advanced when Test is off.
    /// </summary>
    private int time_away_from_map;
    /// <summary>
    /// Obs1–Obs7 hold the names for the current level in placement order: Obs1 sits at
    /// PosPrimoOstacolo, and each later one sits a further DistanzaFraOstacoli along.
    /// obstaclesComponent writes only the first N of them, so higher fields can still hold values
    /// from an earlier call. levelComponent never reads past ObsN for the N it got back, so those
    /// leftover values have no effect.
    /// </summary>
    private string Obs1;
    private string Obs2;
    private string Obs3;
    private string Obs4;
    private string Obs5;
    private string Obs6;
    private string Obs7;
    private string obsTemp;
    /// <summary>
    /// Count returned by obstaclesComponent: 3 to 7 for a handled level, −1 for any other. It picks
    /// the branch in levelComponent's switch and scales the EndLine offset.
    /// </summary>
    private int obsNumber;
    /// <summary>
    /// World position of the first obstacle. Every other obstacle position, and the EndLine
    /// position, is computed as an offset from this point.
    /// </summary>
    public Vector2 PosPrimoOstacolo;
    /// <summary>
    /// Step between neighbouring obstacles, applied on both axes at once. Obstacle k, counting from
    /// 1, lands at PosPrimoOstacolo + DistanzaFraOstacoli × (k − 1). A nonzero y makes the row
    /// slope.
    /// </summary>
    public Vector2 DistanzaFraOstacoli;
    /// <summary>
    /// Subtracted on both axes from EndLine's position, so the line ends up this far short of a
    /// full step past the last obstacle.
    /// </summary>
    public Vector2 VicinanzaEndLine;
    /// <summary>
    /// Copied into GameController.instance.TestMinigames at Start. When true, the layout comes from
    /// LevelTest, and Start neither records the scene name nor starts the timer.
    /// </summary>
    public bool Test;
    /// <summary>
    /// Level number used only when Test is true. Values outside 1–300 reach the default branch of
    /// obstaclesComponent and leave the obstacles as the scene set them.
    /// </summary>
    public int LevelTest;

    /// <summary>
    /// Deactivated at Start when the saved "tutorial_level" value equals 3; for any other value its
    /// state is left alone.
    /// </summary>
    public GameObject Home;

    /// <summary>
    /// Runs once when the component starts. The flag is written to the controller before it is read
    /// back, so the branch below always follows this scene's Test value. Both branches call
    /// levelComponent before setting LevelText, so an exception during layout leaves the label
    /// unset.
    /// </summary>
    void Start()
    {

        if (GameController.instance.loadInt("tutorial_level") == 3)
        {
            // Home is already a GameObject, so Home.gameObject refers to the same object.
            Home.gameObject.SetActive(false);
        }
        // Writing the flag onto the shared instance means any later reader of TestMinigames on
        // that instance sees this scene's setting, not a value left over from another scene.
        GameController.instance.TestMinigames = Test;

        if (GameController.instance.TestMinigames)
        {
            // Test path: lays out LevelTest directly. It skips the saved counter, the repeating
            // timer and the scene-name call.
            levelComponent(LevelTest);
            // String concatenation converts the int to text; for example, LevelTest 12 shows "TEST
            // - 12".
            LevelText.text = "TEST - " + LevelTest;
        }
        else
        {
            // Seeds the counter from the stored value, so counting resumes from the saved number
            // instead of restarting at zero.
            time_away_from_map = GameController.instance.loadInt("time_away_from_map");
            // Schedules UpdateTime by name, with no initial delay and a one-second period, so the
            // first increment happens at once. The string must match the method name exactly, or
            // Unity cannot find the method to call.
            InvokeRepeating("UpdateTime", 0.0f, 1.0f);
            // Hands the active scene's name to the controller before the level number is fetched.
            GameController.instance.setCurrentSceneName(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // Kept in the field so both the layout call and the log line below use the same
            // number.
            level = GameController.instance.getCurrentLevel();
            // An unknown level number yields a count of −1, which leaves every obstacle and star
            // untouched; only EndLine still moves.
            levelComponent(level);
            // Calls getCurrentLevel a second time rather than reusing level, so the label shows
            // what the controller returns at this moment. For example, mode text M and level 7
            // give "M - 7".
            LevelText.text = GameController.instance.getCurrentGameMode() + " - " + GameController.instance.getCurrentLevel();
            // Diagnostic output of the scene name and level only; it has no effect on the layout.
            Debug.Log(GameController.instance.debugNumber() + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + ": Carico il livello Classic con impostazione " + level);
        }
    }

    /// <summary>
    /// Called once per second by InvokeRepeating from Start, and only when Test is off. Each call
    /// adds one and saves immediately, so the stored value tracks the counter second by second. For
    /// example, a saved 40 becomes 41 on the first call, which happens at start.
    /// </summary>
    void UpdateTime()
    {
        time_away_from_map = time_away_from_map + 1;
        // Saved under the same key that Start loads, so the next run of Start picks up from this
        // number.
        GameController.instance.save("time_away_from_map", time_away_from_map);
    }

    /// <summary>
    /// Lays out the level: it gets the count and names from obstaclesComponent, then visits every
    /// entry of Obstacles once. For each entry, the branch for the count either hides it, if its
    /// name is none of Obs1..ObsN, or moves it to its slot, if it is one of them. The parameter
    /// named level hides the field of the same name inside this method. The five branches repeat
    /// the same slot rules and differ only in how many names they check, so any change to spacing
    /// has to be made in every branch.
    /// </summary>
    void levelComponent(int level)
    {
        // Must come before the loop: the call both returns the count and fills the Obs fields that
        // the comparisons below read.
        obsNumber = obstaclesComponent(level);
        // Where an object lands depends only on its name, not on its index in Obstacles. With an
        // empty array the body never runs, so no obstacle moves and no star is lit.
        for (int i = 0; i < Obstacles.Length; i++)
        {
            // There is no case for −1 or for anything outside 3–7, so for an unknown level the
            // loop visits every obstacle and changes nothing.
            switch (obsNumber)
            {
                // Three-obstacle levels: 1–20, 101–120 and 201–220. Slots 1 to 3 go to Obs1 to
                // Obs3.
                case 3:
                    // Hides an object only when its name equals none of the three. Such an object
                    // also fails all the checks below, so it is hidden and not moved.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3)
                    {
                        // Objects hidden here are not shown again anywhere in this script.
                        Obstacles[i].SetActive(false);
                    }
                    // Slot 1, zero offset: the object goes exactly to PosPrimoOstacolo. Assigning
                    // a Vector2 to a Transform position sets z to 0.
                    if (Obstacles[i].name == Obs1)
                    {
                        // GetComponent<Transform>() returns the same component as the transform
                        // property.
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        // Slot 2, one step along. With PosPrimoOstacolo (2, 0) and
                        // DistanzaFraOstacoli (5, 0.5), it lands at (7, 0.5).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        // Slot 3, two steps along: the same example gives (12, 1).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }

                    // Turns on Stars children 0, 1 and 2. Because this loop sits inside the
                    // obstacle loop, it repeats once per obstacle. SetActive(true) on an already
                    // active object keeps it active, so the end state is the same as running it
                    // once.
                    for (int h = 0; h < 3; h++)
                    {
                        Stars.transform.GetChild(h).gameObject.SetActive(true);
                    }
                    break;
                // Four-obstacle levels: 21–40, 121–140 and 221–240. This is the three-obstacle
                // scheme with a fourth slot added.
                case 4:
                    // Adds Obs4 to the names that keep an object from being hidden.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3 && Obstacles[i].name != Obs4)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        // Slot 1 again, identical to the three-obstacle branch.
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    if (Obstacles[i].name == Obs4)
                    {
                        // Slot 4, three steps along: (17, 1.5) with the example values (2, 0) and
                        // (5, 0.5).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }

                    // Four children must exist under Stars for this loop to succeed.
                    for (int h = 0; h < 4; h++)
                    {
                        Stars.transform.GetChild(h).gameObject.SetActive(true);
                    }
                    break;
                // Five-obstacle levels: 41–60, 141–160 and 241–260.
                case 5:
                    // Keeps an object when its name matches any of Obs1 to Obs5.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3 && Obstacles[i].name != Obs4 && Obstacles[i].name != Obs5)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    if (Obstacles[i].name == Obs4)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }
                    if (Obstacles[i].name == Obs5)
                    {
                        // Slot 5, four steps along: (22, 2) with the example values.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 4, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 4);
                    }

                    // Needs at least five Stars children.
                    for (int h = 0; h < 5; h++)
                    {
                        Stars.transform.GetChild(h).gameObject.SetActive(true);
                    }
                    break;
                // Six-obstacle levels: 61–80, 161–180 and 261–280.
                case 6:
                    // Keeps an object when its name matches any of Obs1 to Obs6.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3 && Obstacles[i].name != Obs4 && Obstacles[i].name != Obs5 && Obstacles[i].name != Obs6)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    if (Obstacles[i].name == Obs4)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }
                    if (Obstacles[i].name == Obs5)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 4, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 4);
                    }
                    if (Obstacles[i].name == Obs6)
                    {
                        // Slot 6, five steps along: (27, 2.5) with the example values.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 5, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 5);
                    }

                    // Needs at least six Stars children.
                    for (int h = 0; h < 6; h++)
                    {
                        Stars.transform.GetChild(h).gameObject.SetActive(true);
                    }
                    break;
                // Seven-obstacle levels: 81–100, 181–200 and 281–300. This is the largest count,
                // and the only branch that reads Obs7.
                case 7:
                    // Keeps an object when its name matches any of Obs1 to Obs7.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3 && Obstacles[i].name != Obs4 && Obstacles[i].name != Obs5 && Obstacles[i].name != Obs6 && Obstacles[i].name != Obs7)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    if (Obstacles[i].name == Obs4)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }
                    if (Obstacles[i].name == Obs5)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 4, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 4);
                    }
                    if (Obstacles[i].name == Obs6)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 5, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 5);
                    }
                    if (Obstacles[i].name == Obs7)
                    {
                        // Slot 7, six steps along: (32, 3) with the example values.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 6, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 6);
                    }

                    // Needs at least seven Stars children. With fewer, GetChild throws, which ends
                    // levelComponent and Start before LevelText is set.
                    for (int h = 0; h < 7; h++)
                    {
                        Stars.transform.GetChild(h).gameObject.SetActive(true);
                    }
                    break;
            }
        }
        // Places EndLine N steps from the first obstacle, one step past the last (which sits at N
        // − 1 steps), then subtracts VicinanzaEndLine. Example: PosPrimoOstacolo (2, 0),
        // DistanzaFraOstacoli (5, 0.5), VicinanzaEndLine (1, 0) and N = 3 give (2 − 1 + 15, 0 − 0
        // + 1.5) = (16, 1.5), while the third obstacle sits at (12, 1). With N = −1, the same
        // formula gives (−4, −0.5).
        EndLine.GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x - VicinanzaEndLine.x + DistanzaFraOstacoli.x * obsNumber, PosPrimoOstacolo.y - VicinanzaEndLine.y + DistanzaFraOstacoli.y * obsNumber);
    }

    /// <summary>
    /// Lookup table from level number to layout. Each handled case writes the names for slots 1..N
    /// into Obs1..ObsN and returns N; the names leave through the fields and only the count is
    /// returned. The count climbs in steps of twenty levels: 3 for 1–20, 4 for 21–40, 5 for 41–60,
    /// 6 for 61–80 and 7 for 81–100. The same ladder repeats for 101–200 and for 201–300. Any other
    /// number, including 0 and negatives, falls to default.
    /// </summary>
    int obstaclesComponent(int level)
    {
        switch (level)
        {
            // Level 1. Names are placed in the order they are assigned, so Obs1 sits at
            // PosPrimoOstacolo however the names sort. Each string must equal a GameObject name in
            // Obstacles exactly, or that slot stays empty.
            case 1:
                Obs1 = "PA1";
                Obs2 = "PD3";
                Obs3 = "PB2";
                return 3;
            // Each case must write exactly as many names as it returns, because levelComponent
            // reads that many fields and compares against them.
            case 2:
                Obs1 = "PA3";
                Obs2 = "PG3";
                Obs3 = "PE1";
                return 3;
            case 3:
                Obs1 = "PD1";
                Obs2 = "PA2";
                Obs3 = "PK3";
                return 3;
            // A name can come back in another level at a different slot. The name in slot 2 here
            // is slot 1 in level 1, so the same object is reused one step further along.
            case 4:
                Obs1 = "PC1";
                Obs2 = "PA1";
                Obs3 = "PI1";
                return 3;
            case 5:
                Obs1 = "PB3";
                Obs2 = "PF4";
                Obs3 = "PC3";
                return 3;
            case 6:
                Obs1 = "PA4";
                Obs2 = "PF2";
                Obs3 = "PB1";
                return 3;
            case 7:
                Obs1 = "PG1";
                Obs2 = "PA2";
                Obs3 = "PE2";
                return 3;
            case 8:
                Obs1 = "PI3";
                Obs2 = "PC2";
                Obs3 = "PD1";
                return 3;
            case 9:
                Obs1 = "PJ1";
                Obs2 = "PD3";
                Obs3 = "PA3";
                return 3;
            case 10:
                Obs1 = "PB2";
                Obs2 = "PH3";
                Obs3 = "PC4";
                return 3;
            case 11:
                Obs1 = "PH1";
                Obs2 = "PE1";
                Obs3 = "PB1";
                return 3;
            // The two names here that differ only in their final digit are still separate objects,
            // each matched in full.
            case 12:
                Obs1 = "PK1";
                Obs2 = "PA1";
                Obs3 = "PK3";
                return 3;
            case 13:
                Obs1 = "PI1";
                Obs2 = "PF3";
                Obs3 = "PE3";
                return 3;
            case 14:
                Obs1 = "PA4";
                Obs2 = "PC1";
                Obs3 = "PG2";
                return 3;
            case 15:
                Obs1 = "PF4";
                Obs2 = "PB2";
                Obs3 = "PC4";
                return 3;
            case 16:
                Obs1 = "PA3";
                Obs2 = "PE2";
                Obs3 = "PJ3";
                return 3;
            case 17:
                Obs1 = "PE4";
                Obs2 = "PD3";
                Obs3 = "PL1";
                return 3;
            case 18:
                Obs1 = "PC3";
                Obs2 = "PB3";
                Obs3 = "PI2";
                return 3;
            case 19:
                Obs1 = "PD2";
                Obs2 = "PA2";
                Obs3 = "PF2";
                return 3;
            case 20:
                Obs1 = "PH4";
                Obs2 = "PC2";
                Obs3 = "PL2";
                return 3;
            // First four-obstacle level; from here on Obs4 is written too, and levelComponent
            // takes its four-name branch.
            case 21:
                Obs1 = "PA3";
                Obs2 = "PD4";
                Obs3 = "PG3";
                Obs4 = "PI3";
                return 4;
            case 22:
                Obs1 = "PB1";
                Obs2 = "PF1";
                Obs3 = "PC4";
                Obs4 = "PK1";
                return 4;
            case 23:
                Obs1 = "PG4";
                Obs2 = "PB4";
                Obs3 = "PH3";
                Obs4 = "PC1";
                return 4;
            case 24:
                Obs1 = "PF3";
                Obs2 = "PH2";
                Obs3 = "PA4";
                Obs4 = "PJ2";
                return 4;
            case 25:
                Obs1 = "PC2";
                Obs2 = "PI4";
                Obs3 = "PA1";
                Obs4 = "PL2";
                return 4;
            case 26:
                Obs1 = "PE3";
                Obs2 = "PL3";
                Obs3 = "PJ2";
                Obs4 = "PD3";
                return 4;
            case 27:
                Obs1 = "PK2";
                Obs2 = "PB1";
                Obs3 = "PH4";
                Obs4 = "PE4";
                return 4;
            case 28:
                Obs1 = "PJ4";
                Obs2 = "PF2";
                Obs3 = "PA2";
                Obs4 = "PK4";
                return 4;
            case 29:
                Obs1 = "PL4";
                Obs2 = "PD1";
                Obs3 = "PI2";
                Obs4 = "PB3";
                return 4;
            case 30:
                Obs1 = "PC3";
                Obs2 = "PH3";
                Obs3 = "PG1";
                Obs4 = "PA4";
                return 4;
            case 31:
                Obs1 = "PJ1";
                Obs2 = "PE1";
                Obs3 = "PF3";
                Obs4 = "PG4";
                return 4;
            case 32:
                Obs1 = "PB4";
                Obs2 = "PK2";
                Obs3 = "PK3";
                Obs4 = "PH1";
                return 4;
            case 33:
                Obs1 = "PI4";
                Obs2 = "PD2";
                Obs3 = "PL1";
                Obs4 = "PE2";
                return 4;
            case 34:
                Obs1 = "PF1";
                Obs2 = "PG2";
                Obs3 = "PB2";
                Obs4 = "PL3";
                return 4;
            // Level 35: four names that differ only in their final digit, listed out of numeric
            // order. Placement follows the order written here, not the digit.
            case 35:
                Obs1 = "PI3";
                Obs2 = "PI1";
                Obs3 = "PI4";
                Obs4 = "PI2";
                return 4;
            case 36:
                Obs1 = "PC3";
                Obs2 = "PF3";
                Obs3 = "PD4";
                Obs4 = "PA3";
                return 4;
            case 37:
                Obs1 = "PH4";
                Obs2 = "PC2";
                Obs3 = "PJ2";
                Obs4 = "PF1";
                return 4;
            case 38:
                Obs1 = "PK4";
                Obs2 = "PH2";
                Obs3 = "PC1";
                Obs4 = "PL4";
                return 4;
            case 39:
                Obs1 = "PF4";
                Obs2 = "PD4";
                Obs3 = "PE3";
                Obs4 = "PC4";
                return 4;
            case 40:
                Obs1 = "PJ2";
                Obs2 = "PJ3";
                Obs3 = "PJ1";
                Obs4 = "PJ4";
                return 4;
            // First five-obstacle level; Obs5 is now written and read.
            case 41:
                Obs1 = "PG2";
                Obs2 = "PL1";
                Obs3 = "PA1";
                Obs4 = "PH3";
                Obs5 = "PI1";
                return 5;
            case 42:
                Obs1 = "PB4";
                Obs2 = "PE4";
                Obs3 = "PK4";
                Obs4 = "PC2";
                Obs5 = "PH2";
                return 5;
            case 43:
                Obs1 = "PI4";
                Obs2 = "PD2";
                Obs3 = "PC3";
                Obs4 = "PF2";
                Obs5 = "PL2";
                return 5;
            case 44:
                Obs1 = "PK1";
                Obs2 = "PG1";
                Obs3 = "PB1";
                Obs4 = "PI3";
                Obs5 = "PH4";
                return 5;
            // Level 45: four of the five names share all but the final digit, and the second name
            // differs from them earlier in the string.
            case 45:
                Obs1 = "PE2";
                Obs2 = "PF1";
                Obs3 = "PE3";
                Obs4 = "PE1";
                Obs5 = "PE4";
                return 5;
            case 46:
                Obs1 = "PL4";
                Obs2 = "PJ4";
                Obs3 = "PG3";
                Obs4 = "PF4";
                Obs5 = "PC1";
                return 5;
            case 47:
                Obs1 = "PK2";
                Obs2 = "PB3";
                Obs3 = "PD4";
                Obs4 = "PI4";
                Obs5 = "PH1";
                return 5;
            case 48:
                Obs1 = "PG4";
                Obs2 = "PL3";
                Obs3 = "PJ3";
                Obs4 = "PA2";
                Obs5 = "PD2";
                return 5;
            case 49:
                Obs1 = "PC4";
                Obs2 = "PI1";
                Obs3 = "PK1";
                Obs4 = "PG1";
                Obs5 = "PB4";
                return 5;
            case 50:
                Obs1 = "PH4";
                Obs2 = "PF4";
                Obs3 = "PF2";
                Obs4 = "PH3";
                Obs5 = "PF3";
                return 5;
            case 51:
                Obs1 = "PL1";
                Obs2 = "PD1";
                Obs3 = "PL3";
                Obs4 = "PJ1";
                Obs5 = "PH2";
                return 5;
            case 52:
                Obs1 = "PI3";
                Obs2 = "PE3";
                Obs3 = "PC2";
                Obs4 = "PK3";
                Obs5 = "PJ4";
                return 5;
            case 53:
                Obs1 = "PD4";
                Obs2 = "PA3";
                Obs3 = "PI2";
                Obs4 = "PK2";
                Obs5 = "PH1";
                return 5;
            case 54:
                Obs1 = "PL4";
                Obs2 = "PJ3";
                Obs3 = "PE4";
                Obs4 = "PD3";
                Obs5 = "PK4";
                return 5;
            case 55:
                Obs1 = "PG2";
                Obs2 = "PL2";
                Obs3 = "PA4";
                Obs4 = "PG3";
                Obs5 = "PE1";
                return 5;
            case 56:
                Obs1 = "PK1";
                Obs2 = "PI4";
                Obs3 = "PG4";
                Obs4 = "PD2";
                Obs5 = "PB3";
                return 5;
            case 57:
                Obs1 = "PD1";
                Obs2 = "PF1";
                Obs3 = "PJ2";
                Obs4 = "PC3";
                Obs5 = "PL4";
                return 5;
            case 58:
                Obs1 = "PH1";
                Obs2 = "PD4";
                Obs3 = "PB2";
                Obs4 = "PI2";
                Obs5 = "PK3";
                return 5;
            case 59:
                Obs1 = "PJ3";
                Obs2 = "PL1";
                Obs3 = "PE2";
                Obs4 = "PJ1";
                Obs5 = "PG3";
                return 5;
            case 60:
                Obs1 = "PL3";
                Obs2 = "PG1";
                Obs3 = "PK2";
                Obs4 = "PA1";
                Obs5 = "PJ2";
                return 5;
            // First six-obstacle level; Obs6 is now written and read.
            case 61:
                Obs1 = "PI3";
                Obs2 = "PB2";
                Obs3 = "PK4";
                Obs4 = "PH2";
                Obs5 = "PE3";
                Obs6 = "PJ4";
                return 6;
            case 62:
                Obs1 = "PF1";
                Obs2 = "PD2";
                Obs3 = "PB4";
                Obs4 = "PF4";
                Obs5 = "PK3";
                Obs6 = "PG4";
                return 6;
            case 63:
                Obs1 = "PA3";
                Obs2 = "PL2";
                Obs3 = "PF3";
                Obs4 = "PG2";
                Obs5 = "PC4";
                Obs6 = "PE4";
                return 6;
            case 64:
                Obs1 = "PK2";
                Obs2 = "PH2";
                Obs3 = "PE2";
                Obs4 = "PD3";
                Obs5 = "PL3";
                Obs6 = "PH4";
                return 6;
            // Level 65: the names in slots 1, 3, 4 and 5 share all but the final digit, so those
            // objects are interleaved with the other two along the row.
            case 65:
                Obs1 = "PG1";
                Obs2 = "PH1";
                Obs3 = "PG4";
                Obs4 = "PG3";
                Obs5 = "PG2";
                Obs6 = "PH2";
                return 6;
            case 66:
                Obs1 = "PL2";
                Obs2 = "PH3";
                Obs3 = "PI1";
                Obs4 = "PJ4";
                Obs5 = "PD1";
                Obs6 = "PA4";
                return 6;
            case 67:
                Obs1 = "PB3";
                Obs2 = "PJ1";
                Obs3 = "PE1";
                Obs4 = "PL1";
                Obs5 = "PK1";
                Obs6 = "PG2";
                return 6;
            case 68:
                Obs1 = "PJ3";
                Obs2 = "PF2";
                Obs3 = "PC4";
                Obs4 = "PL4";
                Obs5 = "PH1";
                Obs6 = "PC1";
                return 6;
            case 69:
                Obs1 = "PA2";
                Obs2 = "PK4";
                Obs3 = "PB1";
                Obs4 = "PI4";
                Obs5 = "PJ2";
                Obs6 = "PE3";
                return 6;
            // Level 70: all six names come from two groups that differ in the second character,
            // alternating through the slots.
            case 70:
                Obs1 = "PL2";
                Obs2 = "PK3";
                Obs3 = "PL3";
                Obs4 = "PK4";
                Obs5 = "PL4";
                Obs6 = "PL1";
                return 6;
            case 71:
                Obs1 = "PG4";
                Obs2 = "PC1";
                Obs3 = "PJ4";
                Obs4 = "PE2";
                Obs5 = "PF4";
                Obs6 = "PK3";
                return 6;
            case 72:
                Obs1 = "PI3";
                Obs2 = "PC3";
                Obs3 = "PA3";
                Obs4 = "PJ3";
                Obs5 = "PG3";
                Obs6 = "PF1";
                return 6;
            case 73:
                Obs1 = "PC2";
                Obs2 = "PH3";
                Obs3 = "PL4";
                Obs4 = "PG1";
                Obs5 = "PA1";
                Obs6 = "PB4";
                return 6;
            case 74:
                Obs1 = "PL1";
                Obs2 = "PJ2";
                Obs3 = "PE1";
                Obs4 = "PA4";
                Obs5 = "PH4";
                Obs6 = "PI2";
                return 6;
            case 75:
                Obs1 = "PF3";
                Obs2 = "PD2";
                Obs3 = "PB2";
                Obs4 = "PF2";
                Obs5 = "PK2";
                Obs6 = "PK1";
                return 6;
            case 76:
                Obs1 = "PE4";
                Obs2 = "PB1";
                Obs3 = "PJ1";
                Obs4 = "PK4";
                Obs5 = "PI1";
                Obs6 = "PG4";
                return 6;
            case 77:
                Obs1 = "PD4";
                Obs2 = "PA2";
                Obs3 = "PF4";
                Obs4 = "PC3";
                Obs5 = "PH1";
                Obs6 = "PL3";
                return 6;
            case 78:
                Obs1 = "PF2";
                Obs2 = "PH3";
                Obs3 = "PC4";
                Obs4 = "PL2";
                Obs5 = "PJ3";
                Obs6 = "PA1";
                return 6;
            case 79:
                Obs1 = "PB4";
                Obs2 = "PG3";
                Obs3 = "PH4";
                Obs4 = "PI4";
                Obs5 = "PE3";
                Obs6 = "PK2";
                return 6;
            // Level 80, the last six-obstacle level of this block, drawing its names from two
            // groups that differ in the second character.
            case 80:
                Obs1 = "PD3";
                Obs2 = "PB3";
                Obs3 = "PD1";
                Obs4 = "PB2";
                Obs5 = "PD2";
                Obs6 = "PD4";
                return 6;
            // First seven-obstacle level; every field from Obs1 to Obs7 is written.
            case 81:
                Obs1 = "PJ4";
                Obs2 = "PE4";
                Obs3 = "PG2";
                Obs4 = "PA3";
                Obs5 = "PL4";
                Obs6 = "PD3";
                Obs7 = "PI3";
                return 7;
            case 82:
                Obs1 = "PA4";
                Obs2 = "PJ2";
                Obs3 = "PE2";
                Obs4 = "PK1";
                Obs5 = "PI2";
                Obs6 = "PH2";
                Obs7 = "PL3";
                return 7;
            case 83:
                Obs1 = "PD2";
                Obs2 = "PF3";
                Obs3 = "PI1";
                Obs4 = "PF1";
                Obs5 = "PB2";
                Obs6 = "PK3";
                Obs7 = "PG1";
                return 7;
            case 84:
                Obs1 = "PB3";
                Obs2 = "PL2";
                Obs3 = "PF4";
                Obs4 = "PH3";
                Obs5 = "PG4";
                Obs6 = "PJ1";
                Obs7 = "PE1";
                return 7;
            case 85:
                Obs1 = "PC2";
                Obs2 = "PH1";
                Obs3 = "PL1";
                Obs4 = "PE3";
                Obs5 = "PA2";
                Obs6 = "PI4";
                Obs7 = "PJ4";
                return 7;
            case 86:
                Obs1 = "PF1";
                Obs2 = "PD1";
                Obs3 = "PK4";
                Obs4 = "PC3";
                Obs5 = "PK2";
                Obs6 = "PG2";
                Obs7 = "PH4";
                return 7;
            case 87:
                Obs1 = "PL4";
                Obs2 = "PG3";
                Obs3 = "PI2";
                Obs4 = "PF2";
                Obs5 = "PJ2";
                Obs6 = "PE4";
                Obs7 = "PB1";
                return 7;
            case 88:
                Obs1 = "PI3";
                Obs2 = "PD4";
                Obs3 = "PK1";
                Obs4 = "PG1";
                Obs5 = "PE2";
                Obs6 = "PC1";
                Obs7 = "PK4";
                return 7;
            case 89:
                Obs1 = "PA3";
                Obs2 = "PF3";
                Obs3 = "PD2";
                Obs4 = "PJ1";
                Obs5 = "PI1";
                Obs6 = "PG2";
                Obs7 = "PL2";
                return 7;
            case 90:
                Obs1 = "PH3";
                Obs2 = "PC4";
                Obs3 = "PF4";
                Obs4 = "PB4";
                Obs5 = "PL1";
                Obs6 = "PH2";
                Obs7 = "PC1";
                return 7;
            case 91:
                Obs1 = "PK2";
                Obs2 = "PK3";
                Obs3 = "PA1";
                Obs4 = "PE1";
                Obs5 = "PG4";
                Obs6 = "PI4";
                Obs7 = "PJ3";
                return 7;
            case 92:
                Obs1 = "PG1";
                Obs2 = "PA4";
                Obs3 = "PH4";
                Obs4 = "PD3";
                Obs5 = "PE4";
                Obs6 = "PL3";
                Obs7 = "PI3";
                return 7;
            case 93:
                Obs1 = "PF2";
                Obs2 = "PE3";
                Obs3 = "PB3";
                Obs4 = "PJ4";
                Obs5 = "PK1";
                Obs6 = "PD4";
                Obs7 = "PG3";
                return 7;
            case 94:
                Obs1 = "PL3";
                Obs2 = "PD1";
                Obs3 = "PJ2";
                Obs4 = "PH2";
                Obs5 = "PF3";
                Obs6 = "PE2";
                Obs7 = "PA2";
                return 7;
            case 95:
                Obs1 = "PB2";
                Obs2 = "PH1";
                Obs3 = "PI4";
                Obs4 = "PD2";
                Obs5 = "PB1";
                Obs6 = "PF1";
                Obs7 = "PL4";
                return 7;
            case 96:
                Obs1 = "PC4";
                Obs2 = "PJ3";
                Obs3 = "PC2";
                Obs4 = "PI1";
                Obs5 = "PL2";
                Obs6 = "PB4";
                Obs7 = "PE1";
                return 7;
            case 97:
                Obs1 = "PA4";
                Obs2 = "PE4";
                Obs3 = "PG3";
                Obs4 = "PK2";
                Obs5 = "PH3";
                Obs6 = "PI2";
                Obs7 = "PJ1";
                return 7;
            case 98:
                Obs1 = "PK1";
                Obs2 = "PL4";
                Obs3 = "PI4";
                Obs4 = "PD4";
                Obs5 = "PJ4";
                Obs6 = "PH4";
                Obs7 = "PG2";
                return 7;
            case 99:
                Obs1 = "PD3";
                Obs2 = "PF3";
                Obs3 = "PF4";
                Obs4 = "PH2";
                Obs5 = "PF1";
                Obs6 = "PL1";
                Obs7 = "PI2";
                return 7;
            // Level 100 closes the first hundred; level 101 drops back to three obstacles.
            case 100:
                Obs1 = "PK3";
                Obs2 = "PI3";
                Obs3 = "PE3";
                Obs4 = "PJ3";
                Obs5 = "PG4";
                Obs6 = "PC3";
                Obs7 = "PF2";
                return 7;
            // Level 101 uses the names of level 1 with the first character changed. It keeps the
            // arrangement but matches different objects, which must be present in Obstacles for
            // this range to show anything.
            case 101:
                Obs1 = "MA1";
                Obs2 = "MD3";
                Obs3 = "MB2";
                return 3;
            case 102:
                Obs1 = "MA3";
                Obs2 = "MG3";
                Obs3 = "ME1";
                return 3;
            case 103:
                Obs1 = "MD1";
                Obs2 = "MA2";
                Obs3 = "MK3";
                return 3;
            case 104:
                Obs1 = "MC1";
                Obs2 = "MA1";
                Obs3 = "MI1";
                return 3;
            case 105:
                Obs1 = "MB3";
                Obs2 = "MF4";
                Obs3 = "MC3";
                return 3;
            case 106:
                Obs1 = "MA4";
                Obs2 = "MF2";
                Obs3 = "MB1";
                return 3;
            case 107:
                Obs1 = "MG1";
                Obs2 = "MA2";
                Obs3 = "ME2";
                return 3;
            case 108:
                Obs1 = "MI3";
                Obs2 = "MC2";
                Obs3 = "MD1";
                return 3;
            case 109:
                Obs1 = "MJ1";
                Obs2 = "MD3";
                Obs3 = "MA3";
                return 3;
            case 110:
                Obs1 = "MB2";
                Obs2 = "MH3";
                Obs3 = "MC4";
                return 3;
            case 111:
                Obs1 = "MH1";
                Obs2 = "ME1";
                Obs3 = "MB1";
                return 3;
            case 112:
                Obs1 = "MK1";
                Obs2 = "MA1";
                Obs3 = "MK3";
                return 3;
            case 113:
                Obs1 = "MI1";
                Obs2 = "MF3";
                Obs3 = "ME3";
                return 3;
            case 114:
                Obs1 = "MA4";
                Obs2 = "MC1";
                Obs3 = "MG2";
                return 3;
            case 115:
                Obs1 = "MF4";
                Obs2 = "MB2";
                Obs3 = "MC4";
                return 3;
            case 116:
                Obs1 = "MA3";
                Obs2 = "ME2";
                Obs3 = "MJ3";
                return 3;
            case 117:
                Obs1 = "ME4";
                Obs2 = "MD3";
                Obs3 = "ML1";
                return 3;
            case 118:
                Obs1 = "MC3";
                Obs2 = "MB3";
                Obs3 = "MI2";
                return 3;
            case 119:
                Obs1 = "MD2";
                Obs2 = "MA2";
                Obs3 = "MF2";
                return 3;
            case 120:
                Obs1 = "MH4";
                Obs2 = "MC2";
                Obs3 = "ML2";
                return 3;
            // Four obstacles again for 121–140.
            case 121:
                Obs1 = "MA3";
                Obs2 = "MD4";
                Obs3 = "MG3";
                Obs4 = "MI3";
                return 4;
            case 122:
                Obs1 = "MB1";
                Obs2 = "MF1";
                Obs3 = "MC4";
                Obs4 = "MK1";
                return 4;
            case 123:
                Obs1 = "MG4";
                Obs2 = "MB4";
                Obs3 = "MH3";
                Obs4 = "MC1";
                return 4;
            case 124:
                Obs1 = "MF3";
                Obs2 = "MH2";
                Obs3 = "MA4";
                Obs4 = "MJ2";
                return 4;
            case 125:
                Obs1 = "MC2";
                Obs2 = "MI4";
                Obs3 = "MA1";
                Obs4 = "ML2";
                return 4;
            case 126:
                Obs1 = "ME3";
                Obs2 = "ML3";
                Obs3 = "MJ2";
                Obs4 = "MD3";
                return 4;
            case 127:
                Obs1 = "MK2";
                Obs2 = "MB1";
                Obs3 = "MH4";
                Obs4 = "ME4";
                return 4;
            case 128:
                Obs1 = "MJ4";
                Obs2 = "MF2";
                Obs3 = "MA2";
                Obs4 = "MK4";
                return 4;
            case 129:
                Obs1 = "ML4";
                Obs2 = "MD1";
                Obs3 = "MI2";
                Obs4 = "MB3";
                return 4;
            case 130:
                Obs1 = "MC3";
                Obs2 = "MH3";
                Obs3 = "MG1";
                Obs4 = "MA4";
                return 4;
            case 131:
                Obs1 = "MJ1";
                Obs2 = "ME1";
                Obs3 = "MF3";
                Obs4 = "MG4";
                return 4;
            case 132:
                Obs1 = "MB4";
                Obs2 = "MK2";
                Obs3 = "MK3";
                Obs4 = "MH1";
                return 4;
            case 133:
                Obs1 = "MI4";
                Obs2 = "MD2";
                Obs3 = "ML1";
                Obs4 = "ME2";
                return 4;
            case 134:
                Obs1 = "MF1";
                Obs2 = "MG2";
                Obs3 = "MB2";
                Obs4 = "ML3";
                return 4;
            // Level 135 matches level 35 except for the first character of each name.
            case 135:
                Obs1 = "MI3";
                Obs2 = "MI1";
                Obs3 = "MI4";
                Obs4 = "MI2";
                return 4;
            case 136:
                Obs1 = "MC3";
                Obs2 = "MF3";
                Obs3 = "MD4";
                Obs4 = "MA3";
                return 4;
            case 137:
                Obs1 = "MH4";
                Obs2 = "MC2";
                Obs3 = "MJ2";
                Obs4 = "MF1";
                return 4;
            case 138:
                Obs1 = "MK4";
                Obs2 = "MH2";
                Obs3 = "MC1";
                Obs4 = "ML4";
                return 4;
            case 139:
                Obs1 = "MF4";
                Obs2 = "MD4";
                Obs3 = "ME3";
                Obs4 = "MC4";
                return 4;
            case 140:
                Obs1 = "MJ2";
                Obs2 = "MJ3";
                Obs3 = "MJ1";
                Obs4 = "MJ4";
                return 4;
            // Five obstacles again for 141–160.
            case 141:
                Obs1 = "MG2";
                Obs2 = "ML1";
                Obs3 = "MA1";
                Obs4 = "MH3";
                Obs5 = "MI1";
                return 5;
            case 142:
                Obs1 = "MB4";
                Obs2 = "ME4";
                Obs3 = "MK4";
                Obs4 = "MC2";
                Obs5 = "MH2";
                return 5;
            case 143:
                Obs1 = "MI4";
                Obs2 = "MD2";
                Obs3 = "MC3";
                Obs4 = "MF2";
                Obs5 = "ML2";
                return 5;
            case 144:
                Obs1 = "MK1";
                Obs2 = "MG1";
                Obs3 = "MB1";
                Obs4 = "MI3";
                Obs5 = "MH4";
                return 5;
            // Level 145 matches level 45 except for the first character.
            case 145:
                Obs1 = "ME2";
                Obs2 = "MF1";
                Obs3 = "ME3";
                Obs4 = "ME1";
                Obs5 = "ME4";
                return 5;
            case 146:
                Obs1 = "ML4";
                Obs2 = "MJ4";
                Obs3 = "MG3";
                Obs4 = "MF4";
                Obs5 = "MC1";
                return 5;
            case 147:
                Obs1 = "MK2";
                Obs2 = "MB3";
                Obs3 = "MD4";
                Obs4 = "MI4";
                Obs5 = "MH1";
                return 5;
            case 148:
                Obs1 = "MG4";
                Obs2 = "ML3";
                Obs3 = "MJ3";
                Obs4 = "MA2";
                Obs5 = "MD2";
                return 5;
            case 149:
                Obs1 = "MC4";
                Obs2 = "MI1";
                Obs3 = "MK1";
                Obs4 = "MG1";
                Obs5 = "MB4";
                return 5;
            case 150:
                Obs1 = "MH4";
                Obs2 = "MF4";
                Obs3 = "MF2";
                Obs4 = "MH3";
                Obs5 = "MF3";
                return 5;
            case 151:
                Obs1 = "ML1";
                Obs2 = "MD1";
                Obs3 = "ML3";
                Obs4 = "MJ1";
                Obs5 = "MH2";
                return 5;
            case 152:
                Obs1 = "MI3";
                Obs2 = "ME3";
                Obs3 = "MC2";
                Obs4 = "MK3";
                Obs5 = "MJ4";
                return 5;
            case 153:
                Obs1 = "MD4";
                Obs2 = "MA3";
                Obs3 = "MI2";
                Obs4 = "MK2";
                Obs5 = "MH1";
                return 5;
            case 154:
                Obs1 = "ML4";
                Obs2 = "MJ3";
                Obs3 = "ME4";
                Obs4 = "MD3";
                Obs5 = "MK4";
                return 5;
            case 155:
                Obs1 = "MG2";
                Obs2 = "ML2";
                Obs3 = "MA4";
                Obs4 = "MG3";
                Obs5 = "ME1";
                return 5;
            case 156:
                Obs1 = "MK1";
                Obs2 = "MI4";
                Obs3 = "MG4";
                Obs4 = "MD2";
                Obs5 = "MB3";
                return 5;
            case 157:
                Obs1 = "MD1";
                Obs2 = "MF1";
                Obs3 = "MJ2";
                Obs4 = "MC3";
                Obs5 = "ML4";
                return 5;
            case 158:
                Obs1 = "MH1";
                Obs2 = "MD4";
                Obs3 = "MB2";
                Obs4 = "MI2";
                Obs5 = "MK3";
                return 5;
            case 159:
                Obs1 = "MJ3";
                Obs2 = "ML1";
                Obs3 = "ME2";
                Obs4 = "MJ1";
                Obs5 = "MG3";
                return 5;
            case 160:
                Obs1 = "ML3";
                Obs2 = "MG1";
                Obs3 = "MK2";
                Obs4 = "MA1";
                Obs5 = "MJ2";
                return 5;
            // Six obstacles again for 161–180.
            case 161:
                Obs1 = "MI3";
                Obs2 = "MB2";
                Obs3 = "MK4";
                Obs4 = "MH2";
                Obs5 = "ME3";
                Obs6 = "MJ4";
                return 6;
            case 162:
                Obs1 = "MF1";
                Obs2 = "MD2";
                Obs3 = "MB4";
                Obs4 = "MF4";
                Obs5 = "MK3";
                Obs6 = "MG4";
                return 6;
            case 163:
                Obs1 = "MA3";
                Obs2 = "ML2";
                Obs3 = "MF3";
                Obs4 = "MG2";
                Obs5 = "MC4";
                Obs6 = "ME4";
                return 6;
            case 164:
                Obs1 = "MK2";
                Obs2 = "MH2";
                Obs3 = "ME2";
                Obs4 = "MD3";
                Obs5 = "ML3";
                Obs6 = "MH4";
                return 6;
            // Level 165 matches level 65 except for the first character.
            case 165:
                Obs1 = "MG1";
                Obs2 = "MH1";
                Obs3 = "MG4";
                Obs4 = "MG3";
                Obs5 = "MG2";
                Obs6 = "MH2";
                return 6;
            case 166:
                Obs1 = "ML2";
                Obs2 = "MH3";
                Obs3 = "MI1";
                Obs4 = "MJ4";
                Obs5 = "MD1";
                Obs6 = "MA4";
                return 6;
            case 167:
                Obs1 = "MB3";
                Obs2 = "MJ1";
                Obs3 = "ME1";
                Obs4 = "ML1";
                Obs5 = "MK1";
                Obs6 = "MG2";
                return 6;
            case 168:
                Obs1 = "MJ3";
                Obs2 = "MF2";
                Obs3 = "MC4";
                Obs4 = "ML4";
                Obs5 = "MH1";
                Obs6 = "MC1";
                return 6;
            case 169:
                Obs1 = "MA2";
                Obs2 = "MK4";
                Obs3 = "MB1";
                Obs4 = "MI4";
                Obs5 = "MJ2";
                Obs6 = "ME3";
                return 6;
            case 170:
                Obs1 = "ML2";
                Obs2 = "MK3";
                Obs3 = "ML3";
                Obs4 = "MK4";
                Obs5 = "ML4";
                Obs6 = "ML1";
                return 6;
            case 171:
                Obs1 = "MG4";
                Obs2 = "MC1";
                Obs3 = "MJ4";
                Obs4 = "ME2";
                Obs5 = "MF4";
                Obs6 = "MK3";
                return 6;
            case 172:
                Obs1 = "MI3";
                Obs2 = "MC3";
                Obs3 = "MA3";
                Obs4 = "MJ3";
                Obs5 = "MG3";
                Obs6 = "MF1";
                return 6;
            case 173:
                Obs1 = "MC2";
                Obs2 = "MH3";
                Obs3 = "ML4";
                Obs4 = "MG1";
                Obs5 = "MA1";
                Obs6 = "MB4";
                return 6;
            case 174:
                Obs1 = "ML1";
                Obs2 = "MJ2";
                Obs3 = "ME1";
                Obs4 = "MA4";
                Obs5 = "MH4";
                Obs6 = "MI2";
                return 6;
            case 175:
                Obs1 = "MF3";
                Obs2 = "MD2";
                Obs3 = "MB2";
                Obs4 = "MF2";
                Obs5 = "MK2";
                Obs6 = "MK1";
                return 6;
            case 176:
                Obs1 = "ME4";
                Obs2 = "MB1";
                Obs3 = "MJ1";
                Obs4 = "MK4";
                Obs5 = "MI1";
                Obs6 = "MG4";
                return 6;
            case 177:
                Obs1 = "MD4";
                Obs2 = "MA2";
                Obs3 = "MF4";
                Obs4 = "MC3";
                Obs5 = "MH1";
                Obs6 = "ML3";
                return 6;
            case 178:
                Obs1 = "MF2";
                Obs2 = "MH3";
                Obs3 = "MC4";
                Obs4 = "ML2";
                Obs5 = "MJ3";
                Obs6 = "MA1";
                return 6;
            case 179:
                Obs1 = "MB4";
                Obs2 = "MG3";
                Obs3 = "MH4";
                Obs4 = "MI4";
                Obs5 = "ME3";
                Obs6 = "MK2";
                return 6;
            // Level 180 matches level 80 except for the first character.
            case 180:
                Obs1 = "MD3";
                Obs2 = "MB3";
                Obs3 = "MD1";
                Obs4 = "MB2";
                Obs5 = "MD2";
                Obs6 = "MD4";
                return 6;
            // Seven obstacles again for 181–200.
            case 181:
                Obs1 = "MJ4";
                Obs2 = "ME4";
                Obs3 = "MG2";
                Obs4 = "MA3";
                Obs5 = "ML4";
                Obs6 = "MD3";
                Obs7 = "MI3";
                return 7;
            case 182:
                Obs1 = "MA4";
                Obs2 = "MJ2";
                Obs3 = "ME2";
                Obs4 = "MK1";
                Obs5 = "MI2";
                Obs6 = "MH2";
                Obs7 = "ML3";
                return 7;
            case 183:
                Obs1 = "MD2";
                Obs2 = "MF3";
                Obs3 = "MI1";
                Obs4 = "MF1";
                Obs5 = "MB2";
                Obs6 = "MK3";
                Obs7 = "MG1";
                return 7;
            case 184:
                Obs1 = "MB3";
                Obs2 = "ML2";
                Obs3 = "MF4";
                Obs4 = "MH3";
                Obs5 = "MG4";
                Obs6 = "MJ1";
                Obs7 = "ME1";
                return 7;
            case 185:
                Obs1 = "MC2";
                Obs2 = "MH1";
                Obs3 = "ML1";
                Obs4 = "ME3";
                Obs5 = "MA2";
                Obs6 = "MI4";
                Obs7 = "MJ4";
                return 7;
            case 186:
                Obs1 = "MF1";
                Obs2 = "MD1";
                Obs3 = "MK4";
                Obs4 = "MC3";
                Obs5 = "MK2";
                Obs6 = "MG2";
                Obs7 = "MH4";
                return 7;
            case 187:
                Obs1 = "ML4";
                Obs2 = "MG3";
                Obs3 = "MI2";
                Obs4 = "MF2";
                Obs5 = "MJ2";
                Obs6 = "ME4";
                Obs7 = "MB1";
                return 7;
            case 188:
                Obs1 = "MI3";
                Obs2 = "MD4";
                Obs3 = "MK1";
                Obs4 = "MG1";
                Obs5 = "ME2";
                Obs6 = "MC1";
                Obs7 = "MK4";
                return 7;
            case 189:
                Obs1 = "MA3";
                Obs2 = "MF3";
                Obs3 = "MD2";
                Obs4 = "MJ1";
                Obs5 = "MI1";
                Obs6 = "MG2";
                Obs7 = "ML2";
                return 7;
            case 190:
                Obs1 = "MH3";
                Obs2 = "MC4";
                Obs3 = "MF4";
                Obs4 = "MB4";
                Obs5 = "ML1";
                Obs6 = "MH2";
                Obs7 = "MC1";
                return 7;
            case 191:
                Obs1 = "MK2";
                Obs2 = "MK3";
                Obs3 = "MA1";
                Obs4 = "ME1";
                Obs5 = "MG4";
                Obs6 = "MI4";
                Obs7 = "MJ3";
                return 7;
            case 192:
                Obs1 = "MG1";
                Obs2 = "MA4";
                Obs3 = "MH4";
                Obs4 = "MD3";
                Obs5 = "ME4";
                Obs6 = "ML3";
                Obs7 = "MI3";
                return 7;
            case 193:
                Obs1 = "MF2";
                Obs2 = "ME3";
                Obs3 = "MB3";
                Obs4 = "MJ4";
                Obs5 = "MK1";
                Obs6 = "MD4";
                Obs7 = "MG3";
                return 7;
            case 194:
                Obs1 = "ML3";
                Obs2 = "MD1";
                Obs3 = "MJ2";
                Obs4 = "MH2";
                Obs5 = "MF3";
                Obs6 = "ME2";
                Obs7 = "MA2";
                return 7;
            case 195:
                Obs1 = "MB2";
                Obs2 = "MH1";
                Obs3 = "MI4";
                Obs4 = "MD2";
                Obs5 = "MB1";
                Obs6 = "MF1";
                Obs7 = "ML4";
                return 7;
            case 196:
                Obs1 = "MC4";
                Obs2 = "MJ3";
                Obs3 = "MC2";
                Obs4 = "MI1";
                Obs5 = "ML2";
                Obs6 = "MB4";
                Obs7 = "ME1";
                return 7;
            case 197:
                Obs1 = "MA4";
                Obs2 = "ME4";
                Obs3 = "MG3";
                Obs4 = "MK2";
                Obs5 = "MH3";
                Obs6 = "MI2";
                Obs7 = "MJ1";
                return 7;
            case 198:
                Obs1 = "MK1";
                Obs2 = "ML4";
                Obs3 = "MI4";
                Obs4 = "MD4";
                Obs5 = "MJ4";
                Obs6 = "MH4";
                Obs7 = "MG2";
                return 7;
            case 199:
                Obs1 = "MD3";
                Obs2 = "MF3";
                Obs3 = "MF4";
                Obs4 = "MH2";
                Obs5 = "MF1";
                Obs6 = "ML1";
                Obs7 = "MI2";
                return 7;
            // Level 200 matches level 100 except for the first character.
            case 200:
                Obs1 = "MK3";
                Obs2 = "MI3";
                Obs3 = "ME3";
                Obs4 = "MJ3";
                Obs5 = "MG4";
                Obs6 = "MC3";
                Obs7 = "MF2";
                return 7;
            // Level 201 starts the third hundred and again matches level 1, with yet another first
            // character.
            case 201:
                Obs1 = "EA1";
                Obs2 = "ED3";
                Obs3 = "EB2";
                return 3;
            case 202:
                Obs1 = "EA3";
                Obs2 = "EG3";
                Obs3 = "EE1";
                return 3;
            case 203:
                Obs1 = "ED1";
                Obs2 = "EA2";
                Obs3 = "EK3";
                return 3;
            case 204:
                Obs1 = "EC1";
                Obs2 = "EA1";
                Obs3 = "EI1";
                return 3;
            case 205:
                Obs1 = "EB3";
                Obs2 = "EF4";
                Obs3 = "EC3";
                return 3;
            case 206:
                Obs1 = "EA4";
                Obs2 = "EF2";
                Obs3 = "EB1";
                return 3;
            case 207:
                Obs1 = "EG1";
                Obs2 = "EA2";
                Obs3 = "EE2";
                return 3;
            case 208:
                Obs1 = "EI3";
                Obs2 = "EC2";
                Obs3 = "ED1";
                return 3;
            case 209:
                Obs1 = "EJ1";
                Obs2 = "ED3";
                Obs3 = "EA3";
                return 3;
            case 210:
                Obs1 = "EB2";
                Obs2 = "EH3";
                Obs3 = "EC4";
                return 3;
            case 211:
                Obs1 = "EH1";
                Obs2 = "EE1";
                Obs3 = "EB1";
                return 3;
            case 212:
                Obs1 = "EK1";
                Obs2 = "EA1";
                Obs3 = "EK3";
                return 3;
            case 213:
                Obs1 = "EI1";
                Obs2 = "EF3";
                Obs3 = "EE3";
                return 3;
            case 214:
                Obs1 = "EA4";
                Obs2 = "EC1";
                Obs3 = "EG2";
                return 3;
            case 215:
                Obs1 = "EF4";
                Obs2 = "EB2";
                Obs3 = "EC4";
                return 3;
            case 216:
                Obs1 = "EA3";
                Obs2 = "EE2";
                Obs3 = "EJ3";
                return 3;
            case 217:
                Obs1 = "EE4";
                Obs2 = "ED3";
                Obs3 = "EL1";
                return 3;
            case 218:
                Obs1 = "EC3";
                Obs2 = "EB3";
                Obs3 = "EI2";
                return 3;
            case 219:
                Obs1 = "ED2";
                Obs2 = "EA2";
                Obs3 = "EF2";
                return 3;
            case 220:
                Obs1 = "EH4";
                Obs2 = "EC2";
                Obs3 = "EL2";
                return 3;
            // Four obstacles again for 221–240.
            case 221:
                Obs1 = "EA3";
                Obs2 = "ED4";
                Obs3 = "EG3";
                Obs4 = "EI3";
                return 4;
            case 222:
                Obs1 = "EB1";
                Obs2 = "EF1";
                Obs3 = "EC4";
                Obs4 = "EK1";
                return 4;
            case 223:
                Obs1 = "EG4";
                Obs2 = "EB4";
                Obs3 = "EH3";
                Obs4 = "EC1";
                return 4;
            case 224:
                Obs1 = "EF3";
                Obs2 = "EH2";
                Obs3 = "EA4";
                Obs4 = "EJ2";
                return 4;
            case 225:
                Obs1 = "EC2";
                Obs2 = "EI4";
                Obs3 = "EA1";
                Obs4 = "EL2";
                return 4;
            case 226:
                Obs1 = "EE3";
                Obs2 = "EL3";
                Obs3 = "EJ2";
                Obs4 = "ED3";
                return 4;
            case 227:
                Obs1 = "EK2";
                Obs2 = "EB1";
                Obs3 = "EH4";
                Obs4 = "EE4";
                return 4;
            case 228:
                Obs1 = "EJ4";
                Obs2 = "EF2";
                Obs3 = "EA2";
                Obs4 = "EK4";
                return 4;
            case 229:
                Obs1 = "EL4";
                Obs2 = "ED1";
                Obs3 = "EI2";
                Obs4 = "EB3";
                return 4;
            case 230:
                Obs1 = "EC3";
                Obs2 = "EH3";
                Obs3 = "EG1";
                Obs4 = "EA4";
                return 4;
            case 231:
                Obs1 = "EJ1";
                Obs2 = "EE1";
                Obs3 = "EF3";
                Obs4 = "EG4";
                return 4;
            case 232:
                Obs1 = "EB4";
                Obs2 = "EK2";
                Obs3 = "EK3";
                Obs4 = "EH1";
                return 4;
            case 233:
                Obs1 = "EI4";
                Obs2 = "ED2";
                Obs3 = "EL1";
                Obs4 = "EE2";
                return 4;
            case 234:
                Obs1 = "EF1";
                Obs2 = "EG2";
                Obs3 = "EB2";
                Obs4 = "EL3";
                return 4;
            // Level 235 matches level 35 except for the first character.
            case 235:
                Obs1 = "EI3";
                Obs2 = "EI1";
                Obs3 = "EI4";
                Obs4 = "EI2";
                return 4;
            case 236:
                Obs1 = "EC3";
                Obs2 = "EF3";
                Obs3 = "ED4";
                Obs4 = "EA3";
                return 4;
            case 237:
                Obs1 = "EH4";
                Obs2 = "EC2";
                Obs3 = "EJ2";
                Obs4 = "EF1";
                return 4;
            case 238:
                Obs1 = "EK4";
                Obs2 = "EH2";
                Obs3 = "EC1";
                Obs4 = "EL4";
                return 4;
            case 239:
                Obs1 = "EF4";
                Obs2 = "ED4";
                Obs3 = "EE3";
                Obs4 = "EC4";
                return 4;
            // Level 240 matches level 40 except for the first character; its four names differ
            // only in the final digit.
            case 240:
                Obs1 = "EJ2";
                Obs2 = "EJ3";
                Obs3 = "EJ1";
                Obs4 = "EJ4";
                return 4;
            // Five obstacles again for 241–260.
            case 241:
                Obs1 = "EG2";
                Obs2 = "EL1";
                Obs3 = "EA1";
                Obs4 = "EH3";
                Obs5 = "EI1";
                return 5;
            case 242:
                Obs1 = "EB4";
                Obs2 = "EE4";
                Obs3 = "EK4";
                Obs4 = "EC2";
                Obs5 = "EH2";
                return 5;
            case 243:
                Obs1 = "EI4";
                Obs2 = "ED2";
                Obs3 = "EC3";
                Obs4 = "EF2";
                Obs5 = "EL2";
                return 5;
            case 244:
                Obs1 = "EK1";
                Obs2 = "EG1";
                Obs3 = "EB1";
                Obs4 = "EI3";
                Obs5 = "EH4";
                return 5;
            // Level 245 matches level 45 except for the first character.
            case 245:
                Obs1 = "EE2";
                Obs2 = "EF1";
                Obs3 = "EE3";
                Obs4 = "EE1";
                Obs5 = "EE4";
                return 5;
            case 246:
                Obs1 = "EL4";
                Obs2 = "EJ4";
                Obs3 = "EG3";
                Obs4 = "EF4";
                Obs5 = "EC1";
                return 5;
            case 247:
                Obs1 = "EK2";
                Obs2 = "EB3";
                Obs3 = "ED4";
                Obs4 = "EI4";
                Obs5 = "EH1";
                return 5;
            case 248:
                Obs1 = "EG4";
                Obs2 = "EL3";
                Obs3 = "EJ3";
                Obs4 = "EA2";
                Obs5 = "ED2";
                return 5;
            case 249:
                Obs1 = "EC4";
                Obs2 = "EI1";
                Obs3 = "EK1";
                Obs4 = "EG1";
                Obs5 = "EB4";
                return 5;
            case 250:
                Obs1 = "EH4";
                Obs2 = "EF4";
                Obs3 = "EF2";
                Obs4 = "EH3";
                Obs5 = "EF3";
                return 5;
            case 251:
                Obs1 = "EL1";
                Obs2 = "ED1";
                Obs3 = "EL3";
                Obs4 = "EJ1";
                Obs5 = "EH2";
                return 5;
            case 252:
                Obs1 = "EI3";
                Obs2 = "EE3";
                Obs3 = "EC2";
                Obs4 = "EK3";
                Obs5 = "EJ4";
                return 5;
            case 253:
                Obs1 = "ED4";
                Obs2 = "EA3";
                Obs3 = "EI2";
                Obs4 = "EK2";
                Obs5 = "EH1";
                return 5;
            case 254:
                Obs1 = "EL4";
                Obs2 = "EJ3";
                Obs3 = "EE4";
                Obs4 = "ED3";
                Obs5 = "EK4";
                return 5;
            case 255:
                Obs1 = "EG2";
                Obs2 = "EL2";
                Obs3 = "EA4";
                Obs4 = "EG3";
                Obs5 = "EE1";
                return 5;
            case 256:
                Obs1 = "EK1";
                Obs2 = "EI4";
                Obs3 = "EG4";
                Obs4 = "ED2";
                Obs5 = "EB3";
                return 5;
            case 257:
                Obs1 = "ED1";
                Obs2 = "EF1";
                Obs3 = "EJ2";
                Obs4 = "EC3";
                Obs5 = "EL4";
                return 5;
            case 258:
                Obs1 = "EH1";
                Obs2 = "ED4";
                Obs3 = "EB2";
                Obs4 = "EI2";
                Obs5 = "EK3";
                return 5;
            case 259:
                Obs1 = "EJ3";
                Obs2 = "EL1";
                Obs3 = "EE2";
                Obs4 = "EJ1";
                Obs5 = "EG3";
                return 5;
            case 260:
                Obs1 = "EL3";
                Obs2 = "EG1";
                Obs3 = "EK2";
                Obs4 = "EA1";
                Obs5 = "EJ2";
                return 5;
            // Six obstacles again for 261–280.
            case 261:
                Obs1 = "EI3";
                Obs2 = "EB2";
                Obs3 = "EK4";
                Obs4 = "EH2";
                Obs5 = "EE3";
                Obs6 = "EJ4";
                return 6;
            case 262:
                Obs1 = "EF1";
                Obs2 = "ED2";
                Obs3 = "EB4";
                Obs4 = "EF4";
                Obs5 = "EK3";
                Obs6 = "EG4";
                return 6;
            case 263:
                Obs1 = "EA3";
                Obs2 = "EL2";
                Obs3 = "EF3";
                Obs4 = "EG2";
                Obs5 = "EC4";
                Obs6 = "EE4";
                return 6;
            case 264:
                Obs1 = "EK2";
                Obs2 = "EH2";
                Obs3 = "EE2";
                Obs4 = "ED3";
                Obs5 = "EL3";
                Obs6 = "EH4";
                return 6;
            // Level 265 matches level 65 except for the first character.
            case 265:
                Obs1 = "EG1";
                Obs2 = "EH1";
                Obs3 = "EG4";
                Obs4 = "EG3";
                Obs5 = "EG2";
                Obs6 = "EH2";
                return 6;
            case 266:
                Obs1 = "EL2";
                Obs2 = "EH3";
                Obs3 = "EI1";
                Obs4 = "EJ4";
                Obs5 = "ED1";
                Obs6 = "EA4";
                return 6;
            case 267:
                Obs1 = "EB3";
                Obs2 = "EJ1";
                Obs3 = "EE1";
                Obs4 = "EL1";
                Obs5 = "EK1";
                Obs6 = "EG2";
                return 6;
            case 268:
                Obs1 = "EJ3";
                Obs2 = "EF2";
                Obs3 = "EC4";
                Obs4 = "EL4";
                Obs5 = "EH1";
                Obs6 = "EC1";
                return 6;
            case 269:
                Obs1 = "EA2";
                Obs2 = "EK4";
                Obs3 = "EB1";
                Obs4 = "EI4";
                Obs5 = "EJ2";
                Obs6 = "EE3";
                return 6;
            case 270:
                Obs1 = "EL2";
                Obs2 = "EK3";
                Obs3 = "EL3";
                Obs4 = "EK4";
                Obs5 = "EL4";
                Obs6 = "EL1";
                return 6;
            case 271:
                Obs1 = "EG4";
                Obs2 = "EC1";
                Obs3 = "EJ4";
                Obs4 = "EE2";
                Obs5 = "EF4";
                Obs6 = "EK3";
                return 6;
            case 272:
                Obs1 = "EI3";
                Obs2 = "EC3";
                Obs3 = "EA3";
                Obs4 = "EJ3";
                Obs5 = "EG3";
                Obs6 = "EF1";
                return 6;
            case 273:
                Obs1 = "EC2";
                Obs2 = "EH3";
                Obs3 = "EL4";
                Obs4 = "EG1";
                Obs5 = "EA1";
                Obs6 = "EB4";
                return 6;
            case 274:
                Obs1 = "EL1";
                Obs2 = "EJ2";
                Obs3 = "EE1";
                Obs4 = "EA4";
                Obs5 = "EH4";
                Obs6 = "EI2";
                return 6;
            case 275:
                Obs1 = "EF3";
                Obs2 = "ED2";
                Obs3 = "EB2";
                Obs4 = "EF2";
                Obs5 = "EK2";
                Obs6 = "EK1";
                return 6;
            case 276:
                Obs1 = "EE4";
                Obs2 = "EB1";
                Obs3 = "EJ1";
                Obs4 = "EK4";
                Obs5 = "EI1";
                Obs6 = "EG4";
                return 6;
            case 277:
                Obs1 = "ED4";
                Obs2 = "EA2";
                Obs3 = "EF4";
                Obs4 = "EC3";
                Obs5 = "EH1";
                Obs6 = "EL3";
                return 6;
            case 278:
                Obs1 = "EF2";
                Obs2 = "EH3";
                Obs3 = "EC4";
                Obs4 = "EL2";
                Obs5 = "EJ3";
                Obs6 = "EA1";
                return 6;
            case 279:
                Obs1 = "EB4";
                Obs2 = "EG3";
                Obs3 = "EH4";
                Obs4 = "EI4";
                Obs5 = "EE3";
                Obs6 = "EK2";
                return 6;
            // Level 280 matches level 80 except for the first character.
            case 280:
                Obs1 = "ED3";
                Obs2 = "EB3";
                Obs3 = "ED1";
                Obs4 = "EB2";
                Obs5 = "ED2";
                Obs6 = "ED4";
                return 6;
            // Seven obstacles again for 281–300.
            case 281:
                Obs1 = "EJ4";
                Obs2 = "EE4";
                Obs3 = "EG2";
                Obs4 = "EA3";
                Obs5 = "EL4";
                Obs6 = "ED3";
                Obs7 = "EI3";
                return 7;
            case 282:
                Obs1 = "EA4";
                Obs2 = "EJ2";
                Obs3 = "EE2";
                Obs4 = "EK1";
                Obs5 = "EI2";
                Obs6 = "EH2";
                Obs7 = "EL3";
                return 7;
            case 283:
                Obs1 = "ED2";
                Obs2 = "EF3";
                Obs3 = "EI1";
                Obs4 = "EF1";
                Obs5 = "EB2";
                Obs6 = "EK3";
                Obs7 = "EG1";
                return 7;
            case 284:
                Obs1 = "EB3";
                Obs2 = "EL2";
                Obs3 = "EF4";
                Obs4 = "EH3";
                Obs5 = "EG4";
                Obs6 = "EJ1";
                Obs7 = "EE1";
                return 7;
            case 285:
                Obs1 = "EC2";
                Obs2 = "EH1";
                Obs3 = "EL1";
                Obs4 = "EE3";
                Obs5 = "EA2";
                Obs6 = "EI4";
                Obs7 = "EJ4";
                return 7;
            case 286:
                Obs1 = "EF1";
                Obs2 = "ED1";
                Obs3 = "EK4";
                Obs4 = "EC3";
                Obs5 = "EK2";
                Obs6 = "EG2";
                Obs7 = "EH4";
                return 7;
            case 287:
                Obs1 = "EL4";
                Obs2 = "EG3";
                Obs3 = "EI2";
                Obs4 = "EF2";
                Obs5 = "EJ2";
                Obs6 = "EE4";
                Obs7 = "EB1";
                return 7;
            case 288:
                Obs1 = "EI3";
                Obs2 = "ED4";
                Obs3 = "EK1";
                Obs4 = "EG1";
                Obs5 = "EE2";
                Obs6 = "EC1";
                Obs7 = "EK4";
                return 7;
            case 289:
                Obs1 = "EA3";
                Obs2 = "EF3";
                Obs3 = "ED2";
                Obs4 = "EJ1";
                Obs5 = "EI1";
                Obs6 = "EG2";
                Obs7 = "EL2";
                return 7;
            case 290:
                Obs1 = "EH3";
                Obs2 = "EC4";
                Obs3 = "EF4";
                Obs4 = "EB4";
                Obs5 = "EL1";
                Obs6 = "EH2";
                Obs7 = "EC1";
                return 7;
            case 291:
                Obs1 = "EK2";
                Obs2 = "EK3";
                Obs3 = "EA1";
                Obs4 = "EE1";
                Obs5 = "EG4";
                Obs6 = "EI4";
                Obs7 = "EJ3";
                return 7;
            case 292:
                Obs1 = "EG1";
                Obs2 = "EA4";
                Obs3 = "EH4";
                Obs4 = "ED3";
                Obs5 = "EE4";
                Obs6 = "EL3";
                Obs7 = "EI3";
                return 7;
            case 293:
                Obs1 = "EF2";
                Obs2 = "EE3";
                Obs3 = "EB3";
                Obs4 = "EJ4";
                Obs5 = "EK1";
                Obs6 = "ED4";
                Obs7 = "EG3";
                return 7;
            case 294:
                Obs1 = "EL3";
                Obs2 = "ED1";
                Obs3 = "EJ2";
                Obs4 = "EH2";
                Obs5 = "EF3";
                Obs6 = "EE2";
                Obs7 = "EA2";
                return 7;
            case 295:
                Obs1 = "EB2";
                Obs2 = "EH1";
                Obs3 = "EI4";
                Obs4 = "ED2";
                Obs5 = "EB1";
                Obs6 = "EF1";
                Obs7 = "EL4";
                return 7;
            case 296:
                Obs1 = "EC4";
                Obs2 = "EJ3";
                Obs3 = "EC2";
                Obs4 = "EI1";
                Obs5 = "EL2";
                Obs6 = "EB4";
                Obs7 = "EE1";
                return 7;
            case 297:
                Obs1 = "EA4";
                Obs2 = "EE4";
                Obs3 = "EG3";
                Obs4 = "EK2";
                Obs5 = "EH3";
                Obs6 = "EI2";
                Obs7 = "EJ1";
                return 7;
            case 298:
                Obs1 = "EK1";
                Obs2 = "EL4";
                Obs3 = "EI4";
                Obs4 = "ED4";
                Obs5 = "EJ4";
                Obs6 = "EH4";
                Obs7 = "EG2";
                return 7;
            case 299:
                Obs1 = "ED3";
                Obs2 = "EF3";
                Obs3 = "EF4";
                Obs4 = "EH2";
                Obs5 = "EF1";
                Obs6 = "EL1";
                Obs7 = "EI2";
                return 7;
            // Level 300 is the highest number handled; 301 and above go to default.
            case 300:
                Obs1 = "EK3";
                Obs2 = "EI3";
                Obs3 = "EE3";
                Obs4 = "EJ3";
                Obs5 = "EG4";
                Obs6 = "EC3";
                Obs7 = "EF2";
                return 7;
            // Catches every unlisted level: it logs and returns −1. That value matches no case in
            // levelComponent, so no obstacle is hidden or moved and no star is lit. The Obs fields
            // keep whatever they held before, and EndLine is still moved, using N = −1.
            default:
                // Logs a message only; execution continues and Start goes on to set LevelText.
                Debug.Log("ERRORE NELL'OBSTACLES COMPONENT");
                return -1;
        }
    }
}

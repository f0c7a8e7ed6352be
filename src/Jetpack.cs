/*
 * Sets up one level of this minigame when the scene starts, by hiding, moving and revealing
 * objects already placed in the scene. Start picks the level number: from the inspector in test
 * mode, otherwise from GameController. It then calls levelComponent. levelComponent first asks
 * obstaclesComponent to write the level's obstacle names into the shared fields Obs1 to Obs7 and
 * return how many there are. It then reads those fields to hide unused obstacles, lay the chosen
 * ones out in a straight row, show one star per obstacle and put the end line past the row.
 * Outside test mode a persisted seconds counter is also advanced and saved once per second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All the setup happens once in Start; the only ongoing work is the repeating timer started there.
/// The inspector must supply every object reference below, and the obstacle objects' names must
/// match the strings in obstaclesComponent.
/// </summary>
public class Jetpack : MonoBehaviour
{
    /// <summary>
    /// Every obstacle any level might use. Each element is matched by its GameObject name against
    /// the current level's chosen names. Two objects sharing a name would both be treated as that
    /// obstacle and moved to the same spot. Chosen obstacles are only moved, never activated here,
    /// so they must already be active in the scene to be seen.
    /// </summary>
    public GameObject[] Obstacles;
    /// <summary>
    /// Parent whose first n children are activated for a level with n obstacles. It needs at least
    /// seven children to serve levels 81 to 100, because GetChild with an index past the last child
    /// throws. Children after index n - 1 are not touched and keep their scene state.
    /// </summary>
    public GameObject Stars;
    /// <summary>
    /// Moved by the last statement of levelComponent to a point derived from the obstacle row; its
    /// rotation and scale are left as they are.
    /// </summary>
    public GameObject EndLine;
    /// <summary>
    /// Receives either "TEST - " followed by the test level, or the game mode and level read from
    /// GameController.
    /// </summary>
    public Text LevelText;
    public Text EnergyText;

    //#################### JETPACK MODE JETPACK MODE JETPACK MODE JETPACK MODE ###############
    //#################### JETPACK MODE ACTIVATION OBSTACLES PARAMETERS ######################

    int level;//level 1 - 100 all the levels

    /// <summary>
    /// Persisted seconds counter, loaded and saved under the same key string, which must match in
    /// both places. It is only used outside test mode: Start loads it and UpdateTime adds one and
    /// writes it back each second.
    /// </summary>
    int time_away_from_map;//seconds away from the last map 

    //ATTENZIONE GLI OSTACOLI DEVONO ESSERE DICHIARATI IN ORDINE

    string Obs1, Obs2, Obs3, Obs4, Obs5, Obs6, Obs7, obsTemp;

    /// <summary>
    /// Count returned by obstaclesComponent: 3 to 7 for levels 1 to 100, or -1 for any other level.
    /// It selects the switch case in levelComponent and scales the end line offset.
    /// </summary>
    int obsNumber;

    /// <summary>
    /// World position of the level's first obstacle; every other obstacle and the end line are
    /// placed as offsets from it.
    /// </summary>
    public Vector2 PosPrimoOstacolo;

    /// <summary>
    /// Step between neighbouring slots. Obstacle k, counting from 1, goes at PosPrimoOstacolo plus
    /// (k - 1) times this vector, so the row can run along x, along y or diagonally depending on
    /// both components.
    /// </summary>
    public Vector2 DistanzaFraOstacoli;

    /// <summary>
    /// Subtracted from the position of the slot one past the last obstacle to give the end line's
    /// position. Both components are used, so it can shift the line sideways as well as back along
    /// the row.
    /// </summary>
    public Vector2 VicinanzaEndLine;

    //#################### TEST MODE TEST MODE TEST MODE TEST MODE ###############

    public bool Test;
    /// <summary>
    /// Level laid out when Test is set, bypassing GameController's current level. Only values 1 to
    /// 100 produce a layout; anything else takes the default branch of obstaclesComponent.
    /// </summary>
    public int LevelTest;

    /// <summary>
    /// Test is copied into GameController's shared TestMinigames flag before the branch reads that
    /// flag back. This inspector value therefore decides test mode here and for any other code
    /// reading the flag. GameController.instance must exist before this runs, or the first line
    /// throws.
    /// </summary>
    void Start()
    {
        GameController.instance.TestMinigames = Test;

        if (GameController.instance.TestMinigames)
        {
            // Test mode only builds the layout and the label. It does not load or advance the
            // seconds counter, pass the scene name to GameController or read the current level.
            levelComponent(LevelTest);
            LevelText.text = "TEST - " + LevelTest;
        }

        else
        {
            //Salvataggio persistente number of second away from map
            time_away_from_map = GameController.instance.loadInt("time_away_from_map");
            // Calls UpdateTime by name, first with no delay and then once per second. The string
            // must match the method name exactly, or the timer does nothing.
            InvokeRepeating("UpdateTime", 0f, 1f);

            // The active scene's name is handed to GameController before the level is read.
            GameController.instance.setCurrentSceneName(SceneManager.GetActiveScene().name);

            // Stored in the level field, but levelComponent and obstaclesComponent take a
            // parameter also named level, which hides this field inside them.
            level = GameController.instance.getCurrentLevel();

            // Runs after the timer is started, so the counter keeps running even if the level
            // number turns out to be outside 1 to 100.
            levelComponent(level);

            // Label is the mode string, a spaced dash, then the level; for example, a mode
            // "Classic" with level 12 gives "Classic - 12".
            LevelText.text = GameController.instance.getCurrentGameMode() + " - " + GameController.instance.getCurrentLevel();

            // Log line starts with GameController's debugNumber() value, followed by the scene
            // name and the level number.
            Debug.Log(GameController.instance.debugNumber() + SceneManager.GetActiveScene().name + ": Carico il livello Classic con impostazione " + level);
        }
    }

    /// <summary>
    /// Adds one and saves straight away, so leaving the scene loses at most the part of a second
    /// since the last call. For example, a loaded value of 40 becomes 41 on the immediate first
    /// call and 42 one second later, each written back under the same key.
    /// </summary>
    void UpdateTime()
    {
        time_away_from_map = time_away_from_map + 1;
        GameController.instance.save("time_away_from_map", time_away_from_map);
    }

    #region GESTIONE LIVELLI

    /// <summary>
    /// Builds the whole layout in a single pass over Obstacles. obstaclesComponent must run first,
    /// which this method does on its first line, because the switch reads the Obs fields that call
    /// fills. For n obstacles, each case compares names against Obs1 to Obsn only. Values left in
    /// higher Obs fields by an earlier level therefore have no effect.
    /// </summary>
    void levelComponent(int level)
    {
        // For a level outside 1 to 100 this is -1. No case matches, so nothing is hidden, moved or
        // starred, and only the end line is placed, at PosPrimoOstacolo minus VicinanzaEndLine
        // minus one step.
        obsNumber = obstaclesComponent(level);

        // An empty Obstacles array skips the loop entirely; the end line below is still
        // positioned.
        for (int i = 0; i < Obstacles.Length; i++)
        {
            // All five cases, for 3 to 7 obstacles, follow one pattern. They hide objects not
            // named, put named obstacle k at slot k - 1, and activate stars 0 to n - 1.
            switch (obsNumber)//deciding the number of obstacles to be loaded
            {
                case 3:

                    // Hides every object not named for this level. Nothing in this class
                    // reactivates an object, so a hidden obstacle stays hidden for the rest of the
                    // scene.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3)
                    {
                        Obstacles[i].SetActive(false);
                    }

                    // The checks below are separate ifs, not else-ifs. If a level listed the same
                    // name twice, the object would be moved twice and the later slot would win.
                    if (Obstacles[i].name == Obs1)
                    {
                        // First slot, with no offset added.
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        // Second slot, one step along DistanzaFraOstacoli. With PosPrimoOstacolo
                        // (2, 0) and a step of (10, 0), this is (12, 0).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }

                    if (Obstacles[i].name == Obs3)
                    {
                        // Third slot, two steps from the start: (22, 0) in the same example.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }

                    // Runs once for every element of Obstacles, activating the same three stars
                    // each time; the end state matches activating them once. Stars needs at least
                    // three children here.
                    for (int j = 0; j < 3; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;

                case 4:

                    // Same hiding rule as the three-obstacle case, with a fourth allowed name.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3 && Obstacles[i].name != Obs4)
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
                        // Fourth slot, three steps out: (32, 0) with the example values used
                        // above.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }

                    // Four stars, so Stars needs at least four children for levels 21 to 40.
                    for (int j = 0; j < 4; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;

                case 5:

                    // Five allowed names; anything else in Obstacles is deactivated.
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
                        // Fifth slot, four steps from PosPrimoOstacolo: (42, 0) in the running
                        // example.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 4, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 4);
                    }

                    // Five stars, so Stars needs at least five children for levels 41 to 60.
                    for (int j = 0; j < 5; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;

                case 6:

                    // Six allowed names; anything else in Obstacles is deactivated.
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
                        // Sixth slot, five steps out: (52, 0) in the running example.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 5, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 5);
                    }

                    // Six stars, so Stars needs at least six children for levels 61 to 80.
                    for (int j = 0; j < 6; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;

                case 7:

                    // Seven allowed names, the most any level uses. Anything else in Obstacles is
                    // deactivated.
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
                        // Seventh and last slot, six steps out: (62, 0) in the running example.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 6, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 6);
                    }

                    // Seven stars, the largest index read, so Stars needs at least seven children
                    // for levels 81 to 100.
                    for (int j = 0; j < 7; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
            }
        }

        // The end line goes at the slot one past the last obstacle, minus VicinanzaEndLine. For 3
        // obstacles with PosPrimoOstacolo (2, 0), step (10, 0) and VicinanzaEndLine (3, 0): x = 2
        // - 3 + 10 * 3 = 29 and y = 0 - 0 + 0 * 3 = 0. That puts it 7 units past the third
        // obstacle at 22.
        EndLine.GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x - VicinanzaEndLine.x + DistanzaFraOstacoli.x * obsNumber, PosPrimoOstacolo.y - VicinanzaEndLine.y + DistanzaFraOstacoli.y * obsNumber);
    }

    /// <summary>
    /// Lookup table from level number to obstacle names. It writes names into Obs1 onward in row
    /// order and returns how many it wrote. Levels 1 to 20 return 3, 21 to 40 return 4, 41 to 60
    /// return 5, 61 to 80 return 6, and 81 to 100 return 7. Only the needed fields are written, so
    /// higher ones keep older values. Names must equal GameObject names in Obstacles exactly,
    /// including case, because levelComponent compares them with ==.
    /// </summary>
    int obstaclesComponent(int level)
    {
        switch (level)
        {
            #region LivelliDa1A20

            // Assignment order is row order: Obs1 sits at PosPrimoOstacolo, Obs2 one step further
            // and Obs3 two steps further.
            case 1:
                Obs1 = "PA1";
                Obs2 = "PD3";
                Obs3 = "PB2";
                return 3;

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

            #endregion
            #region LivelliDa21A40

            // From level 21 a fourth name is set. The return value must equal the number of names
            // written, because levelComponent uses it to choose which Obs fields to read and how
            // many stars to show.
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

            #endregion
            #region LivelliDa41A60

            // From level 41 a fifth name is set and 5 is returned; Obs6 and Obs7 are not written.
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

            #endregion
            #region LivelliDa61A80

            // From level 61 a sixth name is set and 6 is returned; Obs7 is not written.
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

            case 80:
                Obs1 = "PD3";
                Obs2 = "PB3";
                Obs3 = "PD1";
                Obs4 = "PB2";
                Obs5 = "PD2";
                Obs6 = "PD4";
                return 6;

            #endregion
            #region LivelliDa81A100

            // From level 81 all seven fields are written and 7 is returned, the highest count
            // levelComponent handles.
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

            // Last defined level. Changing the order of these names changes which slot each
            // obstacle takes, even with the same set of names.
            case 100:
                Obs1 = "PK3";
                Obs2 = "PI3";
                Obs3 = "PE3";
                Obs4 = "PJ3";
                Obs5 = "PG4";
                Obs6 = "PC3";
                Obs7 = "PF2";
                return 7;
            #endregion
            // Catches 0, negative numbers and anything above 100. It logs and returns -1 without
            // writing any Obs field, so values set by an earlier call remain.
            default:
                Debug.Log("ERRORE NELL'OBSTACLES COMPONENT");
                return -1;
        }

    }
    #endregion
}

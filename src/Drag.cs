/*
 * Builds one level of an obstacle-and-stars minigame by choosing, for a level number, which named
 * obstacles appear, where they go and where the end line sits. Start reads the level number from
 * GameController.instance, or from the Inspector when Test is set, and passes it to
 * levelComponent. levelComponent first calls obstaclesComponent, which writes the chosen names
 * into the fields Obs1 to Obs7 and returns how many of them apply. levelComponent then hides every
 * other obstacle in Obstacles, lines the chosen ones up, switches on the same number of star icons
 * and places EndLine after the last slot. Outside test mode, UpdateTime also adds one to a saved
 * counter every second.
 */
using UnityEngine;
using UnityEngine.UI;
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Scene obstacles that obstaclesComponent picks from. They are matched only by exact
    /// GameObject name against Obs1 to Obs7, so renaming one in the scene drops it from every level
    /// that lists the old name.
    /// </summary>
    public GameObject[] Obstacles;
    /// <summary>
    /// Star icons are enabled by child index, from child 0 up to the obstacle count minus one, so
    /// this object needs at least seven children for the seven-obstacle levels; GetChild throws on
    /// an index past the last child.
    /// </summary>
    public GameObject Stars; //IMMAGINI DELLE STELLE NELL'INTERFACCIA

    /// <summary>
    /// Moved by levelComponent to the slot after the last obstacle, pulled back by
    /// VicinanzaEndLine.
    /// </summary>
    public GameObject EndLine;

    /// <summary>
    /// Shows "TEST - n" in test mode, otherwise the game mode and level number from GameController.
    /// </summary>
    public Text LevelText;
    public Text EnergyText;

    /// <summary>
    /// Filled only outside test mode; levelComponent takes its own parameter of the same name,
    /// which hides this field inside that method.
    /// </summary>
    int level;
    /// <summary>
    /// Seconds counter loaded from and saved back to GameController under the key
    /// "time_away_from_map"; UpdateTime raises it by one on each call.
    /// </summary>
    int time_away_from_map;
    /// <summary>
    /// Obs1 to Obs7 are written by obstaclesComponent and read by levelComponent. A level only
    /// overwrites the first N of them, so higher slots keep names from an earlier call, but
    /// levelComponent never reads past slot N for that level.
    /// </summary>
    string Obs1;
    string Obs2;
    string Obs3;
    string Obs4;
    string Obs5;
    string Obs6;
    string Obs7;
    string obsTemp;
    /// <summary>
    /// Return value of obstaclesComponent: 3 to 7 for a known level, -1 otherwise. It picks the
    /// branch in levelComponent and multiplies the step for the end line.
    /// </summary>
    int obsNumber;

    /// <summary>
    /// PosPrimoOstacolo is the position of Obs1, DistanzaFraOstacoli is the step added once for
    /// each later obstacle, and VicinanzaEndLine is subtracted from the slot that follows the last
    /// obstacle to place EndLine. All three are set in the Inspector and read only in
    /// levelComponent.
    /// </summary>
    [Header("Imposta le distanze")]
    //imposta le distanze degli ostacoli ad ogni livello (nell'immagine nella cartella Scripts)
    public Vector2 PosPrimoOstacolo;
    /// <summary>
    /// The k-th obstacle (Obs1 is k = 0) goes to PosPrimoOstacolo + DistanzaFraOstacoli * k,
    /// applied to x and y separately.
    /// </summary>
    public Vector2 DistanzaFraOstacoli;
    /// <summary>
    /// With PosPrimoOstacolo (2, 0), step (3, 0) and this vector (1, 0), a 3-obstacle level puts
    /// EndLine at x = 2 - 1 + 3 * 3 = 10, one unit before the free slot at 11.
    /// </summary>
    public Vector2 VicinanzaEndLine;

    /// <summary>
    /// When true, Start loads LevelTest and skips the saved counter, the scene-name call and
    /// GameController's current level.
    /// </summary>
    public bool Test;
    /// <summary>
    /// Level number used only when Test is true; it goes through the same obstaclesComponent table,
    /// so it should be between 1 and 100.
    /// </summary>
    public int LevelTest;

    // Start is called before the first frame update
    void Start()
    {
        // Copies the Inspector flag into GameController first, so the branch below and any other
        // code that reads TestMinigames sees this scene's setting.
        GameController.instance.TestMinigames = Test;
        // The flag is read back from GameController right after being set, so it always equals
        // Test at this point.
        if (GameController.instance.TestMinigames)
        {
            //Se Test è true vuol dire che ci troviamo in una scena di prova che non fa parte del gioco effettivo
            //qua carico un livello di prova.
            levelComponent(LevelTest);
            // In test mode the field level is never set and stays 0; only this label and
            // levelComponent use LevelTest.
            LevelText.text = "TEST - " + LevelTest;
        }

        else
        {

            // Reads the stored counter before the repeating call starts adding to it, so time is
            // added to the saved total.
            time_away_from_map = GameController.instance.loadInt("time_away_from_map");
            // A first delay of 0 runs UpdateTime at once, then once every second while this
            // component stays enabled.
            InvokeRepeating("UpdateTime", 0, 1);
            // Hands the active scene's name to GameController before the level is built.
            GameController.instance.setCurrentSceneName(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

            //qua carico il livello in base a che livello sto giocando
            level = GameController.instance.getCurrentLevel();
            // Builds the level from GameController's current level; a number with no entry in
            // obstaclesComponent leaves all obstacles as they are in the scene.
            levelComponent(level);
            // Asks GameController for the current level a second time for the label instead of
            // using the field, so both come from the same getter.
            LevelText.text = GameController.instance.getCurrentGameMode() + " - " + GameController.instance.getCurrentLevel();
            // Log line made of GameController's debug prefix, the scene name and the level number
            // that was loaded.
            Debug.Log(GameController.instance.debugNumber() + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + ": Carico il livello Classic con impostazione " + level);
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating from Start, so renaming this method stops the counter
    /// without any compile error.
    /// </summary>
    void UpdateTime()
    {
        time_away_from_map += 1;
        // Saves after every tick, so the stored value is at most one second behind even if the
        // scene is left between calls.
        GameController.instance.save("time_away_from_map", time_away_from_map);
    }

    /// <summary>
    /// Placement works in three steps: pick names and a count, walk every obstacle once to hide,
    /// move or leave it, then place EndLine from the same count. Obstacles whose names are chosen
    /// are never set active here, so they must already be active in the scene to be seen.
    /// </summary>
    void levelComponent(int level)
    {
        // Must run before the loop because it fills Obs1 to Obs7, which the loop compares names
        // against.
        obsNumber = obstaclesComponent(level);
        //Con questo ciclo for imposto le posizioni degli ostacoli
        for (int i = 0; i < Obstacles.Length; i++)
        {
            // The count picks a branch that compares only the first N names; for -1 no case
            // matches, so every obstacle keeps its scene state and position and the loop does
            // nothing.
            switch (obsNumber)
            {
                // Three-obstacle levels, 1 to 20. Each obstacle is tested against all three names,
                // so one named in the list is moved and one not named is hidden.
                case 3:
                    // String equality is exact and case-sensitive; an obstacle whose name is none
                    // of the three is turned off.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        // Assigning a Vector2 to position sets z to 0, so each placed obstacle
                        // ends up in the z = 0 plane.
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        // Offsets of 1 and 2 steps for Obs2 and Obs3; with PosPrimoOstacolo (2, 0)
                        // and step (3, 0), Obs3 lands at (8, 0).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    // Runs again for every obstacle in the outer loop; turning on stars that are
                    // already on changes nothing, and the result is that stars 0 to 2 are on.
                    for (int j = 0; j < 3; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
                // Four-obstacle levels, 21 to 40: same rules, with Obs4 three steps from the
                // first.
                case 4:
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
                        // With the step (3, 0) from above, Obs4 is at x = 2 + 3 * 3 = 11.
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }
                    // Needs a fourth child under Stars.
                    for (int j = 0; j < 4; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
                // Five-obstacle levels, 41 to 60, with offsets of 0 to 4 steps.
                case 5:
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
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 4, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 4);
                    }
                    // Turns on stars 0 to 4; stars above index 4 are not switched off here and
                    // keep their scene state.
                    for (int j = 0; j < 5; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
                // Six-obstacle levels, 61 to 80, with offsets of 0 to 5 steps.
                case 6:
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
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 5, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 5);
                    }
                    // Needs at least six children under Stars.
                    for (int j = 0; j < 6; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
                // Seven-obstacle levels, 81 to 100, with offsets of 0 to 6 steps; all seven name
                // fields are in use.
                case 7:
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
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 6, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 6);
                    }
                    // Needs seven children under Stars, the largest count any level asks for.
                    for (int j = 0; j < 7; j++)
                    {
                        Stars.transform.GetChild(j).gameObject.SetActive(true);
                    }
                    break;
            }
        }
        // Runs even when obsNumber is -1: with the sample vectors EndLine then goes to x = 2 - 1 -
        // 3 = -2, before the first obstacle.
        EndLine.GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x - VicinanzaEndLine.x + DistanzaFraOstacoli.x * obsNumber, PosPrimoOstacolo.y - VicinanzaEndLine.y + DistanzaFraOstacoli.y * obsNumber);
    }

    /// <summary>
    /// Fixed table from level number to an ordered list of obstacle names. Order matters because
    /// the first name is placed at PosPrimoOstacolo and each later one a step further. The count
    /// grows with the level in bands of twenty, from 3 up to 7.
    /// </summary>
    int obstaclesComponent(int level)
    {
        // Only 1 to 100 are matched; 0, negative or larger numbers fall through to the log and -1.
        switch (level)
        {
            // Levels 1 to 20 fill only Obs1 to Obs3 and return 3.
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
                // The same name can come back in several levels and in any slot; each level is
                // built fresh from its own list.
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

            // Levels 21 to 40 fill Obs1 to Obs4 and return 4.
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
                // The four names here are all different, so four obstacles show; a name repeated
                // within one level would leave fewer obstacles than stars.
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


            // Levels 41 to 60 fill Obs1 to Obs5 and return 5.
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

            // Levels 61 to 80 fill Obs1 to Obs6 and return 6.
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

            // Levels 81 to 100 fill all seven name fields and return 7.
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
            // Last entry in the table; adding a level 101 needs a new case here, and more than
            // seven obstacles would also need new fields, a new branch in levelComponent and more
            // star children.
            case 100:
                Obs1 = "PK3";
                Obs2 = "PI3";
                Obs3 = "PE3";
                Obs4 = "PJ3";
                Obs5 = "PG4";
                Obs6 = "PC3";
                Obs7 = "PF2";
                return 7;

        }
        // Reached only when no case returns; the name fields keep whatever an earlier call left in
        // them.
        Debug.Log("ERRORE NELL'OBSTACLES COMPONENT");
        // -1 matches no branch in levelComponent, so nothing is hidden or moved, but EndLine is
        // still placed with this value as the step count.
        return -1;
    }
}

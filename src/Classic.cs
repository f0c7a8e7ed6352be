/*
 * Sets up a level scene once on start. It picks a level number, looks up which named obstacles
 * that level uses, hides every other obstacle in the pool and lines the chosen ones up at a fixed
 * step, then places the end line near the spot after the last one. Start takes the level either
 * from the Test and LevelTest inspector fields or from GameController.instance, then hands it to
 * levelComponent. levelComponent first calls obstaclesComponent, which writes the names into the
 * Obs1 to Obs7 fields and returns how many apply; the placement loop then reads those fields, so
 * the two must run in that order. A separate helper raises, clamps, shows and saves an energy
 * percentage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene component whose inspector fields supply the obstacle pool, the end line, the two labels
/// and the layout vectors; all layout work happens once, from Start.
/// </summary>
public class Classic : MonoBehaviour
{
    /// <summary>
    /// Pool of obstacle objects, each matched against the level's Obs names by its GameObject name;
    /// an object whose name is not listed for the level is deactivated, and two objects sharing a
    /// listed name would both be moved to the same spot.
    /// </summary>
    public GameObject[] Obstacles;
    /// <summary>
    /// Moved after the obstacles; its position depends on the obstacle count, as computed at the
    /// end of levelComponent.
    /// </summary>
    public GameObject EndLine;

    /// <summary>
    /// Shows mode and level in normal play, or TEST and LevelTest in test mode.
    /// </summary>
    public Text LevelText;
    /// <summary>
    /// Written only by UpdateEnergy, as the energy value followed by a percent sign.
    /// </summary>
    public Text EnergyText;

    /// <summary>
    /// Set from GameController in normal play; in test mode it keeps the int default 0 and
    /// LevelTest is used instead.
    /// </summary>
    private int level;
    /// <summary>
    /// Kept at or below 100 by UpdateEnergy; this class never loads it, so it starts at 0 and the
    /// first UpdateEnergy call shows 1%.
    /// </summary>
    private int energy;

    /// <summary>
    /// Obstacle names for the current level, written by obstaclesComponent in slot order; only the
    /// first obsNumber are set for a level, and the rest keep any earlier value or null, which does
    /// no harm because each placement case compares only the first obsNumber fields.
    /// </summary>
    private string Obs1, Obs2, Obs3, Obs4, Obs5, Obs6, Obs7;
    private string obsTemp;
    /// <summary>
    /// Count returned by obstaclesComponent: 3 to 7 for levels 1 to 100, or -1 for any other level;
    /// it selects the placement case and scales the end line offset.
    /// </summary>
    private int obsNumber;

    /// <summary>
    /// World position of slot 0; the obstacle in slot k goes to this plus k times
    /// DistanzaFraOstacoli, on both axes.
    /// </summary>
    public Vector2 PosPrimoOstacolo;
    /// <summary>
    /// Step between consecutive obstacle slots; a zero vector would stack every listed obstacle on
    /// PosPrimoOstacolo.
    /// </summary>
    public Vector2 DistanzaFraOstacoli;
    /// <summary>
    /// Offset subtracted from the spot one step past the last obstacle to get the end line
    /// position.
    /// </summary>
    public Vector2 VicinanzaEndLine;

    /// <summary>
    /// When set, Start skips GameController entirely, builds LevelTest and writes no log line.
    /// </summary>
    public bool Test;
    /// <summary>
    /// Level built in test mode; it must be 1 to 100 to get a layout.
    /// </summary>
    public int LevelTest;

    /// <summary>
    /// Unity runs Start once, before the component's first frame update, so changing Test or
    /// LevelTest afterwards does not rebuild the current layout.
    /// </summary>
    void Start()
    {
        if(Test)
        {
            // The test branch builds the layout before writing the label, the same order as the
            // normal branch.
            levelComponent(LevelTest);

            LevelText.text = "TEST" + " - " + LevelTest;
        }
        else
        {
            // The scene name is handed to GameController before the level is read; the level
            // itself comes from GameController, not from the scene.
            GameController.instance.setCurrentSceneName(SceneManager.GetActiveScene().name);

            // Must be within 1 to 100 for obstaclesComponent to find a layout; any other value
            // gives -1, and then no obstacle is hidden or moved.
            level = GameController.instance.getCurrentLevel();

            levelComponent(level);

            // Reads mode and level from GameController again instead of using the cached level
            // field.
            LevelText.text = GameController.instance.getCurrentGameMode() + " - " + GameController.instance.getCurrentLevel();

            // Log line prefixed with GameController's debugNumber and the scene name; it reports
            // the level value that was passed to levelComponent.
            Debug.Log(GameController.instance.debugNumber() + SceneManager.GetActiveScene().name + ": Carico il livello Classic con impostazione " + level);
        }
    }

    /// <summary>
    /// Adds one percent, clamps the result at 100, then shows it and saves it under the key
    /// "energy" through GameController.instance.save. Example: at 99 a call gives 100; at 100 it
    /// becomes 101 and is clamped back to 100, so the shown and saved value never exceeds 100.
    /// </summary>
    private void UpdateEnergy()
    {       
        energy += 1;
        // No lower bound is needed here because this method only ever raises the value.
        if(energy > 100)
        {
            energy = 100;
        }                
        EnergyText.text = energy.ToString() + "%";
        // Saved on every call, including calls that leave the value unchanged at 100.
        GameController.instance.save("energy", energy);
    }

    /// <summary>
    /// Turns a level number into a layout: it fetches the names and count, then for every pool
    /// object either deactivates it or, if its name is the k-th listed name, moves it to slot k.
    /// Listed objects are never reactivated here, so they must already be active in the scene to
    /// appear.
    /// </summary>
    private void levelComponent(int level)
    {                                                                 
        // Must run before the loop, since it fills Obs1 to Obs7, which the loop compares names
        // against.
        obsNumber = obstaclesComponent(level);

        // One pass over the whole pool; for each object the switch on obsNumber decides which of
        // Obs1 to Obs7 count as in use.
        for (int i = 0; i < Obstacles.Length; i++)
        {
            // Cases 3 to 7 share one pattern: hide anything not among the first obsNumber names,
            // then place each listed name at PosPrimoOstacolo plus its index times
            // DistanzaFraOstacoli. An obsNumber of -1 matches no case, leaving every object as it
            // was.
            switch(obsNumber)
            {
                // Three obstacles, used by levels 1 to 20; Obs4 to Obs7 are ignored even if an
                // earlier call set them.
                case 3:
                    // Deactivates any object whose name is none of the three listed names; names
                    // compare with ordinal string equality, so case and spacing must match
                    // exactly.
                    if (Obstacles[i].name != Obs1 && Obstacles[i].name != Obs2 && Obstacles[i].name != Obs3)
                    {
                        Obstacles[i].SetActive(false);
                    }
                    if (Obstacles[i].name == Obs1)
                    {
                        // Assigning a Vector2 to position converts it to a Vector3 with z set to
                        // 0, so the obstacle's depth is reset as well.
                        Obstacles[i].GetComponent<Transform>().position = PosPrimoOstacolo;
                    }
                    if (Obstacles[i].name == Obs2)
                    {
                        // Slot 1: with PosPrimoOstacolo (2, 0) and DistanzaFraOstacoli (5, 0) this
                        // gives (2 + 5 * 1, 0) = (7, 0); slot 2 below gives (12, 0).
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 1, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 1);
                    }
                    if (Obstacles[i].name == Obs3)
                    {
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 2, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 2);
                    }
                    break;
                // Four obstacles, levels 21 to 40; the same checks with Obs4 added, placed at slot
                // 3.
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
                        Obstacles[i].GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x + DistanzaFraOstacoli.x * 3, PosPrimoOstacolo.y + DistanzaFraOstacoli.y * 3);
                    }
                    break;
                // Five obstacles, levels 41 to 60; Obs5 goes to slot 4.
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
                    break;
                // Six obstacles, levels 61 to 80; Obs6 goes to slot 5.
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
                    break;
                // Seven obstacles, levels 81 to 100; Obs7 at slot 6 is the farthest any obstacle
                // is placed.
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
                    break;
            }          
        }

        // The end line goes to slot obsNumber, one step past the last obstacle, pulled back by
        // VicinanzaEndLine. Example: PosPrimoOstacolo (2, 0), DistanzaFraOstacoli (5, 0),
        // VicinanzaEndLine (1, 0) and 3 obstacles give x = 2 - 1 + 5 * 3 = 16, four units past the
        // last obstacle at 12. With obsNumber -1 the same formula gives 2 - 1 - 5 = -4, one step
        // before slot 0.
        EndLine.GetComponent<Transform>().position = new Vector2(PosPrimoOstacolo.x - VicinanzaEndLine.x + DistanzaFraOstacoli.x * obsNumber, PosPrimoOstacolo.y - VicinanzaEndLine.y + DistanzaFraOstacoli.y * obsNumber);
    }
       
    /// <summary>
    /// Lookup table from level number to obstacle names: each case writes Obs1 to ObsN in slot
    /// order and returns N. Levels 1 to 20 return 3, 21 to 40 return 4, 41 to 60 return 5, 61 to 80
    /// return 6 and 81 to 100 return 7, so the count grows by one every twenty levels. Fields
    /// beyond N are not cleared.
    /// </summary>
    private int obstaclesComponent(int level)
    {
        // Assignment order matters: Obs1 is placed at PosPrimoOstacolo and each later field one
        // step further along.
        switch(level)
        {
            // Levels 1 to 20 set only Obs1 to Obs3.
            case 1:
                Obs1 = "A1";
                // A name can recur across levels in different slots, so each level fixes the slot
                // anew; here D3 takes slot 1, and level 9 also puts it in slot 1 after a different
                // first obstacle.
                Obs2 = "D3";
                Obs3 = "B2";                              
                return 3;                               
            case 2:
                Obs1 = "A3";
                Obs2 = "G3";
                Obs3 = "E1";
                return 3;
            case 3:
                Obs1 = "D1";
                Obs2 = "A2";
                Obs3 = "K3";
                return 3;
            case 4:
                Obs1 = "C1";
                Obs2 = "A1";
                Obs3 = "I1";
                return 3;
            case 5:
                Obs1 = "B3";
                Obs2 = "C3";
                Obs3 = "F4";
                return 3;
            case 6:
                Obs1 = "A4";
                Obs2 = "F2";
                Obs3 = "B1";
                return 3;
            case 7:
                Obs1 = "G1";
                Obs2 = "A2";
                Obs3 = "E2";
                return 3;
            case 8:
                Obs1 = "I3";
                Obs2 = "C2";
                Obs3 = "D1";
                return 3;
            case 9:
                Obs1 = "J1";
                Obs2 = "D3";
                Obs3 = "A4";
                return 3;
            case 10:
                Obs1 = "B2";
                Obs2 = "H3";
                Obs3 = "C4";
                return 3;
            case 11:
                Obs1 = "H1";
                Obs2 = "E1";
                Obs3 = "B1";
                return 3;
            case 12:
                Obs1 = "K1";
                Obs2 = "A1";
                Obs3 = "K3";
                return 3;
            case 13:
                Obs1 = "I1";
                Obs2 = "F3";
                Obs3 = "E3";
                return 3;
            case 14:
                Obs1 = "B4";
                Obs2 = "C1";
                Obs3 = "G2";
                return 3;
            case 15:
                Obs1 = "F4";
                Obs2 = "B2";
                Obs3 = "C4";
                return 3;
            case 16:
                Obs1 = "A3";
                Obs2 = "E2";
                Obs3 = "J3";
                return 3;
            case 17:
                Obs1 = "E4";
                Obs2 = "D3";
                Obs3 = "L1";
                return 3;
            case 18:
                Obs1 = "C3";
                Obs2 = "B3";
                Obs3 = "I2";
                return 3;
            case 19:
                Obs1 = "D2";
                Obs2 = "A2";
                Obs3 = "F2";
                return 3;
            case 20:
                Obs1 = "H4";
                Obs2 = "C2";
                Obs3 = "L2";
                return 3;
            // From level 21 onward the cases also set Obs4 and return 4.
            case 21:
                Obs1 = "A3";
                Obs2 = "D4";
                Obs3 = "G3";
                Obs4 = "I3";
                return 4;
            case 22:
                Obs1 = "B1";
                Obs2 = "F1";
                Obs3 = "C4";
                Obs4 = "K1";
                return 4;
            case 23:
                Obs1 = "G4";
                Obs2 = "B4";
                Obs3 = "H3";
                Obs4 = "C1";
                return 4;
            case 24:
                Obs1 = "F3";
                Obs2 = "H2";
                Obs3 = "A4";
                Obs4 = "J2";
                return 4;
            case 25:
                Obs1 = "C2";
                Obs2 = "I4";
                Obs3 = "A1";
                Obs4 = "L2";
                return 4;
            case 26:
                Obs1 = "E3";
                Obs2 = "L3";
                Obs3 = "J2";
                Obs4 = "D3";
                return 4;
            case 27:
                Obs1 = "K2";
                Obs2 = "B1";
                Obs3 = "H4";
                Obs4 = "E4";
                return 4;
            case 28:
                Obs1 = "J4";
                Obs2 = "F2";
                Obs3 = "A2";
                Obs4 = "K4";
                return 4;
            case 29:    
                Obs1 = "L4";
                Obs2 = "D1";
                Obs3 = "I2";
                Obs4 = "B3";
                return 4;
            case 30:
                Obs1 = "C3";
                Obs2 = "H3";
                Obs3 = "G1";
                Obs4 = "A4";
                return 4;
            case 31:
                Obs1 = "J1";
                Obs2 = "E1";
                Obs3 = "F3";
                Obs4 = "G4";
                return 4;
            case 32:
                Obs1 = "B4";
                Obs2 = "K2";
                Obs3 = "K3";
                Obs4 = "H1";
                return 4;
            case 33:
                Obs1 = "I4";
                Obs2 = "D2";
                Obs3 = "L1";
                Obs4 = "E2";
                return 4;
            case 34:
                Obs1 = "F1";
                Obs2 = "G2";
                Obs3 = "B2";
                Obs4 = "L3";
                return 4;
            case 35:
                Obs1 = "I3";
                Obs2 = "I1";
                Obs3 = "I4";
                Obs4 = "I2";
                return 4;
            case 36:
                Obs1 = "C3";
                Obs2 = "F3";
                Obs3 = "D4";
                Obs4 = "A3";
                return 4;
            case 37:
                Obs1 = "H4";
                Obs2 = "C2";
                Obs3 = "J2";
                Obs4 = "F1";
                return 4;
            case 38:
                Obs1 = "K4";
                Obs2 = "H2";
                Obs3 = "C1";
                Obs4 = "L4";
                return 4;
            case 39:
                Obs1 = "F4";
                Obs2 = "D4";
                Obs3 = "E3";
                Obs4 = "C4";
                return 4;
            case 40:
                Obs1 = "J2";
                Obs2 = "J3";
                Obs3 = "J1";
                Obs4 = "J4";
                return 4;
            // From level 41 onward Obs5 is set as well and 5 is returned.
            case 41:
                Obs1 = "G2";
                Obs2 = "L1";
                Obs3 = "A1";
                Obs4 = "H3";
                Obs5 = "I1";
                return 5;
            case 42:
                Obs1 = "B4";
                Obs2 = "E4";
                Obs3 = "K4";
                Obs4 = "C2";
                Obs5 = "H2";
                return 5;
            case 43:
                Obs1 = "I4";
                Obs2 = "D2";
                Obs3 = "C3";
                Obs4 = "F2";
                Obs5 = "L2";
                return 5;
            case 44:
                Obs1 = "K1";
                Obs2 = "G1";
                Obs3 = "B1";
                Obs4 = "I3";
                Obs5 = "H4";
                return 5;
            case 45:
                Obs1 = "E2";
                Obs2 = "F1";
                Obs3 = "E3";
                Obs4 = "E1";
                Obs5 = "E4";
                return 5;
            case 46:
                Obs1 = "L4";
                Obs2 = "J4";
                Obs3 = "G3";
                Obs4 = "F4";
                Obs5 = "C1";
                return 5;
            case 47:
                Obs1 = "K2";
                Obs2 = "B3";
                Obs3 = "D4";
                Obs4 = "I4";
                Obs5 = "H1";
                return 5;
            case 48:
                Obs1 = "G4";
                Obs2 = "L3";
                Obs3 = "J3";
                Obs4 = "A2";
                Obs5 = "D2";
                return 5;
            case 49:
                Obs1 = "C4";
                Obs2 = "I1";
                Obs3 = "K1";
                Obs4 = "G1";
                Obs5 = "B4";
                return 5;
            case 50:
                Obs1 = "H4";
                Obs2 = "F4";
                Obs3 = "F2";
                Obs4 = "H3";
                Obs5 = "F3";
                return 5;
            case 51:
                Obs1 = "L1";
                Obs2 = "D1";
                Obs3 = "L3";
                Obs4 = "J1";
                Obs5 = "H2";
                return 5;
            case 52:
                Obs1 = "I3";
                Obs2 = "E3";
                Obs3 = "C2";
                Obs4 = "K3";
                Obs5 = "J4";
                return 5;
            case 53:
                Obs1 = "D4";
                Obs2 = "A3";
                Obs3 = "I2";
                Obs4 = "K2";
                Obs5 = "H1";
                return 5;
            case 54:
                Obs1 = "L4";
                Obs2 = "J3";
                Obs3 = "E4";
                Obs4 = "D3";
                Obs5 = "K4";
                return 5;
            case 55:
                Obs1 = "G2";
                Obs2 = "L2";
                Obs3 = "A4";
                Obs4 = "G3";
                Obs5 = "E1";
                return 5;
            case 56:
                Obs1 = "K1";
                Obs2 = "I4";
                Obs3 = "G4";
                Obs4 = "D2";
                Obs5 = "B3";
                return 5;
            case 57:
                Obs1 = "D1";
                Obs2 = "F1";
                Obs3 = "J2";
                Obs4 = "C3";
                Obs5 = "L4";
                return 5;
            case 58:
                Obs1 = "H1";
                Obs2 = "D4";
                Obs3 = "B2";
                Obs4 = "I2";
                Obs5 = "K3";
                return 5;
            case 59:
                Obs1 = "J3";
                Obs2 = "L1";
                Obs3 = "E2";
                Obs4 = "J1";
                Obs5 = "G3";
                return 5;
            case 60:
                Obs1 = "L3";
                Obs2 = "G1";
                Obs3 = "K2";
                Obs4 = "A1";
                Obs5 = "J2";
                return 5;
            // From level 61 onward Obs6 is set as well and 6 is returned.
            case 61:
                Obs1 = "I3";
                Obs2 = "B2";
                Obs3 = "K4";
                Obs4 = "H2";
                Obs5 = "E3";
                Obs6 = "J4";
                return 6;
            case 62:
                Obs1 = "F1";
                Obs2 = "D2";
                Obs3 = "B4";
                Obs4 = "F4";
                Obs5 = "K3";
                Obs6 = "G4";
                return 6;
            case 63:
                Obs1 = "A3";
                Obs2 = "L2";
                Obs3 = "F3";
                Obs4 = "G2";
                Obs5 = "C4";
                Obs6 = "E4";
                return 6;
            case 64:
                Obs1 = "K2";
                Obs2 = "H2";
                Obs3 = "E2";
                Obs4 = "D3";
                Obs5 = "L3";
                Obs6 = "H4";
                return 6;
            case 65:
                Obs1 = "G1";
                Obs2 = "H1";
                Obs3 = "G4";
                Obs4 = "G3";
                Obs5 = "G2";
                Obs6 = "H2";
                return 6;
            case 66:
                Obs1 = "L2";
                Obs2 = "H3";
                Obs3 = "I1";
                Obs4 = "J4";
                Obs5 = "D1";
                Obs6 = "A4";
                return 6;
            case 67:
                Obs1 = "B3";
                Obs2 = "J1";
                Obs3 = "E1";
                Obs4 = "L1";
                Obs5 = "K1";
                Obs6 = "G2";
                return 6;
            case 68:
                Obs1 = "J3";
                Obs2 = "F2";
                Obs3 = "C4";
                Obs4 = "L4";
                Obs5 = "H1";
                Obs6 = "C1";
                return 6;
            case 69:
                Obs1 = "A2";
                Obs2 = "K4";
                Obs3 = "B1";
                Obs4 = "I4";
                Obs5 = "J2";
                Obs6 = "E3";
                return 6;
            case 70:
                Obs1 = "L2";
                Obs2 = "K3";
                Obs3 = "L3";
                Obs4 = "K4";
                Obs5 = "L4";
                Obs6 = "L1";
                return 6;
            case 71:
                Obs1 = "G4";
                Obs2 = "C1";
                Obs3 = "J4";
                Obs4 = "E2";
                Obs5 = "F4";
                Obs6 = "K3";
                return 6;
            case 72:
                Obs1 = "I3";
                Obs2 = "C3";
                Obs3 = "A3";
                Obs4 = "J3";
                Obs5 = "G3";
                Obs6 = "F1";
                return 6;
            case 73:
                Obs1 = "C2";
                Obs2 = "H3";
                Obs3 = "L4";
                Obs4 = "G1";
                Obs5 = "A1";
                Obs6 = "B4";
                return 6;
            case 74:
                Obs1 = "L1";
                Obs2 = "J2";
                Obs3 = "E1";
                Obs4 = "A4";
                Obs5 = "H4";
                Obs6 = "I2";
                return 6;
            case 75:
                Obs1 = "F3";
                Obs2 = "D2";
                Obs3 = "B2";
                Obs4 = "F2";
                Obs5 = "K2";
                Obs6 = "K1";
                return 6;
            case 76:
                Obs1 = "E4";
                Obs2 = "B1";
                Obs3 = "J1";
                Obs4 = "K4";
                Obs5 = "I1";
                Obs6 = "G4";
                return 6;
            case 77:
                Obs1 = "D4";
                Obs2 = "A2";
                Obs3 = "F4";
                Obs4 = "C3";
                Obs5 = "H1";
                Obs6 = "L3";
                return 6;
            case 78:
                Obs1 = "F2";
                Obs2 = "H3";
                Obs3 = "C4";
                Obs4 = "L2";
                Obs5 = "J3";
                Obs6 = "A1";
                return 6;
            case 79:
                Obs1 = "B4";
                Obs2 = "G3";
                Obs3 = "H4";
                Obs4 = "I4";
                Obs5 = "E3";
                Obs6 = "K2";
                return 6;
            case 80:
                Obs1 = "D3";
                Obs2 = "B3";
                Obs3 = "D1";
                Obs4 = "B2";
                Obs5 = "D2";
                Obs6 = "D4";
                return 6;
            // Levels 81 to 100 fill all seven fields and return 7, the largest count the placement
            // switch handles.
            case 81:
                Obs1 = "J4";
                Obs2 = "E4";
                Obs3 = "G2";
                Obs4 = "A3";
                Obs5 = "L4";
                Obs6 = "D3";
                Obs7 = "I3";
                return 7;
            case 82:
                Obs1 = "A4";
                Obs2 = "J2";
                Obs3 = "E2";
                Obs4 = "K1";
                Obs5 = "I2";
                Obs6 = "H2";
                Obs7 = "L3";
                return 7;
            case 83:
                Obs1 = "D2";
                Obs2 = "F3";
                Obs3 = "I1";
                Obs4 = "F1";
                Obs5 = "B2";
                Obs6 = "K3";
                Obs7 = "G1";
                return 7;
            case 84:
                Obs1 = "B3";
                Obs2 = "L2";
                Obs3 = "F4";
                Obs4 = "H3";
                Obs5 = "G4";
                Obs6 = "J1";
                Obs7 = "E1";
                return 7;
            case 85:
                Obs1 = "C2";
                Obs2 = "H1";
                Obs3 = "L1";
                Obs4 = "E3";
                Obs5 = "A2";
                Obs6 = "I4";
                Obs7 = "J4";
                return 7;
            case 86:
                Obs1 = "F1";
                Obs2 = "D1";
                Obs3 = "K4";
                Obs4 = "C3";
                Obs5 = "K2";
                Obs6 = "G2";
                Obs7 = "H4";
                return 7;
            case 87:
                Obs1 = "L4";
                Obs2 = "G3";
                Obs3 = "I2";
                Obs4 = "F2";
                Obs5 = "J2";
                Obs6 = "E4";
                Obs7 = "B1";
                return 7;
            case 88:
                Obs1 = "I3";
                Obs2 = "D4";
                Obs3 = "K1";
                Obs4 = "G1";
                Obs5 = "E2";
                Obs6 = "C1";
                Obs7 = "K4";
                return 7;
            case 89:
                Obs1 = "A3";
                Obs2 = "F3";
                Obs3 = "D2";
                Obs4 = "J1";
                Obs5 = "I1";
                Obs6 = "G2";
                Obs7 = "L2";
                return 7;
            case 90:
                Obs1 = "H3";
                Obs2 = "C4";
                Obs3 = "F4";
                Obs4 = "B4";
                Obs5 = "L1";
                Obs6 = "H2";
                Obs7 = "C1";
                return 7;
            case 91:
                Obs1 = "K2";
                Obs2 = "K3";
                Obs3 = "A1";
                Obs4 = "E1";
                Obs5 = "G4";
                Obs6 = "I4";
                Obs7 = "J3";
                return 7;
            case 92:
                Obs1 = "G1";
                Obs2 = "A4";
                Obs3 = "H4";
                Obs4 = "D3";
                Obs5 = "E4";
                Obs6 = "L3";
                Obs7 = "I3";
                return 7;
            case 93:
                Obs1 = "F2";
                Obs2 = "E3";
                Obs3 = "B3";
                Obs4 = "J4";
                Obs5 = "K1";
                Obs6 = "D4";
                Obs7 = "G3";
                return 7;
            case 94:
                Obs1 = "L3";
                Obs2 = "D1";
                Obs3 = "J2";
                Obs4 = "H2";
                Obs5 = "F3";
                Obs6 = "E2";
                Obs7 = "A2";
                return 7;
            case 95:
                Obs1 = "B2";
                Obs2 = "H1";
                Obs3 = "I4";
                Obs4 = "D2";
                Obs5 = "B1";
                Obs6 = "F1";
                Obs7 = "L4";
                return 7;
            case 96:
                Obs1 = "C4";
                Obs2 = "J3";
                Obs3 = "C2";
                Obs4 = "I1";
                Obs5 = "L2";
                Obs6 = "B4";
                Obs7 = "E1";
                return 7;
            case 97:
                Obs1 = "A4";
                Obs2 = "E4";
                Obs3 = "G3";
                Obs4 = "K2";
                Obs5 = "H3";
                Obs6 = "I2";
                Obs7 = "J1";
                return 7;
            case 98:
                Obs1 = "K1";
                Obs2 = "L4";
                Obs3 = "I4";
                Obs4 = "D4";
                Obs5 = "J4";
                Obs6 = "H4";
                Obs7 = "G2";
                return 7;
            case 99:
                Obs1 = "D3";
                Obs2 = "F3";
                Obs3 = "F4";
                Obs4 = "H2";
                Obs5 = "F1";
                Obs6 = "L1";
                Obs7 = "I2";
                return 7;
            // Last defined level; nothing wraps around, so level 101 falls through to default.
            case 100:
                Obs1 = "K3";
                Obs2 = "I3";
                Obs3 = "E3";
                Obs4 = "J3";
                Obs5 = "G4";
                Obs6 = "C3";
                Obs7 = "F2";
                return 7;
            // Any level outside 1 to 100, including 0 and negatives, logs an error and returns -1;
            // the Obs fields keep whatever names they held, and levelComponent then hides nothing
            // and moves no obstacle.
            default:
                Debug.Log("ERRORE NELL'OBSTACLES COMPONENT");
                return -1;
        }
    }
}

/*
 * Fills the UI Text on its own GameObject with one stored value, picked by a string key. Start
 * shows the key in scoreType once, and updateScore redraws the label with any key passed in; both
 * use the same mapping. Each branch reads from GameController.instance, and two branches also
 * write back: expLog saves playerLevel and scoreGameModeTotal saves totalCompletedLevels. Labels
 * reading those two keys therefore depend on which readers have already run. Unity does not order
 * Start calls across scripts by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreReader : MonoBehaviour
{
    /// <summary>
    /// The Text component is fetched again with GetComponent in every branch, so it must sit on the
    /// same GameObject as this script.
    /// </summary>
    Text scoreText;
    /// <summary>
    /// Matched against the case labels exactly and case-sensitively. The default "error" matches no
    /// label, so it falls to the default branch and shows "error".
    /// </summary>
    public string scoreType = "error";

    /// <summary>
    /// Scratch fields that each branch overwrites; they hold only the last value shown.
    /// </summary>
    int scoreInt;
    string scoreString;

    /// <summary>
    /// Read only by the "scoreGameModeName" branch. updateScore takes no mode name, so set this
    /// field first to show a different mode.
    /// </summary>
    public string gameModeName = "null";

    //Level
    string currentSceneName;
    /// <summary>
    /// Filled only by levelTextName.
    /// </summary>
    int currentLevel;

    // Start is called before the first frame update
    void Start()
    {
        // Runs once, so later changes to stored values stay off screen until something calls
        // updateScore.
        switch (scoreType)
        {
            case "Wheat":
                Magazzino("Wheat");
                break;
            case "Corn":
                Magazzino("Corn");
                break;
            case "Soybean":
                Magazzino("Soybean");
                break;
            case "Sugarcane":
                Magazzino("Sugarcane");
                break;
            case "Egg":
                Magazzino("Egg");
                break;
            case "Milk":
                Magazzino("Milk");
                break;
            case "Bacon":
                Magazzino("Bacon");
                break;
            case "Wool":
                Magazzino("Wool");
                break;
            case "Apple":
                Magazzino("Apple");
                break;
            case "Pear":
                Magazzino("Pear");
                break;
            case "Cherry":
                Magazzino("Cherry");
                break;
            case "Raspbarry":
                Magazzino("Raspbarry");
                break;
            case "exp":
                expLog();
                break;
            case "playLog":
                playLog();
                break;
            case "playerLog":
                playerLog();
                break;
            case "missionsLog":
                missionsLog();
                break;
            case "charactersLog":
                charactersLog();
                break;
            case "newsLog":
                newsLog();
                break;
            case "numGameOver":
                numGameOver();
                break;
            case "gamesPlayed":
                gamesPlayed();
                break;
            // Accepted so it does not reach the default branch, but it leaves the current text
            // unchanged.
            case "unlockedCharacters":
                break;
            case "playerLevel":
                playerLevel();
                break;
            case "playerName":
                playerName();
                break;
            case "totalCoins":
                totalCoins();
                break;
            case "totalCompletedLevels":
                totalCompletedLevels();
                break;
            case "scoreGameMode":
                scoreGameMode();
                break;
            case "scoreGameModeName":
                scoreGameModeName(gameModeName);
                break;
            case "scoreGameModeTotal":
                scoreGameModeTotal();
                break;
            case "levelTextName":
                levelTextName();
                break;
            default:
                // Any key not listed, including an empty string, shows the literal text "error".
                scoreText = GetComponent<Text>();
                scoreText.text = "error";
                break;
        }
    }

    /// <summary>
    /// Dispatches on its argument, not on scoreType, so a label can be redrawn with a different key
    /// than the one it started with.
    /// </summary>
    public void updateScore(string scoreTypeA)
    {
        switch (scoreTypeA)
        {
            //Risorse del magazzino
            case "Wheat":
            case "Corn":
            case "Soybean":
            case "Sugarcane":
            case "Egg":
            case "Milk":
            case "Bacon":
            case "Wool":
            case "Apple":
            case "Pear":
            case "Cherry":
            case "Raspbarry":
                // All twelve resource keys share Magazzino, so each key must match its stored name
                // exactly, spelling included.
                Magazzino(scoreTypeA);
                break;
            case "exp":
                expLog();
                break;
            case "playLog":
                playLog();
                break;
            case "playerLog":
                playerLog();
                break;
            case "missionsLog":
                missionsLog();
                break;
            case "charactersLog":
                charactersLog();
                break;
            case "newsLog":
                newsLog();
                break;
            case "numGameOver":
                numGameOver();
                break;
            case "gamesPlayed":
                gamesPlayed();
                break;
            case "unlockedCharacters":
                break;
            case "playerLevel":
                playerLevel();
                break;
            case "playerName":
                playerName();
                break;
            case "totalCoins":
                totalCoins();
                break;
            case "totalCompletedLevels":
                totalCompletedLevels();
                break;
            case "scoreGameMode":
                scoreGameMode();
                break;
            case "scoreGameModeName":
                scoreGameModeName(gameModeName);
                break;
            case "scoreGameModeTotal":
                scoreGameModeTotal();
                break;
            case "levelTextName":
                levelTextName();
                break;
            default:
                scoreText = GetComponent<Text>();
                scoreText.text = "error";
                break;
        }
    }

    /// <summary>
    /// Shows the int stored under the resource name as a bare number with no suffix.
    /// </summary>
    private void Magazzino(string risorsa)
    {
        scoreText = GetComponent<Text>();
        scoreText.text = GameController.instance.loadInt(risorsa).ToString();
    }
    private void expLog()
    {
        scoreText = GetComponent<Text>();
        scoreInt = GameController.instance.loadInt("exp");
        scoreText.text = scoreInt.ToString();
        //Player Level
        GameController.instance.save("playerLevel", (scoreInt / 100));
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Carico l'esperienza totale");
    }
    private void playLog()
    {
    }
    private void playerLog()
    {
        
    }
    private void missionsLog()
    {

    }
    private void charactersLog()
    {

    }
    private void newsLog()
    {

    }

    private void scoreGameMode()
    {
        scoreText = GetComponent<Text>();
        // Uses whatever mode GameController reports as current. The " / 100" suffix is fixed text,
        // not derived from the score.
        scoreInt = GameController.instance.scoreGameMode(GameController.instance.getCurrentGameMode());
        scoreText.text = scoreInt.ToString() + " / 100";
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Aggiorno lo score della game mode " + GameController.instance.getCurrentGameMode());
    }

    private void scoreGameModeName(string gameModeName)
    {
        scoreText = GetComponent<Text>();
        // The parameter shadows the field of the same name. It shows the same per-mode score as
        // scoreGameMode, but with a " %" suffix.
        scoreInt = GameController.instance.scoreGameMode(gameModeName);
        scoreText.text = scoreInt.ToString() + " %";
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Aggiorno lo score della game mode " + GameController.instance.getCurrentGameMode());
    }

    private void scoreGameModeTotal()
    {
        scoreText = GetComponent<Text>();
        // Adds three hard-coded modes, for example 40 + 25 + 10 = 75, shown as "75 / 300". Adding
        // a mode means changing both this sum and the 300 denominator.
        scoreInt = GameController.instance.scoreGameMode("Classic") + GameController.instance.scoreGameMode("TapTap") + GameController.instance.scoreGameMode("Flappy");
        scoreText.text = scoreInt.ToString() + " / 300";
        // Stores the sum for totalCompletedLevels(), which shows the value saved by the last total
        // computed, not a fresh one.
        GameController.instance.save("totalCompletedLevels", scoreInt);
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Aggiorno lo score totale delle game mode " + GameController.instance.getCurrentGameMode());
    }

    private void levelTextName()
    {
        scoreText = GetComponent<Text>();
        currentSceneName = GameController.instance.getCurrentSceneName();
        currentLevel = GameController.instance.getCurrentLevel();

        // Joins the scene name and level number with one space, for example "Farm 3".
        scoreText.text = currentSceneName + " " + currentLevel;

        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Aggiorno il nome del livello " + currentSceneName + " " + currentLevel);
    }

    private void totalCoins()
    {
        scoreText = GetComponent<Text>();
        scoreInt = GameController.instance.loadInt("totalCoins");
        scoreText.text = scoreInt.ToString();
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo le monete totali");
    }

    private void totalCompletedLevels()
    {
        scoreText = GetComponent<Text>();
        scoreInt = GameController.instance.loadInt("totalCompletedLevels");
        // The " / 300" must stay in step with the denominator in scoreGameModeTotal.
        scoreText.text = scoreInt.ToString() + " / 300";
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo il totale dei livelli completati");
    }

    private void playerName()
    {
        scoreText = GetComponent<Text>();
        scoreString = GameController.instance.loadString("playerName");
        scoreText.text = scoreString.ToString();
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo il nome del giocatore");
    }

    private void playerLevel()
    {
        scoreText = GetComponent<Text>();
        // Shows the value expLog last saved, which may be out of date if no "exp" label has run
        // yet.
        scoreInt = GameController.instance.loadInt("playerLevel");
        scoreText.text = scoreInt.ToString();
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo il livello del giocatore");
    }

    private void gamesPlayed()
    {
        scoreText = GetComponent<Text>();
        scoreInt = GameController.instance.loadInt("gamesPlayed");
        scoreText.text = scoreInt.ToString();
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo il numero di partite giocate");
    }

    private void numGameOver()
    {
        scoreText = GetComponent<Text>();
        scoreInt = GameController.instance.loadInt("numGameOver");
        scoreText.text = scoreInt.ToString();
        Debug.Log(GameController.instance.debugNumber() + "SCORE READER: Stampo il numero di game over totali");
    }
}

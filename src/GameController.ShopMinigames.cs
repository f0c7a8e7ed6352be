/*
 * Refreshes the shop, minigame and level-progress screens, and keeps each game mode's saved
 * level-progress array. SHOP_Update_Map and SHOP_Update_Minim read the selected, unlocked and
 * price arrays and the player level, then toggle child overlays, swap sprites and fill counters.
 * Each game mode's progress is an int array from loadIntArray that uses 0 for locked, 1 for
 * playable and 2 for won. updateButtonState writes that array, and scoreGameMode, setButtonState
 * and scoreGameModeTotal count its 2s. Each progress bar is an entry of Slider whose text label
 * sits at child 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour {

	public void SHOP_Update_Map() {
		// Testing if video ads are ready
		if(Heyzap.HZInterstitialAd.IsAvailable()){
            AddCoins.GetComponent<Button>().interactable = true;
            AddCoins.transform.GetChild(0).gameObject.SetActive(false);
			AddStars.GetComponent<Button>().interactable = true;
            AddStars.transform.GetChild(0).gameObject.SetActive(false);
		}
		else {
			AddCoins.GetComponent<Button>().interactable = false;
            AddCoins.transform.GetChild(0).gameObject.SetActive(true);
			AddStars.GetComponent<Button>().interactable = false;
            AddStars.transform.GetChild(0).gameObject.SetActive(true);
		}

			// A plant's name carries its required level after the first '-', so "X-3" needs
			// playerLevel 3 or more to hide child 0 and show child 1. A name with no '-' makes
			// temp[1] throw, and a non-numeric part makes int.Parse throw.
			for ( var i=0; i<MAP_Piantine.Length; i++ ) {

				// Spezzo il nome del MAP_Piantine nidificati
				string[] temp = MAP_Piantine[i].name.Split(new string[] { "-" }, System.StringSplitOptions.None);
				// Prendo il numero di livello del MAP_Piantine
				int level_require = int.Parse(temp[1]);

				if ( loadInt("playerLevel") >= level_require ) {
					MAP_Piantine[i].transform.GetChild(0).gameObject.SetActive( false );
					MAP_Piantine[i].transform.GetChild(1).gameObject.SetActive( true );
				}
				else {
					MAP_Piantine[i].transform.GetChild(0).gameObject.SetActive( true );
					MAP_Piantine[i].transform.GetChild(1).gameObject.SetActive( false );
				}

		}

		MAP_Terrain.GetComponent<Image>().sprite = MAP_Terrain_Sprite[ SHOP_Selected_Terrain ];

		// These negative values stay only if SHOP_Selected_Trees is not 0, 1 or 2, and in that
		// case the sprite lookup below indexes out of range.
		int first = -1;
		int second = -2;
		int third = -3;

		// Tree sprites come in sets of three, and the sprite index works out to selected set * 3 +
		// the number after '-'. For example, set 1 and tree "T-2" give third = 5. Trees whose
		// number is not 0, 1 or 2 keep their current sprite.
		for ( var i=0; i<MAP_Trees.Length; i++ ) {
			
			// Spezzo il nome dell' elemento nidificato in array
			string[] temp = MAP_Trees[i].name.Split(new string[] { "-" }, System.StringSplitOptions.None);
			// Prendo il numero di livello dell'elemento
			int level_require = int.Parse(temp[1]);
			if ( SHOP_Selected_Trees == 0 ) {
				first = 0;
				second = 1;
				third = 2;
			}
			if ( SHOP_Selected_Trees == 1 ) {
				first = 3;
				second = 4;
				third = 5;
			}
			if ( SHOP_Selected_Trees == 2 ) {
				first = 6;
				second = 7;
				third = 8;
			}

			if ( level_require == 0 ) {
				MAP_Trees[i].GetComponent<Image>().sprite = MAP_Trees_Sprite[ first ];
			}
			if ( level_require == 1 ) {
				MAP_Trees[i].GetComponent<Image>().sprite = MAP_Trees_Sprite[ second ];
			}
			if ( level_require == 2 ) {
				MAP_Trees[i].GetComponent<Image>().sprite = MAP_Trees_Sprite[ third ];
			}

		}		
		// Each building's sprite array is indexed directly by its selected variant.
		MAP_Municipio.GetComponent<Image>().sprite = MAP_Municipio_Sprite[SHOP_Selected_Municipio];
		MAP_Fattoria.GetComponent<Image>().sprite = MAP_Fattoria_Sprite[SHOP_Selected_Fattoria];
		MAP_Mercato.GetComponent<Image>().sprite = MAP_Mercato_Sprite[SHOP_Selected_Mercato];
		MAP_Sala_Giochi.GetComponent<Image>().sprite = MAP_Sala_Giochi_Sprite[SHOP_Selected_Sala_Giochi];
		MAP_Shop.GetComponent<Image>().sprite = MAP_Shop_Sprite[SHOP_Selected_Shop];

		// Titoli delle categorie dello shop decorazioni
		string[] category_names = new string[] { "Terreni", "Alberi", "Magazzino", "Fattoria", "Mercato", "Sala giochi", "Shop" };
		for ( var k=0; k<category_names.Length; k++ ) {
			SHOP_Decorazioni.transform.GetChild(k * 2).GetChild(1).GetComponent<Text>().text = category_names[k];
		}

		// There is one counter per category. The odd child index i maps to slot (i-1)/2, so i = 7
		// gives slot 3 (Fattoria).
		int[] unlocked_count = new int[7];

		// i walks the odd item rows 1 to 13, and j walks the three items in each row. Each
		// category's Selected, Unlocked and Price arrays are read at indices 0 to 2.
		for ( var i=1; i<14; i+=2 ) {
			for ( var j=0; j<3; j++ ) {

				int selected = -1;
				bool unlocked = false;

				if ( i == 1 ) {
					selected = SHOP_Selected_Terrain;
					unlocked = SHOP_Unlocked_Terrain[j];
				}
				if ( i == 3 ) {
					selected = SHOP_Selected_Trees;
					unlocked = SHOP_Unlocked_Trees[j];
				}
				if ( i == 5 ) {
					selected = SHOP_Selected_Municipio;
					unlocked = SHOP_Unlocked_Municipio[j];
				}
				if ( i == 7 ) {
					selected = SHOP_Selected_Fattoria;
					unlocked = SHOP_Unlocked_Fattoria[j];
				}
				if ( i == 9 ) {
					selected = SHOP_Selected_Mercato;
					unlocked = SHOP_Unlocked_Mercato[j];
				}
				if ( i == 11 ) {
					selected = SHOP_Selected_Sala_Giochi;
					unlocked = SHOP_Unlocked_Sala_Giochi[j];
				}
				if ( i == 13 ) {
					selected = SHOP_Selected_Shop;
					unlocked = SHOP_Unlocked_Shop[j];
				}

				// Item j sits at child(i)/0/0/j.
				Transform item = SHOP_Decorazioni.transform.GetChild(i).GetChild(0).GetChild(0).GetChild(j);

				// The selected item shows its child 1 marker and hides child 3. The unlocked check
				// below then sets child 3 again, so a selected but locked item still ends up
				// showing the lock panel.
				if ( selected == j ) {
					item.GetChild(1).gameObject.SetActive( true );
					item.GetChild(3).gameObject.SetActive( false );
				}
				else {
					item.GetChild(1).gameObject.SetActive( false );
				}

				if ( unlocked ) {
					unlocked_count[(i - 1) / 2]++;
					item.GetChild(3).gameObject.SetActive( false );
				}
				else {
					item.GetChild(3).gameObject.SetActive( true );

					// Only locked items get a price, written to child 2 of their child 3 panel.
					string price = "";
					switch ( i ) {
						case 1: price = SHOP_Price_Terrain[j].ToString(); break;
						case 3: price = SHOP_Price_Trees[j].ToString(); break;
						case 5: price = SHOP_Price_Municipio[j].ToString(); break;
						case 7: price = SHOP_Price_Fattoria[j].ToString(); break;
						case 9: price = SHOP_Price_Mercato[j].ToString(); break;
						case 11: price = SHOP_Price_Sala_Giochi[j].ToString(); break;
						case 13: price = SHOP_Price_Shop[j].ToString(); break;
					}
					item.GetChild(3).GetChild(2).GetComponent<Text>().text = price;
				}
			}
		}

		// Each title's child 2 shows "n/3". The total across seven categories of three items can
		// reach 21, which matches the slider maximum.
		int total_unlocked = 0;
		for ( var k=0; k<unlocked_count.Length; k++ ) {
			SHOP_Decorazioni.transform.GetChild(k * 2).GetChild(2).GetComponent<Text>().text = unlocked_count[k] + "/" + 3;
			total_unlocked += unlocked_count[k];
		}

		Slider[6].GetComponent<Slider>().minValue = 0;
		Slider[6].GetComponent<Slider>().maxValue = 21;
		Slider[6].GetComponent<Slider>().value = total_unlocked;
		Slider[6].transform.GetChild(3).GetComponent<Text>().text = total_unlocked + "/" + 21;
	}

	/// <summary>
	/// These properties only pass through to their backing fields.
	/// </summary>
	public GameObject[] Minim{
		get{ return _minim; }
		set{ _minim = value; }
	}
	public GameObject[] MinimPrice{
		get{ return _minimPrice; }
		set{ _minimPrice = value; }
	}
	public int SHOP_Selected_Minim{
		get{ return _selected_minim; }
		set{ _selected_minim = value; }
	}
	public bool[] SHOP_Unlocks_Minim{
		get{ return _unlocks_minim; }
		set{ _unlocks_minim = value; }
	}

	/// <summary>
	/// Every entry raises temp_MinimLocked, so it ends up as the total number of minigames, not the
	/// number still locked. Locked entries show child 6, unlocked ones are counted as available,
	/// and only the selected unlocked one shows child 4. With 3 of 5 unlocked, Slider[5] reads
	/// "3/5". SHOP_Unlocks_Minim must be at least as long as Minim.
	/// </summary>
	public void SHOP_Update_Minim() {
		int temp_MinimLocked = 0;
		int temp_MinimAvaiable = 0;

		for (var i = 0; i < Minim.Length; i++) {

			temp_MinimLocked++;
			// Both overlays are cleared first, so none keeps its state from an earlier refresh.
			Minim[i].transform.GetChild(4).gameObject.SetActive( false );
			Minim[i].transform.GetChild(6).gameObject.SetActive( false );
	
			if ( SHOP_Unlocks_Minim[i] == false ) {
				Minim[i].transform.GetChild(4).gameObject.SetActive( false );
                Minim[i].transform.GetChild(6).gameObject.SetActive( true );
			}

			if ( SHOP_Unlocks_Minim[i] == true ) {
				temp_MinimAvaiable ++;

				if ( i == SHOP_Selected_Minim ) {
					Minim[i].transform.GetChild(4).gameObject.SetActive( true );
				}
                Minim[i].transform.GetChild(6).gameObject.SetActive( false );
			}
		}

		Slider[5].GetComponent<Slider>().minValue = 0;
        Slider[5].GetComponent<Slider>().maxValue = temp_MinimLocked;
        Slider[5].GetComponent<Slider>().value = temp_MinimAvaiable;
        Slider[5].transform.GetChild(3).GetComponent<Text>().text = temp_MinimAvaiable+ "/" + temp_MinimLocked;

	}

    public bool GetGameOver {
        get { return Game_Over; }
    }

    public float GetScrollSpeed {
        get { return scrollSpeed; }
    }

    /// <summary>
    /// The match is exact and case-sensitive. Only "Flappy" returns 0, and every other value,
    /// including null, returns 1.
    /// </summary>
    public int spriteFrontaleLaterale(string game_mode) {
        if(game_mode == "Flappy") {
            return 0;
        } else
            return 1;
    }

    /// <summary>
    /// The game-over count is incremented and written to PlayerPrefs before the scene changes.
    /// </summary>
    public void GameOver() {
        tempGameOverCount = loadInt("numGameOver");
        tempGameOverCount +=1;
        save("numGameOver",tempGameOverCount);

        Debug.Log(debugNumber() + "GAME CONTROLLER: Richiamo il Game Over");
        SceneManager.LoadScene("GameOver");
    }

    /// <summary>
    /// Reads the Text component on this same GameObject and also records the game mode name as the
    /// current scene name.
    /// </summary>
    private void setGameModeText() {
        setCurrentSceneName(currentGameMode);
        gameModeText = gameObject.GetComponent<Text>();
        gameModeText.text = currentGameMode;

        Debug.Log(instance.debugNumber() + "GAME MODE PANEL: Aggiorno il testo della game mode");
    }

    private void scoreGameModeTotal() {
        int temp_LevelSelectedLevels = 0;
        // Adds the won-level counts of three modes. The maximum of 300 corresponds to 100 levels
        // per mode, the same figure setButtonState shows. The sum is also saved under
        // "totalCompletedLevels".
        temp_LevelSelectedLevels = instance.scoreGameMode("Flappy") + instance.scoreGameMode("Drag") + instance.scoreGameMode("Jetpack");

        Slider[3].GetComponent<Slider>().minValue = 0;
        Slider[3].GetComponent<Slider>().maxValue = 300;
        Slider[3].GetComponent<Slider>().value = temp_LevelSelectedLevels;
        // maxValue is a float, so the label prints it as "300".
        Slider[3].transform.GetChild(3).GetComponent<Text>().text = temp_LevelSelectedLevels + "/" + Slider[3].GetComponent<Slider>().maxValue;
         
        instance.save("totalCompletedLevels", temp_LevelSelectedLevels);
    }

    private void setButtonState() {
        Debug.Log(instance.debugNumber() + "GAME MODE PANEL: Aggiorno l'array dei bottoni relativi ai livelli");
        // Buttons are found by the names "1" to "Length-2", which skips array indices 0 and
        // Length-1. State 0 gives the locked sprite and a disabled Button, 1 enables it and 2
        // enables it and counts a win. Any other value leaves the button unchanged, and a missing
        // name makes Find return null, which throws on the next line.
        arrayOfButton = loadIntArray(currentGameMode);

        int countWin = 0;

        for (int i = 1; i <= arrayOfButton.Length - 2; i++) {
            buttonName = i.ToString();
            button = GameObject.Find(buttonName);

            if (arrayOfButton[i] == 0) {
                button.GetComponent<Image>().sprite = LevelButton[0];
                button.GetComponent<Button>().enabled = false;
            } else if (arrayOfButton[i] == 1) {
                button.GetComponent<Image>().sprite = LevelButton[1];
                button.GetComponent<Button>().enabled = true;
            } else if (arrayOfButton[i] == 2) {
                button.GetComponent<Image>().sprite = LevelButton[2];
                button.GetComponent<Button>().enabled = true;
                countWin++;
            }
        }
        
        Slider[4].GetComponent<Slider>().value = countWin;
        // The label's denominator is fixed at 100, whatever the array length.
        Slider[4].transform.GetChild(3).GetComponent<Text>().text = countWin + "/" + 100;

    }

    /// <summary>
    /// Marks level current as won and makes next playable unless it is already won. For current 5
    /// and next 6, index 5 becomes 2 and index 6 becomes 1. next must be below 101, so finishing
    /// the last level unlocks nothing more, and the whole array is then saved back.
    /// </summary>
    public void updateButtonState(string gameMode, int current, int next) {
        tempArray = loadIntArray(gameMode);
        tempArray[current] = 2;

        if (next < 101) {
            if (tempArray[next] != 2) {
                tempArray[next] = 1;
            }
        }
        saveArray(gameMode, tempArray);
        Debug.Log(debugNumber() + "GAME CONTROLLER: Eseguito l'update sull'array: " + gameMode + ". Aggiornati bottoni: " + current + " e " + next);
    }

    /// <summary>
    /// Counts the 2s at indices 1 to Length-2, the same range setButtonState uses for buttons. It
    /// overwrites the shared fields tempArray and countScoreGameMode, which updateButtonState also
    /// writes.
    /// </summary>
    public int scoreGameMode(string gameMode) {
        tempArray = loadIntArray(gameMode);
        countScoreGameMode = 0;

        for (int i = 1; i < tempArray.Length - 1; i++) {
            if (tempArray[i] == 2) {
                countScoreGameMode++;
            }
        }
        Debug.Log(debugNumber() + "GAME CONTROLLER: Calcolato lo score (" + countScoreGameMode + ") della game mode: " + gameMode);
        return countScoreGameMode;
    }

    /// <summary>
    /// A timeScale of 0 stops time-scaled updates such as Time.deltaTime-driven motion, and a
    /// second call resumes them at 1.
    /// </summary>
    public void setPause() {
        pause = !pause;

        if (pause == false) {
            Time.timeScale = 1;
        }
        else {
            Time.timeScale = 0;
        }

    }

    public int getLogInt() {
        return logInt;
    }

    /// <summary>
    /// These accessors only log and then read or write the current level, scene, game mode and
    /// character count.
    /// </summary>
    public int getCurrentLevel() {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Ritorno il livello corrente");
        return currentLevel;
    }

    public string getCurrentSceneName() {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Ritorno la scena corrente");
        return currentScene;
    }

    public string getCurrentGameMode() {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Ritorno la game mode corrente");
        return currentGameMode;
    }

    public int getNumberOfCharacters() {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Ritorno il numero di personaggi massimi");
        return numberOfCharacters;
    }

    public void setCurrentLevel(int newLevel) {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Aggiorno il livello corrente");
        currentLevel = newLevel;
    }

    public void setCurrentSceneName(string newSceneName) {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Aggiorno la scena corrente");
        currentScene = newSceneName;
    }

    public void setCurrentGameMode(string newGameMode) {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Aggiorno la game mode corrente");
        currentGameMode = newGameMode;
    }

    /// <summary>
    /// Stores the value in PlayerPrefs under key, replacing any earlier value.
    /// </summary>
    public void save(string key,int value) {
        Debug.Log(debugNumber() + "GAME CONTROLLER: Sovrascrivo la variabile: " + key + " con valore: " + value);
        PlayerPrefs.SetInt(key,value);
    }
}

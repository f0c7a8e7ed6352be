/*
 * Handles input on one farm grid slot: a press and release on the slot either swipes its crop into
 * a neighbouring slot or, with no movement at all, tries to buy a locked slot. OnPointerDown and
 * OnPointerUp record world positions, CalculateAngle turns them into an angle and a distance, and
 * SwappingSlot picks a direction and a neighbour. Exchange then swaps two crops or, when both
 * match, harvests one into the store. All grid and store state lives in GameController.instance
 * (SlotType, SelectedSlot, STORE_Item_Quantity), and each change redraws sprites, refreshes scores
 * and saves the arrays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FarmManager : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private Vector2 firstTouchPosition;
    private Vector2 endTouchPosition;
    private Vector2 productPosition;
    /// <summary>
    /// Swipe direction in degrees from Mathf.Atan2, so it lies between -180 and 180; 0 points right
    /// and 90 points up.
    /// </summary>
    public float swipeAngle;
    /// <summary>
    /// Larger of the absolute x and y distances between press and release, in world units; zero
    /// means a tap with no movement.
    /// </summary>
    private float Precision;
    private string selectedSwipe;
    /// <summary>
    /// Index into GameController.instance.ANIMATION_FARM for the harvest effect: Up 0, Right 1,
    /// Left 2, Down 3.
    /// </summary>
    private int selectedAnimation;
    private int slotPrice;
    private int slotIndex;
    private int store_temp_quantity;
    /// <summary>
    /// Slots per column: indices run down each column, so +1 is the slot below and +Height the slot
    /// to the right.
    /// </summary>
    private int Height = 5;

    /// <summary>
    /// Selection state is the active flag of child 1 of the slot at GameController.instance.Index;
    /// Select and Deselect toggle that same child.
    /// </summary>
    private bool isSelected() 
    {
        return GameController.instance.Farm[GameController.instance.Index].transform.GetChild(1).gameObject.activeInHierarchy;
    }

    private void Select()
    {
        GameController.instance.Farm[GameController.instance.Index].transform.GetChild(1).gameObject.SetActive(true);
    }

    private void Deselect()
    {
        GameController.instance.Farm[GameController.instance.Index].transform.GetChild(1).gameObject.SetActive(false);
    }


    public void OnPointerDown(PointerEventData eventData)
    {   
        // The mouse position, not eventData, is converted through the main camera, so both touch
        // positions are in world units.
        firstTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("First" + Camera.main.ScreenToWorldPoint(Input.mousePosition));
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        endTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Debug.Log("End" + Camera.main.ScreenToWorldPoint(Input.mousePosition));

        // Angle and Precision must be computed before SwappingSlot reads them.
        CalculateAngle();

        //Stabilisce in quale direzione scambiare i nodi
        SwappingSlot();
    }

    private void CalculateAngle()
    {
        swipeAngle = Mathf.Atan2(endTouchPosition.y - firstTouchPosition.y, endTouchPosition.x - firstTouchPosition.x) * 180 / Mathf.PI;

        //Calcolo la precisione
        float x = firstTouchPosition.x + endTouchPosition.x * -1;
        float y = firstTouchPosition.y + endTouchPosition.y * -1;

        // Absolute values, so Precision is the larger of the two distances: a drag from (0,0) to
        // (3,-1) gives 3.
        if (x < 0)
        {
            x *= -1;
        }
        if (y < 0)
        {
            y *= -1;
        }
        if (x > y)
        {
            Precision = x;
        }
        else
        {
            Precision = y;
        }

    }

    private void SwappingSlot()
    {
        Debug.Log(Precision);
        // Any movement above zero on either axis counts as a swipe; only an exact tap reaches the
        // purchase branch below.
        if(Precision > 0.0f)
        {
            // Boundaries: a drag from (0,0) to (1,1) gives exactly 45 degrees and is Right,
            // exactly -135 is Down, and 180 is Left.
            if (swipeAngle > -45 && swipeAngle <= 45)
            {
                selectedSwipe = "Right";
            }

            else if (swipeAngle <= -45 && swipeAngle >= -135)
            {

                selectedSwipe = "Down";
                Debug.Log("Limite inferiore!");

            }

            else if (swipeAngle > 135 || swipeAngle <= -135)
            {
                selectedSwipe = "Left";
            }

            else if (swipeAngle > 45 && swipeAngle <= 135)
            {
                //UP
                selectedSwipe = "Up";
                Debug.Log("Limite superiore!");
            }

            //Ottengo il numero del nodo selezionato
            string[] selectedItem = gameObject.name.Split('-');



            // The slot index is the part after the first '-' in the object name, so a name like
            // A-12 gives 12.
            GameController.instance.SelectedSlot[0] = int.Parse(selectedItem[1]);

            switch (selectedSwipe)
            {
                case "Right":
                    selectedAnimation = 1;

                    //Prende il numero del nodo che si trova a destra del giocatore
                    if (GameController.instance.SelectedSlot[0] + Height < GameController.instance.SlotType.Length)
                    {
                        // The right neighbour is one column over and exists only while still
                        // inside SlotType; slot 7 pairs with 12.
                        GameController.instance.SelectedSlot[1] = GameController.instance.SelectedSlot[0] + Height;

                        Exchange(GameController.instance.SlotType[GameController.instance.SelectedSlot[0]], GameController.instance.SlotType[GameController.instance.SelectedSlot[1]]);
                    }

                    break;

                case "Down":
                    selectedAnimation = 3;

                    // Down is blocked on the last row of a column: slot 4 gives 5 % 5 == 0, so no
                    // exchange, while slot 3 pairs with 4.
                    if ((GameController.instance.SelectedSlot[0] + 1) % Height != 0)
                    {
                        GameController.instance.SelectedSlot[1] = GameController.instance.SelectedSlot[0] + 1;

                        Exchange(GameController.instance.SlotType[GameController.instance.SelectedSlot[0]], GameController.instance.SlotType[GameController.instance.SelectedSlot[1]]);

                    }
                    break;

                case "Left":
                    selectedAnimation = 2;

                    if (GameController.instance.SelectedSlot[0] - Height >= 0)
                    {
                        GameController.instance.SelectedSlot[1] = GameController.instance.SelectedSlot[0] - Height;

                        Exchange(GameController.instance.SlotType[GameController.instance.SelectedSlot[0]], GameController.instance.SlotType[GameController.instance.SelectedSlot[1]]);
                    }

                    break;

                case "Up":
                    selectedAnimation = 0;

                    // Up is blocked on the first row of a column, where index % Height is 0, so it
                    // never wraps into the previous column.
                    if (GameController.instance.SelectedSlot[0] % Height != 0)
                    {
                        GameController.instance.SelectedSlot[1] = GameController.instance.SelectedSlot[0] - 1;

                        Exchange(GameController.instance.SlotType[GameController.instance.SelectedSlot[0]], GameController.instance.SlotType[GameController.instance.SelectedSlot[1]]);

                    }
                    break;

                default:
                    Debug.LogError("Errore");
                    break;
                   
            }
            // The selection and both SelectedSlot entries are cleared after every swipe, whether
            // or not a neighbour existed; -1 marks no slot.
            Deselect();
            GameController.instance.SelectedSlot[0] = -1;
            GameController.instance.SelectedSlot[1] = -1;
        }
        else
        {
            string[] selectedItem = gameObject.name.Split('-');

            // Only slots marked -1 can be bought; slots marked -2 stay locked until a neighbour is
            // bought.
            if (GameController.instance.SlotType[int.Parse(selectedItem[1])] == -1)
            {
                slotIndex = int.Parse(selectedItem[1]);

                // The price depends on the index: the first list costs 300 and the second list
                // 999.
                if (slotIndex == 5 || slotIndex == 10 || slotIndex == 15 || slotIndex == 20 ||
                    slotIndex == 6 || slotIndex == 21 || slotIndex == 7 || slotIndex == 22 || slotIndex == 8 || slotIndex == 23 
                    || slotIndex == 9 || slotIndex == 14 || slotIndex == 19 || slotIndex == 24)
                {
                    slotPrice = 300;
                }

                if(slotIndex == 0 || slotIndex == 1 || slotIndex == 2 || slotIndex == 3 
                    || slotIndex == 4 || slotIndex == 25 || slotIndex == 26 || slotIndex == 27 
                    || slotIndex == 28 || slotIndex == 29)
                {
                    slotPrice = 999;
                }

                // Coins are read and saved under the totalCoins key; without enough coins nothing
                // is bought, but sprites, scores and SlotType are still refreshed and saved below.
                if (GameController.instance.loadInt("totalCoins") >= slotPrice)
                {
                    GameController.instance.save("totalCoins", (GameController.instance.loadInt("totalCoins") - slotPrice));

                    // A bought slot becomes 0, an empty usable slot.
                    GameController.instance.SlotType[int.Parse(selectedItem[1])] = 0;

                    int xPlus = int.Parse(selectedItem[1]) + Height;
                    int yPlus = int.Parse(selectedItem[1]) + 1;
                    int xMinus = int.Parse(selectedItem[1]) - Height;
                    int yMinus = int.Parse(selectedItem[1]) - 1;

                    // The neighbour checks below require an index above 0, so slot 0 is reopened
                    // only here, when slot 1 below it or slot 5 beside it is bought.
                    if (int.Parse(selectedItem[1]) == 1 || int.Parse(selectedItem[1]) == 5)
                    {
                        if (GameController.instance.SlotType[0] == -2)
                        {
                            GameController.instance.SlotType[0] = -1;
                        }
                    }

                    if (xPlus > 0 && xPlus < GameController.instance.SlotType.Length && GameController.instance.SlotType[xPlus] == -2)
                    {
                        GameController.instance.SlotType[xPlus] = -1;
                    }

                    // The modulo checks stop wrapping between columns: buying slot 4 gives yPlus
                    // 5, the top of the next column, which is skipped; buying slot 5 skips yMinus
                    // 4 because 5 % 5 is 0.
                    if (yPlus > 0 && yPlus < GameController.instance.SlotType.Length && yPlus%Height != 0 && GameController.instance.SlotType[yPlus] == -2)
                    {
                        GameController.instance.SlotType[yPlus] = -1;
                    }

                    if (xMinus > 0 && xMinus < GameController.instance.SlotType.Length && GameController.instance.SlotType[xMinus] == -2)
                    {
                        GameController.instance.SlotType[xMinus] = -1;
                    }

                    if (yMinus > 0 && yMinus < GameController.instance.SlotType.Length && int.Parse(selectedItem[1])%Height != 0 && GameController.instance.SlotType[yMinus] == -2)
                    {
                        GameController.instance.SlotType[yMinus] = -1;
                    }
                }

                //Invece che aggiornare solo il nodo premuto, aggiorno tutti per semplicità
                GameController.instance.updateSprite();

                //Aggiorno score
                for (int i = 0; i < GameController.instance.ScoreUI.Length; i++)
                {
                    GameController.instance.UpdateScore(i);
                }

                // Saved after every tap on a -1 slot, bought or not.
                GameController.instance.saveArray("SlotType", GameController.instance.SlotType);
            }


        }
       
    }


    /// <summary>
    /// The arguments are the SlotType values of SelectedSlot[0] and SelectedSlot[1], read before
    /// any change. Nothing happens unless both slots are 0 or more; different values are swapped,
    /// and equal nonzero values are harvested.
    /// </summary>
    private void Exchange(int slotType1, int slotType2)
    {
        //Sound
        if (AudioManager.instance != null)
        {
            AudioManager.instance.Play("FARM_swipe");
        }

        //Se gli slot sono liberi
        if (GameController.instance.SlotType[GameController.instance.SelectedSlot[0]] >= 0 && GameController.instance.SlotType[GameController.instance.SelectedSlot[1]] >= 0)
        {
            //Se i due item sono diversi effettua l'exchange
            if (slotType1 != slotType2)
            {
                //Aggiorna tutti e due gli stati
                GameController.instance.SlotType[GameController.instance.SelectedSlot[0]] = slotType2;
                GameController.instance.SlotType[GameController.instance.SelectedSlot[1]] = slotType1;
            }

            //Se i due item sono uguali (e non vuoti) elminali e manda in magazzino
            else if (slotType1 != 0)
            {
                //Tutorial, go to step 8
                if (GameController.instance.loadInt("tutorial_level") == 7)
                {
                    GameController.instance.UpdateTutorial(8);
                }

                //Tutorial, go to step 9
                else if (GameController.instance.loadInt("tutorial_level") == 8)
                {
                    GameController.instance.UpdateTutorial(9);
                }

                //Verifica magazzino
                store_temp_quantity = 0;
                // Store usage is the sum of all item quantities; a harvest needs room under both
                // the per-item cap of 99 and STORE_Total_Quantity.
                for (int i = 0; i < GameController.instance.STORE_Item_Quantity.Length; i++)
                {
                    store_temp_quantity += GameController.instance.STORE_Item_Quantity[i];
                }

                //Se il magazzino ha spazio
                if (GameController.instance.STORE_Item_Quantity[slotType1] < 99 && store_temp_quantity < GameController.instance.STORE_Total_Quantity)
                {
                    //Incrementa il magazzino in base all'item preso
                    GameController.instance.STORE_Item_Quantity[slotType1]++;

                    // The effect sprite is read from SlotType before the slot is cleared, so this
                    // block must run before the reset below; slot 0 gets no effect.
                    if (GameController.instance.SelectedSlot[0] != 0)
                    {
                        //Attiva l'effetto particellare
                        GameController.instance.Farm[GameController.instance.SelectedSlot[0]].transform.GetChild(3).GetComponent<Image>().sprite = GameController.instance.IMAGE_PIANTINE[GameController.instance.SlotType[GameController.instance.SelectedSlot[0]]];
                        GameController.instance.Farm[GameController.instance.SelectedSlot[0]].transform.GetChild(3).GetComponent<Animator>().runtimeAnimatorController = GameController.instance.ANIMATION_FARM[selectedAnimation];
                        GameController.instance.Farm[GameController.instance.SelectedSlot[0]].transform.GetChild(3).gameObject.SetActive(true);
                        StartCoroutine(FarmAnimation(GameController.instance.SelectedSlot[0]));

                    }
                        //Elimina il valore dal db
                        GameController.instance.SlotType[GameController.instance.SelectedSlot[0]] = 0;

                    //Ricalcola il magazzino
                    GameController.instance.UpdateStore_PopUp();
                    // Only the source slot was cleared, so the neighbour keeps its crop; the store
                    // popup and box are refreshed from the new quantities.
                    GameController.instance.UpdateBox();
                }

                //Mostra il magazzino pieno
                else
                {
                    // When the store is full, both crops stay in place and the store panel opens.
                    GameController.instance.UImanager("Magazzino");
                }
            }

            // Redraw, scores and saves run after any exchange between bought slots, including a
            // harvest refused for lack of room.
            GameController.instance.updateSprite();

            //Aggiorno score
            for (int i = 0; i < GameController.instance.ScoreUI.Length; i++)
            {
                GameController.instance.UpdateScore(i);
            }

            GameController.instance.saveArray("SlotType", GameController.instance.SlotType);
            GameController.instance.saveArray("ItemQuantity", GameController.instance.STORE_Item_Quantity);

        }
    }

    /// <summary>
    /// Hides the effect child (index 3) of slot i after 0.3 seconds, leaving time for the animation
    /// set in Exchange.
    /// </summary>
    IEnumerator FarmAnimation(int i)
    {
        yield return new WaitForSeconds(0.3f);
        GameController.instance.Farm[i].transform.GetChild(3).gameObject.SetActive(false);

    }
}

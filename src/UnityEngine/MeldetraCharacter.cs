using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Drives the player from the movement mode chosen in the inspector. Triggers are matched by
    /// tag, and any non-trigger collision restores the jumps.
    /// </summary>
    public class MeldetraCharacter : MonoBehaviour
    {
        // Il punteggio e la relativa UI
        private int Score = 0;
        public Text ScoreText;

        // Il numero dell'attuale livello e la relativa UI
        public Text LevelText;

        /*Classe personalizzabile con la semplice selezione di 4 metodi di movimento personalizabili da mostrare come un modo da utilizzare per il player
         bool di tipo public class, inizializzato nell'inspector di Unity */
        [System.Serializable]
        public class Movement
        {
            // Il player, salta, devi cliccare/toccare lo schermo..
            public bool Tap;

            // Il player, salta, devi swippare lo schermo..
            public bool Swipe;

            // Il player salta, devi mantenere schacciato lo schermo..
            public bool Press;

            // Il player si muove semplicemente trascinando il dito sullo schermo..
            public bool Drag;
        }

        // bool del tipo di movimento e lancio inizializzato e modificabile con l'editor di Unity
        public Movement PlayerMovement;
        /// <summary>
        /// Added every time a jump or move is applied, in Rigidbody2D's default force mode.
        /// </summary>
        public float XForce, YForce;

        // Il numero di salti massimo che puÃ² effettuare il player
        public int NumberOfJump = 1;

        // Contatore dei salti effettuati
        private int JumpTemp = 0;
        private Vector3[] dragPosition = new Vector3[2];

        // Variabile per comunicare la morte
        private bool Dead = false;

        // Cose da settare nell'inspector
        public RuntimeAnimatorController[] minimAnimation;
        public Animator anim;
        private Rigidbody2D rb2d;
        public GameObject Backgrounds;

        // Funzione all accensione del gioco
        void Start()
        {
            // Replaces whatever Animator was assigned in the inspector.
            anim = GetComponent<Animator>();

            // In test mode the prefab's own animator controller is kept. Otherwise
            // SHOP_Selected_Minim must be a valid index into both animation arrays.
            if (GameController.instance.TestMinigames == false)
            {
                // 0 selects the lateral set and any other value selects the frontal set.
                if (GameController.instance.spriteFrontaleLaterale(GameController.instance.getCurrentGameMode()) == 0)
                {
                    anim.runtimeAnimatorController = GameController.instance.Minim_Animation_Laterale[GameController.instance.SHOP_Selected_Minim];
                }
                else
                {
                    anim.runtimeAnimatorController = GameController.instance.Minim_Animation_Frontale[GameController.instance.SHOP_Selected_Minim];
                }
            }

            rb2d = GetComponent<Rigidbody2D>();
            
            //STOP MUSICA MAPPA/START MUSICA MG
            if (AudioManager.instance != null)
            {
                AudioManager.instance.Stop("MAP_idle");
                AudioManager.instance.Play("MG_idle");

                AudioManager.instance.Stop("MG_complete");
                AudioManager.instance.Stop("MG_death");
            }


            // Indices 0-2 enable background child 0, 3-5 child 1 and 6-8 child 2. Any other value
            // enables none, and Backgrounds needs at least three children.
            int selectedMinim = GameController.instance.SHOP_Selected_Minim;

            if (selectedMinim == 0 || selectedMinim == 1 || selectedMinim == 2)
            {
                Backgrounds.transform.GetChild(0).gameObject.SetActive(true);
            }
            if (selectedMinim == 3 || selectedMinim == 4 || selectedMinim == 5)
            {
                Backgrounds.transform.GetChild(1).gameObject.SetActive(true);
            }
            if (selectedMinim == 6 || selectedMinim == 7 || selectedMinim == 8)
            {
                Backgrounds.transform.GetChild(2).gameObject.SetActive(true);
            }
        }

        // Update che viene eseguita ad ogni frame del gioco
        void Update()
        {
            if(Dead==false)
            {
                // Caso nÂ°1 TAP
                if (PlayerMovement.Tap)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        // Suono del salto
                        if (AudioManager.instance != null)
                        {
                            AudioManager.instance.Play("MINIM_tap");
                        }

                        // Animazione e meccanica del salto
                        anim.SetTrigger("Move");

                        // Sound and the Move trigger fire even when no jumps are left. With
                        // NumberOfJump = 2, a third tap before touching a collider is ignored.
                        if (JumpTemp != NumberOfJump)
                        {
                            JumpTemp++;
                            // Clearing the velocity first gives every jump the same height,
                            // whatever the fall speed.
                            rb2d.velocity = Vector2.zero;
                            rb2d.AddForce(new Vector2(XForce, YForce));
                        }
                    }
                }
                // Caso nÂ°2 SWIPE
                else if (PlayerMovement.Swipe)
                {
                    // Funzione da swipe: il rilevatore Swipe sul player segnala lo swipe del frame
                    Swipe swipe = GetComponent<Swipe>();
                    if (swipe.SwipeUp || swipe.SwipeDown || swipe.SwipeLeft || swipe.SwipeRight)
                    {
                        anim.SetTrigger("Move");
                        if (JumpTemp != NumberOfJump)
                        {
                            JumpTemp++;
                            rb2d.velocity = Vector2.zero;
                            rb2d.AddForce(new Vector2(XForce, YForce));
                        }
                    }
                }
                // Caso nÂ°3 PRESS
                else if (PlayerMovement.Press)
                {
                    anim.SetTrigger("Move");
                    // While the press is held, each frame restarts from zero velocity plus one
                    // push. Releasing the press halts the body on that frame.
                    if (Input.GetMouseButton(0))
                    {
                        rb2d.velocity = Vector2.zero;
                        rb2d.AddForce(new Vector2(XForce, YForce));
                    }
                    else
                    {
                        rb2d.velocity = Vector2.zero;
                    }
                }
                //Caso nÂ°4 DRAG
                else if (PlayerMovement.Drag)
                {
                    anim.SetTrigger("Move");
                    if (Input.GetMouseButton(0))
                    {
                        // Only x follows the finger, while y is still driven by the force below.
                        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        transform.position = new Vector3(mousePos.x, transform.position.y, transform.position.z);
                    }
                    // Runs every frame in drag mode, whether or not the screen is touched.
                    rb2d.velocity = Vector2.zero;
                    rb2d.AddForce(new Vector2(XForce, YForce));
                }   
            }
            else
            {
                if (AudioManager.instance != null)
                {
                    AudioManager.instance.Play("MINIM_death");
                }
                anim.SetTrigger("Die");
                // Stars were already saved when Dead was set, so this path only plays effects and
                // changes scene, through the controller that counts the game overs.
                GameController.instance.GameOver();
                
            }

        }
        void OnCollisionEnter2D(Collision2D other)
		{
		    // Any solid contact, including walls or a ceiling, gives back all jumps.
		    JumpTemp = 0;
            rb2d.velocity = Vector2.zero;
		}
        void OnTriggerEnter2D(Collider2D other)
        {
            // Coin, End and Nothing are handled here. Every other tag, "Untagged" included, kills
            // the player.
            switch (other.tag)
            {
                case "Coin":
					Score = Score + 1;
					ScoreText.text = Score.ToString();
					Destroy(other.gameObject);
					if (AudioManager.instance != null)
					{
						AudioManager.instance.Play("MG_star");
					}
                    break;
                case "End":
                    if (GameController.instance.TestMinigames == false && !Dead)
                    {
                        // Adds this run's stars to the stored total, but never in test mode, nor
                        // twice for a run already ended by a hazard.
                        GameController.instance.save("stars", GameController.instance.loadInt("stars") + Score);
                    }
					if (AudioManager.instance != null)
					{
						AudioManager.instance.Play("MG_endline");
					}
                    SceneManager.LoadScene("Complete");
                    break;
                case "Nothing":
					Debug.Log("Incontra un oggetto e non fa nulla");
                    break;
                default:
                    if (GameController.instance.TestMinigames == false && !Dead)
                    {
                        GameController.instance.save("stars", GameController.instance.loadInt("stars") + Score);
                    }
					// Update picks this up on a later frame to play the death sound and load
					// GameOver.
					Dead = true;
                    break;
            }
        }
    }
}

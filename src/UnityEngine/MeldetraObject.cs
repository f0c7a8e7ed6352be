/*
 * Drives a scene object through per-frame behaviours chosen by inspector flags. It moves and
 * spins, can clone itself at a fixed spawn point and destroy itself after a lifetime, can scale
 * its velocity at intervals, and can blink between a harmless and a solid state. All timers
 * advance by a fixed 0.01 per frame rather than by elapsed time, so their periods are counted in
 * frames, not seconds.
 */
namespace UnityEngine
{
    public class MeldetraObject : MonoBehaviour
    {
        public string Preset;
        public string ObjectType;
        public float Opacity;
        public bool Indestructible;

        public float LinearVelocityX;
        public float LinearVelocityY;
        public float RotationSpeed;

        public string CollisionType;
        public string DestroyType;

        private float randX;
        public GameObject spawner;
        private Vector2 whereToSpawn;

        // ----------   SPAWN
        public bool Spawn;
        float SpawnTemp;
        public float SpawnRate;
        public float SpawnDistance;
        float SpawnDistanceTemp;

        // ----------  SWIPE
        public bool Swipe;
        public float SwipeTime;
        private float SwipeTemp;
        public float MultiplierX;
        public float MultiplierY;

        // ---------- TURN ON/OFF
        public bool TurnOnOff;
        public float TurnTime;
        private float TurnTemp;
        public float TurnOffOpacity;

        /// <summary>
        /// Unity calls this once no camera renders the sprite, so objects that drift off screen
        /// remove themselves unless marked indestructible.
        /// </summary>
        void OnBecameInvisible()
        {
            if (Indestructible == false)
            {
                Destroy(this.gameObject);
            }
        }

        // Use this for initialization
        void Start()
        {
            // Only the alpha channel is replaced by Opacity; the sprite's red, green and blue
            // values are kept.
            this.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(this.gameObject.GetComponent<SpriteRenderer>().color.r, this.gameObject.GetComponent<SpriteRenderer>().color.g, this.gameObject.GetComponent<SpriteRenderer>().color.b, Opacity);
            if (Spawn == true)
            {
                // The spawn point is read once here, so moving the spawner later does not change
                // where clones appear.
                whereToSpawn = new Vector2(spawner.transform.position.x, spawner.transform.position.y);
            }

        }
        // Update is called once per frame
        void Update()
        {
            // X and Y move by the raw velocity values every frame, not scaled by frame time, while
            // the third axis moves by Time.deltaTime.
            transform.Translate(LinearVelocityX, LinearVelocityY, Time.deltaTime);
            transform.Rotate(0f, 0f, RotationSpeed * Time.deltaTime);


            // SPAWN
            if (Spawn == true)
            {
                if (SpawnTemp > SpawnRate)
                {
                    SpawnTemp = 0;
                    // Clones this whole object, with this component, at the stored spawn point
                    // under the same parent. With SpawnRate 0.5 a clone appears about every 51
                    // frames.
                    Instantiate(gameObject, whereToSpawn, Quaternion.identity, gameObject.transform.parent);
                }
                else
                {
                    SpawnTemp += 0.01f;
                }

                if (Spawn == true)
                {
                    // Lifetime counter: with SpawnDistance 2 the object destroys itself after
                    // about 200 frames. Destroy takes effect at the end of the frame, so the rest
                    // of this Update still runs.
                    SpawnDistanceTemp += 0.01f;

                    if (SpawnDistanceTemp >= SpawnDistance)
                    {
                        Destroy(this.gameObject);
                        SpawnDistanceTemp = 0;
                    }
                }
            }

            // SWIPE
            if (Swipe == true)
            {
                if (SwipeTemp > SwipeTime)
                {
                    SwipeTemp = 0;
                    // The multipliers apply once per period and compound. A multiplier of -1
                    // reverses direction every period, giving back-and-forth motion, while 1
                    // leaves the speed unchanged.
                    LinearVelocityX = LinearVelocityX * MultiplierX;
                    LinearVelocityY = LinearVelocityY * MultiplierY;
                }
                else
                {
                    SwipeTemp += 0.01f;
                }
            }

            // TURN
            if (TurnOnOff == true)
            {
                if (TurnTemp > TurnTime)
                {
                    TurnTemp = 0;
                    // The player's trigger handler ignores objects tagged Nothing and treats any
                    // other unmatched tag, Untagged included, as fatal. This toggle therefore
                    // alternates the object between harmless at TurnOffOpacity and deadly at full
                    // opacity, and any original tag is lost at the first toggle.
                    if (this.gameObject.tag != "Nothing")
                    {
                        this.gameObject.tag = "Nothing";
                        this.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(this.gameObject.GetComponent<SpriteRenderer>().color.r, this.gameObject.GetComponent<SpriteRenderer>().color.g, this.gameObject.GetComponent<SpriteRenderer>().color.b, TurnOffOpacity);
                    }
                    else
                    {
                        this.gameObject.tag = "Untagged";
                        this.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(this.gameObject.GetComponent<SpriteRenderer>().color.r, this.gameObject.GetComponent<SpriteRenderer>().color.g, this.gameObject.GetComponent<SpriteRenderer>().color.b, 1);
                    }
                }
                else
                {
                    TurnTemp += 0.01f;
                }
            }
        }
    }
}

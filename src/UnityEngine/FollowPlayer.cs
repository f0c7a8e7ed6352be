namespace UnityEngine
{
    /// <summary>
    /// Moves this object only forward or upward to track the player and never back, so a falling or
    /// retreating player leaves it in place.
    /// </summary>
    public class FollowPlayer : MonoBehaviour
    {
        // Oggetti principali
        public Transform player;

        // Il player si deve muovere solo in orizzontale?
        public bool MovimentoOrizzontale;

        // Il player si deve stare muovendo solo in verticale?
        public bool MovimentoVerticale;

        // Segue attorno a se stesso il player?
        public bool Follow;

        // Update is called once per frame
        void Update()
        {
            //SE STO IN VERTICALE E IL GIOCATORE VA PIU' IN ALTO DELLO SCHERMO
            if (MovimentoVerticale)
            {
                // Quando il player sale di posizione, il transform va seguendo
                if (player.position.y > transform.position.y)
                {
                    // X is pinned to 0, so vertical follow also re-centres the object
                    // horizontally.
                    transform.position = new Vector3(0, player.position.y, transform.position.z);
                }
            }
            //SE STO IN ORIZZONTALE E IL GIOCATORE VA PIU' A DESTRA DELLO SCHERMO
            if (MovimentoOrizzontale)
            {
                // Quando il player avanza di posizione, il transform va seguendo
                if (player.position.x > transform.position.x)
                {
                    // Y is pinned to 0 here, the mirror of the vertical case.
                    transform.position = new Vector3(player.position.x, 0, transform.position.z);
                }
            }
            //SE STO FUOCALIZZANDO IL GIOCATORE
            if (Follow)
            {
                // Quando il player sale di posizione, il transform va seguendo
                if (player.position.x > transform.position.x || player.position.y > transform.position.y)
                {
                    // Only a third of the player's x is followed: a player at (9, 4) puts this
                    // object at (3, 4). With several flags set, the later block overwrites the
                    // earlier one.
                    transform.position = new Vector3(player.position.x/3, player.position.y, transform.position.z);
                }
            }
        }
    }
}

namespace UnityEngine
{
    public class MeldetraEngine : MonoBehaviour
    {
        /// <summary>
        /// The body is empty, so calling this has no effect.
        /// </summary>
        public void Linear_Velocity(float line_vel_x, float lin_vel_y, float lin_vel_z)
        {
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}

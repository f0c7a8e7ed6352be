namespace UnityEngine
{
    public class MeldetraTransform : MonoBehaviour
    {

        
        public GameObject selected;
        public float linear_velocity_x;
        public float linear_velocity_y;
        public float linear_velocity_z;

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// This takes a 3D Collider, so 2D trigger contacts never call it.
        /// </summary>
        void OnTriggerEnter(Collider col)
        {
        }
        // Update is called once per frame
        void Update()
        {

        }
    }
}

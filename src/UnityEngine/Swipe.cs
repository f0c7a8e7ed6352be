/*
 * Turns mouse or first-touch input into one-frame gesture flags. A press sets Tap, and dragging
 * more than 125 pixels from the press point sets exactly one of the four direction flags. All
 * flags are cleared at the top of every Update, so readers such as the player's swipe movement
 * mode see each gesture only in the frame it is detected.
 */
namespace UnityEngine
{
    public class Swipe : MonoBehaviour
    {
        private bool tap, swipeLeft, swipeRight, swipeUp, swipeDown;
        private bool isDraging = false;
        private Vector2 startTouch, swipeDelta;

        public bool Tap
        {
            get { return tap; }
        }
        public Vector2 SwipeDelta
        {
            get { return swipeDelta; }
        }
        public bool SwipeLeft
        {
            get { return swipeLeft; }
        }
        public bool SwipeRight
        {
            get { return swipeRight; }
        }
        public bool SwipeUp
        {
            get { return swipeUp; }
        }
        public bool SwipeDown
        {
            get { return swipeDown; }
        }

        // Update is called once per frame
        void Update()
        {
            // Clearing first makes every flag a single-frame pulse.
            tap = swipeLeft = swipeRight = swipeUp = swipeDown = false;
            if (Input.GetMouseButtonDown(0))
            {
                tap = true;
                isDraging = true;
                startTouch = Input.mousePosition;
            }
            else if (Input.GetMouseButtonUp(0))
            {
                isDraging = false;
                Reset();
            }

            // The first touch is handled like the left mouse button. When both report a press in
            // one frame, the touch position becomes the start point because it is read second.
            if (Input.touches.Length > 0)
            {
                if (Input.touches[0].phase == TouchPhase.Began)
                {
                    tap = true;
                    isDraging = true;
                    startTouch = Input.touches[0].position;
                }
                else if (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
                {
                    isDraging = false;
                    Reset();
                }
            }

            swipeDelta = Vector2.zero;
            if (isDraging)
            {
                // A touch takes precedence over the mouse when both are present.
                if (Input.touches.Length > 0)
                {
                    swipeDelta = Input.touches[0].position - startTouch;
                }
                else if (Input.GetMouseButton(0))
                {
                    swipeDelta = (Vector2)Input.mousePosition - startTouch;
                }
            }

            // Example: a delta of (-130, 40) has length about 136, which is above 125. The
            // absolute x value is larger and x is negative, so swipeLeft is set. When the absolute
            // x and y values are equal, the vertical branch is chosen.
            if (swipeDelta.magnitude > 125)
            {
                float x = swipeDelta.x;
                float y = swipeDelta.y;

                if (Mathf.Abs(x) > Mathf.Abs(y))
                {
                    if (x < 0)
                        swipeLeft = true;
                    else
                        swipeRight = true;
                }
                else
                {//up and down
                    if (y < 0)
                        swipeDown = true;
                    else
                        swipeUp = true;
                }


                // Resetting ends the drag, so one press yields at most one swipe; another swipe
                // needs a new press.
                Reset();
            }
        }

        private void Reset()
        {
            // Also runs on release, so a gesture shorter than 125 pixels leaves no direction flag.
            startTouch = swipeDelta = Vector2.zero;
            isDraging = false;
        }
    }

}

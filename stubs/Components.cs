// Stand-in for Unity's built-in components (Animator, AudioSource, SpriteRenderer, Camera,
// Rigidbody2D, the 2D colliders) and for the UI, events, pointer, scene and empty namespaces the
// scripts name. They keep their values; nothing is drawn, played or animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string LastTrigger { get; private set; }
        public void SetTrigger(string name) { LastTrigger = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets isPlaying. In Unity, isPlaying turns false once a non-looping clip ends,
        /// but here it stays true until Pause or Stop.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    /// <summary>Screen pixels map to world units linearly: 100 pixels a unit, from the camera's position.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects(true))
                    if (go.tag == "MainCamera" && go.GetComponent(typeof(Camera)) is Camera c) return c;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x / 100 + transform.position.x, position.y / 100 + transform.position.y, position.z);
        }
    }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
        public float mass { get; set; } = 1;
        public void AddForce(Vector2 force) { this.force = this.force + force; }
    }

    public class Collider : Component { }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        internal Rigidbody2D GetBody() { foreach (Component c in gameObject.components) if (c is Rigidbody2D rb) return rb; return null; }
        /// <summary>
        /// In this stub, any collider other than a box never overlaps anything, whereas Unity tests
        /// every collider shape.
        /// </summary>
        internal virtual bool Overlaps(Collider2D other) { return false; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override bool Overlaps(Collider2D other)
        {
            if (!(other is BoxCollider2D box)) return false;
            Vector3 a = transform.position, b = box.transform.position;
            // Compares only centres and sizes and ignores the transform's angle, so a turning box
            // overlaps as if it were unturned, unlike Unity's rotated colliders. Boxes whose edges
            // only touch do not overlap.
            return Math.Abs(a.x - b.x) * 2 < size.x + box.size.x && Math.Abs(a.y - b.y) * 2 < size.y + box.size.y;
        }

        // Moves this body's box back out of a solid box the shorter way, to rest against it, and
        // stops the body's motion along that way.
        internal void PushOut(BoxCollider2D wall, Rigidbody2D body)
        {
            Vector3 a = transform.position, b = wall.transform.position;
            float x = (size.x + wall.size.x) / 2, y = (size.y + wall.size.y) / 2;
            if (x - Math.Abs(a.x - b.x) < y - Math.Abs(a.y - b.y))
            {
                transform.position = new Vector3(b.x + (a.x < b.x ? -x : x) * 1.0001f, a.y, a.z);
                body.velocity = new Vector2(0, body.velocity.y);
            }
            else
            {
                transform.position = new Vector3(a.x, b.y + (a.y < b.y ? -y : y) * 1.0001f, a.z);
                body.velocity = new Vector2(body.velocity.x, 0);
            }
        }
    }

    public class Collision2D
    {
        /// <summary>
        /// Holds only the other collider, and only internally; Unity's Collision2D exposes public
        /// members such as collider and gameObject, which this stub lacks.
        /// </summary>
        internal readonly Collider2D other;
        internal Collision2D(Collider2D other) { this.other = other; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();
        public void RemoveAllListeners() { listeners.Clear(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (Delegate d in listeners.ToArray()) ((UnityAction<T0>)d)(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    /// <summary>The value stays within [minValue, maxValue] and a change fires onValueChanged, as Unity's slider does.</summary>
    public class Slider : Selectable
    {
        public class SliderEvent : Events.UnityEvent<float> { }

        float min, max = 1, current;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get { return min; } set { min = value; Set(current); } }
        public float maxValue { get { return max; } set { max = value; Set(current); } }
        public float value { get { return current; } set { Set(value); } }

        void Set(float input)
        {
            float clamped = input < min ? min : input > max ? max : input;
            if (clamped == current) return;
            current = clamped;
            onValueChanged.Invoke(current);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the current frame; an unknown name is an error.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
        public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveScene }; }
    }
}

// Namespaces the scripts import and use nothing from.
namespace UnityEngine.Audio { internal static class Namespace { } }
namespace UnityEngine.Timeline { internal static class Namespace { } }
namespace UnityEngine.Analytics { internal static class Namespace { } }
namespace UnityEngine.Advertisements { internal static class Namespace { } }

namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
    }
}

// Stand-in for the Unity engine (4.x API): assets and built-in components, written from the scripts' calls.
// Nothing renders and nothing plays: sounds go to the engine's log.

namespace UnityEngine
{
    public class Texture : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Engine.log.Add("sound " + clip?.name);
    }

    // Orthographic, 5 units half height, with the screen's aspect.
    public class Camera : Behaviour
    {
        const float HalfHeight = 5f;
        static float HalfWidth => HalfHeight * Screen.width / Screen.height;

        public static Camera main
        {
            get
            {
                foreach (var o in Engine.Live)
                    if (o.CompareTag("MainCamera") && o.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / (2 * HalfWidth) + 0.5f, (p.y - c.y) / (2 * HalfHeight) + 0.5f, p.z - c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * HalfWidth, c.y + (v.y - 0.5f) * 2 * HalfHeight, c.z + v.z);
        }
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    // A box of the given size centred on the object's position, tested on x and y.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    // Moves without physics; the ground is the plane y = 0.
    public class CharacterController : Collider
    {
        public bool isGrounded;
        public void Move(Vector3 motion)
        {
            var p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    // Animations are not played here.
    public class Animator : Behaviour
    {
        public static int StringToHash(string name)
        {
            int hash = 17;
            foreach (var ch in name) hash = hash * 31 + ch;
            return hash;
        }
        public void SetTrigger(int id) { }
    }
}

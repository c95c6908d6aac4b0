// Stand-in for the Unity engine: the components the scripts use, holding values only.
using System.Collections.Generic;

namespace UnityEngine {
    // A circle of radius about its object; see Host for the contacts.
    public class Collider2D : Component {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision2D {
        public GameObject gameObject { get; }
        internal Collision2D(GameObject other) => gameObject = other;
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Animator : Component {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class AudioSource : Component {
        public bool mute;

        // There is no sound device: the clip and the point are written to the console.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            System.Console.WriteLine($"sound {clip?.name} at {position}");
    }

    public class AudioClip : Object { }

    public class Texture2D : Object { }

    public class GUITexture : Component {
        public Texture2D texture;
    }

    public class CanvasGroup : Component {
        public float alpha = 1;
    }

    public class Light : Component {
        public float range = 10;
    }

    public class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HideInInspector : System.Attribute { }

    public class SerializeField : System.Attribute { }
}

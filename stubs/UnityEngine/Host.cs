// Stand-in for the Unity engine: the host's part. A program or a test plays the engine through it:
// it runs frames and holds keys; scenes are built in code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public static class Host {
        /// <summary>
        /// Every frame lasts a fixed 0.02 s here, while Unity's frame time follows the real clock.
        /// </summary>
        internal const float deltaTime = 0.02f;
        internal static bool inFrame;
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static double clock;

        class Routine {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
        }

        public static void Press(KeyCode key) {
            Input.held.Add(key);
            Input.pressed.Add(key);
        }

        public static void Release(KeyCode key) {
            Input.held.Remove(key);
            Input.released.Add(key);
        }

        // Each frame: Start for scripts not yet started, physics and contacts, Update, coroutines,
        // then what was destroyed or loaded in the frame.
        public static void Run(int frames) {
            for (int f = 0; f < frames; f++) {
                inFrame = true;
                clock += deltaTime;
                Input.NextFrame();
                foreach (var s in Scripts().Where(s => !s.started && s.gameObject.activeSelf)) {
                    s.started = true;
                    s.Receive("Start");
                }
                Physics();
                foreach (var s in Scripts().Where(s => s.started && s.gameObject.activeSelf)) s.Receive("Update");
                foreach (var r in routines.ToList()) {
                    if (r.wake <= clock + 1e-6 && !Step(r)) routines.Remove(r);
                }
                inFrame = false;
                destroyed.ForEach(Drop);
                destroyed.Clear();
                SceneManager.LoadPending();
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
            var r = new Routine { owner = owner, body = body };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r) {
            if (!r.body.MoveNext()) return false;
            r.wake = clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
        }

        // Removes the object from the scene; its coroutines end with it.
        internal static void Drop(GameObject o) {
            SceneManager.objects.Remove(o);
            routines.RemoveAll(r => r.owner.gameObject == o);
        }

        static List<MonoBehaviour> Scripts() =>
            SceneManager.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Bodies move by their velocity under gravity; circles that begin to overlap get
        // OnTriggerEnter2D when either is a trigger, else OnCollisionEnter2D.
        static void Physics() {
            var active = SceneManager.objects.Where(o => o.activeSelf).ToList();
            foreach (var body in active.SelectMany(o => o.components.OfType<Rigidbody2D>())) {
                body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
                body.transform.Translate(body.velocity * deltaTime);
            }
            var colliders = active.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++) {
                for (int j = i + 1; j < colliders.Count; j++) {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Contacts need no Rigidbody2D here, whereas Unity requires one on at least
                    // one of the pair. Every collider is treated as a circle of its radius.
                    if (a.gameObject == b.gameObject || Vector2.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    touching.Add((a, b));
                    // Only entering contacts send messages here, while Unity also sends the Stay
                    // and Exit messages.
                    if (contacts.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger) {
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        b.gameObject.SendMessage("OnTriggerEnter2D", a);
                    }
                    else {
                        a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(b.gameObject));
                        b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(a.gameObject));
                    }
                }
            }
            contacts = touching;
        }
    }
}

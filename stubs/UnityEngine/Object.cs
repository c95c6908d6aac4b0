// Stand-in for the Unity engine: objects, components and scripts of the active scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public class Object {
        public string name { get; set; }

        // Takes effect at the end of the frame; null is ignored.
        public static void Destroy(Object obj) {
            // Destroying a component does nothing here, whereas Unity removes that component from
            // its object.
            if (obj is GameObject go) Host.destroyed.Add(go);
        }

        // Copies the object and its components with their field values; the copy starts afresh.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            foreach (var c in original.components) {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour m) m.started = false;
                copy.components.Add(k);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name) {
            this.name = name;
            AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>
        /// Only the flag changes here, and no OnEnable or OnDisable runs as Unity would call on
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string value) => tag == value;

        public T AddComponent<T>() where T : Component, new() {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) =>
            SceneManager.objects.FirstOrDefault(o => o.active && o.name == name);

        // Calls the method of that name, private ones too, on each script of the object.
        public void SendMessage(string methodName, object value = null) {
            // A name with no method is skipped silently here, whereas Unity by default logs an
            // error when no script receives the message.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Receive(methodName, value);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public void Translate(Vector3 translation) {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public class MonoBehaviour : Component {
        internal bool started;

        internal void Receive(string methodName, object value = null) {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var args = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Runs at once up to the first yield; the rest resumes in later frames (Host).
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }
}

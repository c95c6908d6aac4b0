// Stand-in for the Unity engine: scenes. A loaded scene starts empty; the host builds what it holds.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name { get; internal set; }
        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static string active = "CenaInicial", pending;

        public static Scene GetActiveScene() => new Scene { name = active };

        // Unloads the scene it leaves at the end of the frame, or at once outside a frame.
        public static void LoadScene(string sceneName) {
            pending = sceneName;
            if (!Host.inFrame) LoadPending();
        }

        internal static void LoadPending() {
            if (pending == null) return;
            foreach (var o in objects.ToList()) Host.Drop(o);
            active = pending;
            pending = null;
        }
    }
}

// Stand-in for the Unity engine: the keys the scripts read. Host.Press and Host.Release drive them.
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode { Space, RightArrow, LeftArrow, UpArrow, DownArrow, W, A, S, D }

    public static class Input {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        // A key is down (or up) in the one frame that follows its press (or release).
        internal static void NextFrame() {
            down = new HashSet<KeyCode>(pressed);
            up = new HashSet<KeyCode>(released);
            pressed.Clear();
            released.Clear();
        }
    }
}

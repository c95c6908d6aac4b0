// Stand-in for the Unity engine: the UI text.
namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
    }
}

// Stand-in for the Unity engine's UI module, not the engine: only what the scripts in src/ call,
// plus a click for the example and the tests. Written from those callers.
using System;

namespace UnityEngine.UI {
    public class Graphic : MonoBehaviour {
        public bool enabled = true;
        public Color color;
    }

    public class Text : Graphic {
        public string text;
        public TextAnchor alignment;
    }

    public class Image : Graphic {
    }

    public class Outline : MonoBehaviour {
        public Vector2 effectDistance;
    }

    public struct ColorBlock {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color disabledColor;
        public Color selectedColor;
        public float colorMultiplier;
        public float fadeDuration;
    }

    public class Selectable : MonoBehaviour {
        public ColorBlock colors;
    }

    public class Button : Selectable {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// A copy starts with no listeners of its own, so a click runs only those added to it.
        /// </summary>
        internal override Component copyTo(GameObject go) {
            Button b = (Button)base.copyTo(go);
            b.onClick = new ButtonClickedEvent();
            return b;
        }

        public class ButtonClickedEvent {
            private Action listeners;

            public void AddListener(Action listener) {
                listeners += listener;
            }

            /// <summary>
            /// A click: runs the listeners in the order they were added.
            /// </summary>
            public void Invoke() {
                listeners?.Invoke();
            }
        }
    }
}

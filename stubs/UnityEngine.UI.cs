// Stand-in for Unity's UI (the host is not rebuilt): only the members the game calls.
using UnityEngine.Events;

namespace UnityEngine.UI {
    public class Button: Component {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
    }

    public class Image: Component {
        public Sprite sprite;
        public float fillAmount;
    }

    public class Text: Component {
        public string text;
    }

    public class Slider: Component {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        private float current;

        /// <summary>
        /// onValueChanged fires with the new value only when the value changes.
        /// </summary>
        public float value {
            get { return current; }
            set {
                if(current != value) {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}

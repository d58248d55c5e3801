// Stand-in for Unity's events (the host is not rebuilt): only the members the game calls.
namespace UnityEngine.Events {
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent {
        private UnityAction calls;

        public void AddListener(UnityAction call) {
            calls += call;
        }

        public void Invoke() {
            calls?.Invoke();
        }
    }

    public class UnityEvent<T0> {
        private UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) {
            calls += call;
        }

        public void Invoke(T0 arg0) {
            calls?.Invoke(arg0);
        }
    }
}

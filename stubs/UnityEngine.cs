// Stand-in for the Unity engine (the host is not rebuilt): only the members the game calls,
// each doing the plain thing.
using System;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
    public class Object {
        public string name;
    }

    public class Component: Object {
        public GameObject gameObject;
    }

    public class MonoBehaviour: Component {
        /// <summary>
        /// Waits that long, then calls the named method of this object.
        /// </summary>
        public void Invoke(string methodName, float time) {
            // This blocks the caller for the whole delay, unlike Unity, which schedules the call
            // and returns at once.
            Thread.Sleep((int)(time * 1000));
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class GameObject: Object {
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) {
            this.name = name;
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType) {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            component.name = name;
            return component;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public static class Application {
        public static event Action quitting;

        public static void OpenURL(string url) {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit() {
            quitting?.Invoke();
        }
    }

    public static class Time {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Random {
        public static int Range(int minInclusive, int maxExclusive) {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }

    public static class Resources {
        /// <summary>
        /// No art or sound ships: a blank asset named after the path.
        /// </summary>
        public static T Load<T>(string path) where T: Object, new() {
            // A path with no asset still gives a blank asset here, unlike Unity, which returns
            // null.
            return new T { name = path };
        }
    }

    public class Sprite: Object {
    }

    public class AudioClip: Object {
    }

    public class AudioSource: Component {
        public AudioClip clip;
        public bool mute;
        public bool loop;

        public void Play() {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip clip) {
            Console.WriteLine(name + " plays " + clip.name + (mute ? " (muted)" : ""));
        }
    }
}

// Stand-in for the Unity player (the host is not rebuilt): loads the game's objects as the scene
// would, takes clicks typed on standard input and prints the shown panels after each line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
    /// <summary>
    /// The scene's components, by class name.
    /// </summary>
    public static readonly Dictionary<string, MonoBehaviour> Scene = new Dictionary<string, MonoBehaviour>();

    public static void Main() {
        Run(Console.In);
    }

    /// <summary>
    /// Loads the scene, then plays each line until the input ends or the game quits.
    /// </summary>
    public static void Run(TextReader input) {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        LoadScene();
        Print();
        string line;
        while(!quit && (line = input.ReadLine()) != null) {
            Input(line);
            Print();
        }
        Application.quitting -= onQuit;
    }

    /// <summary>
    /// One object per MonoBehaviour of the game, its UI fields filled, then Awake and Start on each.
    /// </summary>
    public static void LoadScene() {
        Scene.Clear();
        foreach(var type in typeof(Player).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.ContainsGenericParameters)) {
            var component = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
            foreach(var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
                if(field.FieldType.IsSubclassOf(typeof(Component))) {
                    field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
                } else if(field.FieldType == typeof(Sprite[])) {
                    field.SetValue(component, Enumerable.Range(0, 3).Select(i => new Sprite { name = field.Name + i }).ToArray());
                }
            }
            Scene[type.Name] = component;
        }
        foreach(var method in new[] { "Awake", "Start" }) {
            foreach(var component in Scene.Values) {
                component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    /// <summary>
    /// "Panel.button" clicks a button; "Panel.slider value" sets a slider.
    /// </summary>
    public static void Input(string line) {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var names = words.FirstOrDefault()?.Split('.');
        MonoBehaviour panel = null;
        var field = names?.Length == 2 && Scene.TryGetValue(names[0], out panel) ? panel.GetType().GetField(names[1]) : null;
        var target = field?.GetValue(panel);
        if(target is Slider slider && words.Length == 2 && float.TryParse(words[1], out var value)) {
            slider.value = value;
        } else if(target is Button button && words.Length == 1) {
            if(panel.gameObject.activeSelf && button.gameObject.activeSelf && button.interactable) {
                button.onClick.Invoke();
            } else {
                Console.WriteLine(line + " cannot be clicked");
            }
        } else {
            Console.WriteLine("unknown: " + line);
        }
    }

    /// <summary>
    /// Each shown panel: its texts, images and sliders, and the buttons that are hidden or not interactable.
    /// </summary>
    public static void Print() {
        foreach(var panel in Scene.Values.Where(p => p.gameObject.activeSelf && p.GetType().BaseType.IsGenericType)) {
            Console.WriteLine("[" + panel.name + "]");
            foreach(var field in panel.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
                var item = field.GetValue(panel) as Component;
                var state = item?.gameObject.activeSelf == false ? " (hidden)" : "";
                switch(item) {
                    case Text text:
                        Console.WriteLine("  " + field.Name + ": \"" + text.text + "\"" + state);
                        break;
                    case Image image:
                        Console.WriteLine("  " + field.Name + ": " + (image.sprite?.name ?? "-") + state);
                        break;
                    case Slider slider:
                        Console.WriteLine("  " + field.Name + ": " + slider.value + state);
                        break;
                    case Button button when state != "" || !button.interactable:
                        Console.WriteLine("  " + field.Name + ":" + (state == "" ? " (not interactable)" : state));
                        break;
                }
            }
        }
    }
}

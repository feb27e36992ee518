// A stand-in for the Unity engine's player (not the engine): holds the loaded scene's objects and runs
// frames, calling each script's Start, Update and OnGUI by name as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scenes that the hosting program gives, by build index.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Set by Application.Quit: the frame loop ends.</summary>
        public static bool quit;
        internal static int? pending;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Replaces the objects with scene index, if the hosting program gave one.</summary>
        public static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out var build))
            {
                Console.WriteLine($"Scene {index} is not in the build.");
                return;
            }
            objects.Clear();
            SceneManager.active = new Scene { buildIndex = index };
            build();
        }

        public static void Frame()
        {
            Time.time += 1f / 60f;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts)
                Call(script, "Update");
            GUI.drawn = 0;
            foreach (var script in scripts)
                Call(script, "OnGUI");
            Input.EndFrame();
            if (pending is int index)
            {
                pending = null;
                LoadScene(index);
            }
        }

        static void Call(MonoBehaviour script, string name)
        {
            var key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, null);
        }
    }
}

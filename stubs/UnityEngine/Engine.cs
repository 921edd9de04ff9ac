// Stand-in for the part of the Unity engine that hosts a game: the scenes in build order, loading
// one, and running one frame. Unity does not run here; a host program (example/) drives this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<string> names = new List<string>();
        static readonly List<Action> builders = new List<Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Keys the player holds during this frame.</summary>
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        /// <summary>Keys the player held during the frame before.</summary>
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly List<(IEnumerator steps, double at)> routines = new List<(IEnumerator, double)>();
        /// <summary>Scaled time, counted in frames of 1/30 s so that waits end on whole frames.</summary>
        static double clock;
        internal static int loaded = -1, pending = -1;
        public static bool quitting;

        /// <summary>Forgets the scenes, objects, saved settings and time of an earlier run.</summary>
        public static void Reset()
        {
            names.Clear();
            builders.Clear();
            objects.Clear();
            keys.Clear();
            held.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            clock = 0;
            loaded = pending = -1;
            quitting = false;
        }

        /// <summary>Adds a scene at the next build index; build creates its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            names.Add(name);
            builders.Add(build);
        }

        /// <summary>The old scene's objects are gone, the new ones are built, then woken.</summary>
        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            loaded = index;
            builders[index]();
            foreach (MonoBehaviour script in Scripts())
                script.Call("Awake");
        }

        /// <summary>
        /// One frame: Start on scripts that have not started, the player's input, Update, time by
        /// Time.timeScale, the coroutines whose wait is over, then a pending level load.
        /// </summary>
        public static void Frame(Action input = null)
        {
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            input?.Invoke();
            foreach (MonoBehaviour script in Scripts())
                script.Call("Update");
            held.Clear();
            held.UnionWith(keys);
            clock += Time.timeScale;
            foreach (var routine in routines.ToArray())
                if (clock >= routine.at)
                {
                    routines.Remove(routine);
                    Run(routine.steps);
                }
            if (pending >= 0)
            {
                int index = pending;
                pending = -1;
                Load(index);
            }
        }

        /// <summary>Runs a coroutine up to its next yield.</summary>
        internal static void Run(IEnumerator steps)
        {
            if (steps.MoveNext())
                routines.Add((steps, clock + ((steps.Current as WaitForSeconds)?.seconds ?? 0) * 30));
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();
        }
    }
}

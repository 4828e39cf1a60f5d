/*
 * Stand-in for the Unity engine (not Unity's code): the scenes in build order. The start registers
 * each scene's name with the code that builds its objects; a load asked for by name or index takes
 * place at the start of the next frame, after the old scene's objects are destroyed.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class BuildSettings
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int pending = -1;
        internal static int loaded = -1;

        public static string loadedName => loaded < 0 ? "" : scenes[loaded].name;

        public static void Add(string name, Action build) => scenes.Add((name, build));

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        internal static void Request(int index, string what)
        {
            if (index < 0 || index >= scenes.Count) Debug.Log("Error: scene " + what + " is not in the build settings, so it cannot be loaded");
            else pending = index;
        }

        internal static void LoadPending()
        {
            if (pending < 0) return;
            Engine.Unload();
            loaded = pending;
            pending = -1;
            scenes[loaded].build();
        }
    }
}

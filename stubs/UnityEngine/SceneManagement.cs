// A plain stand-in for the Unity engine's scenes and its ad service, written from the scripts' calls: not the engine.
// Scenes hold no files: the host builds a scene's objects when sceneLoaded names it. No ad is ever loaded here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) => this.name = name;

        public string name { get; }
    }

    public static class SceneManager
    {
        static readonly List<Scene> scenes = new List<Scene>();
        static Scene active;

        /// <summary>Raised after a load, once the old scene's objects are gone; the host builds the new ones.</summary>
        public static event Action<Scene> sceneLoaded;

        public static int sceneCount => scenes.Count;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            Engine.DestroyScene();
            active = new Scene(sceneName);
            scenes.Clear();
            scenes.Add(active);
            sceneLoaded?.Invoke(active);
        }

        public static Scene CreateScene(string sceneName)
        {
            if (string.IsNullOrEmpty(sceneName)) throw new ArgumentException("A scene needs a name.");
            if (scenes.Any(s => s.name == sceneName)) throw new ArgumentException($"A scene named '{sceneName}' already exists.");
            var scene = new Scene(sceneName);
            scenes.Add(scene);
            return scene;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => false;

        public static void Show()
        {
        }
    }
}

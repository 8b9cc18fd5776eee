// Stand-in for Unity's scene loading: it keeps and prints the scene asked for.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Console.WriteLine($"SceneManager: load \"{sceneName}\"");
        }

        // Starts again from an empty world: no objects and no scene asked for.
        public static void NewScene()
        {
            GameObject.all.Clear();
            loadedScene = null;
        }
    }
}

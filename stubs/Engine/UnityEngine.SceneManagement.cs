// Stand-in for Unity's UnityEngine.SceneManagement: scenes by name and build index (no scene files: a loaded scene starts
// empty; build index 0 is the first scene, "GameStart", that the start fills, 1 is "combat").
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }
    public enum UnloadSceneOptions { None, UnloadAllEmbeddedSceneObjects }

    public struct Scene
    {
        internal string sceneName;
        internal Scene(string name) { sceneName = name; }
        public string name { get { return sceneName; } }
        public int buildIndex { get { return System.Array.IndexOf(SceneManager.build, sceneName); } }
        public bool isLoaded { get { return sceneName != null && SceneManager.loaded.Contains(sceneName); } }
        public bool IsValid() { return isLoaded; }
        public GameObject[] GetRootGameObjects()
        {
            string n = sceneName;
            return PlayerLoop.roots.Where(g => g.sceneName == n && !g.destroyed).ToArray();
        }
    }

    public static class SceneManager
    {
        internal const string DontDestroyScene = "DontDestroyOnLoad";
        internal static readonly string[] build = { "GameStart", "combat" };
        internal static string activeName = build[0];
        internal static List<string> loaded = new List<string> { build[0] };

        /// <summary>
        /// A build index outside the build list becomes a name such as "Scene5" and goes on to load
        /// as an empty scene here, where Unity reports an error and loads nothing.
        /// </summary>
        static string NameOf(int sceneBuildIndex) { return sceneBuildIndex >= 0 && sceneBuildIndex < build.Length ? build[sceneBuildIndex] : "Scene" + sceneBuildIndex; }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameOf(sceneBuildIndex), mode); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(NameOf(sceneBuildIndex), mode); }
        public static void MoveGameObjectToScene(GameObject go, Scene scene) { if (go.transform.parent == null && scene.isLoaded) go.sceneName = scene.name; }

        public static int sceneCount { get { return loaded.Count; } }
        public static Scene GetActiveScene() { return new Scene(activeName); }
        public static Scene GetSceneByName(string name) { return loaded.Contains(name) ? new Scene(name) : new Scene(null); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        /// <summary>
        /// Unlike Unity, which finishes a LoadScene in the next frame, this stub destroys the old
        /// roots, switches the active scene and raises sceneLoaded within the call itself.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject g in PlayerLoop.roots.ToArray())
                    if (g.sceneName != DontDestroyScene) Object.Destroy(g);
                loaded.Clear();
            }
            if (!loaded.Contains(sceneName)) loaded.Add(sceneName);
            if (mode == LoadSceneMode.Single) activeName = sceneName;
            sceneLoaded?.Invoke(new Scene(sceneName), mode);
        }
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return new AsyncOperation(() => LoadScene(sceneName, mode)); }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadSceneAsync(sceneName, UnloadSceneOptions.None); }
        /// <summary>
        /// Unity refuses to unload the last loaded scene, but here the list may become empty, and
        /// the active name then keeps the unloaded scene.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName, UnloadSceneOptions options)
        {
            return new AsyncOperation(() =>
            {
                foreach (GameObject g in PlayerLoop.roots.ToArray()) if (g.sceneName == sceneName) Object.Destroy(g);
                loaded.Remove(sceneName);
                if (activeName == sceneName && loaded.Count > 0) activeName = loaded[0];
            });
        }
        public static bool SetActiveScene(Scene scene) { if (!scene.isLoaded) return false; activeName = scene.name; return true; }
    }
}

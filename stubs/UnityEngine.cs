// A plain stand-in for the few parts of the Unity engine that the game's scripts call; it is not the engine.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Random
    {
        /// <summary>
        /// A random whole number from min to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
        public static Color red => new Color(1f, 0f, 0f, 1f);
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit, for whoever plays the Unity player's part.
        /// </summary>
        public static bool quitRequested;
        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The name of the last scene asked for, for whoever plays the Unity player's part to load.
        /// </summary>
        public static string requestedScene;
        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}

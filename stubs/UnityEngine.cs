// Stand-in for the Unity engine, not Unity itself: only the members that src/ calls. The host
// (example/ or the tests) calls Start and Update, and sets Input and Time for each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0f, 1f, 0f);
    }

    public class Transform
    {
        // Turns add up about each axis; enough for turns about one axis, as src/ makes.
        public Vector3 eulerAngles { get; private set; }

        public void Rotate(Vector3 axis, float angle)
        {
            eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
        }
    }

    public static class Input
    {
        public static bool anyKeyDown { get; set; }
        public static int touchCount { get; set; }
        public static Dictionary<string, float> axes { get; } = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
        public static float time { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitRequested { get; set; }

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
        public static string lastRequestedScene { get; set; }

        public static void LoadScene(string sceneName)
        {
            lastRequestedScene = sceneName;
        }
    }
}

// Stand-in for the Unity engine, not the engine: only the members that the scripts in src/ call,
// and the least that lets a program play the engine's part (make objects, send Start and Update).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public readonly string name;
        public readonly Transform transform = new Transform();
        public readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public readonly List<GameObject> children = new List<GameObject>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones included, on every component of this object.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        // The components of type T on this object, then on its children, depth first.
        public T[] GetComponentsInChildren<T>() => Within(gameObject).OfType<T>().ToArray();

        static IEnumerable<MonoBehaviour> Within(GameObject g) => g.components.Concat(g.children.SelectMany(Within));
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Identity;
        public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);

        // Degrees about the object's own axes, applied z, then x, then y.
        public void Rotate(float x, float y, float z)
        {
            const float radians = MathF.PI / 180f;
            rotation *= Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested;
        public static string openedURL;

        public static void Quit() { quitRequested = true; Console.WriteLine("Application.Quit"); }
        public static void OpenURL(string url) { openedURL = url; Console.WriteLine("Application.OpenURL " + url); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<int> loadedScenes = new List<int>();

        public static void LoadScene(int sceneBuildIndex)
        {
            loadedScenes.Add(sceneBuildIndex);
            Console.WriteLine("SceneManager.LoadScene " + sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Dropdown
    {
        public List<OptionData> options = new List<OptionData>();
        public int value;

        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }
    }
}

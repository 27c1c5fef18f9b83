// Stand-in for the Unity engine: the members the project calls, and a frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public enum LogType { Warning, Error, Exception }

public class Object
{
    public string name;
    // A prefab line is a child: its name and component type.
    public static Object Instantiate(Object o)
    {
        var g = new GameObject(o.name);
        foreach (var s in ((GameObject)o).prefab.Select(l => l.Split(' ')))
            new GameObject(s[0]).AddComponent(Type.GetType(s[1])).transform.parent = g.transform;
        return g;
    }
    /// <summary>
    /// Removal is immediate here and leaves children in place, whereas Unity destroys the object at
    /// the end of the frame.
    /// </summary>
    public static void Destroy(Object o) => Component.all.RemoveAll(c => c.gameObject == o);
}

public class GameObject : Object
{
    public string[] prefab = { };
    public Transform transform;
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    public Component AddComponent(Type type)
    {
        var c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        return c;
    }
}

public class Component : Object
{
    internal static List<Component> all = new();
    public Component() => all.Add(this);
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => all.Where(c => c.gameObject == gameObject).OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, localScale;
    public Transform Find(string name) => all.OfType<Transform>().FirstOrDefault(t => t.parent == this && t.gameObject.name == name);
}

public class MonoBehaviour : Component
{
    bool started;
    public static void RunFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        for (int i = 0; i < all.Count; i++)
            if (all[i] is MonoBehaviour { started: false } m) { m.started = true; m.Call("Start"); }
        foreach (var m in all.OfType<MonoBehaviour>().ToArray()) m.Call("Update");
    }
    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 one => new(1, 1, 1);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}

// Decodes no pixels.
public class Texture2D : Object
{
    public Texture2D(int width, int height) { }
    /// <summary>
    /// Any nonempty byte array counts as loaded here, while Unity returns false for bytes it cannot
    /// decode as an image.
    /// </summary>
    public bool LoadImage(byte[] data) => data.Length > 0;
}

public static class Application
{
    public static Action<string, string, LogType> callbacks;
    /// <summary>
    /// Handlers accumulate here, whereas Unity's RegisterLogCallback replaces the previously
    /// registered one.
    /// </summary>
    public static void RegisterLogCallback(Action<string, string, LogType> handler) => callbacks += handler;
    public static string persistentDataPath => Directory.GetCurrentDirectory();
}

public static class Time { public static float deltaTime; }

public static class Resources
{
    public static Object Load(string path) =>
        new GameObject(path) { prefab = File.ReadAllLines(AppContext.BaseDirectory + "Resources/" + path + ".prefab") };
}

public static class Debug
{
    /// <summary>
    /// Unlike Unity, nothing is written to the console here; only the registered callbacks see the
    /// message.
    /// </summary>
    public static void LogError(string message) => Application.callbacks?.Invoke(message, Environment.StackTrace, LogType.Error);
}

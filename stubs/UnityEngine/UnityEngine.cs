// Stands in for the Unity engine: only what src/ calls, plus the frame loop and box contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute { }

public enum KeyCode { A, D }

public struct Quaternion { public static Quaternion identity; }

public static class Time { public static float deltaTime; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// Excludes max, since NextSingle is below 1, unlike Unity's float Range, which can return max.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public static class Input
{
    public static string held = "";
    /// <summary>
    /// A key counts as held when its letter is in the typed line, in either case, instead of being
    /// read from a keyboard.
    /// </summary>
    public static bool GetKey(KeyCode key) => held.ToUpper().Contains(key.ToString());
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public class Object
{
    bool destroyed;
    public static implicit operator bool(Object o) => o?.destroyed == false;
    public static void Destroy(Object o) => o.destroyed = true;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
            { tag = original.tag, transform = { position = position } };
        Application.inPlay.Add(copy);
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class Collision { public GameObject gameObject; }

public class Transform
{
    public Vector3 position;
    public float angle; // radians; 0 faces +z

    /// <summary>
    /// Only move.z is used, along the facing angle, while Unity also moves along x and y.
    /// </summary>
    public void Translate(Vector3 move) => position = new(position.x + move.z * MathF.Sin(angle), position.y, position.z + move.z * MathF.Cos(angle));
    public void Rotate(Vector3 eulers) => angle += eulers.y * MathF.PI / 180;
    public void LookAt(Vector3 target) => angle = MathF.Atan2(target.x - position.x, target.z - position.z);
}

// new makes a prefab; Instantiate puts a copy in play.
public class GameObject : Object
{
    public string tag;
    public Transform transform { get; } = new();
    public Component[] components;
    internal bool started;

    public GameObject(params Component[] components)
    {
        this.components = components;
        foreach (var component in components) component.gameObject = this;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Application.inPlay.FirstOrDefault(o => o && o.tag == tag);

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var script in components.OfType<MonoBehaviour>())
            script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, value);
    }
}

public static class Application
{
    public static int loadedLevel;
    public static Action[] levels;
    internal static List<GameObject> inPlay = [];

    public static void LoadLevel(int level)
    {
        inPlay.ForEach(Object.Destroy);
        loadedLevel = level;
        levels[level]();
    }

    // Objects made during a frame start in the next one.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var objects = inPlay.ToArray();
        foreach (var o in objects)
        {
            if (o && !o.started) { o.started = true; o.SendMessage("Start"); }
            if (o) o.SendMessage("Update");
        }
        foreach (var a in objects)
            foreach (var b in objects)
                if (a != b && a && b && Touch(a.transform.position, b.transform.position))
                {
                    // Both messages go to every touching pair in every frame, unlike Unity, which
                    // sends OnTriggerEnter only when contact begins.
                    a.SendMessage("OnTriggerEnter", new Collider { gameObject = b });
                    a.SendMessage("OnCollisionStay", new Collision { gameObject = b });
                }
        inPlay.RemoveAll(o => !o);
    }

    // Every object is a box of one unit.
    static bool Touch(Vector3 a, Vector3 b) => Math.Abs(a.x - b.x) < 1 && Math.Abs(a.z - b.z) < 1;
}

// Stand-in for the Unity engine: only what src/ and the example call, no physics or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Removes the object at once, while Unity's Destroy waits until the end of the current frame.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        obj.transform.parentTransform?.children.Remove(obj.transform);
        GameObject.all.Remove(obj);
    }

    public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone keeps the original's name and gets no children, unlike Unity, which appends
        // (Clone) and copies the hierarchy.
        var clone = new GameObject(original.name);
        foreach (var component in original.components.Where(c => c is not Transform))
            clone.Add((Component)component.MemberwiseClone());
        clone.transform.position = position;
        return clone;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public Transform transform;
    public string tag = "Untagged";

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var script in components.OfType<MonoBehaviour>())
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently here, while Unity logs an error when no
            // component receives the message.
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Collider2D collider2D => gameObject.GetComponent<Collider2D>();
}

public class MonoBehaviour : Component { public bool enabled = true; }
public class Collider2D : Component { public bool enabled = true; }
public class BoxCollider2D : Collider2D { public Vector2 size; }
public class Rigidbody2D : Component { public Vector2 velocity; }

public class Animator : Component
{
    public string trigger;
    public void SetTrigger(string name) => trigger = name;
}

public class Transform : Component
{
    internal List<Transform> children = new();
    internal Transform parentTransform;
    public Vector3 localPosition, localScale;

    public Vector3 position
    {
        // World position only adds parent positions, ignoring the parent rotation and scale that
        // Unity applies.
        get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
        set => localPosition = parentTransform == null ? value : value + parentTransform.position * -1;
    }

    public Transform parent
    {
        set
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
            position = world;
        }
    }

    public Transform GetChild(int index) => children[index];
    public Transform FindChild(string name) => children.Find(t => t.gameObject.name == name);
}

public struct Vector2 { public float x, y; }

public struct Vector3
{
    public static Vector3 right = new(1, 0);
    public float x, y;
    public Vector3(float x, float y) { this.x = x; this.y = y; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d);
}

public struct Quaternion { public static Quaternion identity; }
public enum TextAnchor { LowerCenter }
public static class Time { public const float deltaTime = 0.02f; }
public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static bool HasKey(string key) => values.ContainsKey(key);
    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max); // max excluded
    public static float Range(float min, float max) => min + (max - min) * random.Next(int.MaxValue) / (int.MaxValue - 1f); // max included
}

// Stands in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine;

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
public class SerializeField : Attribute { }
public enum KeyCode { None, Space }
public struct Quaternion { }
public static class Time { public static float deltaTime; }

/// <summary>
/// True on every call while the field matches, unlike Unity's single pressed frame.
/// </summary>
public static class Input { public static KeyCode key; public static bool GetKeyDown(KeyCode code) => code == key; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public record struct Vector3(float x, float y)
{
    public static Vector3 operator -(Vector3 v) => new(-v.x, -v.y);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
}

public class GameObject
{
    private static List<GameObject> all = [];
    private List<Component> components = [];
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => all.FindLast(o => o.activeSelf && o.name == name);
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length > 0 ? [value] : null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public string name => gameObject.name;
    public string tag => gameObject.tag;

    /// <summary>
    /// Builds a new empty component rather than copying the original's fields, as Unity does.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new() =>
        new GameObject(original.name + "(Clone)") { transform = { position = position } }.AddComponent<T>();
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Runs the coroutine only to its first yield; Unity resumes it on later frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => routine.MoveNext();

    /// <summary>
    /// Fires on a thread-pool task after real seconds, not on Unity's main thread.
    /// </summary>
    public void Invoke(string methodName, float time) =>
        Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(_ => gameObject.SendMessage(methodName));
}

public class Transform { public Vector3 position, up = new(0, 1); public Quaternion rotation; }
public class RectTransform : Transform { public Vector3 anchoredPosition; }
public class Collider : Component { }
public class Collision { public ContactPoint[] contacts; }
public struct ContactPoint { public Collider thisCollider; }
public class AudioSource : Component { public void Play() { } }
public class Rigidbody : Component { public Vector3 force; public void AddForce(Vector3 force) => this.force = force; }

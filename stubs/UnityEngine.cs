// Plain stand-in for the Unity engine, with only what src/ and example/ call: the host sets
// the keys of each frame and isGrounded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public enum KeyCode { A, D, Space }

public static class Input
{
    public static HashSet<KeyCode> keysDown = new(), keysUp = new();

    public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

    public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
}

public class GameObject
{
    public Transform transform = new();
    private List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// GetComponent&lt;Transform&gt;() gives null in this stub, unlike Unity, where every
    /// GameObject carries a Transform component.
    /// </summary>
    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

    // Calls Start and Update, as the engine does.
    public void SendMessage(string methodName)
    {
        // Only non-public instance methods are reached, while Unity's SendMessage also reaches
        // public ones.
        foreach (Component component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Component
{
    public GameObject gameObject;

    public Transform transform { get { return gameObject.transform; } }

    public Renderer renderer { get { return GetComponent<Renderer>(); } }

    public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
}

public class MonoBehaviour : Component
{
    public static void print(object message) { Console.WriteLine(message); }
}

public class Transform { public Vector3 localScale; }

public class CharacterController : Component { public bool isGrounded; }

public class Texture { }

public class MovieTexture : Texture
{
    public bool loop, isPlaying;

    public void Play() { isPlaying = true; }
}

public class Material { public Texture mainTexture; }

public class Renderer : Component { public Material material = new(); }

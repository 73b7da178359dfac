// A plain stand-in for the Unity engine: what this project calls, and the engine's part.
global using Mathf = System.MathF;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Color(float r, float g, float b, float a);

public static class Time
{
    public static float deltaTime;

    public static void Step(float seconds)
    {
        deltaTime = seconds;
        MonoBehaviour.Routines.RemoveAll(routine => !routine.Item2.MoveNext());
    }
}

public class Material
{
    public Color color;
}

public class Component
{
    public GameObject transform;

    internal object Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class MeshRenderer : Component
{
    public Material material = new();
}

public class MonoBehaviour : Component
{
    internal static List<(MonoBehaviour, IEnumerator)> Routines = new();

    public void StartCoroutine(string methodName) => Routines.Add((this, (IEnumerator)Send(methodName)));

    public void StopAllCoroutines() => Routines.RemoveAll(routine => routine.Item1 == this);
}

public class GameObject
{
    private List<Component> Components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { transform = this };
        Components.Add(component);
        component.Send("Awake");
        return component;
    }

    public T GetComponent<T>() => Components.OfType<T>().First();

    /// <summary>
    /// Sends OnEnable or OnDisable even without a state change and keeps coroutines running; Unity
    /// calls them only on a change and stops coroutines on deactivation.
    /// </summary>
    public void SetActive(bool value) => Components.ForEach(component => component.Send(value ? "OnEnable" : "OnDisable"));
}

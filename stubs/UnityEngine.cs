// Stand-in for Unity, not Unity: coroutines run over frames that RunFrame simulates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public override string ToString() => name;
}

public class GameObject : Object
{
    public bool activeSelf = true;
    internal List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        if (activeSelf) Enable(c);
        return c;
    }

    public void SetActive(bool value)
    {
        if (value == activeSelf) return;
        activeSelf = value;
        // Deactivating only drops this object's coroutines; this stub calls no OnDisable, unlike
        // Unity, which does.
        if (value) components.ForEach(Enable);
        else MonoBehaviour.routines.RemoveAll(r => r.owner == this);
    }

    /// <summary>
    /// Only non-public instance OnEnable methods are found, so a public OnEnable is skipped here,
    /// unlike Unity, which calls it at any access level.
    /// </summary>
    static void Enable(Component c) =>
        c.GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component
{
    internal class Routine { public GameObject owner; public IEnumerator body; public float wake; }
    internal static List<Routine> routines = new();
    static float time;

    public static void RunFrame(float deltaTime)
    {
        time += deltaTime;
        foreach (var r in routines.ToArray())
        {
            if (routines.Contains(r) && r.wake <= time) Step(r);
        }
    }

    static void Step(Routine r)
    {
        if (!r.body.MoveNext()) routines.Remove(r);
        else r.wake = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
    }

    public void StartCoroutine(IEnumerator routine)
    {
        var r = new Routine { owner = gameObject, body = routine };
        routines.Add(r);
        Step(r);
    }
}

public class WaitForSeconds(float seconds) { internal float seconds = seconds; }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class Texture : Object;
public class Texture2D : Texture;
public class Renderer : Component { public Material material = new(); }

public class Material
{
    public Texture mainTexture;
    public HashSet<string> keywords = new();
    public Dictionary<string, object> properties = new();
    public void EnableKeyword(string keyword) => keywords.Add(keyword);
    public void DisableKeyword(string keyword) => keywords.Remove(keyword);
    public void SetTexture(string name, Texture value) => properties[name] = value;
    public void SetFloat(string name, float value) => properties[name] = value;
}

public class TooltipAttribute(string tooltip) : Attribute;
public class SpaceAttribute(float height) : Attribute;

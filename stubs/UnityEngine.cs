// Plain stand-in for the Unity engine, not Unity; a GameObject is its own transform.
global using Mathf = System.Math;
global using Vector2 = UnityEngine.Vector3;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
namespace UnityEngine;

public record struct Vector3(float x, float y, float z = 0);
public struct Quaternion { public static Quaternion identity; }
public static class Random { public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle(); }
public static class Input
{
    public static float axis; public static bool button; public static Vector3 mousePosition;
    /// <summary>
    /// Ignores the axis name and returns one shared value set by the driver, where Unity reads the
    /// named axis.
    /// </summary>
    public static float GetAxis(string name) => axis;
    public static bool GetMouseButton(int index) => button;
}
/// <summary>
/// A fixed mapping that ignores any camera, unlike Unity's projection: screen x 750 gives world x
/// 2.5.
/// </summary>
public class Camera { public static Camera main = new(); public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - 500) / 100, p.y / 100); }

public class Object
{
    public bool dead;
    public void SendMessage(string name, params object[] args) => GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(this, args);
    public static bool operator ==(Object a, Object b) => a is null || a.dead ? b is null || b.dead : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static void Destroy(GameObject g, float delay = 0) => Engine.timers.Add(new(g, "Kill", 0, delay));
    public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation) =>
        new(prefab.name, position, true, prefab.parts.Select(c => (Component)c.MemberwiseClone()).ToArray());
}
public class GameObject : Object
{
    public string name, tag;
    public bool active;
    public Vector3 position;
    public float angle;
    public List<Component> parts;
    public GameObject(string name, Vector3 position, bool active, params Component[] components)
    {
        (this.name, tag, this.active, this.position, parts) = (name, name, active, position, [.. components]);
        parts.ForEach(c => c.gameObject = this);
        Engine.all.Add(this);
        // Start runs here at creation, right after Awake, whereas Unity delays Start until before
        // the script's first Update.
        if (active) foreach (var m in parts.OfType<MonoBehaviour>()) { m.SendMessage("Awake"); m.SendMessage("Start"); }
    }
    public void SetActive(bool value) => active = value;
    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.all.FirstOrDefault(g => g.active && g.name == name);
    public void Rotate(float x, float y, float z) => angle += z;
    public void Kill() { dead = true; parts.ForEach(c => c.dead = true); Engine.all.Remove(this); }
}
public class Component : Object
{
    public GameObject gameObject;
    public GameObject transform => gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Rigidbody2D : Component { public void MovePosition(Vector2 position) => transform.position = position; }
public class Collider2D : Component { }
public class MonoBehaviour : Component
{
    public static void print(object message) => System.Console.WriteLine(message);
    public void InvokeRepeating(string name, float delay, float rate) => Engine.timers.Add(new(this, name, rate, delay));
    public void CancelInvoke(string name) => Engine.timers.RemoveAll(t => t.target == this && t.name == name);
}

public record Timer(Object target, string name, float rate, float delay) { public double at = Engine.time + delay; }
public static class Engine
{
    public static double time;
    public static System.Action<string> build;
    public static List<GameObject> all = [];
    public static List<Timer> timers = [];
    public static List<MonoBehaviour> Scripts() => all.Where(g => g.active).SelectMany(g => g.parts.OfType<MonoBehaviour>()).ToList();
    public static void Frame()
    {
        foreach (var m in Scripts()) { m.SendMessage("FixedUpdate"); m.SendMessage("Update"); }
        time += .02;
        Sweep();
    }
    public static void Sweep()
    {
        foreach (var t in timers.Where(t => t.at < time + 1e-3).ToList())
        {
            t.target.SendMessage(t.name);
            if (t.rate > 0) t.at += t.rate; else timers.Remove(t);
        }
    }
    public static void Load(string scene)
    {
        all.ToList().ForEach(g => g.Kill());
        timers.Clear();
        build(scene);
    }
}

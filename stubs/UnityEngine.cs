// A plain stand-in for the Unity engine: what src/ and example/ call, and no physics step, gravity or
// rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public record struct Vector3(float x, float y)
{
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

// Only the turn about z, all that a 2D game sets.
public record struct Quaternion(float angle)
{
    /// <summary>
    /// Only z is kept here, unlike Unity, which turns about all three axes.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(z);
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool leftButtonDown;
    public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
}

public enum ForceMode2D { Impulse }

public class Object
{
    public static float time;
    public static List<GameObject> scene = new();
    /// <summary>
    /// This removes the object at once, unlike Unity, which delays destruction until after the
    /// current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);
    public static void Destroy(GameObject obj, float t) => obj.destroyAt = Math.Min(obj.destroyAt, time + t);
    public static T FindFirstObjectByType<T>() => scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    public static void Tick(float seconds)
    {
        time += seconds;
        scene.RemoveAll(o => o.destroyAt <= time);
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy keeps the original's name here, unlike Unity, which appends "(Clone)".
        GameObject copy = new(original.name) { transform = new() { position = position, rotation = rotation } };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public float destroyAt = float.MaxValue;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new() { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value }));
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 right => new(MathF.Cos(rotation.angle / Mathf.Rad2Deg), MathF.Sin(rotation.angle / Mathf.Rad2Deg));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public record Collision2D(GameObject gameObject);

public class Rigidbody2D : Component
{
    public Vector2 linearVelocity;
    // Mass 1: an impulse adds to the velocity.
    public void AddForce(Vector2 force, ForceMode2D mode) => linearVelocity = new(linearVelocity.x + force.x, linearVelocity.y + force.y);
}

public class Camera : Component
{
    /// <summary>
    /// Returns the first Camera in the scene, unlike Unity, which looks for an enabled camera
    /// tagged MainCamera.
    /// </summary>
    public static Camera main => FindFirstObjectByType<Camera>();
    // One pixel is one unit, and the camera looks at the world's origin.
    public Vector3 ScreenToWorldPoint(Vector3 p) => p;
}

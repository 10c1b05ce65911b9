// Stands in for the Unity engine: what the scripts call.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { S, Escape, LeftArrow, RightArrow, UpArrow }

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b);

public static class Input
{
    public static HashSet<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here, unlike Unity, where it is the last frame's measured duration.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Screen
{
    /// <summary>
    /// Fixed at 600 here, unlike Unity, where it is the window's current height.
    /// </summary>
    public const int height = 600;
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    public static List<GameObject> all = new();
    public string name;
    public Transform transform = new();
    List<Component> components;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        this.components = [.. components.Select(type => (Component)Activator.CreateInstance(type))];
        this.components.ForEach(c => c.gameObject = this);
        all.Add(this);
    }

    public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => all.Find(o => o.name == name);

    public static List<T> Every<T>() => [.. all.SelectMany(o => o.components.OfType<T>())];
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => this.gameObject.transform;

    public T GetComponent<T>() => this.gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;

    /// <summary>
    /// Finds only non-public methods, so a public Awake, Start or Update is skipped here, unlike
    /// Unity.
    /// </summary>
    internal void Call(string method) => this.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class SpriteRenderer : Component
{
    public bool enabled = true;
    public Color color = new(1, 1, 1);
}

public class Camera : Component
{
    public float orthographicSize;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    public Vector2 position { get => this.transform.position; set => (this.transform.position.x, this.transform.position.y) = value; }
}

public class BoxCollider2D : Component
{
    public Vector2 size = new(1, 1);
    public bool isTrigger;

    public bool IsTouching(BoxCollider2D other)
    {
        Vector3 a = this.transform.position, b = other.transform.position;
        return Math.Abs(a.x - b.x) <= (this.size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) <= (this.size.y + other.size.y) / 2;
    }

    public bool IsTouchingLayers() => GameObject.Every<BoxCollider2D>().Any(c => c != this && this.IsTouching(c));
}

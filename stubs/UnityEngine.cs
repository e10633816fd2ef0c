// A plain stand-in for Unity's engine: the members that src/ and the start call, a scene and a frame loop.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { UpArrow, RightArrow, LeftArrow, Z }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Input
{
    internal static HashSet<KeyCode> held = new(), before = held;
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
}

public class GameObject
{
    public string name;
    public List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original)
    {
        // The copy keeps the original's name, whereas Unity's Instantiate adds "(Clone)" to it.
        GameObject copy = new(original.name);
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        Engine.scene.Add(copy);
        return copy;
    }

    public static void Destroy(GameObject obj, float t) => Engine.deaths[obj] = Engine.time + t;
}

public class Transform : Component
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Vector3 right => new(1, 0, 0);
    public Vector3 up => new(0, 1, 0);
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
}

public class Animator : Component
{
    public float speed;
    public List<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
}

public class AudioClip
{
}

public class AudioSource : Component
{
    public List<AudioClip> played = new();
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Only a non-public Start or Update is found here, whereas Unity calls them whether public or
    /// not.
    /// </summary>
    internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

// The engine's part: a frame of 0.02 s with the keys held in it.
public static class Engine
{
    public static List<GameObject> scene = new();
    internal static double time;
    internal static Dictionary<GameObject, double> deaths = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(params KeyCode[] keys)
    {
        Input.before = Input.held;
        Input.held = new(keys);
        foreach (GameObject o in scene.ToArray())
        {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
            {
                if (started.Add(script))
                {
                    script.Call("Start");
                }
                script.Call("Update");
            }
        }
        foreach (Rigidbody2D body in scene.Select(o => o.GetComponent<Rigidbody2D>()).OfType<Rigidbody2D>())
        {
            // Velocity alone moves a body here, with no gravity and no collisions, unlike Unity's
            // Rigidbody2D, which falls under a gravity scale of 1 by default.
            body.transform.position = body.transform.position + body.velocity * 0.02f;
        }
        time += 0.02f;
        scene.RemoveAll(o => deaths.TryGetValue(o, out double end) && end <= time);
    }
}

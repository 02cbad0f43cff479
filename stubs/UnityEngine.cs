// A plain stand-in for the Unity engine: what the game's scripts call, and fields for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public enum RuntimePlatform { LinuxPlayer, Android }
public enum KeyCode { Escape }
public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public class MonoBehaviour
{
    /// <summary>
    /// Runs the whole routine at once and ignores what it yields. Unity resumes a coroutine over
    /// later frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class GUISkin
{
}

public static class Screen
{
    public static int width, height;
}

public static class Time
{
    public static float deltaTime;
}

public static class Application
{
    public static RuntimePlatform platform;
    public static string requestedLevel, openedURL;
    public static bool quit;

    public static void LoadLevel(string name) => requestedLevel = name;
    public static void OpenURL(string url) => openedURL = url;
    public static void Quit() => quit = true;
}

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new Vector3();
}

public record struct Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition);

public static class Input
{
    public static Touch[] touches = new Touch[0];
    public static bool escapeHeld;

    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    /// <summary>
    /// Any key reads as held while escapeHeld is set, unlike Unity, which checks the key asked for.
    /// </summary>
    public static bool GetKey(KeyCode key) => escapeHeld;
}

public record struct Rect(float x, float y, float width, float height);

public static class GUI
{
    public static GUISkin skin;

    // Pressed when a finger lifts inside it; GUI y runs down, touch y up.
    public static bool Button(Rect r, string text, string style) =>
        Input.touches.Any(t => t.phase == TouchPhase.Ended && t.position.x >= r.x && t.position.x < r.x + r.width
            && Screen.height - t.position.y >= r.y && Screen.height - t.position.y < r.y + r.height);
}

public class GameObject
{
    public string tag;
    public Transform transform;

    public GameObject()
    {
        transform = new Transform { gameObject = this };
        Physics.objects.Add(this);
    }
}

public class Transform
{
    public Vector3 position;
    public GameObject gameObject;
}

public record struct Ray(Vector3 origin);

public record struct RaycastHit(Transform transform, Vector3 point);

// Unity's default 2D camera: orthographic, size 5, at z = -10; rays run along +z.
public class Camera
{
    public static Camera main = new Camera();

    static float Unit => Screen.height / 10f;

    public Vector3 ScreenToWorldPoint(Vector3 p) =>
        new Vector3((p.x - Screen.width / 2f) / Unit, (p.y - Screen.height / 2f) / Unit, p.z - 10);

    public Vector3 WorldToScreenPoint(Vector3 p) =>
        new Vector3(p.x * Unit + Screen.width / 2f, p.y * Unit + Screen.height / 2f, p.z + 10);

    public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)));
}

public static class Physics
{
    public static List<GameObject> objects = new List<GameObject>();

    // The nearest object whose sphere, radius 0.5, the ray meets within maxDistance.
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        hit = new RaycastHit();
        Vector3 o = ray.origin;
        foreach (GameObject g in objects)
        {
            Vector3 c = g.transform.position;
            // A miss makes the root NaN, failing the test below.
            float t = c.z - o.z - (float)Math.Sqrt(0.25f - (c.x - o.x) * (c.x - o.x) - (c.y - o.y) * (c.y - o.y));
            if (t >= 0 && t <= maxDistance)
            {
                maxDistance = t;
                hit = new RaycastHit(g.transform, new Vector3(o.x, o.y, o.z + t));
            }
        }
        return hit.transform != null;
    }
}

public static class Debug
{
    public static void DrawLine(Vector3 start, Vector3 end)
    {
    }
}

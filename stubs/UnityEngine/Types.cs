// Stand-in for the Unity engine, which can't be had here: the plain types, components and services that the
// game's scripts call. Nothing is drawn: an Animator keeps the triggers set, OpenURL prints the link.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// NextSingle never gives 1, while Unity's Random.value can.
        /// </summary>
        public static float value { get { return generator.NextSingle(); } }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Application
    {
        public static string lastOpenedURL;

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Open URL: " + url);
            lastOpenedURL = url;
        }
    }

    // The scene's camera; a screen point maps to the world at 100 pixels a unit from the camera's position.
    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                // Any active object with a Camera is found, where Unity's Camera.main needs the
                // MainCamera tag.
                GameObject found = Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3(position.x / 100f, position.y / 100f, position.z);
        }
    }

    public class Animator : Component
    {
        public List<string> triggers = new List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class Animation : Component { }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }

    public class ExecuteInEditMode : System.Attribute { }

    public class DisallowMultipleComponent : System.Attribute { }

    public class RequireComponent : System.Attribute
    {
        /// <summary>
        /// The type is ignored: AddComponent here doesn't add the required component, as Unity
        /// does.
        /// </summary>
        public RequireComponent(System.Type type) { }
    }

    public class Tooltip : System.Attribute
    {
        public Tooltip(string tooltip) { }
    }
}

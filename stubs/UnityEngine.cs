// Plain stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and
// the start (example/Program.cs) call. What the engine would show a player is printed on the
// console in one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            // Only adds this transform to the new parent's list: unlike Unity, it neither removes
            // it from an earlier parent nor records a parent, so an old parent's GetChild still
            // returns it.
            parent.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];
    }

    /// <summary>
    /// Unity replaces the object's Transform when a RectTransform is added; here it is a second
    /// component, so transform still returns the first plain Transform.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Rigidbody : Component
    {
        public Vector3 angularVelocity;
    }

    public class Camera : Component
    {
        /// <summary>The camera tagged MainCamera in the scene; the start sets it.</summary>
        public static Camera main;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color Lerp(Color from, Color to, float t) => new Color(
            Mathf.Lerp(from.r, to.r, t), Mathf.Lerp(from.g, to.g, t),
            Mathf.Lerp(from.b, to.b, t), Mathf.Lerp(from.a, to.a, t));
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        /// <summary>The stand-in runs at 60 frames a second.</summary>
        public static float deltaTime = 1f / 60;
    }

    /// <summary>
    /// Ints by key, an unset key reads 0, kept in a plain text file in the working folder (one
    /// "key value" a line) so that they outlive a start.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            // main saves "Motor" every frame: the file is written only when a value changes.
            if (Values.ContainsKey(key) && Values[key] == value)
            {
                return;
            }
            Values[key] = value;
            File.WriteAllLines(FileName, Values.Select(p => p.Key + " " + p.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(FileName);
        }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Only prints the index; unlike Unity, no quality setting changes.
        /// </summary>
        public static void SetQualityLevel(int index) => Console.WriteLine("quality level " + index);
    }

    public static class Application
    {
        /// <summary>
        /// Both only print: unlike Unity, no scene is loaded and no link is opened.
        /// </summary>
        public static void LoadLevel(int index) => Console.WriteLine("loading scene " + index);
        public static void OpenURL(string url) => Console.WriteLine("opening " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement { }

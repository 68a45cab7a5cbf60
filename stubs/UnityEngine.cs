// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that are used.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Return = 13 }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class MonoBehaviour
    {
        Dictionary<Type, object> components = new Dictionary<Type, object>();

        // Unity adds the [RequireComponent] type with the behaviour; here, when first asked for.
        public T GetComponent<T>() where T : new()
        {
            if (!components.ContainsKey(typeof(T)))
                components[typeof(T)] = new T();
            return (T)components[typeof(T)];
        }
    }

    public class TextAsset
    {
        public readonly string text;
        public TextAsset(string text) { this.text = text; }
    }

    public static class Input
    {
        // The key down in this frame, set by the host.
        public static KeyCode keyDown;
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
    }

    public static class Application { public static string dataPath = "."; }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}

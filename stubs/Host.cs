// Plain stand-ins for the host, not to be had here: Unity, the BepInEx loader and the game's session.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    public sealed class BepInPlugin : Attribute
    {
        public readonly string Name, Version;

        public BepInPlugin(string guid, string name, string version)
        {
            Name = name;
            Version = version;
        }
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
    }
}

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> scene = new List<Object>();

        public Object()
        {
            scene.Add(this);
        }

        public static Object FindObjectOfType(Type type)
        {
            return scene.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Removes the object at once, unlike Unity, which destroys it after the current frame's
        /// update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            scene.Remove(obj);
        }

        // False for null and for a destroyed object.
        public static implicit operator bool(Object obj)
        {
            return scene.Contains(obj);
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public static class Time
    {
        /// <summary>
        /// These fields never advance on their own in this stub, unlike Unity, which updates them
        /// every frame.
        /// </summary>
        public static float unscaledTime, unscaledDeltaTime, timeScale = 1f;
    }

    public static class Screen
    {
        public static int width = 1920;
    }

    public struct Rect
    {
        internal readonly string position;

        public Rect(float x, float y, float width, float height)
        {
            position = x + "," + y + " " + width + "x" + height;
        }
    }

    public static class GUI
    {
        // Prints in place of drawing.
        public static void Box(Rect rect, string text)
        {
            Console.WriteLine("Box " + rect.position + ": " + text);
        }
    }
}

public class GameSessionHandler : UnityEngine.Object
{
    public bool gameInProgress;
}

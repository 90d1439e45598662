// Stand-in for the Unity engine: values, input, and what the screen and the player's machine do.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => FormattableString.Invariant($"({x:0.0}, {y:0.0})");
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public float this[int index]
        {
            set
            {
                if (index == 0) x = value;
                else if (index == 1) y = value;
                else if (index == 2) z = value;
                else w = value;
            }
        }
    }

    public enum KeyCode
    {
        Space,
        JoystickButton0
    }

    // A key is held for the one frame the host plays it with.
    public static class Input
    {
        public static bool GetKey(string name) => Engine.key == name;
        public static bool GetKeyDown(KeyCode key) => Engine.key == key.ToString().ToLower();
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is left out, whichever order the bounds come in.
        public static int Range(int min, int max) => random.Next(Math.Min(min, max), Math.Max(min, max));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }

        // Printed, not opened: there is no network.
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }
}

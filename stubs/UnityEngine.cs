// A plain stand-in for the Unity engine, which is not on these machines: only the members that
// the scripts in src/ call, plus the engine's part of running them (Start, Update, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localEulerAngles;

        public void Rotate(float x, float y, float z)
        {
            localEulerAngles = new Vector3(localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
        }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(routine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode { A, D, E, Q }

    public static class Input
    {
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>
    /// The engine's loop. Add runs a script's Start; each Frame moves game time on by the seconds
    /// given, holds the key pressed in it, calls Update on all scripts, then resumes the coroutines due.
    /// </summary>
    public static class Engine
    {
        static float time;
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<(float at, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

        public static T Add<T>(T script) where T : MonoBehaviour
        {
            scripts.Add(script);
            Call(script, "Start");
            return script;
        }

        /// <summary>Destroys the scripts and their coroutines, as a scene load does.</summary>
        public static void Clear()
        {
            scripts.Clear();
            waiting.Clear();
        }

        public static void Frame(float seconds, KeyCode? key = null)
        {
            time += seconds;
            Input.down = key;
            foreach (MonoBehaviour script in scripts.ToArray())
            {
                Call(script, "Update");
            }
            List<(float at, IEnumerator routine)> due = waiting.FindAll(w => w.at <= time);
            waiting.RemoveAll(w => w.at <= time);
            foreach ((float at, IEnumerator routine) in due)
            {
                Step(routine);
            }
            Input.down = null;
        }

        /// <summary>Runs a coroutine up to its next yield; a WaitForSeconds holds it that long.</summary>
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
            }
        }

        static void Call(MonoBehaviour script, string name)
        {
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Whoever builds the scenes: handed the build index asked for.</summary>
        public static Action<int> Loader;

        public static void LoadScene(int sceneBuildIndex)
        {
            Loader?.Invoke(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
}

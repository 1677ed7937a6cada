// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems): the members that the
// game's scripts call, plus the host's own calls in Engine. It runs plainly as the engine does: components get
// Awake and OnEnable when their GameObject is active, one Engine.Frame() moves Time on by a fixed step, runs Start
// once and Update on each active behaviour, and moves coroutines on. Instantiate copies a GameObject's name and
// place; the prefabs here are blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();

        public static void Frame()
        {
            Time.frameCount++;
            foreach (var gameObject in scene.ToArray())
            {
                foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (gameObject.activeSelf)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            behaviour.Call("Start");
                        }
                        behaviour.Call("Update");
                    }
                    // Coroutines step here even on an inactive GameObject. Unity stops a
                    // behaviour's coroutines when its GameObject is deactivated.
                    foreach (var coroutine in behaviour.coroutines.ToArray())
                    {
                        coroutine.Step();
                    }
                    behaviour.coroutines.RemoveAll(coroutine => coroutine.done);
                }
            }
        }

        // A new scene: every GameObject goes but those that DontDestroyOnLoad keeps.
        public static void LoadScene()
        {
            scene.RemoveAll(gameObject => !gameObject.kept);
        }
    }

    public static class Time
    {
        public const float deltaTime = 0.02f;
        public static int frameCount { get; internal set; }
        public static float time
        {
            get { return frameCount * deltaTime; }
        }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, original.transform.position, original.transform.rotation);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Only a GameObject works here, and a component throws InvalidCastException. Unity accepts
        /// a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                if (value)
                {
                    behaviour.Enable();
                }
                else
                {
                    behaviour.Call("OnDisable");
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
            {
                behaviour.Enable();
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Searches every loaded assembly by type name, and calls no Awake or OnEnable on the new
        /// object, which Unity does. An unknown name makes First throw here, where Unity gives null
        /// and logs an error.
        /// </summary>
        public static ScriptableObject CreateInstance(string className)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(className))
                .First(found => found != null);
            return (ScriptableObject)Activator.CreateInstance(type);
        }
    }

    public class MonoBehaviour : Component
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            foreach (var coroutine in coroutines)
            {
                coroutine.done = true;
            }
            coroutines.Clear();
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        internal void Call(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;
        private int resumeFrame;
        private float resumeTime;
        private Coroutine waitingFor;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        // null waits for the next frame, WaitForSeconds for its time, a Coroutine until it ends.
        internal void Step()
        {
            if (done || Time.frameCount < resumeFrame || Time.time < resumeTime || waitingFor?.done == false)
            {
                return;
            }
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            resumeFrame = Time.frameCount + 1;
            resumeTime = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            waitingFor = routine.Current as Coroutine;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0)
        {
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return $"({x:F2}, {y:F2}, {z:F2})";
        }
    }

    // Holds the Euler angles only.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * random.Next(0x1000001) / 0x1000000;
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        LinuxPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            // Always LinuxPlayer, whereas Unity reports the platform that is actually running.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        /// <summary>
        /// Only logs the URL, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Opens " + url);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080, whereas Unity gives the current screen or window size in pixels.
        /// </summary>
        public static int width
        {
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Only logs, whereas Unity plays the source's clip.
        /// </summary>
        public void Play()
        {
            Debug.Log(gameObject.name + " plays its sound");
        }
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public float fillAmount = 1;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.Serialization
{
    // Imported by the game's scripts, none of whose members they call.
    internal static class Serialization
    {
    }
}

namespace UnityEngine.Events
{
    // Imported by the game's scripts, none of whose members they call.
    internal static class Events
    {
    }
}

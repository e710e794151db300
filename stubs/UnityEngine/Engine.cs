// Plain stand-in for the Unity engine, written for this project: the frame loop, time, input and attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Step calls Start, due InvokeRepeating methods and Update on each enabled, active
    /// MonoBehaviour, then advances time; unlike Unity, no Awake, OnEnable or LateUpdate is ever
    /// called, and Random and SceneManager here have no members.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<Component> Components = new();

        public static void Play()
        {
            Components.Clear();
            Time.deltaTime = 0f;
            Time.timeSinceLevelLoad = 0f;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine"));
            foreach (var method in assemblies.SelectMany(a => a.GetTypes())
                         .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            {
                if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))) method.Invoke(null, null);
            }
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Input.NextFrame();
            foreach (var behaviour in Components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) behaviour.RunFrame();
            }
            Time.timeSinceLevelLoad += deltaTime;
        }

        public static void SetField(Object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        static readonly HashSet<int> _pressed = new();
        static readonly HashSet<int> _down = new();

        public static bool GetMouseButtonDown(int button) => _down.Contains(button);

        public static void PressMouseButton(int button) => _pressed.Add(button);

        internal static void NextFrame()
        {
            _down.Clear();
            _down.UnionWith(_pressed);
            _pressed.Clear();
        }
    }

    public static class Random
    {
    }

    public enum RuntimeInitializeLoadType
    {
        SubsystemRegistration
    }

    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class ExecuteAlways : Attribute
    {
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

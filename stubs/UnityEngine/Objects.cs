// Plain stand-in for the Unity engine, written for this project: objects, components and the transform hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Objects keep a component list and a parent tree used only for activity and child searches;
    /// unlike Unity, position and rotation are stored per object and never follow the parent, and
    /// adding, enabling or activating a component calls no Awake or OnEnable.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// MemberwiseClone shares every reference field, so a copied GameObject shares its
        /// components and transform with the original, unlike Unity, which clones them.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        internal virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> _components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal IEnumerable<Component> components => _components;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            Engine.Components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (!value && activeInHierarchy)
            {
                foreach (var behaviour in transform.GetComponentsInChildren<MonoBehaviour>(false))
                    if (behaviour.enabled) behaviour.Call("OnDisable");
            }
            activeSelf = value;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in _components.OfType<MonoBehaviour>()) behaviour.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return transform.Walk()
                .Where(t => includeInactive || t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>())
                .ToArray();
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled && !value && gameObject.activeInHierarchy) (this as MonoBehaviour)?.Call("OnDisable");
                _enabled = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        readonly List<Repeat> _repeats = new();
        bool _started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            _repeats.Add(new Repeat { Method = methodName, Due = Time.timeSinceLevelLoad + time, Rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            _repeats.RemoveAll(r => r.Method == methodName);
        }

        internal void RunFrame()
        {
            if (!_started)
            {
                _started = true;
                Call("Start");
            }

            foreach (var repeat in _repeats.ToList())
            {
                if (repeat.Due > Time.timeSinceLevelLoad || !_repeats.Contains(repeat)) continue;
                repeat.Due = Time.timeSinceLevelLoad + repeat.Rate;
                Call(repeat.Method);
            }

            Call("Update");
        }

        internal void Call(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }

        class Repeat
        {
            public string Method;
            public float Due;
            public float Rate;
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> _children = new();

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new(1f, 1f, 1f);
        public Transform parent { get; private set; }
        public Vector3 forward => Vector3.From(System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, rotation.value));

        public void SetParent(Transform value)
        {
            parent?._children.Remove(this);
            parent = value;
            value?._children.Add(this);
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }

        public void LookAt(Transform target)
        {
            var direction = System.Numerics.Vector3.Normalize(target.position.value - position.value);
            rotation = new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(
                System.MathF.Atan2(direction.X, direction.Z), -System.MathF.Asin(direction.Y), 0f));
        }

        public IEnumerator GetEnumerator()
        {
            return _children.GetEnumerator();
        }

        internal IEnumerable<Transform> Walk()
        {
            return _children.SelectMany(c => c.Walk()).Prepend(this);
        }
    }
}

// Plain stand-in for the Unity engine, written for this project: animation, audio, 2D physics and UI hold state; nothing plays or moves by itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Play here only sets isPlaying, and nothing ever clears it, unlike Unity, where an audio clip
    /// or animation stops playing when it ends.
    /// </summary>
    public class AnimationClip : Object
    {
    }

    public class AnimationState : Object
    {
        public AnimationClip clip { get; internal set; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _states = new();

        public AnimationClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void AddClip(AnimationClip clip, string newName)
        {
            _states.Add(new AnimationState { clip = clip, name = newName });
        }

        public void Play()
        {
            isPlaying = true;
        }

        public IEnumerator GetEnumerator()
        {
            return _states.GetEnumerator();
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Collision2D
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> _listeners = new();

        public void AddListener(Action call) => _listeners.Add(call);

        public void Invoke() => _listeners.ForEach(l => l());
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text { get; set; }
    }
}

using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DamageFlash.Tests
{
    static class Scene
    {
        public static T Add<T>(string name, Component parent = null) where T : Component, new()
        {
            var gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent?.transform);
            return gameObject.AddComponent<T>();
        }

        public static void Run(float seconds, float step = 0.25f)
        {
            for (var time = 0f; time < seconds; time += step) Engine.Step(step);
        }
    }
}

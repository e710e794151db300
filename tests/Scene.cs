/*
 * Helpers shared by the test classes to build scene objects, advance time and read back results.
 */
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
            // Reuses a component the object already has, such as its Transform, instead of adding
            // a second one; a null parent leaves the object at the root.
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }

        public static void Run(float seconds, float step = 0.25f)
        {
            // Takes whole steps while the summed time is below seconds, so Run(1.25f) takes 5
            // steps and a value that is not a multiple, such as 0.3, rounds up to 2 steps.
            for (var time = 0f; time < seconds; time += step) Engine.Step(step);
        }

        public static Examples.Scripts.Curtain AddCurtain(float speed, out Transform[] bars)
        {
            var curtain = Add<Examples.Scripts.Curtain>("Curtain");
            // Two bars under the curtain, a linear 0-to-1 curve and max scale 2; only the speed
            // comes from the caller.
            bars = new[] { Add<Transform>("Bar 1", curtain), Add<Transform>("Bar 2", curtain) };
            Engine.SetField(curtain, "_transforms", bars);
            Engine.SetField(curtain, "_curve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f)));
            Engine.SetField(curtain, "_maxScale", 2f);
            Engine.SetField(curtain, "_speed", speed);
            return curtain;
        }

        public static Material DamageMaterial(string shader, float red = 1f)
        {
            var material = new Material(Resources.Load<Shader>(shader));
            // Only the red channel varies, so tests can tell damage materials apart by _Color.r.
            material.SetColor("_Color", new Color(red, 0f, 0f));
            material.SetColor("_Highlight", new Color(0.1f, 0.2f, 0.3f));
            material.SetFloat("_ContrastPoint", 0.4f);
            material.SetFloat("_Contrast", 2f);
            material.SetFloat("_FlashesPerSecond", 4f);
            return material;
        }

        public static Scripts.DamageFlash AddFlash(Material damage, params Material[] originals)
        {
            var flash = Add<Scripts.DamageFlash>("Flashing");
            Engine.SetField(flash, "_damageMaterial", damage);
            // Each original gets its own child renderer, so renderer order follows the order of
            // the originals; damage may be null.
            foreach (var original in originals) Add<Renderer>("Part", flash).sharedMaterials = new[] { original };
            return flash;
        }

        public static Renderer[] Renderers(Component root)
        {
            return root.GetComponentsInChildren<Renderer>(true);
        }

        public static float StartTime(Renderer renderer)
        {
            var block = new MaterialPropertyBlock();
            renderer.GetPropertyBlock(block);
            // A renderer whose block the flash never wrote reads 0 here in these tests.
            return block.GetFloat("_StartTime");
        }

        public static float Yaw(Transform transform)
        {
            var forward = transform.forward;
            // Atan2(x, z) gives the heading about the y axis in degrees: forward (0, 0, 1) is 0
            // and (1, 0, 0) is 90.
            return System.MathF.Atan2(forward.x, forward.z) * 180f / System.MathF.PI;
        }
    }
}

/*
 * Checks the DamageFlash component by building child renderers with the Scene helpers, stepping
 * engine time in quarter seconds and reading back each renderer's sharedMaterials and property
 * block. The tests cover how long a flash lasts, which calls are ignored, which flash shader each
 * original material gets, when flash materials are shared, SetMaterial, the _restart start time,
 * renderers added late, and ending a flash on disable. Each test starts from Engine.Play in the
 * constructor.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static DamageFlash.Tests.Scene;

namespace DamageFlash.Tests
{
    public class DamageFlashTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so these two materials are fresh in each
        /// test; they serve as originals whose identity is checked with Assert.Same.
        /// </summary>
        readonly Material _standard = new(Shader.Find("Standard"));
        readonly Material _sprite = new(Shader.Find("Sprites/Default"));

        public DamageFlashTests()
        {
            // Runs before every test; the sharing test below shows that Engine.Play also makes
            // later flashes build new flash materials.
            Engine.Play();
        }

        [Fact]
        public void FlashShowsTheDamageMaterialOnEveryRendererUntilTheTimeIsUp()
        {
            var texture = new Texture();
            // The texture and render queue 2450 let the loop below check that the flash material
            // keeps them from the original while taking its shader and properties from the damage
            // material.
            var original = new Material(Shader.Find("Standard")) { mainTexture = texture, renderQueue = 2450 };
            var damage = DamageMaterial("DamageFlash3D");
            var flash = AddFlash(damage, original, original);
            var renderers = Renderers(flash);
            // Renderers includes inactive children, so the loop also checks that an inactive
            // renderer gets the flash material.
            renderers[1].gameObject.SetActive(false);
            Engine.SetField(flash, "_durationInSeconds", 0.5f);
            // Flash is called at 0.25 s, with the 0.5 s duration set just above.
            Engine.Step(0.25f);

            flash.Flash();
            Engine.Step(0.25f);
            foreach (var material in renderers.Select(r => r.sharedMaterials[0]))
            {
                Assert.Same(damage.shader, material.shader);
                Assert.Equal(damage.GetColor("_Color"), material.GetColor("_Color"));
                Assert.Equal(damage.GetColor("_Highlight"), material.GetColor("_Highlight"));
                Assert.Equal(0.4f, material.GetFloat("_ContrastPoint"));
                Assert.Equal(2f, material.GetFloat("_Contrast"));
                Assert.Equal(4f, material.GetFloat("_FlashesPerSecond"));
                Assert.Same(texture, material.mainTexture);
                Assert.Equal(2450, material.renderQueue);
            }

            // At 0.75 s, 0.5 s after Flash, the flash material is still shown; only the next step,
            // 0.75 s after Flash, restores it.
            Engine.Step(0.25f);
            Assert.NotSame(original, renderers[0].sharedMaterials[0]);
            Engine.Step(0.25f);
            // Assert.Same shows that the original material object itself is put back, not a copy.
            Assert.All(renderers, r => Assert.Same(original, r.sharedMaterials[0]));
        }

        [Fact]
        public void FlashIgnoresNegativeAndShorterDurationsAndAMissingDamageMaterial()
        {
            var flash = AddFlash(DamageMaterial("DamageFlash3D"), _standard);
            var renderer = Renderers(flash)[0];
            var plain = AddFlash(null, _standard);
            Engine.Step(0.25f);

            // A negative duration, and a flash whose damage material is null, both leave the
            // originals in place.
            flash.Flash(-1f);
            plain.Flash(1f);
            Engine.Step(0.25f);
            Assert.Same(_standard, renderer.sharedMaterials[0]);
            Assert.Same(_standard, Renderers(plain)[0].sharedMaterials[0]);

            // Flash(1f) at 0.5 s, then Flash(0.25f) at 0.75 s: at 1.25 s the renderer still
            // flashes, so the shorter call did not cut the longer flash short, and by 1.75 s the
            // flash has ended.
            flash.Flash(1f);
            Engine.Step(0.25f);
            flash.Flash(0.25f);
            Run(0.5f);
            Assert.NotSame(_standard, renderer.sharedMaterials[0]);
            Run(0.5f);
            Assert.Same(_standard, renderer.sharedMaterials[0]);
        }

        [Fact]
        public void FlashPicksTheShaderThatFitsEachOriginal()
        {
            var transparent = new Material(Resources.Load<Shader>("DamageFlash3D_Transparent"));
            var opaqueDamage = AddFlash(DamageMaterial("DamageFlash3D"), _sprite, transparent);
            var transparentDamage = AddFlash(DamageMaterial("DamageFlash2D"), _sprite, _standard);
            Engine.Step(0.25f);

            opaqueDamage.Flash(1f);
            transparentDamage.Flash(1f);
            Engine.Step(0.25f);

            string Shaders(Component flash) => string.Join(", ", Renderers(flash).Select(r => r.sharedMaterials[0].shader.name));
            // The result depends on the original, whatever shader the damage material uses: a
            // Sprites/Default original gets the 2D shader, a Standard original the 3D shader, and
            // a 3D transparent original the 3D Transparent shader.
            Assert.Equal("Damage Flash/Damage Flash 2D, Damage Flash/Damage Flash 3D Transparent", Shaders(opaqueDamage));
            Assert.Equal("Damage Flash/Damage Flash 2D, Damage Flash/Damage Flash 3D", Shaders(transparentDamage));
        }

        [Fact]
        public void FlashMaterialsAreSharedUntilThePlayerStartsAgain()
        {
            var damage = DamageMaterial("DamageFlash3D");
            var first = AddFlash(damage, _standard);
            var second = AddFlash(damage, _standard);
            first.Flash(1f);
            second.Flash(1f);
            Engine.Step(0.25f);
            // Two components with the same damage and original materials end up with one flash
            // material instance.
            var shared = Renderers(first)[0].sharedMaterials[0];
            Assert.Same(shared, Renderers(second)[0].sharedMaterials[0]);

            // After Engine.Play the same inputs give a different instance.
            Engine.Play();
            var third = AddFlash(damage, _standard);
            third.Flash(1f);
            Engine.Step(0.25f);
            Assert.NotSame(shared, Renderers(third)[0].sharedMaterials[0]);
        }

        [Fact]
        public void SetMaterialChangesTheNextFlash()
        {
            var flash = AddFlash(DamageMaterial("DamageFlash3D"), _standard);
            flash.Flash(0.25f);
            Run(0.5f);
            // Red 0.5 tells this damage material apart from the first one, whose _Color red is 1.
            var other = DamageMaterial("DamageFlash3D", 0.5f);

            flash.SetMaterial(other);
            flash.Flash(0.25f);
            Engine.Step(0.25f);

            var material = Renderers(flash)[0].sharedMaterials[0];
            Assert.Same(other.shader, material.shader);
            Assert.Equal(new Color(0.5f, 0f, 0f), material.GetColor("_Color"));
        }

        [Fact]
        public void RestartWritesTheStartTimeOnEveryFlash()
        {
            var restart = AddFlash(DamageMaterial("DamageFlash3D"), _standard, _sprite);
            // With _restart set, the start time is written into each renderer's property block.
            Engine.SetField(restart, "_restart", true);
            var plain = AddFlash(DamageMaterial("DamageFlash3D"), _standard);
            Engine.Step(0.25f);

            restart.Flash(1f);
            plain.Flash(1f);
            Engine.Step(0.25f);
            // The first Flash came at 0.25 s, and each renderer's block holds that time.
            Assert.All(Renderers(restart), r => Assert.Equal(0.25f, StartTime(r)));

            Engine.Step(0.25f);
            // A second Flash at 0.75 s writes the new time within the call, with no step, while
            // the plain component's block still reads 0.
            restart.Flash(1f);
            Assert.All(Renderers(restart), r => Assert.Equal(0.75f, StartTime(r)));
            Assert.Equal(0f, StartTime(Renderers(plain)[0]));
        }

        [Fact]
        public void TestFlashTakesInRenderersAddedAfterStart()
        {
            var flash = AddFlash(DamageMaterial("DamageFlash3D"), _standard);
            Engine.Step(0.25f);
            // This renderer joins after the first step, and TestFlash still puts the 3D flash
            // shader on it.
            Add<Renderer>("Added", flash).sharedMaterials = new[] { _standard };

            flash.TestFlash();
            Engine.Step(0.25f);

            Assert.All(Renderers(flash), r => Assert.Equal("Damage Flash/Damage Flash 3D", r.sharedMaterials[0].shader.name));
        }

        [Fact]
        public void DeactivatingOrDisablingEndsTheFlash()
        {
            var flash = AddFlash(DamageMaterial("DamageFlash3D"), _standard);
            var renderer = Renderers(flash)[0];

            flash.Flash(5f);
            Engine.Step(0.25f);
            // Deactivating the object or disabling the component puts the original back within
            // that call, with no step, though the 5 s flash is not over.
            flash.gameObject.SetActive(false);
            Assert.Same(_standard, renderer.sharedMaterials[0]);

            flash.gameObject.SetActive(true);
            flash.Flash(5f);
            Engine.Step(0.25f);
            flash.enabled = false;
            Assert.Same(_standard, renderer.sharedMaterials[0]);
        }
    }
}

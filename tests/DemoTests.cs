/*
 * Checks the example scripts behind the demo scenes. Each test builds objects with the Scene
 * helpers, fills fields through Engine.SetField, advances time in quarter-second steps and reads
 * back transforms, events, audio, animation or the material a DamageFlash shows. The Blinks helper
 * turns a run of steps into a string, one character per step, so flash timing and material order
 * can be compared as text.
 */
using DamageFlash.Examples.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static DamageFlash.Tests.Scene;

namespace DamageFlash.Tests
{
    public class DemoTests
    {
        public DemoTests()
        {
            Engine.Play();
        }

        [Fact]
        public void RotateMeTurnsItsTransformByTheAnglePerSecond()
        {
            var rotateMe = Add<RotateMe>("Rotator");
            var model = Add<Transform>("Model");
            Engine.SetField(rotateMe, "_transform", model);
            Engine.SetField(rotateMe, "_angle", 90f);

            Run(1f);

            // 90 degrees per second over 1 s (four steps) gives a yaw of 90; the last argument
            // compares to 3 decimal places.
            Assert.Equal(90f, Yaw(model), 3);
        }

        [Fact]
        public void TurnToCameraFacesTheMainCamera()
        {
            var camera = Add<Camera>("Main Camera");
            camera.gameObject.tag = "MainCamera";
            // The camera is 5 units from the label at the origin, so facing it gives forward (0,
            // 3, 4) / 5 = (0, 0.6, 0.8).
            camera.transform.position = new Vector3(0f, 3f, 4f);
            var label = Add<TurnToCamera>("Label");

            Engine.Step(0.25f);

            var forward = label.transform.forward;
            Assert.Equal(0f, forward.x, 3);
            Assert.Equal(0.6f, forward.y, 3);
            Assert.Equal(0.8f, forward.z, 3);
        }

        [Fact]
        public void RockIsPutBackOnlyBelowTheFloor()
        {
            var rock = Add<Rock>("Rock");
            var body = rock.gameObject.AddComponent<Rigidbody2D>();
            rock.transform.position = new Vector3(1f, 4f, 0f);
            // The first step runs while the rock is at (1, 4, 0), the position it is later put
            // back to.
            Engine.Step(0.25f);

            // At y = -4 with a downward velocity the rock stays put; at y = -6 it returns to (1,
            // 4, 0) and its velocity is cleared.
            rock.transform.position = new Vector3(1f, -4f, 0f);
            body.velocity = new Vector2(0f, -9f);
            Engine.Step(0.25f);
            Assert.Equal(new Vector3(1f, -4f, 0f), rock.transform.position);

            rock.transform.position = new Vector3(1f, -6f, 0f);
            Engine.Step(0.25f);
            Assert.Equal(new Vector3(1f, 4f, 0f), rock.transform.position);
            Assert.Equal(Vector2.zero, body.velocity);
        }

        [Fact]
        public void CurtainCoversBarAfterBarThenOpens()
        {
            // With speed 4, a linear curve and max scale 2, each bar's x scale moves by 1 per step
            // in the expected trace below.
            var curtain = AddCurtain(4f, out var bars);
            Engine.Step(0.25f);
            var switched = 0;
            var finished = 0;
            curtain.Switched += () => switched++;
            curtain.Finished += () => finished++;
            var scales = new System.Collections.Generic.List<string>();

            curtain.Play();
            // Stops when Finished fires or after 20 samples, so a curtain that never finishes
            // fails the assertion instead of looping forever.
            while (finished == 0 && scales.Count < 20)
            {
                Engine.Step(0.25f);
                scales.Add($"{bars[0].localScale.x}/{bars[1].localScale.x}/{switched}");
            }

            // Each entry is bar 1 scale / bar 2 scale / Switched count: bar 2 grows one step
            // behind bar 1 up to 2, Switched fires once both are full, and on the way back bar 2
            // shrinks one step ahead of bar 1.
            Assert.Equal(new[] { "0/0/0", "1/0/0", "2/1/0", "2/2/0", "2/2/0", "2/2/1", "2/2/1", "2/2/1", "2/1/1", "1/0/1", "0/0/1", "0/0/1" }, scales);
            // The extra second shows that each event fired only once.
            Run(1f);
            Assert.Equal((1, 1), (switched, finished));
        }

        [Fact]
        public void CurtainSkipSwitchesAtOnceWithoutMoving()
        {
            var curtain = AddCurtain(4f, out var bars);
            Engine.Step(0.25f);
            var events = "";
            curtain.Switched += () => events += "switched ";
            curtain.Finished += () => events += "finished";

            // With Skip set, Play raises Switched and then Finished inside the call, and no bar
            // grows.
            curtain.Skip = true;
            curtain.Play();
            Assert.Equal("switched finished", events);
            Run(1f);
            Assert.All(bars, bar => Assert.Equal(0f, bar.localScale.x));
        }

        /// <summary>
        /// One character per 0.25 s step: '-' while the Standard original shows, 'B' for a damage
        /// material with red 1, 'A' for any other, such as red 0.5.
        /// </summary>
        static string Blinks(Component flash, float seconds)
        {
            var shown = "";
            for (var time = 0f; time < seconds; time += 0.25f)
            {
                Engine.Step(0.25f);
                var material = Renderers(flash)[0].sharedMaterials[0];
                shown += material.shader.name == "Standard" ? "-" : material.GetColor("_Color").r == 1f ? "B" : "A";
            }
            return shown;
        }

        [Fact]
        public void CatHitPlaysTheSoundAndFlashes()
        {
            // The original is a Sprites/Default material, so the hit shows the 2D flash shader
            // though the damage material uses the 3D one.
            var cat = AddFlash(DamageMaterial("DamageFlash3D"), new Material(Shader.Find("Sprites/Default")));
            var audio = cat.gameObject.AddComponent<AudioSource>();
            Engine.SetField(cat.gameObject.AddComponent<CatHit>(), "_damageFlash", cat);
            Engine.Step(0.25f);

            // Delivers the collision message with an empty Collision2D.
            cat.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
            Engine.Step(0.25f);

            Assert.True(audio.isPlaying);
            Assert.Equal("Damage Flash/Damage Flash 2D", Renderers(cat)[0].sharedMaterials[0].shader.name);
        }

        [Fact]
        public void Random3DBlinkFlashesTheNextMaterialEverySecondFromTwoSeconds()
        {
            var model = AddFlash(null, new Material(Shader.Find("Standard")));
            var blink = model.gameObject.AddComponent<Random3DBlink>();
            Engine.SetField(blink, "_materials", new[] { DamageMaterial("DamageFlash3D", 0.5f), DamageMaterial("DamageFlash3D", 1f) });
            Engine.SetField(blink, "_damageEffect", model);

            // 24 steps: nine plain ones (2.25 s), then a flash seen for two of every four steps
            // (one second), alternating the red-1 and red-0.5 materials.
            Assert.Equal("---------BB--AA--BB--AA-", Blinks(model, 6f));
        }

        [Fact]
        public void RandomBlinkTurnsAndPlaysTheNextClipWithItsMaterial()
        {
            var model = AddFlash(null, new Material(Shader.Find("Standard")));
            var animation = model.gameObject.AddComponent<Animation>();
            var clips = new[] { new AnimationClip { name = "Idle" }, new AnimationClip { name = "Hit" }, new AnimationClip { name = "Jump" } };
            foreach (var clip in clips) animation.AddClip(clip, clip.name);
            var blink = model.gameObject.AddComponent<RandomBlink>();
            Engine.SetField(blink, "_materials", new[] { DamageMaterial("DamageFlash3D", 0.5f), DamageMaterial("DamageFlash3D", 1f) });
            Engine.SetField(blink, "_damageEffect", model);
            Engine.SetField(blink, "_animation", animation);
            Engine.SetField(blink, "_transform", model.transform);

            // Over 7 s the flashes come one second apart but not in strict turn (B, A, A, B, A);
            // the last clip played is Jump and the expected yaw is -30 + 6 × 7 = 12 degrees.
            Assert.Equal("---------BB--AA--AA--BB--AA-", Blinks(model, 7f));
            Assert.Same(clips[2], animation.clip);
            Assert.True(animation.isPlaying);
            Assert.Equal(-30f + 6f * 7f, Yaw(model.transform), 3);
        }

        [Fact]
        public void RestartFlashTestFlashesEachObjectFromItsButton()
        {
            var plain = AddFlash(DamageMaterial("DamageFlash3D"), new Material(Shader.Find("Standard")));
            var restart = AddFlash(DamageMaterial("DamageFlash3D"), new Material(Shader.Find("Standard")));
            Engine.SetField(restart, "_restart", true);
            var test = Add<RestartFlashTest>("Restart Test");
            var buttons = new[] { Add<Button>("Flash"), Add<Button>("Flash With Restart") };
            // Each button is wired to its own DamageFlash: Flash flashes plain only, and Flash
            // With Restart flashes restart only.
            Engine.SetField(test, "_buttonFlash", buttons[0]);
            Engine.SetField(test, "_buttonFlashWithRestart", buttons[1]);
            Engine.SetField(test, "_damageFlash", plain);
            Engine.SetField(test, "_damageFlashWithRestart", restart);
            Engine.Step(0.25f);

            buttons[0].onClick.Invoke();
            Engine.Step(0.25f);
            Assert.Equal("Damage Flash/Damage Flash 3D", Renderers(plain)[0].sharedMaterials[0].shader.name);
            Assert.Equal("Standard", Renderers(restart)[0].sharedMaterials[0].shader.name);

            buttons[1].onClick.Invoke();
            Engine.Step(0.25f);
            Assert.Equal("Damage Flash/Damage Flash 3D", Renderers(restart)[0].sharedMaterials[0].shader.name);
            // The second click comes at 0.5 s (setup step plus one step), which restart writes as
            // its start time; plain, without _restart, still reads 0.
            Assert.Equal(0.5f, StartTime(Renderers(restart)[0]));
            Assert.Equal(0f, StartTime(Renderers(plain)[0]));
        }
    }
}

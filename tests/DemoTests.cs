using System.Linq;
using DamageFlash.Examples.Scripts;
using UnityEngine;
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

        static void AssertDirection(float x, float y, float z, Transform transform)
        {
            var forward = transform.forward;
            Assert.Equal(x, forward.x, 3);
            Assert.Equal(y, forward.y, 3);
            Assert.Equal(z, forward.z, 3);
        }

        [Fact]
        public void RotateMeTurnsItsTransformByTheAnglePerSecond()
        {
            var rotateMe = Add<RotateMe>("Rotator");
            var model = Add<Transform>("Model");
            Engine.SetField(rotateMe, "_transform", model);
            Engine.SetField(rotateMe, "_angle", 90f);

            Run(1f);

            AssertDirection(1f, 0f, 0f, model);
        }

        [Fact]
        public void TurnToCameraFacesTheMainCamera()
        {
            var camera = Add<Camera>("Main Camera");
            camera.gameObject.tag = "MainCamera";
            camera.transform.position = new Vector3(0f, 3f, 4f);
            var label = Add<TurnToCamera>("Label");

            Engine.Step(0.25f);

            AssertDirection(0f, 0.6f, 0.8f, label.transform);
        }

        [Fact]
        public void RockIsPutBackOnlyBelowTheFloor()
        {
            var rock = Add<Rock>("Rock");
            var body = rock.gameObject.AddComponent<Rigidbody2D>();
            rock.transform.position = new Vector3(1f, 4f, 0f);
            Engine.Step(0.25f);

            rock.transform.position = new Vector3(1f, -4f, 0f);
            body.velocity = new Vector2(0f, -9f);
            Engine.Step(0.25f);
            Assert.Equal(new Vector3(1f, -4f, 0f), rock.transform.position);

            rock.transform.position = new Vector3(1f, -6f, 0f);
            Engine.Step(0.25f);
            Assert.Equal(new Vector3(1f, 4f, 0f), rock.transform.position);
            Assert.Equal(Vector2.zero, body.velocity);
        }

        static Curtain AddCurtain(out Transform[] bars)
        {
            var curtain = Add<Curtain>("Curtain");
            bars = new[] { Add<Transform>("Bar 1", curtain), Add<Transform>("Bar 2", curtain) };
            Engine.SetField(curtain, "_transforms", bars);
            Engine.SetField(curtain, "_curve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f)));
            Engine.SetField(curtain, "_maxScale", 2f);
            Engine.SetField(curtain, "_speed", 4f);
            Engine.Step(0.25f);
            return curtain;
        }

        [Fact]
        public void CurtainCoversBarAfterBarThenOpens()
        {
            var curtain = AddCurtain(out var bars);
            var switched = 0;
            var finished = 0;
            curtain.Switched += () => switched++;
            curtain.Finished += () => finished++;
            var scales = new System.Collections.Generic.List<string>();

            curtain.Play();
            while (finished == 0 && scales.Count < 20)
            {
                Engine.Step(0.25f);
                scales.Add($"{bars[0].localScale.x}/{bars[1].localScale.x}/{switched}");
            }

            Assert.Equal(new[] { "0/0/0", "1/0/0", "2/1/0", "2/2/0", "2/2/0", "2/2/1", "2/2/1", "2/2/1", "2/1/1", "1/0/1", "0/0/1", "0/0/1" }, scales);
            Run(1f);
            Assert.Equal((1, 1), (switched, finished));
        }

        [Fact]
        public void CurtainSkipSwitchesAtOnceWithoutMoving()
        {
            var curtain = AddCurtain(out var bars);
            var events = "";
            curtain.Switched += () => events += "switched ";
            curtain.Finished += () => events += "finished";

            curtain.Skip = true;
            curtain.Play();
            Assert.Equal("switched finished", events);
            Run(1f);
            Assert.All(bars, bar => Assert.Equal(0f, bar.localScale.x));
        }
    }
}

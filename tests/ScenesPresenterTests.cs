/*
 * Checks ScenesPresenter with three pages, Cat, Skipped and Blink, where Skipped is marked to skip
 * the curtain and Cat carries its own Canvas. The constructor wires the presenter's fields, builds
 * a fast curtain, gives each page a camera with its own settings and takes one step, so every test
 * starts after the first frame. The tests cover what that frame shows, switching with the buttons,
 * and the five-second automatic advance that a mouse press stops.
 */
using System.Linq;
using DamageFlash.Examples.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static DamageFlash.Tests.Scene;

namespace DamageFlash.Tests
{
    public class ScenesPresenterTests
    {
        readonly TextMeshProUGUI _header;
        readonly Button _next;
        readonly Button _prev;
        readonly Canvas _canvas;
        readonly Camera _camera;
        readonly Page[] _pages;

        public ScenesPresenterTests()
        {
            Engine.Play();
            var presenter = Add<ScenesPresenter>("Presenter");
            // Speed 16 keeps the curtain short: the button test finds each curtained switch done
            // within 1.5 s.
            var curtain = AddCurtain(16f, out _);
            _camera = Add<Camera>("Main Camera");
            _camera.gameObject.tag = "MainCamera";
            var root = Add<Transform>("Pages");
            _pages = new[] { "Cat", "Skipped", "Blink" }.Select((name, i) => AddPage(root, name, i)).ToArray();
            _pages[1].SkipCurtain = true;
            Add<Canvas>("Page Canvas", _pages[0]);
            Engine.SetField(presenter, "_header", _header = Add<TextMeshProUGUI>("Header"));
            Engine.SetField(presenter, "_next", _next = Add<Button>("Next"));
            Engine.SetField(presenter, "_prev", _prev = Add<Button>("Prev"));
            Engine.SetField(presenter, "_curtain", curtain);
            Engine.SetField(presenter, "_pagesRoot", root);
            Engine.SetField(presenter, "_canvas", _canvas = Add<Canvas>("Canvas"));
            Engine.SetField(presenter, "_camera", _camera);
            Engine.Step(0.25f);
        }

        static Page AddPage(Transform root, string name, int index)
        {
            var page = Add<Page>(name, root);
            var camera = Add<Camera>(name + " Camera", page);
            // Position x, yaw 20 × index, orthographic only on page 0, size 3 + index and field of
            // view 40 + index let each page camera be recognised once copied to the main camera.
            camera.transform.position = new Vector3(index, 1f, -10f);
            camera.transform.Rotate(Vector3.up, 20f * index);
            camera.orthographic = index == 0;
            camera.orthographicSize = 3f + index;
            camera.fieldOfView = 40f + index;
            return page;
        }

        [Fact]
        public void FirstFrameShowsTheFirstPageThroughTheMainCamera()
        {
            var pageCamera = _pages[0].GetComponentInChildren<Camera>();
            Assert.Equal(new[] { true, false, false }, _pages.Select(p => p.gameObject.activeSelf));
            Assert.Equal("Cat", _header.text);
            Assert.Equal(pageCamera.transform.position, _camera.transform.position);
            Assert.Equal(pageCamera.transform.rotation, _camera.transform.rotation);
            // Page 0's camera is orthographic with size 3 and field of view 40; the main camera
            // now carries those values while the page camera is turned off.
            Assert.Equal((true, 3f, 40f), (_camera.orthographic, _camera.orthographicSize, _camera.fieldOfView));
            Assert.False(pageCamera.enabled);
            Assert.Equal(RenderMode.ScreenSpaceCamera, _canvas.renderMode);
            Assert.Same(_camera, _canvas.worldCamera);
            Assert.Same(_camera, _pages[0].GetComponentInChildren<Canvas>().worldCamera);
        }

        [Fact]
        public void NextAndPrevSwitchBehindTheCurtainAndWrapAround()
        {
            // Skipped has SkipCurtain set, so the header changes within the click, with no step.
            _next.onClick.Invoke();
            Assert.Equal("Skipped", _header.text);

            _next.onClick.Invoke();
            // Blink is reached through the curtain: one step later the header still reads Skipped,
            // 1.25 s after that it reads Blink and only that page is active.
            Engine.Step(0.25f);
            Assert.Equal("Skipped", _header.text);
            Run(1.25f);
            Assert.Equal("Blink", _header.text);
            Assert.Equal(new[] { false, false, true }, _pages.Select(p => p.gameObject.activeSelf));

            // Next from the last page wraps to Cat, and Prev from Cat wraps back to Blink.
            _next.onClick.Invoke();
            Run(1.5f);
            Assert.Equal("Cat", _header.text);

            _prev.onClick.Invoke();
            Run(1.5f);
            Assert.Equal("Blink", _header.text);
        }

        [Fact]
        public void PagesMoveOnEveryFiveSecondsUntilTheFirstClick()
        {
            // With the constructor's step, 4.75 s plus one more step makes 5 s, when the page
            // moves on to Skipped.
            Run(4.75f);
            Assert.Equal("Cat", _header.text);
            Engine.Step(0.25f);
            Assert.Equal("Skipped", _header.text);

            // After a mouse press, 6 s pass with no further automatic change.
            Input.PressMouseButton(0);
            Run(6f);
            Assert.Equal("Skipped", _header.text);
        }
    }
}

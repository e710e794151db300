/*
 * Shows one child of _pagesRoot at a time and renders every page through one shared camera. Next
 * and Prev change the index and start the curtain. The page is swapped when the curtain raises
 * Switched, which happens immediately when the page skips the curtain. Pages advance on their own
 * every five seconds until the last page is reached or the first mouse click.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace DamageFlash.Examples.Scripts
{
    public class ScenesPresenter : MonoBehaviour
    {
        [SerializeField] TextMeshProUGUI _header;
        [SerializeField] Button _next;
        [SerializeField] Button _prev;
        [SerializeField] Curtain _curtain;
        [SerializeField] Transform _pagesRoot;
        [SerializeField] Canvas _canvas;
        [SerializeField] Camera _camera;

        Transform[] _pages;
        int _index;
        bool _interacted;
        Camera _pageCam;

        void Start()
        {
            _camera.enabled = true;
            _canvas.renderMode = RenderMode.ScreenSpaceCamera;
            _canvas.worldCamera = _camera;
            _curtain.gameObject.SetActive(true);
            _curtain.Switched += Switched;
            _next.onClick.AddListener(Next);
            _prev.onClick.AddListener(Prev);
            var pages = new List<Transform>();
            // Page order follows the children's order under _pagesRoot, and each child needs a
            // Page component and a Camera below it.
            foreach (Transform p in _pagesRoot) pages.Add(p);
            _pages = pages.ToArray();
            ShowPage();
            InvokeRepeating(nameof(AutoNextPage), 5f, 5f);
        }

        void Switched()
        {
            ShowPage();
        }

        void AutoNextPage()
        {
            if (_interacted) return;
            // Auto-advance stops on the last page, unlike Next, which wraps back to the first.
            if (_index < _pages.Length - 1) Next();
        }

        void ShowPage()
        {
            var currentPage = _pages[_index];
            // The current page is activated before the lookups below, because
            // GetComponentInChildren skips inactive objects by default.
            for (var i = 0; i < _pages.Length; i++) _pages[i].gameObject.SetActive(i == _index);

            _header.text = currentPage.name;

            _pageCam = currentPage.GetComponentInChildren<Camera>();
            _pageCam.enabled = false;
            var pageCanvas = currentPage.GetComponentInChildren<Canvas>();
            if (pageCanvas != null)
                pageCanvas.worldCamera = _camera;

            // The page camera's pose and projection are copied to the shared camera, so each page
            // keeps its own framing.
            _camera.transform.SetPositionAndRotation(_pageCam.transform.position, _pageCam.transform.rotation);
            _camera.orthographic = _pageCam.orthographic;
            _camera.orthographicSize = _pageCam.orthographicSize;
            _camera.fieldOfView = _pageCam.fieldOfView;
            _camera.gameObject.SetActive(true);
        }

        void Prev()
        {
            _index--;
            if (_index < 0)
                _index = _pages.Length - 1;
            _curtain.Skip = _pages[_index].GetComponent<Page>().SkipCurtain;
            _curtain.Play();
        }

        void Next()
        {
            _index++;
            if (_index >= _pages.Length)
                _index -= _pages.Length;
            _curtain.Skip = _pages[_index].GetComponent<Page>().SkipCurtain;
            _curtain.Play();
        }

        void Update()
        {
            if (_interacted) return;
            _interacted |= Input.GetMouseButtonDown(0);
            // Auto-advance is cancelled on the first mouse click, and Update returns early from
            // then on.
            if (_interacted) CancelInvoke(nameof(AutoNextPage));
        }
    }
}

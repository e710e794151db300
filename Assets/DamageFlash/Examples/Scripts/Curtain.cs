/*
 * Animates a row of transforms as a staggered curtain that widens along x to full width and then
 * shrinks back. Play starts a run, or with Skip set it fires both callbacks at once without
 * animating. Update raises Switched once every strip is fully open and Finished once the run has
 * closed again.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace DamageFlash.Examples.Scripts
{
    public class Curtain : MonoBehaviour
    {
        [SerializeField] float _diff = 1f;
        [SerializeField] float _speed = 1f;
        [SerializeField] float _maxScale = 20f;

        [SerializeField] Transform[] _transforms;
        [SerializeField] AnimationCurve _curve;

        float _value;
        float _dir = 1f;
        bool _finished;

        public bool Skip { get; set; }
        public Action Switched;
        public Action Finished;

        void Start()
        {
            // Curtain starts closed and idle, so Update does nothing until Play is called.
            _dir = 0f;
            _finished = true;
            foreach (var t in _transforms)
            {
                var scale = t.localScale;
                scale.x = 0f;
                t.localScale = scale;
            }
        }

        [ContextMenu(nameof(Play))]
        public void Play()
        {
            if (Skip)
            {
                Switched?.Invoke();
                Finished?.Invoke();
                return;
            }

            _finished = false;
            _dir = 1f;
        }

        void Update()
        {
            if (_finished) return;
            for (var i = 0; i < _transforms.Length; i++)
            {
                // Strip i lags the shared progress by i * _diff, so with _diff 1 strip 2 trails
                // strip 0 by two units.
                var value = _value - i * _diff;
                var normalized = Mathf.InverseLerp(0f, _maxScale, value);
                var curve = _curve.Evaluate(normalized);
                // Progress is normalised to 0–1, reshaped by the curve, then scaled back to
                // 0.._maxScale.
                value = Mathf.Lerp(0f, _maxScale, curve);
                var scale = _transforms[i].localScale;
                scale.x = value;
                _transforms[i].localScale = scale;
            }

            // With 3 strips, _diff 1 and _maxScale 20, the switch comes once _value passes 23, so
            // every strip is already clamped at full width.
            if (_dir > 0f && _value - _transforms.Length * _diff > _maxScale)
            {
                _dir = -1f;
                Switched?.Invoke();
            }
            if (_value < 0f && _dir < 0f)
            {
                _dir = -1f;
                _finished = true;
                Finished?.Invoke();
            }
            _value += Time.deltaTime * _speed * _dir;
        }
    }
}

/*
 * Every second after a two-second delay, steps through the Animation's clips and plays the next
 * one. Each step flashes with a material picked from that same index, and the target turns slowly
 * around world up.
 */
using System.Collections.Generic;
using DamageFlash.Scripts;
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class RandomBlink : MonoBehaviour
    {
        [SerializeField] Material[] _materials;
        [SerializeField] DamageFlash.Scripts.DamageFlash _damageEffect;
        [SerializeField] Animation _animation;
        [SerializeField] Transform _transform;
        private int _index;

        void Start()
        {
            InvokeRepeating("Blink", 2f, 1f);
            _transform.Rotate(Vector3.up, -30f, Space.World);
        }

        void Blink()
        {
            var clips = new List<AnimationClip>();
            foreach (AnimationState state in _animation) clips.Add(state.clip);
            _index++;
            _index %= clips.Count;
            // Clips and materials share one index, so with 4 clips and 3 materials the steps use
            // materials 1, 2, 0, 0.
            var matIndex = _index % _materials.Length;
            _damageEffect.SetMaterial(_materials[matIndex]);
            _damageEffect.Flash(0.5f);

            _animation.clip = clips[_index];
            _animation.Play();
        }

        void Update()
        {
            if (_transform != null)
                _transform.Rotate(Vector3.up, 6f * Time.deltaTime, Space.World);
        }
    }
}

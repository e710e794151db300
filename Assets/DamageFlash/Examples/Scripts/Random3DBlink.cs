/*
 * Every second after a two-second delay, cycles to the next material and flashes it for half a
 * second.
 */
using DamageFlash.Scripts;
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class Random3DBlink : MonoBehaviour
    {
        [SerializeField] Material[] _materials;
        [SerializeField] DamageFlash.Scripts.DamageFlash _damageEffect;
        private int _index;

        void Start()
        {
            InvokeRepeating("Blink", 2f, 1f);
        }

        void Blink()
        {
            // The index is incremented before use, so with three materials the order runs 1, 2, 0.
            _index++;
            _index %= _materials.Length;
            var material = _materials[_index];
            _damageEffect.SetMaterial(material);
            _damageEffect.Flash(0.5f);
        }
    }
}

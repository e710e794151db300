/*
 * Plays the attached audio and triggers a default flash on the referenced DamageFlash whenever a
 * 2D collision begins.
 */
using DamageFlash.Scripts;
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class CatHit : MonoBehaviour
    {
        [SerializeField] DamageFlash.Scripts.DamageFlash _damageFlash;

        void OnCollisionEnter2D(Collision2D coll)
        {
            GetComponent<AudioSource>().Play();
            _damageFlash.Flash();
        }
    }
}

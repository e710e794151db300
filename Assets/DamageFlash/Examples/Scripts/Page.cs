/*
 * Per-page flag that tells the scene presenter to skip the curtain transition.
 */
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class Page : MonoBehaviour
    {
        public bool SkipCurtain;
    }
}

/*
 * Spins the assigned transform about its local up axis at _angle degrees per second.
 */
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class RotateMe : MonoBehaviour
    {
        [SerializeField] Transform _transform;
        [SerializeField] float _angle;

        void Update()
        {
            _transform.Rotate(Vector3.up, _angle * Time.deltaTime);
        }
    }
}

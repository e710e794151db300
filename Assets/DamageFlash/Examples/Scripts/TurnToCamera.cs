/*
 * Turns this object toward the main camera every frame, or does nothing if there is none.
 */
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class TurnToCamera : MonoBehaviour
    {
        Camera _camera;

        void Start()
        {
            _camera = Camera.main;
        }


        void Update()
        {
            if (_camera != null) transform.LookAt(_camera.transform);
        }
    }
}

/*
 * Remembers the object's starting position and sends it back there once it falls below y = -5.
 */
using UnityEngine;

namespace DamageFlash.Examples.Scripts
{
    public class Rock : MonoBehaviour
    {
        Vector3 _position;

        void Start()
        {
            _position = transform.position;
        }
        
        void Update()
        {
            if (transform.position.y < -5f)
            {
                transform.position = _position;
                // Velocity is cleared so the rock does not keep its earlier fall speed after the
                // reset.
                GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
        }
    }
}

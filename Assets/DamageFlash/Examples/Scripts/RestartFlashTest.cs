/*
 * Hooks two UI buttons so that each calls the default Flash on its own DamageFlash component,
 * letting the two be triggered independently.
 */
using DamageFlash.Scripts;
using UnityEngine;
using UnityEngine.UI;

namespace DamageFlash.Examples.Scripts
{
    public class RestartFlashTest : MonoBehaviour
    {
        [SerializeField] Button _buttonFlash;
        [SerializeField] Button _buttonFlashWithRestart;
        [SerializeField] DamageFlash.Scripts.DamageFlash _damageFlash;
        [SerializeField] DamageFlash.Scripts.DamageFlash _damageFlashWithRestart;

        void Start()
        {
            _buttonFlash.onClick.AddListener(() => _damageFlash.Flash());
            _buttonFlashWithRestart.onClick.AddListener(() => _damageFlashWithRestart.Flash());
        }
    }
}

/*
 * Temporarily swaps the materials on this object's renderers and its children's renderers,
 * inactive ones included, for flash materials built from a chosen damage material, then restores
 * the originals when a countdown runs out. Start captures the renderers and their original shared
 * material arrays, then builds a matching flash array for each renderer. Flash only extends the
 * countdown, and Update starts or stops the swap depending on whether time remains. Flash
 * materials are cached statically per original and damage material pair, so components that use
 * the same pair share one clone.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DamageFlash.Scripts
{
    [ExecuteAlways, AddComponentMenu("DamageFlash")]
    public class DamageFlash : MonoBehaviour
    {
        [SerializeField] private Material _damageMaterial;
        [SerializeField] private float _durationInSeconds = 0.5f;
        [SerializeField] private bool _restart;

        /// <summary>
        /// An entry may hold a material that has since been destroyed; the lookup treats that as a
        /// miss.
        /// </summary>
        private readonly static Dictionary<(Material original, Material flash), Material> _flashMaterialCache = new();

        private MaterialPropertyBlock _block;

        private Dictionary<Renderer, Material[]> _sharedMaterials;
        private Dictionary<Renderer, Material[]> _flashMaterials;
        
        private Renderer[] _renderers;
        private bool _rendering;
        private float _remainingTime;
        private Material _prevMaterial;

        
        
        /// <summary>
        /// Runs when play starts so the static cache begins empty even when the domain is not
        /// reloaded.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        public static void ClearCaches()
        {
            _flashMaterialCache?.Clear();
        }
        
        private void Start()
        {
            _block = new MaterialPropertyBlock();
            
            _renderers = GetComponentsInChildren<Renderer>(true);

            // StopFlash restores exactly these arrays, so material changes made to a renderer
            // after this point are overwritten when a flash ends.
            _sharedMaterials = _renderers.ToDictionary(r => r, r => r.sharedMaterials);            
            
            UpdateFlashMaterials();
        }

        /// <summary>
        /// Only stores the material; StartFlash rebuilds the flash arrays when it differs from
        /// _prevMaterial.
        /// </summary>
        public void SetMaterial(Material material)
        {
            if (_damageMaterial == material)
                return;

            _damageMaterial = material;
        }

        private void UpdateFlashMaterials()
        {
            if (_damageMaterial == null)
                return;
            
            _flashMaterials = new Dictionary<Renderer, Material[]>();

            foreach (var (renderer, materials) in _sharedMaterials)
            {
                var len = materials.Length;
                var flashMaterials = new Material[len];
                for (var i = 0; i < len; i++)
                {
                    var mat = materials[i];
                    
                    var pair = (mat, _damageMaterial);
                    
                    // A destroyed Unity material compares equal to null, so a stale cache entry is
                    // rebuilt rather than reused.
                    if (!_flashMaterialCache.TryGetValue(pair, out var material) || material == null)
                    {
                        // Cloning keeps the original's own properties, and then only the shader is
                        // taken from the damage material.
                        material = Instantiate(mat);
                        material.shader =  _damageMaterial.shader;

                        // Default sprite shader materials get the 2D flash shader unless the
                        // damage material already uses it; for other materials, the shader is
                        // chosen to match the original's transparency.
                        if (mat.shader.name == "Sprites/Default" && _damageMaterial.shader.name != "Damage Flash/Damage Flash 2D")
                        {
                            material.shader = Resources.Load<Shader>("DamageFlash2D");
                        }
                        else
                        {
                            
                            var flashIsTransparent = material.GetTag("RenderType", true) == "Transparent";
                            var originalIsTransparent = mat.GetTag("RenderType", true) == "Transparent";

                            if (flashIsTransparent != originalIsTransparent)
                            {
                                // For example, an opaque original paired with a transparent damage
                                // shader gets DamageFlash3D, so the flash does not change how the
                                // mesh blends.
                                if (originalIsTransparent)
                                {
                                    material.shader = Resources.Load<Shader>("DamageFlash3D_Transparent");
                                }
                                else
                                {
                                    material.shader = Resources.Load<Shader>("DamageFlash3D");
                                }
                            }
                        }

                        // Flash parameters come from the damage material, while the render queue
                        // comes from the original so draw order is kept.
                        CopyColor("_Color", ref material);
                        CopyColor("_Highlight", ref material);
                        CopyFloat("_ContrastPoint", ref material);
                        CopyFloat("_Contrast", ref material);
                        CopyFloat("_FlashesPerSecond", ref material);
                        
                        material.renderQueue = mat.renderQueue;

                        _flashMaterialCache[pair] = material;
                    }

                    // Runs on cache hits too, so a shared clone shows the texture of the original
                    // currently being processed.
                    material.mainTexture = mat.mainTexture;

                    flashMaterials[i] = material;
                }

                _flashMaterials[renderer] = flashMaterials;
            }

            // Records which damage material the arrays were built for, so StartFlash can detect a
            // later change.
            _prevMaterial = _damageMaterial;
        }

        public void TestFlash()
        {
            // Restoring first makes the rerun Start capture the originals, not the flash
            // materials.
            StopFlash();
            _flashMaterials?.Clear();
            Start();
            Flash();
        }
        public void Flash()
        {
            Flash(_durationInSeconds);
        }
        
        public void Flash(float durationInSeconds)
        {
            if (_damageMaterial == null)
                return;

            if (durationInSeconds < 0)
                durationInSeconds = 0;

            // Overlapping calls extend the countdown and never shorten it: with 0.2 remaining,
            // Flash(0.5) gives 0.5, while Flash(0.1) keeps 0.2.
            _remainingTime = Mathf.Max(_remainingTime, durationInSeconds);

            // When the flash is not yet showing, StartFlash sends the start time instead.
            if (_rendering)
                SendStartTime();
        }

        private void SendStartTime()
        {
            if (!_restart) return;
            
            foreach (var r in _renderers)
            {
                // Reading the block first keeps other per-renderer properties already set.
                r.GetPropertyBlock(_block);
                _block.SetFloat("_StartTime", Time.timeSinceLevelLoad);
                r.SetPropertyBlock(_block);    
            }
        }
        
        private void Update()
        {
            if (_remainingTime > 0)
            {
                if (!_rendering)
                    StartFlash();
            }
            else if (_rendering)
            {
                StopFlash();
            }

            // The countdown is decremented after the check, so any positive duration shows the
            // flash for at least one frame.
            if (_remainingTime > 0)
                _remainingTime -= Time.deltaTime;
        }
        
        private void OnDisable()
        {
            // Zeroing the countdown keeps a flash from resuming when the component is re-enabled.
            _remainingTime = 0;
            if (_rendering)
                StopFlash();
        }
        
        private void StartFlash()
        {
            if (_damageMaterial == null)
                return;
            // Builds the captured state if Start has not run yet.
            if (_sharedMaterials == null)
                Start();
            if (_prevMaterial != _damageMaterial)
                UpdateFlashMaterials();

            foreach (var renderer in _sharedMaterials)
                renderer.Key.sharedMaterials = _flashMaterials[renderer.Key];

            SendStartTime();
            
            _rendering = true;
        }
        
        private void StopFlash()
        {
            // Nothing has been captured yet, so there is nothing to restore.
            if (_sharedMaterials == null)
                return;
            
            foreach (var renderer in _sharedMaterials)
                renderer.Key.sharedMaterials = renderer.Value;

            _rendering = false;
        }
        
        private void OnDestroy()
        {
            if (_rendering)
                StopFlash();
        }

        private void CopyFloat(string floatName, ref Material flashMat)
        {
            flashMat.SetFloat(floatName, _damageMaterial.GetFloat(floatName));
        }

        private void CopyColor(string colorName, ref Material flashMat)
        {
            flashMat.SetColor(colorName, _damageMaterial.GetColor(colorName));
        }
    }
}

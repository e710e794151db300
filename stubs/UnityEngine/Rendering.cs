// Plain stand-in for the Unity engine, written for this project: materials, shaders and renderers hold values; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, Shader.Find returns a new shader for any name, never null, tagging only the
    /// sprite and legacy transparent names as Transparent, and Resources.Load reads the path's
    /// .shader file from a Resources folder beside the program, taking its Shader name and first
    /// Tags block.
    /// </summary>
    public class Shader : Object
    {
        internal Dictionary<string, string> tags { get; } = new();

        public static Shader Find(string name)
        {
            var shader = new Shader { name = name };
            if (name is "Sprites/Default" or "Legacy Shaders/Transparent/Diffuse") shader.tags["RenderType"] = "Transparent";
            return shader;
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        Dictionary<string, float> _floats = new();
        Dictionary<string, Color> _colors = new();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }

        /// <summary>
        /// searchFallbacks is ignored; a missing tag gives an empty string.
        /// </summary>
        public string GetTag(string tag, bool searchFallbacks) => shader.tags.GetValueOrDefault(tag, "");

        public void SetFloat(string name, float value) => _floats[name] = value;

        public float GetFloat(string name) => _floats.GetValueOrDefault(name);

        public void SetColor(string name, Color value) => _colors[name] = value;

        public Color GetColor(string name) => _colors.GetValueOrDefault(name);

        internal override Object Copy()
        {
            var copy = (Material)base.Copy();
            copy._floats = new Dictionary<string, float>(_floats);
            copy._colors = new Dictionary<string, Color>(_colors);
            return copy;
        }
    }

    public class MaterialPropertyBlock
    {
        internal Dictionary<string, float> floats = new();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class Renderer : Component
    {
        Dictionary<string, float> _block = new();

        public Material[] sharedMaterials { get; set; }

        public void GetPropertyBlock(MaterialPropertyBlock properties) => properties.floats = new Dictionary<string, float>(_block);

        public void SetPropertyBlock(MaterialPropertyBlock properties) => _block = new Dictionary<string, float>(properties.floats);
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".shader");
            if (!File.Exists(file)) return null;
            var text = File.ReadAllText(file);
            var shader = new Shader { name = Regex.Match(text, "Shader\\s+\"([^\"]+)\"").Groups[1].Value };
            var tags = Regex.Match(text, @"Tags\s*\{([^}]*)\}").Groups[1].Value;
            foreach (var tag in Regex.Matches(tags, "\"(\\w+)\"\\s*=\\s*\"([^\"]*)\"").Cast<Match>())
                shader.tags[tag.Groups[1].Value] = tag.Groups[2].Value;
            return shader as T;
        }
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;

        public static Camera main => Engine.Components.OfType<Camera>()
            .FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera");
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
    }
}

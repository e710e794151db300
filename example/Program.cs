// Plays the engine's part of the demo scene: builds its objects, feeds input as a player and the physics would, runs frames and prints what changes.
using System;
using System.Collections.Generic;
using System.Linq;
using DamageFlash.Examples.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DamageFlashComponent = DamageFlash.Scripts.DamageFlash;

// Builds four demo pages, a curtain and a presenter, filling the scripts' private fields by
// reflection, then runs 250 frames of 0.1 s. Each frame first fires any scripted input, moves the
// rock under gravity by hand and reports its hit on the cat, then lets Engine.Step run the
// behaviours. Watched values are printed only when they change. Engine.Play comes first because it
// clears the engine's component list.
const float deltaTime = 0.1f;
var time = 0f;
var watches = new List<(string Label, Func<string> Read)>();
var shown = new Dictionary<string, string>();
Engine.Play();

void Watch(string label, Func<string> read)
{
    watches.Add((label, read));
    shown[label] = read();
}

void Print(string text) => Console.WriteLine($"{time,5:0.0}s  {text}");

// Takes names and values in alternating pairs; each name must be an instance field declared on the
// target's own class.
void Set(UnityEngine.Object target, params object[] fieldsAndValues)
{
    for (var i = 0; i < fieldsAndValues.Length; i += 2) Engine.SetField(target, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
}

T Add<T>(string name, Component parent = null) where T : Component, new()
{
    var gameObject = new GameObject(name);
    gameObject.transform.SetParent(parent?.transform);
    // A new GameObject already has a Transform, so Add<Transform> returns that one rather than
    // adding a second.
    return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
}

Material Damage(string shader, Color color)
{
    // The shader comes from Resources, so its name and tags are those of that .shader file.
    var material = new Material(Resources.Load<Shader>(shader));
    material.SetColor("_Color", color);
    material.SetFloat("_Contrast", 1.5f);
    material.SetFloat("_ContrastPoint", 0.5f);
    material.SetFloat("_FlashesPerSecond", 8f);
    return material;
}

Material Original(string shader) => new(Shader.Find(shader)) { mainTexture = new Texture() };

DamageFlashComponent AddFlash(Component parent, string name, Material damage, params Material[] originals)
{
    var flash = Add<DamageFlashComponent>(name, parent);
    Set(flash, "_damageMaterial", damage);
    for (var i = 0; i < originals.Length; i++)
    {
        var renderer = Add<Renderer>($"{name} part {i + 1}", flash);
        renderer.sharedMaterials = new[] { originals[i] };
        // One block serves every read: GetPropertyBlock replaces its values with a copy, and an
        // unset _StartTime reads 0.0.
        var block = new MaterialPropertyBlock();
        Watch(renderer.name, () => string.Join(", ", renderer.sharedMaterials.Select(m => m.shader.name)));
        Watch(renderer.name + " _StartTime", () =>
        {
            renderer.GetPropertyBlock(block);
            return block.GetFloat("_StartTime").ToString("0.0");
        });
    }
    return flash;
}

var presenter = Add<ScenesPresenter>("Scenes Presenter");
var pagesRoot = Add<Transform>("Pages");

Page AddPage(string name, float x, bool orthographic)
{
    var page = Add<Page>(name, pagesRoot);
    var pageCamera = Add<Camera>(name + " Camera", page);
    // Pages sit 20 units apart on x; the main camera watch matches cameras by this exact position.
    pageCamera.transform.position = new Vector3(x, 1f, -10f);
    pageCamera.orthographic = orthographic;
    return page;
}

var catPage = AddPage("Cat 2D", 0f, true);
var cat = AddFlash(catPage, "Cat", Damage("DamageFlash3D", new Color(1f, 0f, 0f)), Original("Sprites/Default"));
var meow = cat.gameObject.AddComponent<AudioSource>();
Set(cat.gameObject.AddComponent<CatHit>(), "_damageFlash", cat);
var rock = Add<Rock>("Rock", catPage);
rock.transform.position = new Vector3(0f, 4f, 0f);
var body = rock.gameObject.AddComponent<Rigidbody2D>();

var blinkPage = AddPage("Blink 3D", 20f, false);
var model = AddFlash(blinkPage, "Model", null, Original("Standard"), Original("Legacy Shaders/Transparent/Diffuse"));
Set(model.gameObject.AddComponent<Random3DBlink>(), "_damageEffect", model, "_materials",
    new[] { Damage("DamageFlash3D", new Color(1f, 1f, 1f)), Damage("DamageFlash3D_Transparent", new Color(0f, 0f, 1f, 0.5f)) });
Set(model.gameObject.AddComponent<RotateMe>(), "_transform", model.transform, "_angle", 20f);
Add<TurnToCamera>("Label", blinkPage).transform.position = new Vector3(20f, 2f, 0f);

var animationPage = AddPage("Animation", 40f, false);
animationPage.SkipCurtain = true;
var knight = AddFlash(animationPage, "Knight", null, Original("Standard"));
var animation = knight.gameObject.AddComponent<Animation>();
// AddClip only registers clips; animation.clip stays null until a script sets it, and the watch
// reads its name.
foreach (var clip in new[] { "Idle", "Attack", "Hit" }) animation.AddClip(new AnimationClip { name = clip }, clip);
Set(knight.gameObject.AddComponent<RandomBlink>(), "_damageEffect", knight, "_animation", animation, "_transform", knight.transform,
    "_materials", new[] { Damage("DamageFlash3D", new Color(1f, 0f, 0f)), Damage("DamageFlash3D", new Color(1f, 1f, 0f)) });

var restartPage = AddPage("Restart", 60f, false);
Add<Canvas>("Page Canvas", restartPage);
var flashButton = Add<Button>("Flash", restartPage);
var restartButton = Add<Button>("Flash With Restart", restartPage);
var restartDamage = Damage("DamageFlash3D", new Color(1f, 1f, 1f));
var restartFlash = AddFlash(restartPage, "Restarting", restartDamage, Original("Standard"));
Set(restartFlash, "_restart", true);
Set(Add<RestartFlashTest>("Restart Flash Test", restartPage), "_buttonFlash", flashButton, "_buttonFlashWithRestart", restartButton,
    "_damageFlash", AddFlash(restartPage, "Plain", restartDamage, Original("Standard")), "_damageFlashWithRestart", restartFlash);

var curtain = Add<Curtain>("Curtain");
Set(curtain, "_maxScale", 4f, "_speed", 20f, "_curve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f)),
    "_transforms", Enumerable.Range(1, 3).Select(i => Add<Transform>($"Bar {i}", curtain)).ToArray());
var camera = Add<Camera>("Main Camera");
// Camera.main only picks enabled, active cameras tagged MainCamera.
camera.gameObject.tag = "MainCamera";
var header = Add<TextMeshProUGUI>("Header");
var next = Add<Button>("Next");
var prev = Add<Button>("Prev");
Set(presenter, "_header", header, "_next", next, "_prev", prev, "_curtain", curtain,
    "_pagesRoot", pagesRoot, "_canvas", Add<Canvas>("Canvas"), "_camera", camera);

// true includes cameras on pages that are inactive at this point.
var pageCameras = pagesRoot.GetComponentsInChildren<Camera>(true);
Watch("header", () => header.text);
Watch("main camera", () => "in place of " + pageCameras.FirstOrDefault(c => c.transform.position.Equals(camera.transform.position))?.name);
Watch("sound", () => meow.isPlaying ? "playing" : "silent");
Watch("animation", () => animation.isPlaying ? "plays " + animation.clip.name : "still");

// Keys are frame numbers, so 120 fires at 12.0 s; each action runs before that frame's step.
var input = new Dictionary<int, (string Name, Action Act)>
{
    // Engine.Step turns the press into GetMouseButtonDown(0) being true for this frame's step
    // only.
    [120] = ("mouse click", () => Input.PressMouseButton(0)),
    [130] = ("Next", next.onClick.Invoke),
    [150] = ("Flash", flashButton.onClick.Invoke),
    [160] = ("Flash With Restart", restartButton.onClick.Invoke),
    [180] = ("Next", next.onClick.Invoke),
    [210] = ("Prev", prev.onClick.Invoke),
};

for (var frame = 0; frame < 250; frame++)
{
    time = frame * deltaTime;
    if (input.TryGetValue(frame, out var action))
    {
        Print("player: " + action.Name);
        action.Act();
    }

    var rockY = rock.transform.position.y;
    if (rock.gameObject.activeInHierarchy)
    {
        // Velocity is updated before position: from rest at y 4 the rock passes 3.90, 3.71, 3.41,
        // 3.02, 2.53, 1.94, 1.25 and 0.47, hitting on frame 7 (0.7 s) if nothing else moves it.
        var velocity = new Vector2(body.velocity.x, body.velocity.y - 9.81f * deltaTime);
        var x = rock.transform.position.x + velocity.x * deltaTime;
        rock.transform.position = new Vector3(x, rockY + velocity.y * deltaTime, 0f);
        body.velocity = velocity;
        // Requiring a fall stops a rock that is still low but bouncing up from hitting twice.
        if (rock.transform.position.y <= 1f && Math.Abs(x) < 1f && velocity.y < 0f)
        {
            Print("the rock hits the cat");
            // x then grows by 0.4 a frame from about 0, leaving the hit zone on the third frame.
            body.velocity = new Vector2(4f, 3f);
            cat.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
        }
    }

    Engine.Step(deltaTime);
    // The loop's own physics lifts the rock less than 0.3 a frame, so a rise of more than 1 means
    // the step moved it.
    if (rock.transform.position.y > rockY + 1f) Print("the rock is put back");
    foreach (var (label, read) in watches)
    {
        var value = read();
        if (value == shown[label]) continue;
        shown[label] = value;
        Print($"{label}: {value}");
    }
}

// Yaw in degrees from the forward vector: 0 when facing +z, 90 when facing +x.
float Yaw(Transform transform) => MathF.Atan2(transform.forward.x, transform.forward.z) * 180f / MathF.PI;
Print($"the model has turned to {Yaw(model.transform):0} degrees, the knight to {Yaw(knight.transform):0} degrees");

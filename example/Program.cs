// The example: does the engine's part for each scene with the stand-ins of stubs/, and prints
// what the scripts do.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;

// Sets the shared frame time, then runs count frames, each sending Update to every object in the
// order given.
void Frames(float deltaTime, int count, params GameObject[] objects)
{
    Time.deltaTime = deltaTime;
    for (int i = 0; i < count; i++) foreach (var g in objects) g.SendMessage("Update");
}

Console.WriteLine("== splash scene, frames of 0.5 s");
var splash = new GameObject("splash");
splash.AddComponent<SceneSplashManager>();
splash.SendMessage("Start");
float elapsed = 0;
// Stops at the first frame that loads a scene; elapsed grows by 0.5 per frame run, so 14 frames
// would end it at 7.
for (; SceneManager.loadedScenes.Count == 0; elapsed += 0.5f) Frames(0.5f, 1, splash);
Console.WriteLine($"splash loaded the start screen after {elapsed} s");

Console.WriteLine("== start screen");
var b = new GameObject("buttons").AddComponent<SceneButtonManager>();
// Labels are written without a line break, so whatever a click prints follows its label on the
// same line.
foreach (var (label, click) in new (string, Action)[] { ("play_mode", b.play_mode), ("instructions_mode", b.instructions_mode),
         ("book_mode", b.book_mode), ("targetbased", b.targetbased), ("targetless", b.targetless), ("quit_mode", b.quit_mode) })
{
    Console.Write(label + ": ");
    click();
}

Console.WriteLine("== target-based scene, 15 frames of 1/60 s");
var models = new[] { new GameObject("car"), new GameObject("bus"), new GameObject("main rotor"), new GameObject("tail rotor") };
models[0].AddComponent<CarRotate>();
models[1].AddComponent<RotateBus>();
models[2].AddComponent<cOPTERROATESCRIPT>();
models[3].AddComponent<tailcopter>();
foreach (var g in models) g.SendMessage("Start");
Frames(1f / 60f, 15, models);
Console.WriteLine($"car at {models[0].transform.position}");
foreach (var g in models)
{
    var q = g.transform.rotation;
    // The angle is 2·acos(W), and the axis is (X, Y, Z) divided by the sine of half the angle,
    // which is sqrt(1 − W²); a 90 degree turn about Y has W ≈ 0.707, giving (0, 1, 0).
    var s = MathF.Sqrt(1 - q.W * q.W);
    Console.WriteLine($"{g.name} turned {2 * MathF.Acos(q.W) * 180 / MathF.PI:F1} degrees about ({q.X / s:F2}, {q.Y / s:F2}, {q.Z / s:F2})");
}

var vuforia = new GameObject("virtual buttons");
vuforia.AddComponent<Virtual_Button_Script>();
foreach (var name in new[] { "ROAD", "SEA", "AIR" })
{
    // The buttons become children before Start is sent, so they exist when the script starts.
    vuforia.children.Add(new GameObject(name));
    vuforia.children[^1].AddComponent<VirtualButtonBehaviour>().VirtualButtonName = name;
}
vuforia.SendMessage("Start");
// Each child's only component is its button, so Press then Release fires whatever handlers were
// registered.
foreach (var button in vuforia.children.Select(c => (VirtualButtonBehaviour)c.components[0]))
{
    Console.WriteLine($"press {button.VirtualButtonName}:");
    button.Press();
    button.Release();
}

Console.WriteLine("== targetless scene");
var placement = new GameObject("placement");
var m = placement.AddComponent<DropdownManager>();
m.dropdown = new Dropdown { options = { new Dropdown.OptionData("Mid Air"), new Dropdown.OptionData("Ground Plane") } };
// All four objects and the dropdown are set before Start is sent.
var switched = new[] { m.MidAir = new GameObject("MidAir"), m.GroundPlane = new GameObject("GroundPlane"),
                       m.PlanefINDER = new GameObject("PlanefINDER"), m.pOSITIONER = new GameObject("pOSITIONER") };
placement.SendMessage("Start");
// For each option index in turn, one frame lets the script react to the pick before the active
// objects are listed.
for (m.dropdown.value = 0; m.dropdown.value < m.dropdown.options.Count; m.dropdown.value++)
{
    Console.WriteLine($"pick {m.dropdown.options[m.dropdown.value].text}:");
    Frames(0.02f, 1, placement);
    Console.WriteLine("active: " + string.Join(", ", switched.Where(o => o.activeSelf).Select(o => o.name)));
}

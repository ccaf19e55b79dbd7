/*
 * Drives each script as the engine would and checks the outcome. Started adds a script to a new
 * object and sends Start, and Frames sets the frame time and sends Update repeatedly. Results are
 * read from the loaded scenes, transforms, active flags or captured console text.
 */
using System;
using System.IO;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;
using Xunit;

// The stand-ins keep static state (frame time, loaded scenes, the console).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    readonly StringWriter console = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with no loaded scenes and an
    /// empty capture.
    /// </summary>
    public ScriptTests() { SceneManager.loadedScenes.Clear(); Console.SetOut(console); }

    // As the engine runs a scene: Start once, then Update every frame with the frame time.
    static GameObject Started<T>(out T script) where T : MonoBehaviour, new()
    {
        var g = new GameObject(typeof(T).Name);
        script = g.AddComponent<T>();
        g.SendMessage("Start");
        return g;
    }

    static void Frames(GameObject g, float deltaTime, int count)
    {
        Time.deltaTime = deltaTime;
        for (int i = 0; i < count; i++) g.SendMessage("Update");
    }

    [Fact]
    public void SplashLoadsStartScreenOnceAboutSevenSecondsIn()
    {
        var splash = Started<SceneSplashManager>(out _);
        // 27 frames of 0.25 s make 6.75 s with nothing loaded yet; 41 more reach 17 s, by which
        // time scene 1 must have been loaded exactly once.
        Frames(splash, 0.25f, 27);
        Assert.Empty(SceneManager.loadedScenes);
        Frames(splash, 0.25f, 41);
        Assert.Equal(new[] { 1 }, SceneManager.loadedScenes);
    }

    [Fact]
    public void StartScreenButtonsLoadOpenAndQuit()
    {
        Started<SceneButtonManager>(out var b);
        b.play_mode(); b.instructions_mode(); b.targetbased(); b.targetless(); b.book_mode(); b.quit_mode();
        Assert.Equal(new[] { 3, 2, 3, 4 }, SceneManager.loadedScenes);
        Assert.StartsWith("https://", Application.openedURL);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void DropdownSwitchesPlacementAndIgnoresOtherLabels()
    {
        var g = Started<DropdownManager>(out var m);
        m.dropdown = new Dropdown();
        foreach (var label in new[] { "Mid Air", "Ground Plane", "mid air" }) m.dropdown.options.Add(new Dropdown.OptionData(label));
        // The dropdown and the objects are set after Start, so only Update can pick them up.
        var objects = new[] { m.MidAir = new GameObject("a"), m.GroundPlane = new GameObject("b"),
                              m.pOSITIONER = new GameObject("c"), m.PlanefINDER = new GameObject("d") };
        foreach (var (pick, midAir) in new[] { (0, true), (1, false), (2, false) })
        {
            m.dropdown.value = pick;
            Frames(g, 0.02f, 1);
            // Mid Air turns MidAir and pOSITIONER on and the other two off, and Ground Plane does
            // the reverse; "mid air", which differs only in case, must leave the Ground Plane
            // state in place.
            Assert.Equal(new[] { midAir, !midAir, midAir, !midAir }, Array.ConvertAll(objects, o => o.activeSelf));
        }
    }

    [Fact]
    public void VirtualButtonsOnChildrenLogTheirPresses()
    {
        var parent = new GameObject("buttons");
        parent.AddComponent<Virtual_Button_Script>();
        foreach (var name in new[] { "ROAD", "SEA", "AIR", "road" })
        {
            parent.children.Add(new GameObject(name));
            parent.children[^1].AddComponent<VirtualButtonBehaviour>().VirtualButtonName = name;
        }
        // Press only reaches handlers already registered, so Start, sent after the children exist,
        // must register them for anything to be logged.
        parent.SendMessage("Start");
        foreach (var child in parent.children) ((VirtualButtonBehaviour)child.components[0]).Press();
        // Each press logs its button's name; ROAD then logs LAND Button Pressed, SEA and AIR log
        // their own lines, and lowercase road logs nothing more.
        Assert.Equal("ROAD|LAND Button Pressed|SEA|SEA Button Pressed|AIR|AIR Button Pressed|road|",
                     console.ToString().Replace(Environment.NewLine, "|"));
    }

    [Fact]
    public void CarDrivesACircleOneStepPerFrameTime()
    {
        var car = Started<CarRotate>(out _);
        Frames(car, 0.005f, 1);
        Assert.Equal(Vector3.Zero, car.transform.position);
        Frames(car, 1f / 180f, 180);
        Assert.InRange(car.transform.position.Length(), 2.45f, 2.55f);
        Frames(car, 1f / 180f, 180);
        // After about 1 s of frames the car is about 2.5 from the origin, and after about 2 s it
        // is back at the origin.
        Assert.InRange(car.transform.position.Length(), 0f, 0.01f);
    }

    [Fact]
    public void RotorsAndBusTurnAtTheirRates()
    {
        foreach (var (g, axis, degrees) in new[] { (Started<RotateBus>(out _), Vector3.UnitZ, 22.5f),
                 (Started<cOPTERROATESCRIPT>(out _), Vector3.UnitY, 90f), (Started<tailcopter>(out _), Vector3.UnitZ, 180f) })
        {
            Frames(g, 0.125f, 2);
            var expected = Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180f);
            // Two 0.125 s frames make 0.25 s, so the rates are 90, 360 and 720 degrees a second;
            // the absolute dot allows for q and −q being the same rotation.
            Assert.InRange(MathF.Abs(Quaternion.Dot(expected, g.transform.rotation)), 0.9999f, 1.0001f);
        }
    }
}

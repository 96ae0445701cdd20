/*
 * Checks the main menu by clicking, pressing and running frames through Program, then reading back
 * texts, script fields, materials and the globe's rotation. The constructor calls Program.Start,
 * so each test gets a newly built MainScene. Time.time keeps counting across tests because the
 * loop's frame counter is never reset.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the engine's loop, run one at a time.
public partial class GameTests
{
    public GameTests() => Program.Start();

    static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void ClickingPlayLoadsTestLvl()
    {
        Program.Click("Play");
        Assert.Equal("TestLvl", PlayerLoop.sceneName);
    }

    [Fact]
    public void LockedLevelShowsUnavailableForTwoSeconds()
    {
        Program.Click("Level2");
        Program.Frames(1);
        Assert.Equal("Level Unavaliable", Script<Text>("LevelUnavaliable").text);
        // At 60 frames a second, 120 frames pass the two seconds after which the text is empty
        // again.
        Program.Frames(120);
        Assert.Equal("", Script<Text>("LevelUnavaliable").text);
    }

    [Fact]
    public void PressingQuitQuits()
    {
        Program.Press("Quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void CloudsScrollByChangedEachFrame()
    {
        Program.Frames(3);
        var offset = Script<Renderer>("Clouds").material.mainTextureOffset;
        Assert.Equal(3 * Script<CloudMovement>("Clouds").Changed, offset.x, 5);
        Assert.Equal(0, offset.y);
    }

    [Fact]
    public void WaterOffsetFollowsTimeWrapped()
    {
        Program.Frames(200);
        var material = Script<Renderer>("Water").sharedMaterial;
        var speed = material.GetVector("WaveSpeed");
        var offset = material.GetVector("_WaveOffset");
        // Each component is the fraction of speed × Time.time / 20 × scale. For example, speed 9,
        // scale 0.5 and Time.time 10 give 2.25, which wraps to 0.25.
        float part = Time.time / 20 * material.GetFloat("_WaveScale");
        foreach (var (wave, wrapped) in new[] { (speed.x, offset.x), (speed.y, offset.y), (speed.z, offset.z), (speed.w, offset.w) })
            Assert.Equal(wave * part - MathF.Floor(wave * part), wrapped, 4);
    }

    [Fact]
    public void GlobeTurnsSpeedDegreesASecondBothWays()
    {
        var globe = Script<Rotation>("Globe");
        Program.Frames(60);
        Assert.Equal(globe.speed, Turned(), 2);
        globe.dirRot = -1;
        Program.Frames(120);
        Assert.Equal(-globe.speed, Turned(), 2);
    }

    static float Turned()
    {
        var rotation = GameObject.Find("Globe").transform.rotation;
        // For a turn about y alone, the angle is twice atan2(y, w). So 60 frames forward give
        // speed, and 120 frames back then give −speed.
        return 2 * MathF.Atan2(rotation.y, rotation.w) * 180 / MathF.PI;
    }
}

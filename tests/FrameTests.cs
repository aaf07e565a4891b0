/*
 * Checks single-purpose scene components by building each one on an empty scene with the SceneTest
 * helpers, advancing simulated frames with Run or Engine.Frame, and then inspecting what changed:
 * the loaded level, active flags, destroyed objects, joint and force values, particle settings,
 * line points and played clips. Most timing checks sit one frame before and one frame after a
 * threshold. Run turns seconds into a rounded frame count, so the step size decides where each
 * check lands. The base constructor calls Engine.Reset before every test.
 */
using UnityEngine;
using Xunit;

public class FrameTests : SceneTest
{
    [Fact]
    public void TrialLoadsMainlevelThenStopsThePlay()
    {
        // The object starts inactive, so the later check shows that the countdown switches it on.
        var onoff = Go("TrialOver");
        onoff.SetActive(false);
        var trial = Add<Countdown>("Trial");
        trial.Onoff = onoff;
        // 48 half-second frames reach 24 s with no level loaded; one more frame at 24.5 s must
        // load Mainlevel.
        Run(24, 0.5f);
        Assert.Null(Application.loadedLevelName);
        Run(0.5f, 0.5f);
        Assert.Equal("Mainlevel", Application.loadedLevelName);
        // 479 more frames reach 264 s with the object still hidden. At 264.5 s it shows and the
        // time scale is 0.
        Run(239.5f, 0.5f);
        Assert.False(onoff.activeSelf);
        Run(0.5f, 0.5f);
        Assert.True(onoff.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // timeLeft must stay the same over 20 more frames, so the countdown no longer moves once
        // it has stopped the play.
        float played = trial.timeLeft;
        Run(10, 0.5f);
        Assert.Equal(played, trial.timeLeft);
    }

    [Fact]
    public void ScreenNeverSleeps()
    {
        Add<Appdontsleep>("Awake");
        Engine.Frame(1 / 60f);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void EscapeLoadsMenu()
    {
        Add<exitmenu>("Exit");
        // A full second without a key press loads nothing, so the later load comes from Escape.
        Run(1);
        Assert.Null(Application.loadedLevelName);
        Input.PressKey(KeyCode.Escape);
        Engine.Frame(1 / 60f);
        Assert.Equal("Menue", Application.loadedLevelName);
    }

    [Fact]
    public void MenuAfter12sOrOnEscape()
    {
        Add<loadmenu2>("Menu2");
        // 714 frames of 1/60 s reach 11.9 s; 12 more reach about 12.1 s, just past the 12 s mark.
        Run(11.9f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Menue", Application.loadedLevelName);
        // A fresh scene isolates the Escape path, tested at 1 s, well before the timer.
        Engine.Reset();
        Add<loadmenu2>("Menu2");
        Run(1);
        Input.PressKey(KeyCode.Escape);
        Engine.Frame(1 / 60f);
        Assert.Equal("Menue", Application.loadedLevelName);
    }

    [Fact]
    public void ClickRestarts()
    {
        Add<clickScreenRestart>("Restart");
        Run(1);
        Assert.Null(Application.loadedLevelName);
        Click(0, 0);
        Assert.Equal("Mainlevel", Application.loadedLevelName);
    }

    [Fact]
    public void ObjectGoesAfterTimerdel()
    {
        var timed = Add<DeleteObjecttimer>("Timed");
        timed.timerdel = 3;
        // 29 frames reach 2.9 s. A destroyed object converts to false, so the object is still
        // alive here and gone by 3.1 s.
        Run(2.9f, 0.1f);
        Assert.True(timed);
        Run(0.2f, 0.1f);
        Assert.False(timed);
    }

    [Fact]
    public void NukeGoesAfter21s()
    {
        var nuke = Add<DeleteNuke>("Nuke");
        // 209 steps of 0.1 s reach 20.9 s; two more reach 21.1 s.
        Run(20.9f, 0.1f);
        Assert.True(nuke);
        Run(0.2f, 0.1f);
        Assert.False(nuke);
    }

    [Fact]
    public void WhatLeavesTheBorderIsDestroyed()
    {
        var stray = Col("Bomb");
        // SendMessage delivers the Bomb collider as if it had left the trigger; the destruction
        // shows after the next frame.
        Send(Add<BOXboarder>("Border"), "OnTriggerExit", stray);
        Engine.Frame(1 / 60f);
        Assert.False(stray.gameObject);
    }

    [Fact]
    public void SoundPlaysOnStartAtTheObject()
    {
        var clip = new AudioClip();
        // Placing the object at (1, 2, 3) shows that the one-shot audio object is created at the
        // sound's position. Played renames that object, so the null on the second frame means the
        // clip played only once.
        var sound = Go("Boom", "Untagged", 1, 2, 3).AddComponent<PlaySoundAwake>();
        sound.playsoundclip = new[] { clip };
        Engine.Frame(1 / 60f);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("One shot audio").transform.position);
        Assert.Same(clip, Played());
        Engine.Frame(1 / 60f);
        Assert.Null(Played());
    }

    [Fact]
    public void SoundPlaysOnItsTriggers()
    {
        var clip = new AudioClip();
        var sound = Add<PlaySoundTrigger>("Siren");
        sound.playsoundclip = new[] { clip };
        // A Ground contact plays nothing and the first Nuke contact plays the clip. A second Nuke
        // plays nothing. An Untagged collider named AAA plays it, and setting Nuke makes even
        // Ground play.
        Send(sound, "OnTriggerEnter", Col("Ground"));
        Assert.Null(Played());
        Send(sound, "OnTriggerEnter", Col("Nuke"));
        Assert.Same(clip, Played());
        Send(sound, "OnTriggerEnter", Col("Nuke"));
        Assert.Null(Played());
        Send(sound, "OnTriggerEnter", Col("Untagged", "AAA"));
        Assert.Same(clip, Played());
        sound.Nuke = true;
        Send(sound, "OnTriggerEnter", Col("Ground"));
        Assert.Same(clip, Played());
    }

    [Fact]
    public void JointBreaksAfter2s()
    {
        var hinge = Add<HingeJoint>("Door");
        hinge.gameObject.AddComponent<hingeStop>();
        // At 120 frames (2 s) breakForce is still infinite; by 2.2 s both limits are 0.
        Run(2);
        Assert.Equal(Mathf.Infinity, hinge.breakForce);
        Run(0.2f);
        Assert.Equal((0f, 0f), (hinge.breakForce, hinge.breakTorque));
    }

    [Fact]
    public void PushInRangeEndsAfterATenth()
    {
        var push = Add<ConstantForce>("Debris");
        push.gameObject.AddComponent<addforce>().Neg = 10;
        Engine.Frame(1 / 60f);
        // With Neg set to 10, both x and z fall in [10, 50] after one frame, and the force is zero
        // after 0.1 s.
        Assert.InRange(push.force.x, 10, 50);
        Assert.InRange(push.force.z, 10, 50);
        Run(0.1f);
        Assert.Equal(Vector3.zero, push.force);
    }

    /// <summary>
    /// Builds a child emitter with emission 20 and an animator, so that detaching can be seen as a
    /// cleared parent, zero emission and autodestruct.
    /// </summary>
    static ParticleEmitter Emitter(GameObject parent)
    {
        var emit = Add<ParticleEmitter>("Smoke");
        emit.maxEmission = 20;
        emit.gameObject.AddComponent<ParticleAnimator>();
        emit.transform.parent = parent.transform;
        return emit;
    }

    static void AssertDetached(ParticleEmitter emit)
    {
        Assert.Null(emit.transform.parent);
        Assert.Equal(0, emit.maxEmission);
        Assert.True(emit.GetComponent<ParticleAnimator>().autodestruct);
    }

    [Fact]
    public void EmitterDetachesOnGround()
    {
        var bomb = Add<DetachParticals>("Bomb");
        var emit = bomb.emit = Emitter(bomb.gameObject);
        // Water leaves the emitter attached and Ground detaches it. Destroying the bomb afterwards
        // must leave the emitter alive.
        Send(bomb, "OnTriggerEnter", Col("Water"));
        Assert.NotNull(emit.transform.parent);
        Send(bomb, "OnTriggerEnter", Col("Ground"));
        AssertDetached(emit);
        Object.Destroy(bomb.gameObject);
        Engine.Frame(1 / 60f);
        Assert.True(emit && !bomb);
    }

    [Fact]
    public void EmitterDetachesAfterTimerAndOutlivesTheObject()
    {
        var missile = Add<DeleteObjKEEPemitter>("Missile");
        // With timerdel 2 the emitter is still attached at 1.9 s and detached at 2.1 s.
        missile.timerdel = 2;
        var emit = missile.emit = Emitter(missile.gameObject);
        Run(1.9f);
        Assert.NotNull(emit.transform.parent);
        Run(0.2f);
        AssertDetached(emit);
        // Restoring emission and running a frame shows that it is not zeroed again every frame.
        emit.maxEmission = 20;
        Engine.Frame(1 / 60f);
        Assert.Equal(20, emit.maxEmission);
        // The missile is alive at about 11.9 s and gone at about 12.1 s, while its detached
        // emitter remains.
        Run(9.8f);
        Assert.True(missile);
        Run(0.2f);
        Assert.True(emit && !missile);
    }

    [Fact]
    public void LineRunsToNode1()
    {
        var node = Go("Node1", "Untagged", 5, 0, 5);
        var line = Go("Gun", "Untagged", 1, 1, 1).AddComponent<LineRenderer>();
        line.gameObject.AddComponent<Targetline>();
        Engine.Frame(1 / 60f);
        // Moving Node1 after the first frame shows that the line's end follows it each frame while
        // the start stays at the gun.
        node.transform.position = new Vector3(7, 0, 9);
        Engine.Frame(1 / 60f);
        Assert.Equal(new Vector3(1, 1, 1), line.GetPosition(0));
        Assert.Equal(new Vector3(7, 0, 9), line.GetPosition(1));
    }
}

using UnityEngine;
using Xunit;

public class BugsTests : SceneTest
{
    [Fact]
    public void AntWalksToSugarThenCarriesItHome()
    {
        var home = Go("Home", "AntHome", 0, 0, -20);
        var sugar = Go("Sugar", "SugarCube", 0, 0, 20);
        var ant = Go("Ant", "AntMain").AddComponent<Antmove>();
        ant.mySpeed = new float[] { 2 };
        ant.SlowmySpeed = 1;
        ant.carrymySpeed = 0.5f;
        Run(2);
        Assert.InRange(ant.transform.position.z, 3, 4.1f);
        Assert.True((ant.transform.rotation * Vector3.forward).z > 0.99f);
        Assert.Equal(sugar.transform, ant.myTarget);
        Object.Destroy(sugar);
        Run(0.5f);
        Assert.Equal("AntMain", ant.tag);
        Run(0.2f);
        Assert.Equal("AntHassugar", ant.tag);
        Assert.Equal(home.transform, ant.myTarget);
        float z = ant.transform.position.z;
        Run(4);
        Assert.InRange(z - ant.transform.position.z, 3.5f, 4.1f);
    }
}

public class ColonyTests : SceneTest
{
    [Fact]
    public void WormTagsCycleAndOtherStates()
    {
        Go("Home", "AntHome", 0, 0, -20);
        Go("Sugar", "SugarCube", 0, 0, 20);
        var worm = Go("Worm", "Worm1").AddComponent<Antmove>();
        worm.mySpeed = new float[] { 1 };
        Run(0.1f);
        Send(worm, "OnCollisionStay", Contact("WormCell"));
        Assert.Equal("WormStop", worm.tag);
        Run(2.9f);
        Assert.Equal("WormStop", worm.tag);
        Run(0.2f);
        Assert.Equal("StunDworm", worm.tag);
        Run(3.1f);
        Assert.Equal("Worm1", worm.tag);
        worm.Halfdeadworm();
        Assert.Equal("StunDworm", worm.tag);
        Send(worm, "OnTriggerEnter", Col("Needmyspace"));
        Assert.Equal("Walkaway", worm.tag);
        Run(1);
        Assert.Equal("AntMain", worm.tag);
        worm.tag = "WormHasSugar";
        Run(34.2f, 0.1f);
        Assert.Equal("Worm1", worm.tag);
        Send(worm, "OnCollisionStay", Contact("WormCell"));
        Run(1);
        Assert.Equal("WormStop", worm.tag);
    }

    [Fact]
    public void SugarTakenByAntComesBackAfter12sAndWarnsOnFirstExit()
    {
        var warning = Prefab("Warning");
        var sugar = Col("SugarCube", "Sugar").gameObject.AddComponent<BugHasSugar>();
        sugar.transform.position = new Vector3(1, 0, 2);
        sugar.Warning = new[] { warning };
        var ant = Contact("AntMain");
        Send(sugar, "OnCollisionStay", ant);
        Assert.Equal("AntHassugar", ant.gameObject.tag);
        Assert.Equal("SugarCubetaken", sugar.tag);
        Run(11.9f);
        Assert.Equal("SugarCubetaken", sugar.tag);
        Run(0.2f);
        Assert.Equal("SugarCube", sugar.tag);
        Send(sugar, "OnTriggerExit", Col("SafeArea"));
        Send(sugar, "OnTriggerExit", Col("SafeArea"));
        Assert.Equal(1, Count("Warning"));
        Assert.Equal(new Vector3(1, 0, 2), GameObject.FindGameObjectWithTag("Warning").transform.position);
    }

    [Fact]
    public void WormTakesSugarFor18sAndAFeelerLeavingFreesItIn4s()
    {
        var sugar = Col("SugarCube", "Sugar").gameObject.AddComponent<BugHasSugar>();
        var worm = Contact("Worm1");
        Send(sugar, "OnCollisionStay", worm);
        Assert.Equal("WormHasSugar", worm.gameObject.tag);
        Run(17.9f);
        Assert.Equal("SugarCubetaken", sugar.tag);
        Run(0.2f);
        Assert.Equal("SugarCube", sugar.tag);
        Send(sugar, "OnCollisionStay", Contact("AntMain"));
        Send(sugar, "OnCollisionExit", Contact("Antfeeler"));
        Run(4.1f);
        Assert.Equal("SugarCube", sugar.tag);
    }

    [Fact]
    public void ClickKillsInsectOnMaskedLayerAndClickOnNothingDoesNothing()
    {
        TopCamera();
        var killer = Go("Tapper").AddComponent<BugAntQueenDie>();
        killer.QueenDeath = new[] { Prefab("QueenDeath") };
        killer.Maskedlayers = 1 << 8;
        var ant = Col("AntMain", "Ant").gameObject;
        ant.layer = 8;
        ant.transform.position = new Vector3(2, 0, 3);
        Click(7, 7);
        Assert.True(ant);
        Assert.Equal(0, Count("QueenDeath"));
        Click(2.2f, 3.1f);
        Assert.False(ant);
        Assert.Equal(new Vector3(2, 0, 3), GameObject.FindGameObjectWithTag("QueenDeath").transform.position);
    }

    class Tapped : MonoBehaviour
    {
        public int taps;
        void OnMouseDown() => taps++;
    }

    [Fact]
    public void TouchOverColliderSendsOnMouseDown()
    {
        TopCamera();
        Go("Touch").AddComponent<TouchToMouse>();
        var target = Col("Untagged", "Button").gameObject.AddComponent<Tapped>();
        Input.mousePosition = new Vector3(0.2f, 0.2f, 0);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(0.2f, 0.2f) } };
        Engine.Frame(1 / 60f);
        Assert.Equal(1, target.taps);
        Input.mousePosition = new Vector3(7, 7, 0);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(7, 7) },
            new Touch { phase = TouchPhase.Began, position = new Vector2(0.2f, 0.2f) } };
        Engine.Frame(1 / 60f);
        Assert.Equal(2, target.taps);
    }

    [Fact]
    public void StayingInSugarTurnsColliderOffFor4s()
    {
        var space = Go("Space").AddComponent<DisableInMySpace>();
        var collider = space.gameObject.AddComponent<BoxCollider>();
        Send(space, "OnTriggerStay", Col("Ground"));
        Assert.True(collider.enabled);
        Send(space, "OnTriggerStay", Col("SugarCube"));
        Assert.False(collider.enabled);
        Run(3.9f);
        Assert.False(collider.enabled);
        Run(0.2f);
        Assert.True(collider.enabled);
    }

    [Fact]
    public void AntStopsAfterDelaytime()
    {
        Go("Sugar", "SugarCube", 0, 0, 50);
        var ant = Go("Ant", "AntMain");
        ant.AddComponent<Antmove>().mySpeed = new float[] { 2 };
        ant.AddComponent<Disablemove>().Delaytime = 1;
        Run(0.9f);
        Assert.True(ant.GetComponent<Antmove>().enabled);
        Run(0.2f);
        Assert.False(ant.GetComponent<Antmove>().enabled);
        var stopped = ant.transform.position;
        Run(1);
        Assert.Equal(stopped, ant.transform.position);
    }

    [Fact]
    public void TrapSwapsForCloneOnItsTags()
    {
        foreach (var tag in new[] { "Antfeeler", "WormCell", "SugarCubeinside" })
        {
            var trap = Go("Trap", "Trap", 3, 0, 4).AddComponent<BearTrap>();
            trap.BearTrapclone = new[] { Body("TrapClone") };
            Engine.Frame(1 / 60f);
            Send(trap, "OnTriggerEnter", Col("Ground"));
            Send(trap, "OnTriggerEnter", Col(tag));
            Engine.Frame(1 / 60f);
            Assert.Equal(0, Count("Trap"));
            Assert.Equal(new Vector3(3, 0, 4), GameObject.FindGameObjectWithTag("TrapClone").transform.position);
            Engine.Reset();
        }
        var kept = Go("Trap", "Trap").AddComponent<BearTrap>();
        Send(kept, "OnTriggerEnter", Col("Ground"));
        Engine.Frame(1 / 60f);
        Assert.Equal(1, Count("Trap"));
    }

    [Fact]
    public void WhatTouchesIsDestroyed005sLater()
    {
        var bug = Contact("AntMain");
        Send(Go("Killer").AddComponent<DestroyBug>(), "OnCollisionEnter", bug);
        Engine.Frame(0.04f);
        Assert.True(bug.gameObject);
        Engine.Frame(0.02f);
        Assert.False(bug.gameObject);
    }

    [Fact]
    public void SegmentSplatsHalfASecondAfterHeadIsGone()
    {
        var head = Go("Head");
        var segment = Go("Segment", "Untagged", 5, 0, 0).AddComponent<DeleteSegment>();
        segment.WormHead = head;
        segment.Segmentsplat = new[] { Body("Splat") };
        Run(1);
        Assert.True(segment);
        Object.Destroy(head);
        Run(0.5f);
        Assert.True(segment);
        Run(0.05f);
        Assert.False(segment);
        Assert.Equal(1, Count("Splat"));
        Assert.Equal(new Vector3(5, 0, 0), GameObject.FindGameObjectWithTag("Splat").transform.position);
    }

    [Fact]
    public void TimerSpawnsOneDeadAntAndRemovesObject()
    {
        var timer = Go("Dying", "Untagged", 1, 2, 3).AddComponent<DeleteObjTimerSpawn>();
        timer.AntMainDie = new[] { Body("Dead") };
        timer.timerss = 1;
        Run(0.95f);
        Assert.Equal(0, Count("Dead"));
        Run(0.1f);
        Assert.False(timer);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.FindGameObjectWithTag("Dead").transform.position);
        Run(1);
        Assert.Equal(1, Count("Dead"));
    }

    [Fact]
    public void TimerSpawnsBothPrefabsOnce()
    {
        var timer = Go("Dying").AddComponent<DeleteDoubleSpawn>();
        timer.AntMainDie = new[] { Body("Dead") };
        timer.Secondperfab = new[] { Prefab("Second") };
        timer.timerss = 0.5f;
        Run(0.45f);
        Assert.True(timer);
        Run(1);
        Assert.False(timer);
        Assert.Equal(1, Count("Dead"));
        Assert.Equal(1, Count("Second"));
    }

    [Fact]
    public void LeavingSafeAreaWarns()
    {
        var bug = Go("Bug", "Untagged", 4, 0, 1).AddComponent<Outofsafe>();
        bug.Warning = new[] { Prefab("Warning") };
        Send(bug, "OnTriggerExit", Col("Ground"));
        Assert.Equal(0, Count("Warning"));
        Send(bug, "OnTriggerExit", Col("SafeArea"));
        Assert.Equal(new Vector3(4, 0, 1), GameObject.FindGameObjectWithTag("Warning").transform.position);
    }

    static PlaneSpawnpoints Spawner()
    {
        var spawner = Go("PlaneSpawn").AddComponent<PlaneSpawnpoints>();
        spawner.spawnPoints = new[] { Go("P1", "Untagged", 10, 0, 0).transform, Go("P2", "Untagged", 20, 0, 0).transform };
        spawner.Ants = new[] { Prefab("Ant") };
        spawner.AntQueen = new[] { Prefab("Queen") };
        spawner.MissileAlarm = Go("Alarm");
        return spawner;
    }

    [Fact]
    public void SpawnsAtSpawnPointsAndAlarmFollowsMissiles()
    {
        var spawner = Spawner();
        spawner.Antsspawn();
        spawner.AntQueenspawn();
        Assert.Contains(GameObject.FindGameObjectWithTag("Ant").transform.position.x, new[] { 10f, 20f });
        Assert.Contains(GameObject.FindGameObjectWithTag("Queen").transform.position.x, new[] { 10f, 20f });
        var missile = Go("Missile", "Missile");
        Run(1.1f);
        Assert.True(spawner.MissileAlarm.activeSelf);
        Object.Destroy(missile);
        Run(1);
        Assert.False(spawner.MissileAlarm.activeSelf);
    }

    [Fact]
    public void PopupCallsTextAndSpawnerAndSitsUnderNearestTurret()
    {
        var info = Go("Targetinformation");
        var text = info.AddComponent<UnityEngine.UI.Text>();
        info.AddComponent<CanvasRenderer>();
        info.AddComponent<DronePopuptext>();
        Spawner();
        var turret = Go("Turret", "Turret", 5, 3, 7);
        Go("Far", "Turret", 50, 3, 70);
        var popup = Go("Popup").AddComponent<WarningPopup>();
        popup.tank = popup.Spawnsomthing = true;
        Engine.Frame(1 / 60f);
        Assert.Contains(text.text, new[] { "T", "M" });
        Assert.Equal(1, Count("Ant"));
        Assert.Equal(new Vector3(5, 0, 7), popup.transform.position);
        Object.Destroy(turret);
        Object.Destroy(GameObject.Find("Far"));
        Run(0.1f);
        Assert.False(popup);
    }

    [Fact]
    public void FirstTurretTargetWarnsOnce()
    {
        var info = Go("Info").AddComponent<ObjectInfoTarget>();
        info.Warning = new[] { Prefab("Warning") };
        Send(info, "OnTriggerEnter", Col("Ground"));
        Assert.Equal(0, Count("Warning"));
        Send(info, "OnTriggerEnter", Col("TurretTaget"));
        Send(info, "OnTriggerEnter", Col("TurretTaget"));
        Assert.Equal(1, Count("Warning"));
    }

    [Fact]
    public void MainskiCountsDeadSheep()
    {
        var control = Go("Counter");
        var text = control.AddComponent<UnityEngine.UI.Text>();
        control.AddComponent<DeadsheepControl>();
        var sheep = Go("Sheep", "Untagged", 2, 0, 2).AddComponent<Deadsheepoint>();
        sheep.gameObject.AddComponent<Rigidbody>();
        sheep.boom = Body("Boom");
        sheep.boom2 = Body("Boom2");
        sheep.Sheepsound = new AudioClip();
        Engine.Frame(1 / 60f);
        Send(sheep, "OnTriggerEnter", Col("Untagged", "Ski"));
        Send(sheep, "OnTriggerEnter", Col("Untagged", "Mainski"));
        Engine.Frame(1 / 60f);
        Assert.False(sheep);
        Assert.Equal("    Sheep:1", text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Score21"));
        Assert.Equal(1, Count("Boom") + Count("Boom2") - 1);
        Assert.Same(sheep.Sheepsound, GameObject.Find("One shot audio").GetComponent<AudioSource>().clip);
    }
}

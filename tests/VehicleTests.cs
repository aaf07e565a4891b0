/*
 * Scene tests for the vehicle, building, tank and people components. Each test builds objects with
 * the shared scene helpers, sends Unity messages such as OnCollisionEnter and OnTriggerEnter
 * straight to a component, and advances time with Engine.Frame or Run. It then checks what was
 * spawned or destroyed by counting tagged objects. Static state (the Pointcontrol counters,
 * HitList flags, Heathbar fuel and PlayerPrefs) carries across calls inside a test, so several
 * tests set or read it around the frames they run.
 */
using UnityEngine;
using Xunit;

public class VehicleTests : SceneTest
{
    /// <summary>
    /// Creates the component on an Untagged object at (1,2,3) with a BoxCollider and fills its
    /// fields through Fill; the many (1,2,3) checks below expect spawns at this position.
    /// </summary>
    static T Placed<T>() where T : Component, new()
    {
        var part = Go(typeof(T).Name, "Untagged", 1, 2, 3).AddComponent<T>();
        part.gameObject.AddComponent<BoxCollider>();
        Fill(part);
        return part;
    }

    /// <summary>
    /// Reads the position of the first object carrying the tag, so callers use it only where the
    /// test expects exactly one such object.
    /// </summary>
    static Vector3 At(string tag) => GameObject.FindGameObjectWithTag(tag).transform.position;

    /// <summary>
    /// World-space facing: the object's rotation applied to local +Z, used to check turns without
    /// relying on Euler angle wrapping.
    /// </summary>
    static Vector3 Forward(Component c) => c.transform.rotation * Vector3.forward;

    /// <summary>
    /// The four debris slots get tagged bodies so that Count can tell each spawn apart after the
    /// plane is destroyed.
    /// </summary>
    static DeleteObjectWhileMoving Plane()
    {
        var plane = Placed<DeleteObjectWhileMoving>();
        (plane.Srapnal, plane.Srapnal2, plane.Explode, plane.HitBuilding) = (Body("Srapnal"), Body("Srapnal2"), Body("Explode"), Body("HitBuilding"));
        // Expected as the x speed of the Srapnal spawn, giving the (4,0,0) check below.
        plane.SrapnalSpeed = 4;
        return plane;
    }

    [Fact]
    public void EleventhAAplaneHitDownsThePlane()
    {
        // A Pointcontrol object named Points is created and one frame stepped before any scoring,
        // so the PlayerPrefs Score checks see its results.
        Add<Pointcontrol>("Points");
        Engine.Frame(1 / 60f);
        var plane = Plane();
        plane.Fueltank = true;
        float fuel = Heathbar.curfuel;
        var flak = Contact("AAplane");
        // Ten anti-aircraft hits, plus an unrelated Tree hit, must leave the plane alive after a
        // frame.
        for (int i = 0; i < 10; i++) Send(plane, "OnCollisionEnter", flak);
        Send(plane, "OnCollisionEnter", Contact("Tree"));
        Engine.Frame(1 / 60f);
        Assert.True(plane);
        // The eleventh and twelfth hits together must destroy it, yet the counts below expect only
        // one of each debris spawn, so a repeated hit after the kill spawns nothing extra.
        Send(plane, "OnCollisionEnter", flak);
        Send(plane, "OnCollisionEnter", flak);
        Engine.Frame(1 / 60f);
        Assert.False(plane);
        Assert.Equal((1, 1, 1, 0), (Count("Srapnal"), Count("Srapnal2"), Count("Explode"), Count("HitBuilding")));
        Assert.Equal(new Vector3(4, 0, 0), GameObject.FindGameObjectWithTag("Srapnal").GetComponent<Rigidbody>().velocity);
        // Downing a plane with Fueltank set is expected to add exactly 40 to the static
        // Heathbar.curfuel.
        Assert.Equal(fuel + 40, Heathbar.curfuel);
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void NukeAndWindowDownThePlaneForThreePoints()
    {
        Add<Pointcontrol>("Points");
        Engine.Frame(1 / 60f);
        var nuked = Plane();
        // A Nukedamage trigger followed by a Window trigger on one plane, and two Window triggers
        // on another, must each destroy their plane.
        Send(nuked, "OnTriggerEnter", Col("Nukedamage"));
        Send(nuked, "OnTriggerEnter", Col("Window"));
        var crashed = Plane();
        Send(crashed, "OnTriggerEnter", Col("Window"));
        Send(crashed, "OnTriggerEnter", Col("Window"));
        Engine.Frame(1 / 60f);
        Assert.False(nuked || crashed);
        // Only one plane reached HitBuilding, so its count is 1, while the three debris kinds
        // appear once overall.
        Assert.Equal((1, 1, 1, 1), (Count("Srapnal"), Count("Srapnal2"), Count("Explode"), Count("HitBuilding")));
        // Two downed planes give 6, three points each.
        Assert.Equal(6, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void PlaneCrashTurnsTriggerThenGoesOrExplodesOnGround()
    {
        var plane = Placed<PlaneCrash>();
        (plane.timeLeft, plane.destroyTime) = (1, 2);
        // With timeLeft 1 the collider must have become a trigger by 1.1 s.
        Run(1.1f);
        Assert.True(plane.GetComponent<Collider>().isTrigger);
        // Alive at 2.95 s and gone at 3.05 s, which brackets removal at timeLeft plus destroyTime,
        // 3 s.
        Run(1.85f);
        Assert.True(plane);
        Run(0.1f);
        Assert.False(plane);
        var crashing = Placed<PlaneCrash>();
        crashing.Explosion2 = Prefab("Explosion2");
        var ground = Contact("Ground");
        // The ground contact carries a point and an upward normal, so the explosion can be
        // expected at (7,0,7).
        ground.contacts = new[] { new ContactPoint { point = new Vector3(7, 0, 7), normal = Vector3.up } };
        // A Tree collision must not explode the plane; only the Ground contact does.
        Send(crashing, "OnCollisionEnter", Contact("Tree"));
        Assert.Equal(0, Count("Explosion2"));
        Send(crashing, "OnCollisionEnter", ground);
        Engine.Frame(1 / 60f);
        Assert.False(crashing);
        var blasts = GameObject.FindGameObjectsWithTag("Explosion2");
        // Two Explosion2 objects are expected in this order: one at the contact point (7,0,7) and
        // one at the plane's own position (1,2,3).
        Assert.Equal(new[] { new Vector3(7, 0, 7), new Vector3(1, 2, 3) }, System.Array.ConvertAll(blasts, b => b.transform.position));
    }

    [Fact]
    public void PlaneFliesTurnsToNearestPlaneDeleteAndGoes()
    {
        var plane = Go("Plane").AddComponent<Planemove>();
        plane.mySpeed = 10;
        // The starting target is 500 units ahead on z, while a second PlaneDelete object sits 100
        // units away on x.
        plane.myTarget = Go("Far", "PlaneDelete", 0, 0, 500).transform;
        var near = Go("Near", "PlaneDelete", 100, 0, 0);
        Run(1.1f);
        // After 1.1 s the plane must have switched to the closer PlaneDelete object.
        Assert.Equal(near.transform, plane.myTarget);
        // At speed 10 for 1.1 s, z is about 11, so the 10.5 to 11.5 range allows for frame steps.
        Assert.InRange(plane.transform.position.z, 10.5f, 11.5f);
        // The nose must already lean toward +x, the side of the new target.
        Assert.True(Forward(plane).x > 0.001f);
        // Staying inside Ground must not remove the plane; staying inside a PlaneDelete collider
        // must.
        Send(plane, "OnTriggerStay", Col("Ground"));
        Engine.Frame(1 / 60f);
        Assert.True(plane);
        Send(plane, "OnTriggerStay", near.AddComponent<BoxCollider>());
        Engine.Frame(1 / 60f);
        Assert.False(plane);
        var hit = Go("Plane2").AddComponent<Planemove>();
        // A second plane is removed by any collision, shown here with a Tree.
        Send(hit, "OnCollisionEnter", Contact("Tree"));
        Engine.Frame(1 / 60f);
        Assert.False(hit);
    }

    [Fact]
    public void TankDrivesTurnsAroundAndGoesAfter32s()
    {
        var tank = Go("Tank").AddComponent<MoveTank>();
        tank.Tank = true;
        Run(1);
        // One second of driving must move the tank between 2.9 and 5.1 units along +z.
        Assert.InRange(tank.transform.position.z, 2.9f, 5.1f);
        // Hitting an Enemy leaves the tank facing +z, while an Untagged hit turns it fully around
        // to -z.
        Send(tank, "OnCollisionEnter", Contact("Enemy"));
        Assert.True(Forward(tank).z > 0.99f);
        Send(tank, "OnCollisionEnter", Contact("Untagged"));
        Assert.True(Forward(tank).z < -0.99f);
        // Still facing -z at 18 s; by 19 s its yaw must be between 181 and 220 degrees, meaning it
        // has started turning again.
        Run(17);
        Assert.True(Forward(tank).z < -0.99f);
        Run(1);
        Assert.InRange(tank.transform.eulerAngles.y, 181, 220);
        // The tank exists at 31.9 s and is gone at 32.1 s, so it is removed at about 32 s after it
        // was created.
        Run(12.9f);
        Assert.True(tank);
        Run(0.2f);
        Assert.False(tank);
    }

    [Fact]
    public void VehiclesDriveRightTurnOnHitsAndGo()
    {
        var vehicle = Go("Truck").AddComponent<MoveVehicle>();
        var plane = Go("Plane").AddComponent<MoveVehicle>();
        var intro = Go("Intro").AddComponent<MoveVehicle>();
        (vehicle.Vehicle, plane.Plane, intro.IntroCam) = (true, true, true);
        Run(1);
        // The vehicle must be exactly at (3,0,0) after 1 s, three units per second along +x, and
        // the plane and intro objects must be at the same position as each other.
        Assert.True(new Vector3(3, 0, 0) == vehicle.transform.position && plane.transform.position == intro.transform.position);
        Send(vehicle, "OnCollisionEnter", Contact("Untagged"));
        Run(1);
        // One second after an Untagged collision its yaw must be about 30 degrees.
        Assert.InRange(vehicle.transform.eulerAngles.y, 29, 31);
        // At 31.1 s in total the plane object is gone and the vehicle remains; by 34.1 s the
        // vehicle is gone too, while the intro object is still there.
        Run(29.1f);
        Assert.False(plane);
        Assert.True(vehicle);
        Run(3);
        Assert.False(vehicle);
        Assert.True(intro);
    }

    [Fact]
    public void MovesForwardAtItsSpeed()
    {
        var mover = Go("Boat").AddComponent<Moveforward2>();
        mover.mySpeed = 4;
        // A 90 degree yaw turns local forward to +x, so speed 4 for 1 s must land exactly on
        // (4,0,0).
        mover.transform.rotation = Quaternion.Euler(0, 90, 0);
        Run(1);
        Assert.True(new Vector3(4, 0, 0) == mover.transform.position);
    }

    [Fact]
    public void TankBreaksOnceOnNukeOrTotaldestroy()
    {
        // Each case runs on a fresh scene because Engine.Reset ends the loop body, so the counts
        // of one refer only to that case.
        foreach (var tag in new[] { "Nukedamage", "Totaldestroy" })
        {
            var tank = Placed<TankDestroy>();
            Engine.Frame(1 / 60f);
            // A Bomb trigger must not break the tank.
            Send(tank, "OnTriggerEnter", Col("Bomb"));
            Assert.Equal(0, Count("Explode"));
            // Two identical triggers must still yield one Explode and one Explode1, with Explode
            // at the tank's position.
            Send(tank, "OnTriggerEnter", Col(tag));
            Send(tank, "OnTriggerEnter", Col(tag));
            Engine.Frame(1 / 60f);
            Assert.False(tank);
            Assert.Equal((1, 1), (Count("Explode"), Count("Explode1")));
            Assert.Equal(new Vector3(1, 2, 3), At("Explode"));
            Engine.Reset();
        }
    }

    [Fact]
    public void BricksBreakByTheirFlags()
    {
        // Each row gives the bool field to switch on, the tag that should act, and the expected
        // Bricks count, Explosion count and whether the wall survives.
        foreach (var (flag, tag, bricks, explosions, stays) in new[] { ("BuidingCrash", "Ground", 1, 0, false),
            ("House", "Ground", 1, 0, true), ("ExplosionOn", "Nukedamage", 0, 1, true), ("Window", "Nukedamage", 0, 1, false),
            ("WindowNIGHT", "Nukedamage", 0, 0, false) })
        {
            var wall = Placed<DestroyBricks>();
            // GetField takes the flag name as written; a name with no public field gives null and
            // SetValue then throws.
            typeof(DestroyBricks).GetField(flag).SetValue(wall, true);
            Engine.Frame(1 / 60f);
            // The tag that should not act is sent first, Nukedamage for Ground rows and Ground for
            // the others, and the expected counts leave it no effect.
            Send(wall, "OnTriggerEnter", Col(tag == "Ground" ? "Nukedamage" : "Ground"));
            Send(wall, "OnTriggerEnter", Col(tag));
            Send(wall, "OnTriggerEnter", Col(tag));
            Engine.Frame(1 / 60f);
            // The cast to bool uses Unity's object test, which is false once the wall has been
            // destroyed.
            Assert.Equal((bricks, explosions, stays), (Count("Bricks"), Count("Explosion"), (bool)wall));
            Engine.Reset();
        }
    }

    [Fact]
    public void WindowsShatterAndSkyArmyScores()
    {
        Add<Pointcontrol>("Points");
        Engine.Frame(1 / 60f);
        foreach (var tag in new[] { "Nukedamage", "Totaldestroy" })
        {
            var window = Placed<DestroyWindows>();
            Engine.Frame(1 / 60f);
            // Each window gets two SkyArmy triggers and two destroying triggers before one frame;
            // every window must be gone afterward.
            Send(window, "OnTriggerEnter", Col("SkyArmy"));
            Send(window, "OnTriggerEnter", Col("SkyArmy"));
            Send(window, "OnTriggerEnter", Col(tag));
            Send(window, "OnTriggerEnter", Col(tag));
            Engine.Frame(1 / 60f);
            Assert.False(window);
        }
        // Two windows leave two Glass objects and a score of 4, two points per window.
        Assert.Equal(2, Count("Glass"));
        Assert.Equal(4, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void WallBreaksOnGroundTotaldestroyAndNukeDamage()
    {
        // Ground arrives as a collision, the other two tags as triggers; each is sent twice but
        // must leave a single Wall piece.
        foreach (var (tag, trigger) in new[] { ("Ground", false), ("Totaldestroy", true), ("Nukedamage", true) })
        {
            var wall = Placed<Walldestroy>();
            wall.particaltrigger = true;
            // The 90 degree yaw lets the check below see whether the Wall piece copies the wall's
            // facing.
            wall.transform.rotation = Quaternion.Euler(0, 90, 0);
            Engine.Frame(1 / 60f);
            for (int i = 0; i < 2; i++)
                if (trigger) Send(wall, "OnTriggerEnter", Col(tag)); else Send(wall, "OnCollisionEnter", Contact(tag));
            Engine.Frame(1 / 60f);
            Assert.False(wall);
            Assert.Equal(1, Count("Wall"));
            // For Ground and Totaldestroy the piece faces +x like the wall; for Nukedamage it must
            // not.
            Assert.Equal(tag != "Nukedamage", Forward(GameObject.FindGameObjectWithTag("Wall").transform).x > 0.99f);
            Engine.Reset();
        }
        // Without particaltrigger a Nukedamage trigger leaves the wall standing.
        var kept = Placed<Walldestroy>();
        Engine.Frame(1 / 60f);
        Send(kept, "OnTriggerEnter", Col("Nukedamage"));
        Engine.Frame(1 / 60f);
        Assert.True(kept);
    }

    [Fact]
    public void FuelTankBurnsOnFourthLeakOrTotaldestroy()
    {
        var tank = Placed<fueltankExp>();
        var now = Placed<fueltankExp>();
        var building = Placed<fueltankExp>();
        // The Building flag changes how the third tank reacts to AAplane hits.
        building.Building = true;
        Engine.Frame(1 / 60f);
        // Three GasLeak triggers are not enough, and one Totaldestroy at once burns the second
        // tank.
        for (int i = 0; i < 3; i++) Send(tank, "OnTriggerEnter", Col("GasLeak"));
        Send(now, "OnTriggerEnter", Col("Totaldestroy"));
        // Twelve AAplane hits leave the building untouched, so the single FuelFire comes from the
        // Totaldestroy tank.
        for (int i = 0; i < 12; i++) Send(building, "OnTriggerEnter", Col("AAplane"));
        Engine.Frame(1 / 60f);
        Assert.True(tank && !now && building);
        Assert.Equal(1, Count("FuelFire"));
        // The fourth GasLeak burns the first tank, and hits thirteen and fourteen make the
        // building spawn a fire while staying in the scene: 1 plus 2 gives 3 FuelFire objects.
        Send(tank, "OnTriggerEnter", Col("GasLeak"));
        Send(building, "OnTriggerEnter", Col("AAplane"));
        Send(building, "OnTriggerEnter", Col("AAplane"));
        Engine.Frame(1 / 60f);
        Assert.True(!tank && building);
        Assert.Equal(3, Count("FuelFire"));
    }

    [Fact]
    public void BombsBringPeopleOutAndAAATruckDrives()
    {
        var house = Placed<CreatPeopleManRun>();
        house.building = true;
        var truck = Placed<CreatPeopleManRun>();
        truck.truck = true;
        // The truck's SPAW object is moved to (9,0,9) so its RandomPeople spawn can be told apart
        // from the house's.
        truck.SPAW.transform.position = new Vector3(9, 0, 9);
        var drive = truck.gameObject.AddComponent<MoveVehicle>();
        // The MoveVehicle starts disabled; the AAA trigger must switch it on.
        drive.enabled = false;
        Engine.Frame(1 / 60f);
        // A Bomb followed by a Nuke spawns one People at the house position (1,2,3).
        Send(house, "OnTriggerEnter", Col("Bomb"));
        Send(house, "OnTriggerEnter", Col("Nuke"));
        Assert.Equal(1, Count("People"));
        Assert.Equal(new Vector3(1, 2, 3), At("People"));
        // A Nuke at 17.9 s adds nobody and one at 18.1 s adds a second, so the house releases
        // people at most every 18 s or so.
        Run(17.9f);
        Send(house, "OnTriggerEnter", Col("Nuke"));
        Assert.Equal(1, Count("People"));
        Run(0.2f);
        Send(house, "OnTriggerEnter", Col("Nuke"));
        Assert.Equal(2, Count("People"));
        // Two AAA triggers on the house spawn only one RandomPeople.
        Send(house, "OnTriggerEnter", Col("Untagged", "AAA"));
        Send(house, "OnTriggerEnter", Col("Untagged", "AAA"));
        Assert.Equal(1, Count("RandomPeople"));
        Send(truck, "OnTriggerEnter", Col("Untagged", "AAA"));
        Assert.True(drive.enabled);
        Assert.Equal(2, Count("RandomPeople"));
        // The second RandomPeople in the search result is expected to be the truck's, at its SPAW
        // position.
        Assert.Equal(new Vector3(9, 0, 9), GameObject.FindGameObjectsWithTag("RandomPeople")[1].transform.position);
    }

    [Fact]
    public void DeadPeopleScoreAndMarkTheHitList()
    {
        Add<Pointcontrol>("Points");
        Engine.Frame(1 / 60f);
        var dead = Add<ThisBugDie>("Dead");
        (dead.Civilian, dead.Doctor, dead.Accountants, dead.Tank, dead.hit3, dead.rescue1) = (true, true, true, true, true, true);
        // HitList flags are static and outlive other tests, so they are cleared before the frame
        // that should set them.
        HitList.Hit3done = HitList.Rescue1Done = false;
        Engine.Frame(1 / 60f);
        // Within one frame the score is 3 and the counters read 1, 2 and 1, and only the flagged
        // hit and rescue saves are written while hitSave stays 0.
        Assert.Equal(3, PlayerPrefs.GetInt("Score"));
        Assert.Equal((1, 2, 1), (Pointcontrol.pointCount1, Pointcontrol.pointCount5, Pointcontrol.pointCount7));
        Assert.True(HitList.Hit3done && HitList.Rescue1Done);
        Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("hitSave3"), PlayerPrefs.GetInt("RescueSave1"), PlayerPrefs.GetInt("hitSave")));
        // The score then rises to 7 before 5 s and to 8 after it, and pointCount must match the
        // final 8.
        Run(4.9f);
        Assert.Equal(7, PlayerPrefs.GetInt("Score"));
        Run(0.2f);
        Assert.Equal(8, PlayerPrefs.GetInt("Score"));
        Assert.Equal(8, PlayerPrefs.GetInt("pointCount"));
    }
}

/*
 * Scene tests for the player weapons: camera switching, bomb and ammo drops, guns, turrets, bomb
 * and bullet impacts and the rocket launch. Weapons are built with the shared scene helpers,
 * driven by calling their public methods, simulated clicks or Unity messages sent by name, and
 * timed with Engine.Frame and Run. Shop ammo lives in PlayerPrefs keys that tests set first and
 * read back to prove each drop or shot spent one unit. Spawns are checked by counting tagged
 * objects and reading their positions and Rigidbody velocities.
 */
using UnityEngine;
using System.Linq;
using Xunit;

public class WeaponTests : SceneTest
{
    /// <summary>
    /// Velocity of the first tagged object's Rigidbody; used only where one such object is
    /// expected.
    /// </summary>
    static Vector3 Velocity(string tag) => GameObject.FindGameObjectWithTag(tag).GetComponent<Rigidbody>().velocity;

    /// <summary>
    /// Puts the weapon on a Bay child of a Plane moving at (0,0,30) and adds the Points scorer, so
    /// dropped weapons can be checked for inheriting that velocity.
    /// </summary>
    static T OnPlane<T>() where T : Component, new()
    {
        var plane = Go("Plane");
        plane.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 30);
        var part = Add<T>("Bay");
        part.transform.parent = plane.transform;
        Fill(part);
        Add<Pointcontrol>("Points");
        return part;
    }

    /// <summary>
    /// Names of the active objects, in this fixed order, joined by spaces; an empty string means
    /// none are shown.
    /// </summary>
    static string Shown(CameraControl c) => string.Join(" ", new[] { c.Cam1, c.Cam2, c.Cam3, c.CanvasBomber, c.CanvasDrone, c.SPACE }
        .Where(g => g.activeSelf).Select(g => g.name));

    [Fact]
    public void CamerasAndCanvasesSwitch()
    {
        var control = OnPlane<CameraControl>();
        Engine.Frame(1 / 60f);
        // After the first frame the first three cameras and the bomber canvas are all active.
        Assert.Equal("Cam1 Cam2 Cam3 CanvasBomber", Shown(control));
        // This calls the component's own Reset method, not the scene reset.
        control.Reset();
        Assert.Equal("Cam1 CanvasDrone", Shown(control));
        control.SendBomber();
        Assert.Equal("Cam2 CanvasBomber", Shown(control));
        control.ViewBomber();
        Assert.Equal("Cam3", Shown(control));
        // Cam3 from ViewBomber falls back to Cam1 with the drone canvas within 8.1 s.
        Run(8.1f);
        Assert.Equal("Cam1 CanvasDrone", Shown(control));
        control.SendBomber();
        // changeview right after SendBomber must leave the drone view showing.
        control.changeview();
        Assert.Equal("Cam1 CanvasDrone", Shown(control));
        control.GameOver();
        Assert.Equal("Cam1", Shown(control));
    }

    [Fact]
    public void DropsSpendTheShopsAmmoAndReload()
    {
        // Each of the three shop stores starts at 2.
        foreach (var key in new[] { "IronCannon", "Barrelbombammo", "MOAB" }) PlayerPrefs.SetInt(key, 2);
        var control = OnPlane<CameraControl>();
        (control.SpaceWeapon1, control.Barrelbomb, control.MOABombs) = (new[] { Body("Iron") }, new[] { Body("Barrel") }, new[] { Body("Moab") });
        control.dropspeed = 5;
        // The drop point is expected to set where the iron bomb appears, (0,40,0).
        control.Droppoint.transform.position = new Vector3(0, 40, 0);
        Engine.Frame(1 / 60f);
        control.Space();
        control.Space();
        control.Barrelbombdrop();
        control.Barrelbombdrop();
        control.MOABdrop();
        control.MOABdrop();
        // Each drop method is called twice at once but spawns one item, because of the reload.
        Assert.Equal((1, 1, 1), (Count("Iron"), Count("Barrel"), Count("Moab")));
        Assert.Equal(new Vector3(0, 40, 0), GameObject.FindGameObjectWithTag("Iron").transform.position);
        // The iron bomb keeps the plane's (0,0,30) velocity, whereas the barrel bomb gets
        // dropspeed along x, (5,0,0).
        Assert.Equal(new Vector3(0, 0, 30), Velocity("Iron"));
        Assert.Equal(new Vector3(5, 0, 0), Velocity("Barrel"));
        Assert.True(control.SPACE.activeSelf && !control.Barrelbombreload.activeSelf && !control.MOABbombreload.activeSelf);
        Engine.Frame(1 / 60f);
        // One unit is spent from each store: 6 minus 3 leaves 3, written as the sum minus 2 equals
        // 1.
        Assert.Equal(1, PlayerPrefs.GetInt("IronCannon") + PlayerPrefs.GetInt("Barrelbombammo") + PlayerPrefs.GetInt("MOAB") - 2);
        Run(7.1f);
        // After 7.1 s the barrel and MOAB reload markers are on and SPACE is off.
        Assert.True(control.Barrelbombreload.activeSelf && control.MOABbombreload.activeSelf && !control.SPACE.activeSelf);
        // Two more rounds, 8 s apart, can spawn only one more of each since one unit remained,
        // leaving 2 of each and all stores at 0.
        foreach (int i in new[] { 0, 1 }) { control.Space(); control.Barrelbombdrop(); control.MOABdrop(); Run(8); }
        Assert.Equal((2, 2, 2), (Count("Iron"), Count("Barrel"), Count("Moab")));
        Assert.False(control.SPACE.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("IronCannon") + PlayerPrefs.GetInt("Barrelbombammo") + PlayerPrefs.GetInt("MOAB"));
    }

    [Fact]
    public void ArmedWeaponDropsWithThePlanesVelocity()
    {
        foreach (var key in new[] { "CrackerAmmo", "BearTrapAmmo", "MagAmmo", "MagAmmo1" }) PlayerPrefs.SetInt(key, 1);
        var bay = OnPlane<DropBomb>();
        (bay.Nuke, bay.Bomb, bay.SkyDiver, bay.SkyDiverMedic) = (new[] { Body("Nuke") }, new[] { Body("Bomb") }, new[] { Body("Diver") }, new[] { Body("Medic") });
        // Waiting 5.6 s first: the nuke test below shows a drop at 1.1 s is refused while one at
        // 6.1 s goes through.
        Run(5.6f);
        bay.ArmNuke();
        bay.BombsAway();
        // The nuke inherits the plane's velocity; 1.1 s later the drone view returns with RELOAD
        // showing and CrackerAmmo spent.
        Assert.Equal(new Vector3(0, 0, 30), Velocity("Nuke"));
        Run(1.1f);
        Assert.True(bay.Cam1.activeSelf && bay.CanvasDrone.activeSelf && !bay.Cam2.activeSelf);
        Assert.True(bay.RELOAD.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("CrackerAmmo"));
        bay.ArmBomb();
        bay.BombsAway();
        // The second BombsAway spawns nothing more, and each skydiver method run twice gives one
        // spawn.
        bay.BombsAway();
        Assert.Equal(new Vector3(0, 0, 30), Velocity("Bomb"));
        foreach (int i in new[] { 0, 1 }) { bay.SkyDivers(); bay.SkyDiversMedic(); }
        Assert.Equal((1, 1, 1, 1), (Count("Nuke"), Count("Bomb"), Count("Diver"), Count("Medic")));
        Engine.Frame(1 / 60f);
        Assert.Equal(0, PlayerPrefs.GetInt("BearTrapAmmo") + PlayerPrefs.GetInt("MagAmmo") + PlayerPrefs.GetInt("MagAmmo1"));
    }

    [Fact]
    public void NukeReloadsFor12s()
    {
        // Three units of CrackerAmmo, so ammo does not limit any drop in this test.
        PlayerPrefs.SetInt("CrackerAmmo", 3);
        var bay = OnPlane<DropBomb>();
        bay.Nuke = new[] { Body("Nuke") };
        Engine.Frame(1 / 60f);
        bay.ArmNuke();
        Run(1.1f);
        // At 1.1 s BombsAway drops nothing.
        bay.BombsAway();
        Assert.Equal(0, Count("Nuke"));
        Run(5);
        // At 6.1 s a drop goes through; 11.5 s later at 17.6 s one is refused, and at 18.6 s, 12.5
        // s after the first, the second succeeds.
        bay.ArmNuke();
        bay.BombsAway();
        bay.ArmNuke();
        Run(11.5f);
        bay.BombsAway();
        Assert.Equal(1, Count("Nuke"));
        Run(1);
        bay.ArmNuke();
        bay.BombsAway();
        Assert.Equal(2, Count("Nuke"));
    }

    /// <summary>
    /// A 100 by 100 box, one unit thick, whose top face lies at y = 0 on layer 9.
    /// </summary>
    static Collider Ground()
    {
        var ground = Col("Ground", "Ground");
        ((BoxCollider)ground).size = new Vector3(100, 1, 100);
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.gameObject.layer = 9;
        return ground;
    }

    [Fact]
    public void GunAimsAtHeldGroundAndFiresWhileAmmoLasts()
    {
        PlayerPrefs.SetInt("AAAammo", 2);
        PlayerPrefs.SetInt("flareammo", 1);
        TopCamera();
        Ground();
        var gun = OnPlane<CargoPlanAA>();
        gun.transform.position = new Vector3(0, 10, 0);
        (gun.projectile, gun.flarefire) = (new[] { Body("Shot") }, Body("Flare"));
        (gun.projectileSpeed, gun.flarespeed, gun.coolDown, gun.Gun, gun.Flares, gun.Maskedlayers) = (10, 2, 0.5f, true, true, 1 << 9);
        // The click at screen (5,0) is expected to aim at ground point (5,0,0): from (0,10,0) the
        // direction (5,-10,0) normalises to about (0.447,-0.894,0).
        Click(5, 0);
        // No shot within 0.4 s, under the 0.5 s cooldown.
        Run(0.4f);
        Assert.Equal(0, Count("Shot"));
        var forward = gun.transform.rotation * Vector3.forward;
        Assert.True((forward - new Vector3(0.447f, -0.894f, 0)).sqrMagnitude < 1e-4f);
        // Over 3 more seconds only two shots fire because AAAammo was 2, each moving at
        // projectileSpeed along the aim, forward times 10.
        Run(3);
        Assert.Equal(2, Count("Shot"));
        Assert.Equal(0, PlayerPrefs.GetInt("AAAammo"));
        Assert.True((Velocity("Shot") - forward * 10).sqrMagnitude < 1e-4f);
        foreach (int i in new[] { 0, 1 }) { gun.FireFlare(); Engine.Frame(1 / 60f); }
        Assert.Equal(2, Count("Flare"));
        Assert.Equal(0, PlayerPrefs.GetInt("flareammo"));
    }

    [Fact]
    public void ClickAfterCooldownFiresShotAndShell()
    {
        var gun = Add<CargoPlanAAFIRE>("Gun");
        (gun.projectile, gun.emptyshell, gun.shellcasepos) = (Body("Shot"), Body("Shell"), Go("Case", "Untagged", 1, 2, 3).transform);
        (gun.projectileSpeed, gun.emptyshellspeed, gun.coolDown) = (10, 2, 0.5f);
        // A click at time zero fires nothing; after 0.5 s, two quick clicks fire only one shot and
        // one shell.
        Click(0, 0);
        Assert.Equal(0, Count("Shot"));
        Run(0.5f);
        Click(0, 0);
        Click(0, 0);
        Assert.Equal((1, 1), (Count("Shot"), Count("Shell")));
        // The shot travels along forward at 10, the shell sideways at 2, and the shell starts at
        // shellcasepos (1,2,3).
        Assert.Equal(new Vector3(0, 0, 10), Velocity("Shot"));
        Assert.Equal(new Vector3(2, 0, 0), Velocity("Shell"));
        Assert.Equal(new Vector3(1, 2, 3), GameObject.FindGameObjectWithTag("Shell").transform.position);
    }

    [Fact]
    public void ReleaseOverTargetareaFiresAndSpendsAmmo()
    {
        TopCamera();
        // A Targetarea collider at the origin and a Wall collider at (5,0,0) give the two click
        // results.
        Col("Untagged", "Targetarea");
        Col("Untagged", "Wall").transform.position = new Vector3(5, 0, 0);
        var turret = Add<Turretfire1SMALL>("Turret");
        (turret.projectile, turret.emptyshell, turret.GunsShock, turret.particlePrefab) = (Body("Shot"), Body("Shell"), Body("Shock"), Prefab("Flash"));
        (turret.shellcasepos, turret.GunsShockpos) = (Go("Case").transform, Go("Muzzle").transform);
        (turret.projectileSpeed, turret.coolDown, turret.AmmoSmall) = (10, 0.5f, 1);
        Run(1);
        // Releasing over the wall fires nothing; releasing over the target area fires once and
        // spawns shell, shock and flash.
        Click(5, 0, true);
        Assert.Equal(0, Count("Shot"));
        Run(1);
        Click(0, 0, true);
        Assert.Equal((1, 1, 1, 1), (Count("Shot"), Count("Shell"), Count("Shock"), Count("Flash")));
        // AmmoSmall 1 is spent into PlayerPrefs as 0, so the next release fires nothing.
        Assert.Equal(0, PlayerPrefs.GetInt("AmmoSmall"));
        Run(1);
        Click(0, 0, true);
        Assert.Equal(1, Count("Shot"));
    }

    [Fact]
    public void AAAFiresAtEnemyInTriggerEveryCooldown()
    {
        var turret = Add<TurretfireAAA>("AAA");
        (turret.projectile, turret.emptyshell, turret.particlePrefab, turret.shellcasepos) = (Body("Shot"), Body("Shell"), Prefab("Flash"), Go("Case").transform);
        turret.coolDown = 0.45f;
        Run(1);
        // A Ground trigger is not a target, so no shots follow.
        Send(turret, "OnTriggerEnter", Col("Ground"));
        Run(1);
        Assert.Equal(0, Count("Shot"));
        var enemy = Col("Enemy");
        Send(turret, "OnTriggerEnter", enemy);
        Run(1);
        // With a 0.45 s cooldown, 3 shots in 1 s means firing at about 0, 0.45 and 0.9 s.
        Assert.Equal(3, Count("Shot"));
        // Leaving the trigger stops the firing.
        Send(turret, "OnTriggerExit", enemy);
        Run(1);
        Assert.Equal(3, Count("Shot"));
    }

    [Fact]
    public void ShipFiresAtScudInTriggerEveryCooldown()
    {
        var turret = Add<TurretfireAAAShip>("Ship");
        turret.projectile = Body("Shot");
        turret.coolDown = 0.45f;
        var scud = Col("Scud");
        // An exit by a different Scud collider before any stay has no effect.
        Send(turret, "OnTriggerExit", Col("Scud"));
        Send(turret, "OnTriggerStay", scud);
        Run(1);
        // Two shots in 1 s at 0.45 s cooldown, about 0.45 and 0.9 s.
        Assert.Equal(2, Count("Shot"));
        // Exiting with another Scud collider does not stop firing: the shot at about 1.35 s still
        // comes.
        Send(turret, "OnTriggerExit", Col("Scud"));
        Run(0.5f);
        Assert.Equal(3, Count("Shot"));
        // Only the exit of the collider that stayed stops it.
        Send(turret, "OnTriggerExit", scud);
        Run(1);
        Assert.Equal(3, Count("Shot"));
    }

    [Fact]
    public void BombBlowsUpByTheSurfaceHit()
    {
        // Each row gives the bomb flag (nuke is set to its opposite), the surface to hit and the
        // effect tag expected once at the bomb's position.
        foreach (var (bomb, surface, effect) in new[] { (true, "Roof", "Nuke"), (false, "Roof", "NukeClear"), (true, "Crane", "Nuke"),
            (false, "Ground", "Nuke"), (true, "Water", "WaterExplode"), (false, "EXPLODE", "Nuke") })
        {
            var explode = Go("Bomb", "Untagged", 1, 2, 3).AddComponent<BombExplode>();
            Fill(explode);
            (explode.bomb, explode.nuke) = (bomb, !bomb);
            // The Tree contact must trigger nothing; two surface contacts then give a single
            // effect.
            Send(explode, "OnCollisionEnter", Contact("Tree"));
            Send(explode, "OnCollisionEnter", Contact(surface));
            Send(explode, "OnCollisionEnter", Contact(surface));
            Engine.Frame(1 / 60f);
            Assert.False(explode);
            Assert.Equal(1, Count(effect));
            Assert.Equal(new Vector3(1, 2, 3), GameObject.FindGameObjectWithTag(effect).transform.position);
            Engine.Reset();
        }
    }

    [Fact]
    public void NukeBlowsUpOnItsTimerAndInBuildingsOnGround()
    {
        var nuke = Add<BombExplode>("Nuke");
        (nuke.Nuke, nuke.nuke, nuke.timers) = (new[] { Prefab("Blast") }, true, 2);
        var inside = Add<BombExplode>("Inside");
        (inside.Nuke, inside.NukeInbuilding) = (nuke.Nuke, true);
        Send(inside, "OnTriggerEnter", Col("Ground"));
        Send(inside, "OnTriggerEnter", Col("Ground"));
        // At 1.9 s both remain and one Blast exists from the inside bomb's Ground triggers; at 2.1
        // s the timed nuke is gone and has added the second Blast.
        Run(1.9f);
        Assert.True(nuke && inside);
        Assert.Equal(1, Count("Blast"));
        Run(0.2f);
        Assert.False(nuke);
        Assert.Equal(2, Count("Blast"));
    }

    [Fact]
    public void BulletEffectAtContactAlongNormal()
    {
        var bullet = Add<Bulletexplode>("Bullet");
        bullet.explosion = Prefab("Spark");
        var hit = Contact("Wall");
        // The effect must sit at the contact point with its local up turned to the contact normal.
        hit.contacts = new[] { new ContactPoint { point = new Vector3(4, 5, 6), normal = Vector3.right } };
        Send(bullet, "OnCollisionEnter", hit);
        var spark = GameObject.FindGameObjectWithTag("Spark").transform;
        Assert.Equal(new Vector3(4, 5, 6), spark.position);
        Assert.Equal(Vector3.right, spark.rotation * Vector3.up);
    }

    [Fact]
    public void BulletHitsSpawnTheirEffectAndTheBulletGoes()
    {
        // Each pair maps a surface tag to the effect tag spawned on hit.
        foreach (var (surface, effect) in new[] { ("Window", "Glass"), ("Ground", "Dirt"), ("Roof", "Roof"),
            ("Fueltank", "Fueltank"), ("BuildingDevide", "Brick"), ("Palm", "PalmLeaf") })
        {
            var bullet = Add<Bullehitobjects>("Bullet");
            Fill(bullet);
            var hit = Contact(surface);
            Send(bullet, "OnCollisionEnter", hit);
            Send(bullet, "OnCollisionEnter", hit);
            Engine.Frame(1 / 60f);
            // Where both share a name the struck object is counted too, giving 2; otherwise one
            // effect from two hits.
            Assert.Equal(surface == effect ? 2 : 1, Count(effect));
            // Only the Palm object is destroyed by the hit.
            Assert.Equal(surface != "Palm", (bool)hit.gameObject);
            // The bullet itself survives 0.1 s and is gone by 0.25 s.
            Run(0.1f);
            Assert.True(bullet);
            Run(0.15f);
            Assert.False(bullet);
            Engine.Reset();
        }
    }

    [Fact]
    public void BulletSplashesAtOnceAndExpiresAfter1s3()
    {
        var spent = Add<Bullehitobjects>("Spent");
        (spent.Dirt, spent.Water1) = (new[] { Prefab("Dirt") }, new[] { Prefab("Splash") });
        // A Ground then a Water contact destroy the bullet within a frame and leave one Splash.
        Send(spent, "OnCollisionEnter", Contact("Ground"));
        Send(spent, "OnCollisionEnter", Contact("Water"));
        var flying = Add<Bullehitobjects>("Flying");
        // A bullet with the bullet flag set lasts 1.2 s and is gone by 1.4 s.
        flying.bullet = true;
        Engine.Frame(1 / 60f);
        Assert.False(spent);
        Assert.Equal(1, Count("Splash"));
        Run(1.2f);
        Assert.True(flying);
        Run(0.2f);
        Assert.False(flying);
    }

    [Fact]
    public void RocketFliesAfterTheLaunchDelay()
    {
        var rocket = Add<ICBM>("Rocket");
        (rocket.enabled, rocket.speed) = (false, 10);
        var pad = Add<launchICBM>("Pad");
        pad.transform.parent = rocket.transform;
        pad.Rocketengin = Go("Engine");
        // Engine and trail start off so the launch can be seen switching them on.
        pad.Rocketengin.SetActive(false);
        var trail = pad.gameObject.AddComponent<TrailRenderer>();
        trail.enabled = false;
        Send(pad, "OnTriggerEnter", Col("Untagged", "Truck"));
        Run(1);
        Send(pad, "OnTriggerEnter", Col("Untagged", "AAA"));
        // Nothing has launched by 2.9 s, and by 3.1 s the rocket, engine and trail are all on.
        Run(1.9f);
        Assert.Equal(Vector3.zero, rocket.transform.position);
        Assert.False(rocket.enabled || pad.Rocketengin.activeSelf || trail.enabled);
        Run(0.2f);
        Assert.True(rocket.enabled && pad.Rocketengin.activeSelf && trail.enabled);
        float y = rocket.transform.position.y;
        Run(1);
        // One second later it has climbed about 10 units, its speed per second.
        Assert.InRange(rocket.transform.position.y - y, 9.9f, 10.1f);
    }
}

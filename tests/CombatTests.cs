/*
 * Checks combat end to end. Each test seeds PlayerPrefs, starts a scene and then drives it. Input
 * comes as text commands such as "run 0.5", "hold Shoot", "tap Rocket" or "axis Mouse X 1", and
 * single frames come from Engine.Step. The tests then assert on scene objects, UI fill and text,
 * and the static counters on Level and Turret. Timings are checked as windows: an object present
 * after one run and gone after the next has a lifetime between the two totals. Static counters
 * such as Level._kill_count are set directly where a test needs a state without playing up to it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 11 to 16, 21 and 22: firing, pause, aim, rockets, zombies, cyclops, the bonus
/// text and the clean-up timers.</summary>
public class CombatTests : GameTest
{
    /// <summary>
    /// Instantiate names clones after their original plus "(Clone)", so Count("Bullet(Clone)")
    /// counts only spawned copies.
    /// </summary>
    static int Count(string name) { return Engine.SceneObjects.Count(o => o.name == name); }

    /// <summary>
    /// A muzzle counts as flashing while its MeshRenderer is enabled.
    /// </summary>
    static bool Flash(GameObject muzzle) { return muzzle.GetComponent<MeshRenderer>().enabled; }

    [Fact]
    public void HoldingShootFiresVolleysDrainsStaminaAndReleaseRefills()
    {
        // With three turret upgrades the first volley is three bullets, while only muzzle and
        // muzzle2 flash.
        Prefs(("_turret_upgraded_no", 3));
        Start("mission_01");
        Do("run 0.5");
        WeaponController weapon = Find<WeaponController>("Turret");
        Image bar = weapon.stamina_bar;
        Do("hold Shoot");
        // One frame after the hold is enough for the flashes, before any bullet exists.
        Engine.Step();
        Assert.True(Flash(weapon.muzzle) && Flash(weapon.muzzle2) && !Flash(weapon.muzzle3));
        while (Count("Bullet(Clone)") == 0) Engine.Step();
        Assert.Equal(3, Count("Bullet(Clone)"));
        Assert.False(Flash(weapon.muzzle));
        Rigidbody bullet = Find<Rigidbody>("Bullet(Clone)");
        Assert.Equal(150f, bullet.velocity.z, 3);
        Vector3 before = bullet.transform.position;
        Engine.Step();
        // 150 units a second over one step gives 2.5 only if a step is 1/60 of a second.
        Assert.Equal(2.5f, bullet.transform.position.z - before.z, 3);
        Do("run 1");
        // Roughly a quarter of the bar is used in the first second or so of holding. Another 4.5
        // seconds empty it, the low-stamina sound plays and the flashes are off.
        Assert.InRange(bar.fillAmount, 0.7f, 0.8f);
        Do("run 4.5");
        Assert.Equal(0, bar.fillAmount);
        Assert.True(weapon._low_stamina.isPlaying);
        Assert.False(Flash(weapon.muzzle) || Flash(weapon.muzzle2));
        // With the bar empty no volley fires, so 2.6 seconds later every earlier bullet has
        // expired.
        Do("run 2.6");
        Assert.Equal(0, Count("Bullet(Clone)"));
        Do("release Shoot");
        Do("run 1");
        // After release the bar refills by about a fifth in the first second.
        Assert.InRange(bar.fillAmount, 0.15f, 0.25f);
    }

    [Fact]
    public void ABulletThatHitsLeavesBloodAndOneThatMissesExpires()
    {
        Start("mission_01");
        Spawn(ZombiePrefab, new Vector3(0, 0, 30));
        // The hit shot aims at the zombie 30 ahead at height 1.2; the miss goes straight up, where
        // nothing is.
        GameObject hit = Shoot(new Vector3(0, 1.2f, 0), new Vector3(0, 1.2f, 30));
        GameObject miss = Shoot(new Vector3(0, 1.2f, 0), new Vector3(0, 100, 0));
        Do("run 0.3");
        // The hit bullet is gone and one splatter shows by 0.3 s. The splatter is still there at
        // 1.0 s and gone at 1.2 s, so it lives between those. The missed bullet survives to 2.4 s
        // and is gone by 2.6 s.
        Assert.DoesNotContain(hit, Engine.SceneObjects);
        Assert.Equal(1, Count("BloodSplatter(Clone)"));
        Do("run 0.7");
        Assert.Equal(1, Count("BloodSplatter(Clone)"));
        Do("run 0.2");
        Assert.Equal(0, Count("BloodSplatter(Clone)"));
        Do("run 1.2");
        Assert.Contains(miss, Engine.SceneObjects);
        Do("run 0.2");
        Assert.DoesNotContain(miss, Engine.SceneObjects);
    }

    [Fact]
    public void PauseStopsTimeAndResumeStartsItAgain()
    {
        Start("mission_01");
        // Pausing sets timeScale to 0 and shows the menu, so a second of frames leaves Time.time
        // where it was.
        Do("tap Paush");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Alpha("pause_menu"));
        float now = Time.time;
        Do("run 1");
        Assert.Equal(now, Time.time);
        // Resume restores timeScale 1, hides the menu and also makes it non-interactive.
        Do("tap Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Alpha("pause_menu"));
        Assert.False(Find<CanvasGroup>("pause_menu").interactable);
    }

    [Fact]
    public void AfterAResumeTheMuzzleFlashesShowAgain()
    {
        Start("mission_01");
        Do("run 0.5");
        Do("tap Paush");
        Do("tap Resume");
        Do("hold Shoot");
        Engine.Step();
        // The flash must show on the first frame of holding after a pause and resume, just as it
        // does without one.
        Assert.True(Flash(Find<WeaponController>("Turret").muzzle));
    }

    [Fact]
    public void TheAxesTurnTheCameraByTheSensitivityAndTheTurretFollowsAndMoves()
    {
        // Sensitivity 2 with both axes at 1 for half a second turns the camera 60 degrees in yaw
        // and -60 in pitch. A negative pitch tilts forward upward, so forward.y is sin 60°.
        Prefs(("_sensitive", 2f));
        Start("mission_01");
        Do("axis Mouse X 1");
        Do("axis Mouse Y 1");
        Do("run 0.5");
        Do("axis Mouse X 0");
        Do("axis Mouse Y 0");
        MouseController cam = Find<MouseController>("PlayerCamera");
        Assert.Equal(60f, cam.CurrentCoord.y, 3);
        Assert.Equal(-60f, cam.CurrentCoord.x, 3);
        Assert.Equal(Math.Sin(Math.PI / 3), (cam.transform.rotation * Vector3.forward).y, 3);
        // One more frame lets the turret take the camera's yaw. Its forward stays level, with x =
        // sin 60° and z = cos 60° = 0.5.
        Engine.Step();
        Transform turret = GameObject.Find("Turret").transform;
        Assert.Equal(Math.Sin(Math.PI / 3), turret.forward.x, 3);
        Assert.Equal(0.5f, turret.forward.z, 3);
        // Vertical 1 for a second moves the turret 5 units along that forward, so x ends near 5 ·
        // sin 60° ≈ 4.33.
        Do("axis Vertical 1");
        Do("run 1");
        Assert.Equal(5f, turret.position.magnitude, 1);
        Assert.Equal(Math.Sin(Math.PI / 3) * 5, turret.position.x, 1);
    }

    [Fact]
    public void ARocketFiresAfterAFifthOfASecondAndItsExplosionHurtsWithFalloff()
    {
        Start("mission_05");
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 40)).GetComponent<Zombie_AI>();
        Enemy_AI cyclop = Spawn(Find<Enemy_Spawner>("Enemy_Spawner").Enemy, new Vector3(0, 0, 150)).GetComponent<Enemy_AI>();
        // One frame first, so both spawned enemies are set up before the rocket goes.
        Engine.Step();
        Do("tap Rocket");
        Engine.Step();
        // The rocket is taken from the count at the tap, before it flies: the pref and the "0/10"
        // text drop at once, and the rocket object appears by 0.2 s.
        Assert.Equal(0, PlayerPrefs.GetInt("_rockets_have"));
        Assert.Equal("0/10", TextOf("rocket"));
        Do("run 0.2");
        Assert.Equal(1, Count("Rocket(Clone)"));
        while (Count("Explosion(Clone)") == 0) Engine.Step();
        Vector3 blast = GameObject.Find("Explosion(Clone)").transform.position;
        // Damage falls off linearly with distance to a point 1.2 above the zombie and 2 above the
        // cyclop: full 10 or 20 at the blast, none at 250. A zombie 50 away loses 10 · (1 −
        // 50/250) = 8 and keeps 22 of 30.
        float zombieDistance = (blast - zombie.transform.position - new Vector3(0, 1.2f, 0)).magnitude;
        Assert.Equal(30 - 10 * (1 - zombieDistance / 250), zombie._health, 1);
        float cyclopDistance = (blast - cyclop.transform.position - new Vector3(0, 2, 0)).magnitude;
        Assert.Equal(250 - 20 * (1 - cyclopDistance / 250), cyclop.Health, 1);
        // The explosion is gone within 0.6 s, and with no rockets left a second tap launches
        // nothing.
        Do("run 0.6");
        Assert.Equal(0, Count("Explosion(Clone)"));
        Do("tap Rocket");
        Do("run 0.3");
        Assert.Equal(0, Count("Rocket(Clone)"));
    }

    [Fact]
    public void RocketsFiredTogetherThatHitNothingExplodeAfterThreeSeconds()
    {
        Prefs(("_rockets_have", 2));
        Start("mission_01");
        // Two taps in a row launch two rockets. They are still flying at 3 s, both gone by 3.3 s
        // leaving two explosions, and the counter shows both spent.
        Do("tap Rocket");
        Do("tap Rocket");
        Do("run 3");
        Assert.Equal(2, Count("Rocket(Clone)"));
        Do("run 0.3");
        Assert.Equal(0, Count("Rocket(Clone)"));
        Assert.Equal(2, Count("Explosion(Clone)"));
        Assert.Equal("0/10", TextOf("rocket"));
    }

    [Fact]
    public void ZombiesComeAndAreShotDead()
    {
        Boot();
        Do("load mission_01");
        Image bar = Find<WeaponController>("Turret").stamina_bar;
        // Plays up to 3600 frames, a minute at 60 a second, until four kills. It re-aims every
        // tenth frame at the nearest living zombie, lets go of Shoot when the bar is empty and
        // holds again only when the bar is full and a target exists.
        for (int frame = 0; frame < 60 * 60 && Level._kill_count < 4; frame++)
        {
            Zombie_AI target = All<Zombie_AI>().Where(z => !z.isDead).OrderBy(z => z.transform.position.magnitude).FirstOrDefault();
            if (target != null && frame % 10 == 0) AimAt(target.transform.position);
            if (bar.fillAmount == 0) Do("release Shoot");
            else if (bar.fillAmount == 1 && target != null) Do("hold Shoot");
            Engine.Step();
        }
        // The four kills must come before any zombie reaches the turret, so its health stays at
        // 100.
        Assert.Equal(4, Level._kill_count);
        Assert.Equal(100f, Turret.Health);
    }

    [Fact]
    public void AZombieThatReachesTheTurretHitsItForEight()
    {
        Start("mission_01");
        // Spawned 8 away, the zombie reaches the turret and plays attack by 0.8 s without yet
        // hurting it. Each further 1.4 s costs 8, and the bar shows 84 of 100 as 0.84.
        Spawn(ZombiePrefab, new Vector3(0, 0, 8));
        Do("run 0.8");
        Assert.Equal("attack", Find<Animation>("z@walk").current);
        Assert.Equal(100f, Turret.Health);
        Do("run 1.4");
        Assert.Equal(92f, Turret.Health);
        Do("run 1.4");
        Assert.Equal(84f, Turret.Health);
        Assert.Equal(0.84f, Turret.Health_Bar.fillAmount, 3);
    }

    /// <summary>
    /// Mission scenes set zombie health by mission; the survival row, with level 7 unlocked,
    /// expects 40.
    /// </summary>
    [Theory]
    [InlineData("mission_01", 1, 30)]
    [InlineData("mission_06", 1, 40)]
    [InlineData("mission_09", 1, 60)]
    [InlineData("mission_10", 1, 50)]
    [InlineData("survival", 7, 40)]
    public void ZombieHealthFollowsTheMissionOrInSurvivalTheUnlockedLevel(string scene, int unlocked, float health)
    {
        Prefs(("_level_unlocked", unlocked));
        Start(scene);
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 60)).GetComponent<Zombie_AI>();
        Engine.Step();
        Assert.Equal(health, zombie._health);
    }

    [Fact]
    public void BodyShotsTakeTenHeadShotsTwentyFiveWithFlashAndCashAndADeadZombieCountsOnce()
    {
        Start("mission_01");
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 20)).GetComponent<Zombie_AI>();
        Engine.Step();
        // A body shot at height 1.2 takes 10 of 30. The head shot at 2.4 takes 25 of the remaining
        // 20, which kills it, counts a head shot, pays 100, fills the headshot image and plays
        // back_fall.
        Shoot(new Vector3(0, 1.2f, 0), zombie.transform.position + new Vector3(0, 1.2f, 0));
        Do("run 0.3");
        Assert.Equal(20f, zombie._health);
        Assert.Equal(0, Level._no_of_headshots);
        Shoot(new Vector3(0, 2.4f, 0), zombie.transform.position + new Vector3(0, 2.4f, 0));
        Do("run 0.25");
        Assert.Equal(1, Find<Image>("headshot").fillAmount);
        Assert.Equal(1, Level._no_of_headshots);
        Assert.Equal(100, Level._earned_cash);
        Assert.True(zombie.isDead);
        Assert.Equal("back_fall", zombie.GetComponent<Animation>().current);
        // The headshot image clears within 0.3 s and the body is removed by 1.8 s after the kill.
        // A second later the kill count is still 1.
        Do("run 0.3");
        Assert.Equal(0, Find<Image>("headshot").fillAmount);
        Do("run 1.5");
        Assert.DoesNotContain(zombie.gameObject, Engine.SceneObjects);
        Do("run 1");
        Assert.Equal(1, Level._kill_count);
    }

    [Fact]
    public void InSurvivalAHeadShotPaysTwoHundred()
    {
        Start("survival");
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 40)).GetComponent<Zombie_AI>();
        Engine.Step();
        // The same head shot in survival is counted on Survival_manager and pays 200, where a
        // mission pays 100.
        HeadShot(zombie);
        Survival_manager survival = Find<Survival_manager>("Survival_manager");
        Assert.Equal(1, survival._no_of_headshots);
        Assert.Equal(200, survival._earned_cash);
    }

    [Fact]
    public void ACyclopComesAfterItsDelayPostsItsNoticeAndComesOnlyOnce()
    {
        // No cyclop at 14.5 s, one by 15.5 s with its notice, and still just one at 31.5 s.
        Start("mission_05");
        Do("run 14.5");
        Assert.Equal(0, All<Enemy_AI>().Count);
        Do("run 1");
        Enemy_AI cyclop = All<Enemy_AI>().Single();
        Assert.Equal("cyclop", cyclop.name);
        Assert.Equal(250f, cyclop.Health);
        Assert.Equal("A cyclop is coming!", TextOf("_notification_text"));
        Do("run 16");
        Assert.Single(All<Enemy_AI>());
    }

    [Theory]
    [InlineData("mission_05", 250)]
    [InlineData("mission_08", 350)]
    [InlineData("mission_10", 450)]
    public void ACyclopComesAtOnceOnTheInstantDeployKillAndItsHealthFollowsTheMission(string scene, float health)
    {
        Start(scene);
        // With two kills preset, the cyclop appears within 0.05 s, with 250, 350 or 450 health by
        // mission.
        Level._kill_count = 2;
        Do("run 0.05");
        Assert.Equal(health, All<Enemy_AI>().Single().Health);
    }

    [Fact]
    public void ACyclopHitsForFifteenTakesTenOnTheBodyFiftyOnTheHeadAndCountsOnce()
    {
        Start("mission_05");
        Level._kill_count = 2;
        Do("run 0.05");
        Enemy_AI cyclop = All<Enemy_AI>().Single();
        // Placed 7 from the turret and turned to face it, the cyclop lands a 15 hit by 1.2 s. A
        // body shot at height 2 (10) and a head shot at 4 (50) then leave 250 − 60 = 190.
        cyclop.transform.position = new Vector3(0, 0, 7);
        cyclop.transform.rotation = Quaternion.LookRotation(-cyclop.transform.position);
        Do("run 1.2");
        Assert.Equal(85f, Turret.Health);
        Vector3 at = cyclop.transform.position;
        Shoot(new Vector3(0, 2, 0), at + new Vector3(0, 2, 0));
        Shoot(new Vector3(0, 4, 0), at + new Vector3(0, 4, 0));
        Do("run 0.1");
        Assert.Equal(190f, cyclop.Health);
        Assert.Equal(1, Level._no_of_headshots);
        Assert.Equal(100, Level._earned_cash);
        Assert.Equal(1, Find<Image>("headshot").fillAmount);
        // Forcing health to 0 kills it: within 3 s it is gone and the preset 2 kills become 3.
        cyclop.Health = 0;
        Do("run 3");
        Assert.Empty(All<Enemy_AI>());
        Assert.Equal(3, Level._kill_count);
    }

    [Fact]
    public void TheBonusTextShowsAHeadShotAndClearsWithinASecond()
    {
        Start("mission_01");
        // A HeadShot bonus message fills bonus_text with its XP line, which clears again within a
        // second.
        Do("send bonus HeadShot");
        Assert.Equal("Head Shot +120XP", TextOf("bonus_text"));
        Do("run 1");
        Assert.Equal("", TextOf("bonus_text"));
    }

    [Fact]
    public void EffectsClearThemselvesAndAWallStopsABody()
    {
        Start("mission_01");
        // The fx object carries only FX_Manager; it must outlive 1.4 s and be gone by 1.6 s.
        GameObject fx = new GameObject("fx");
        fx.AddComponent<FX_Manager>();
        // The turret's explosion prefab spawned at the origin removes itself within 0.25 s.
        GameObject dead = Spawn(Turret._explosion, Vector3.zero);
        GameObject body = new GameObject("body");
        body.AddComponent<CapsuleCollider>();
        body.AddComponent<Character_Controller>();
        Rigidbody rb = body.AddComponent<Rigidbody>();
        rb.velocity = new Vector3(0, 0, 10);
        // A body sliding at 10 toward a Wall-tagged box at z = 5 must be stopped by 0.75 s, with
        // velocity zero and z between 3.9 and 4.2.
        GameObject wall = new GameObject("wall");
        wall.tag = "Wall";
        wall.AddComponent<BoxCollider>();
        wall.transform.position = new Vector3(0, 0, 5);
        Do("run 0.25");
        Assert.DoesNotContain(dead, Engine.SceneObjects);
        Do("run 0.5");
        Assert.Equal(Vector3.zero.magnitude, rb.velocity.magnitude);
        Assert.InRange(body.transform.position.z, 3.9f, 4.2f);
        Do("run 0.65");
        Assert.Contains(fx, Engine.SceneObjects);
        Do("run 0.2");
        Assert.DoesNotContain(fx, Engine.SceneObjects);
    }
}

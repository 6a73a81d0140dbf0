/*
 * Checks mission wins, turret death, survival waves and on-screen notices. Tests force the level's
 * counters, clone the scene's own prefabs with Spawn, shoot them with HeadShot and assert on
 * panels, texts and saved prefs. Several tests read a reward twice: in the panel right after the
 * event, then in PlayerPrefs after a further run, so a repeated save would show as a larger total.
 * Expected totals include the 500 rupees and 10 gems that Start or Boot write as defaults.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 17 to 20: mission success, turret death, survival, notifications.</summary>
public class MissionTests : GameTest
{
    [Fact]
    public void KillingTheTargetShowsTheSuccessPanelAndSavesTheRewardOnce()
    {
        Boot();
        Do("load mission_01");
        // The count is one kill short of the target, so the zombie at 40 units, brought down by
        // two head shots, wins the mission.
        Level._kill_count = Level._kill_count_for_win - 1;
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 40)).GetComponent<Zombie_AI>();
        Engine.Step();
        HeadShot(zombie);
        HeadShot(zombie);
        Do("run 2");
        Assert.Equal(1, Alpha("_cg_mission_success"));
        Assert.True(Level._mission_success.isPlaying);
        Assert.Equal("mission success", TextOf("_status"));
        Assert.Equal("700 LKR", TextOf("_money"));
        Assert.Equal("2", TextOf("_headshot"));
        Assert.Equal("0", TextOf("_gem"));
        // The panel showed 700 LKR. A second later the store holds 500 + 700 = 1200 rupees, which
        // is a single payout.
        Do("run 1");
        Assert.Equal(1200, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(2, PlayerPrefs.GetInt("_level_unlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt("_turret_unlocks"));
        Assert.Equal(1, PlayerPrefs.GetInt("_stamina_unlocks"));
    }

    [Fact]
    public void TenHeadShotsShowAndCreditTwoGems()
    {
        Start("mission_01");
        // Ten head shots are worth two gems: the panel shows 2 and the store holds 10 + 2 = 12.
        Level._no_of_headshots = 10;
        Level._kill_count = Level._kill_count_for_win;
        Do("run 0.1");
        Assert.Equal("2", TextOf("_gem"));
        Assert.Equal(12, PlayerPrefs.GetInt("_gems"));
    }

    [Fact]
    public void AKillCountThatJumpsPastTheTargetAlsoWins()
    {
        Start("mission_01");
        Level._kill_count = Level._kill_count_for_win - 1;
        Do("run 0.1");
        Assert.Equal(0, Alpha("_cg_mission_success"));
        // A jump from one short of the target to one past it must still win, so the check cannot
        // be an exact match. The payout is 500 + 500 for mission 1.
        Level._kill_count += 2;
        Do("run 0.1");
        Assert.Equal(1, Alpha("_cg_mission_success"));
        Assert.Equal(1000, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(2, PlayerPrefs.GetInt("_level_unlocked"));
    }

    /// <summary>
    /// Each row gives the mission, the saved unlock level and the zombie and cyclop health, then
    /// the expected turret and stamina unlocks, both healths after the win and the unlock level.
    /// Mission 5 won at level 5 raises zombie health from 30 to 40 and cyclop health from 250 to
    /// 350, and opens level 6. Mission 3 replayed at level 7 changes neither health nor the level.
    /// Rupees come to 500 + 500 per mission number, e.g. 4500 for mission 8.
    /// </summary>
    [Theory]
    [InlineData(5, 5, 30f, 250f, 6, 5, 40f, 350f, 6)]
    [InlineData(8, 8, 40f, 350f, 13, 0, 50f, 400f, 9)]
    [InlineData(10, 10, 50f, 400f, 18, 0, 60f, 450f, 11)]
    [InlineData(3, 7, 30f, 250f, 3, 3, 30f, 250f, 7)]
    public void AWinUnlocksByMissionAndOnlyTheHighestMissionOpensTheNext(int mission, int unlocked, float zombie, float cyclop,
        int turrets, int stamina, float zombieAfter, float cyclopAfter, int unlockedAfter)
    {
        Prefs(("_level_unlocked", unlocked), ("_zombie_health", zombie), ("_cyclop_health", cyclop));
        Start(Scenes.MissionName(mission));
        Level._kill_count = Level._kill_count_for_win;
        Do("run 0.1");
        Assert.Equal(turrets, PlayerPrefs.GetInt("_turret_unlocks"));
        Assert.Equal(stamina, PlayerPrefs.GetInt("_stamina_unlocks"));
        Assert.Equal(zombieAfter, PlayerPrefs.GetFloat("_zombie_health"));
        Assert.Equal(cyclopAfter, PlayerPrefs.GetFloat("_cyclop_health"));
        Assert.Equal(unlockedAfter, PlayerPrefs.GetInt("_level_unlocked"));
        Assert.Equal(500 + 500 * mission, PlayerPrefs.GetInt("_rupees"));
    }

    /// <summary>
    /// Next from mission_10 leads to the selector rather than another mission. Each scene switch
    /// lands within 0.05 s.
    /// </summary>
    [Theory]
    [InlineData("mission_03", "next", "mission_04")]
    [InlineData("mission_10", "next", "mission_selector")]
    [InlineData("mission_03", "retry", "mission_03")]
    [InlineData("mission_03", "menu", "menu")]
    [InlineData("survival", "retry", "survival")]
    [InlineData("survival", "menu", "menu")]
    public void ThePanelButtonsOpenTheirScenes(string scene, string button, string opened)
    {
        Start(scene);
        Do("tap " + button);
        Do("run 0.05");
        Assert.Equal(opened, Engine.sceneName);
    }

    [Fact]
    public void AtZeroHealthTheTurretExplodesShowsGameOverAndSavesOnce()
    {
        // With 16 health, the zombie placed at 6 units brings the turret down while the test steps
        // frame by frame until health reaches 0.
        Prefs(("_player_health", 16f));
        Start("mission_01");
        Level._earned_cash = 300;
        Spawn(ZombiePrefab, new Vector3(0, 0, 6));
        Spawn(ZombiePrefab, new Vector3(0, 0, 30));
        while (Turret.Health > 0) Engine.Step();
        Do("run 0.1");
        // One explosion object exists 0.1 s after death. Half a second later it is gone, along
        // with every zombie.
        Assert.Single(All<Player_dead_anim_manager>());
        Do("run 0.5");
        Assert.Equal(0f, Turret.Health);
        Assert.Equal(0, Turret.Health_Bar.fillAmount);
        Assert.Equal(1, Alpha("_cg_mission_failed"));
        Assert.Equal("Game over", Turret._status.text);
        Assert.Equal("300 lkr", Turret._money.text);
        Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shown);
        Assert.Empty(All<Zombie_AI>());
        Assert.Empty(All<Player_dead_anim_manager>());
        // The panel showed the 300 earned, and a second later the store holds 500 + 300 = 800, so
        // the loss is paid out only once.
        Do("run 1");
        Assert.Equal(800, PlayerPrefs.GetInt("_rupees"));
    }

    [Fact]
    public void DeathRemovesTheFirstZombieEachFrame()
    {
        Start("mission_01");
        Spawn(ZombiePrefab, new Vector3(0, 0, 50));
        Spawn(ZombiePrefab, new Vector3(0, 0, 60));
        Engine.Step();
        // Zombies are removed one per frame, starting with the first spawned, so after one frame
        // at zero health only the one at 60 units remains.
        Turret.Health = 0;
        Engine.Step();
        Assert.Single(All<Zombie_AI>());
        Assert.Equal(60f, All<Zombie_AI>()[0].transform.position.z, 0);
    }

    [Theory]
    [InlineData(5, "pdg¾ wE\" wdfha .yuq")]
    [InlineData(6, ";rula fyd|hs wE")]
    [InlineData(11, "Id f,dlald Id udrhs wE")]
    public void ASurvivalDeathPaysAHundredAndFiftyAKillAndRatesTheKills(int kills, string status)
    {
        Prefs(("_language", "S"));
        Start("survival");
        Survival_manager survival = Find<Survival_manager>("Survival_manager");
        // Survival pays the earned cash plus 150 per kill: 6 kills and 200 earned show "1100 lkr"
        // and save 500 + 1100 = 1600. The status line differs between 5, 6 and 11 kills.
        survival._kill_count = kills;
        survival._earned_cash = 200;
        Turret.Health = 0;
        Do("run 0.1");
        Assert.Equal(status, Turret._status.text);
        Assert.Equal((200 + 150 * kills) + " lkr", Turret._money.text);
        Assert.Equal(500 + 200 + 150 * kills, PlayerPrefs.GetInt("_rupees"));
    }

    [Fact]
    public void AMissionDeathInSinhalaSaysTheMissionFailed()
    {
        Prefs(("_language", "S"));
        Start("mission_02");
        Turret.Health = 0;
        Do("run 0.1");
        Assert.Equal("fufyhqu wid¾:lhs", Turret._status.text);
    }

    [Fact]
    public void SurvivalSendsGrowingWavesAndCountsKills()
    {
        // With 1000 health the turret outlives the waves. The first zombie is out by 2.1 s and
        // three by 12.1 s; after one is shot, five are alive by 27.1 s.
        Prefs(("_player_health", 1000f));
        Boot();
        Do("load survival");
        Assert.Equal("Kill count - 0", TextOf("_kill_count_label"));
        Do("run 2.1");
        Assert.Single(All<Zombie_AI>());
        Do("run 10");
        Assert.Equal(3, All<Zombie_AI>().Count);
        Zombie_AI zombie = All<Zombie_AI>().OrderBy(z => z.transform.position.magnitude).First();
        HeadShot(zombie);
        HeadShot(zombie);
        Do("run 2");
        Assert.Equal("Kill count - 1", TextOf("_kill_count_label"));
        Do("run 13");
        Assert.Equal(5, All<Zombie_AI>().Count);
    }

    [Fact]
    public void TheMissionNoticeClearsAfterThreeSecondsAndTheCyclopNoticeReplacesIt()
    {
        Start("mission_05");
        Assert.Equal("Mission 5: kill 8 enemies", TextOf("_notification_text"));
        // The mission notice clears by 3.1 s. Two kills bring the cyclop notice, which is still up
        // at 2.85 s and gone by 3.15 s, with _special_noti emptied as well.
        Do("run 3.1");
        Assert.Equal("", TextOf("_notification_text"));
        Level._kill_count = 2;
        Do("run 0.05");
        Assert.Equal("A cyclop is coming!", TextOf("_notification_text"));
        Do("run 2.8");
        Assert.Equal("A cyclop is coming!", TextOf("_notification_text"));
        Do("run 0.3");
        Assert.Equal("", TextOf("_notification_text"));
        Assert.Equal("", Find<Notification_manager>("notification_manager")._special_noti);
    }
}

/*
 * Checks the mission selector and the shop. Buttons are read through the sprite names of their
 * images. Shop pages are turned with a swipe command on a snap container followed by one frame,
 * and each purchase is tapped through and checked in the saved turret, stamina, health, rocket,
 * rupee and gem values. Several cases start short of rupees to reach the gem popups, whose price
 * text, Insufficient Gems notice and close button each get exercised.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 6 to 10: the mission selector and the shop.</summary>
public class ShopTests : GameTest
{
    /// <summary>
    /// Returns the sprite name of each Image under the named object, in the order
    /// GetComponentsInChildren yields them, so the list shows which buttons carry an icon and which
    /// carry the lock sprite.
    /// </summary>
    static string[] Sprites(string container)
    {
        return GameObject.Find(container).transform.GetComponentsInChildren<Image>().Select(i => i.sprite.name).ToArray();
    }

    [Fact]
    public void TheSelectorOpensTheFirstMissionAndLocksTheRest()
    {
        Boot();
        Do("load mission_selector");
        string[] sprites = Sprites("button_container");
        Assert.Equal("mission_01", sprites[0]);
        // At the default unlock level of 1, only the first button shows its mission and nine show
        // the lock. Clicking it plays the confirm sound at once, and mission_01 loads on the next
        // frame.
        Assert.Equal(9, sprites.Count(s => s == "level_locked"));
        Assert.Equal("500 LKR", TextOf("_rupee"));
        Assert.Equal("10", TextOf("_gem"));
        GameObject.Find("button_container").transform.GetComponentsInChildren<Button>()[0].onClick.Invoke();
        Assert.True(Find<Level_Selector>("mission_selector")._confirm.isPlaying);
        Engine.Step();
        Assert.Equal("mission_01", Engine.sceneName);
    }

    [Fact]
    public void EachUnlockedButtonOpensItsOwnMissionAndTheLinksOpenShopAndMenu()
    {
        Prefs(("_level_unlocked", 3));
        Start("mission_selector");
        // Unlock level 3 gives three mission icons before the first lock, and exactly three
        // buttons without the lock sprite.
        Assert.Equal(new[] { "mission_01", "mission_02", "mission_03", "level_locked" }, Sprites("button_container").Take(4));
        Assert.Equal(3, GameObject.Find("button_container").transform.GetComponentsInChildren<Button>().Count(b => b.gameObject.GetComponent<Image>().sprite.name != "level_locked"));
        Do("click button_container 2");
        Assert.Equal("mission_02", Engine.sceneName);
        Start("mission_selector");
        Do("tap Shop");
        Do("run 0.05");
        Assert.Equal("shop", Engine.sceneName);
        Start("mission_selector");
        Do("tap menu");
        Do("run 0.05");
        Assert.Equal("menu", Engine.sceneName);
    }

    /// <summary>
    /// The frame after the swipe lets the shop refresh its price, stats and notice texts for the
    /// new page.
    /// </summary>
    static void Page(string snap, int page)
    {
        Do("swipe " + snap + " " + page);
        Engine.Step();
    }

    [Fact]
    public void ATurretIsBoughtOnThePageOfTheOwnedCount()
    {
        // With one turret owned, the opening page offers nothing (N/A) and page 1 costs 1000 LKR.
        // Buying there takes the rupees from 5000 to 4000 and sets the owned count to 2. Page 4
        // then costs 10000 LKR.
        Prefs(("_rupees", 5000), ("_turret_unlocks", 1));
        Start("shop");
        Assert.Equal("N/A", TextOf("_turret_upgrade_price"));
        Assert.Equal("No. Of turrets have - 1", TextOf("_turret_stats"));
        Page("Horizontal", 1);
        Assert.Equal("1000 LKR", TextOf("_turret_upgrade_price"));
        Assert.Equal("No. Of turrets have - 1 + 1", TextOf("_turret_stats"));
        Do("tap Turr");
        Assert.Equal(2, PlayerPrefs.GetInt("_turret_upgraded_no"));
        Assert.Equal(4000, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal("4000 LKR", TextOf("_rupee"));
        Page("Horizontal", 4);
        Assert.Equal("10000 LKR", TextOf("_turret_upgrade_price"));
        Assert.Equal("No. Of turrets have - 2 + 3", TextOf("_turret_stats"));
    }

    [Fact]
    public void ATurretOnAnotherPageOrLockedIsRefusedAndTheSoldNoticeShowsBelowTheOwnedCount()
    {
        // Two turrets are owned but only one is unlocked, and taps on page 1 and page 2 leave both
        // the count and the 50000 rupees as they were. Raising the unlocks to 3 makes page 1 show
        // the sold notice that was hidden before.
        Prefs(("_rupees", 50000), ("_turret_unlocks", 1), ("_turret_upgraded_no", 2));
        Start("shop");
        Page("Horizontal", 1);
        Assert.Equal(0, Alpha("_cg_solded_notice"));
        Do("tap Turr");
        Page("Horizontal", 2);
        Do("tap Turr");
        Assert.Equal(2, PlayerPrefs.GetInt("_turret_upgraded_no"));
        Assert.Equal(50000, PlayerPrefs.GetInt("_rupees"));
        PlayerPrefs.SetInt("_turret_unlocks", 3);
        Page("Horizontal", 1);
        Assert.Equal(1, Alpha("_cg_solded_notice"));
    }

    [Fact]
    public void ShortOfRupeesTheTurretIsOfferedForGems()
    {
        // With no rupees, a tap on page 2 opens the gem popup at 15 gems. Paying takes the gems
        // from 20 to 5 and raises the count to 3. On page 3 the 5 gems left are too few, the count
        // stays, and the popup can be closed.
        Prefs(("_rupees", 0), ("_gems", 20), ("_turret_unlocks", 3), ("_turret_upgraded_no", 2));
        Start("shop");
        Page("Horizontal", 2);
        Do("tap Turr");
        Assert.Equal(1, Alpha("_cg_gem_turret"));
        Assert.Equal("15 gems", TextOf("_gem_upgrade_turret"));
        Do("tap Gem_turret");
        Assert.Equal(3, PlayerPrefs.GetInt("_turret_upgraded_no"));
        Assert.Equal(5, PlayerPrefs.GetInt("_gems"));
        Assert.Equal(0, Alpha("_cg_gem_turret"));
        Page("Horizontal", 3);
        Do("tap Turr");
        Do("tap Gem_turret");
        Assert.Equal("Insufficient Gems", TextOf("_gem_notice"));
        Assert.Equal(3, PlayerPrefs.GetInt("_turret_upgraded_no"));
        Do("tap close_turret");
        Assert.Equal(0, Alpha("_cg_gem_turret"));
    }

    [Fact]
    public void StaminaTiersAreBoughtInOrder()
    {
        // 89000 is exactly the five tier prices summed (4000 + 10000 + 15000 + 20000 + 40000), so
        // the store ends at 0. The first tap, on page 2 beyond the one unlock, is refused, and
        // _stamina_level stays at 0.5.
        Prefs(("_rupees", 89000), ("_stamina_unlocks", 1));
        Start("shop");
        Page("stamina", 2);
        Do("tap Stamina");
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("_stamina_level"));
        float[] staminas = { 7, 9, 11, 13, 15 };
        string[] prices = { "4000 LKR", "10000 LKR", "15000 LKR", "20000 LKR", "40000 LKR" };
        for (int page = 1; page <= 5; page++)
        {
            Page("stamina", page);
            Assert.Equal(prices[page - 1], TextOf("_stamina_price"));
            Assert.Equal(0, Alpha("_alredy_solded_cg"));
            Do("tap Stamina");
            // Each tier sets a fixed stamina (7 to 15 in steps of 2) and sets _stamina_level to
            // 0.5 + page/10, e.g. 0.8 on page 3. The sold notice shows one frame later.
            Assert.Equal(staminas[page - 1], PlayerPrefs.GetFloat("_player_stamina_level"));
            Assert.Equal(0.5f + page / 10f, PlayerPrefs.GetFloat("_stamina_level"), 3);
            Engine.Step();
            Assert.Equal(1, Alpha("_alredy_solded_cg"));
        }
        Assert.Equal(0, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(5, PlayerPrefs.GetInt("_stamina_unlocks"));
    }

    [Fact]
    public void ALockedTierIsRefusedAndShortOfRupeesStaminaIsOfferedForGems()
    {
        // With two unlocks, page 3 is refused without a popup. Page 2 is offered at 50 gems, and
        // paying takes the gems from 60 to 10, the level from 0.6 to 0.7, the stamina to 9 and the
        // unlocks to 3. Page 3 then asks 100 gems, which fails with Insufficient Gems and leaves
        // the level at 0.7.
        Prefs(("_rupees", 0), ("_gems", 60), ("_stamina_unlocks", 2), ("_stamina_level", 0.6f));
        Start("shop");
        Page("stamina", 3);
        Do("tap Stamina");
        Assert.Equal(0, Alpha("_cg_popup"));
        Page("stamina", 2);
        Do("tap Stamina");
        Assert.Equal(1, Alpha("_cg_popup"));
        Assert.Equal("50 Gems", TextOf("_gem_purchase"));
        Do("tap Gem");
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("_stamina_level"));
        Assert.Equal(9f, PlayerPrefs.GetFloat("_player_stamina_level"));
        Assert.Equal(10, PlayerPrefs.GetInt("_gems"));
        Assert.Equal(3, PlayerPrefs.GetInt("_stamina_unlocks"));
        Assert.Equal(0, Alpha("_cg_popup"));
        Page("stamina", 3);
        Do("tap Stamina");
        Assert.Equal("100 Gems", TextOf("_gem_purchase"));
        Do("tap Gem");
        Assert.Equal("Insufficient Gems", TextOf("_gem_warning"));
        Do("tap close");
        Assert.Equal(0, Alpha("_cg_popup"));
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("_stamina_level"));
    }

    [Fact]
    public void HealthAndRocketsAreSoldUpToTheirCeilings()
    {
        // A rupee health buy adds 50 for 4000 rupees (400 to 450, 5000 to 1000). Of the two gem
        // taps only one is charged (40 to 20 gems), as health stops at 500, and at that ceiling
        // another buy opens no popup. Rockets top out at ten: one buy with the last 1000 rupees
        // reaches it, and a further tap opens no gem popup.
        Prefs(("_rupees", 5000), ("_player_health", 400f), ("_gems", 40), ("_rockets_have", 9));
        Start("shop");
        Do("tap buy_health");
        Assert.Equal(450f, PlayerPrefs.GetFloat("_player_health"));
        Assert.Equal(1000, PlayerPrefs.GetInt("_rupees"));
        Do("tap buy_health");
        Do("tap Gem_health");
        Do("tap Gem_health");
        Assert.Equal(500f, PlayerPrefs.GetFloat("_player_health"));
        Assert.Equal(20, PlayerPrefs.GetInt("_gems"));
        Do("tap close_health");
        Do("tap buy_health");
        Assert.Equal(0, Alpha("_cg_health_gem"));
        Do("tap buy_rocket");
        Assert.Equal(10, PlayerPrefs.GetInt("_rockets_have"));
        Assert.Equal(0, PlayerPrefs.GetInt("_rupees"));
        Do("tap buy_rocket");
        Assert.Equal(0, Alpha("_cg_rocket_gem"));
        Do("tap back");
        Do("run 0.05");
        Assert.Equal("mission_selector", Engine.sceneName);
    }

    [Fact]
    public void ShortOfRupeesHealthAndRocketsAreOfferedForGems()
    {
        // Gem health costs 20 (25 to 5 gems) and a gem rocket costs 5 (5 to 0). Each second
        // attempt fails with its Insufficient Gems notice.
        Prefs(("_rupees", 0), ("_gems", 25));
        Start("shop");
        Do("tap buy_health");
        Assert.Equal(1, Alpha("_cg_health_gem"));
        Do("tap Gem_health");
        Assert.Equal(150f, PlayerPrefs.GetFloat("_player_health"));
        Assert.Equal(5, PlayerPrefs.GetInt("_gems"));
        Do("tap Gem_health");
        Assert.Equal("Insufficient Gems", TextOf("_gem_health_notice"));
        Do("tap close_health");
        Assert.Equal(0, Alpha("_cg_health_gem"));
        Do("tap buy_rocket");
        Assert.Equal(1, Alpha("_cg_rocket_gem"));
        Do("tap Gem_rocket");
        Assert.Equal(2, PlayerPrefs.GetInt("_rockets_have"));
        Assert.Equal(0, PlayerPrefs.GetInt("_gems"));
        Do("tap Gem_rocket");
        Assert.Equal("Insufficient Gems", TextOf("_gem_rocket_notice"));
        Do("tap close_rocket");
        Assert.Equal(0, Alpha("_cg_rocket_gem"));
    }

    [Fact]
    public void TheGridsShowTheUnlockedIconsThenLocks()
    {
        // The turret grid has 17 cells: three unlocked icons, then locks. The stamina grid shows
        // two icons and three locks.
        Prefs(("_turret_unlocks", 3), ("_stamina_unlocks", 2));
        Start("shop");
        string[] turrets = Sprites("turret_container");
        Assert.Equal(17, turrets.Length);
        Assert.Equal(3, turrets.TakeWhile(s => s == "t1").Count());
        Assert.All(turrets.Skip(3), s => Assert.Equal("t_lock", s));
        string[] stamina = Sprites("stamina_container");
        Assert.Equal(new[] { "t1_stamina", "t1_stamina", "t_lock", "t_lock", "t_lock" }, stamina);
    }
}

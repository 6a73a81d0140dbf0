/*
 * Checks the splash, language switching, the daily reward, sound settings and ad buttons. Each
 * test opens scenes through the GameTest helpers and asserts on saved PlayerPrefs values, UI texts
 * and canvas group alphas. A test either boots through the splash with Boot, or seeds the store
 * with Prefs and opens a scene with Start, which writes defaults only for keys still missing. Time
 * moves by "run" commands or by single Engine.Step frames. The 500 rupees and 10 gems found in
 * expected totals are the first-launch defaults that Boot or Start write.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 5: first launch, language, daily reward, sound settings, ads.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchFillsTheLoaderShowsATipAndOpensTheMenu()
    {
        Engine.Start("splash");
        Do("run 2");
        // At two seconds the loader is about half full, and the percentage text is its fill times
        // 100 with no decimals, so a fill of 0.5 reads "50".
        Assert.InRange(Find<Image>("loader").fillAmount, 0.45f, 0.55f);
        Assert.Equal((Find<Image>("loader").fillAmount * 100).ToString("f0"), TextOf("percentage"));
        Assert.StartsWith("tip - ", TextOf("_tip_text"));
        Assert.Equal("Loading.........", TextOf("_loading"));
        Assert.Equal("splash", Engine.sceneName);
        // The menu opens within 2 + 2.2 = 4.2 seconds, and the store then holds the first-launch
        // defaults checked below.
        Do("run 2.2");
        Assert.Equal("menu", Engine.sceneName);
        Assert.Equal(500, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(10, PlayerPrefs.GetInt("_gems"));
        Assert.Equal(1, PlayerPrefs.GetInt("_level_unlocked"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("_player_stamina_level"));
        Assert.Equal("E", PlayerPrefs.GetString("_language"));
        Assert.True(PlayerPrefs.HasKey("_claim_time"));
    }

    [Fact]
    public void ALaterLaunchKeepsEverySavedValue()
    {
        // Saved values must come through the splash unchanged. The "S" language alone moves the
        // tip to the Sinhala font and changes the loading text.
        Prefs(("_rupees", 42), ("_language", "S"), ("_claim_time", "7"));
        Engine.Start("splash");
        Do("run 1");
        Assert.Equal(42, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal("S", PlayerPrefs.GetString("_language"));
        Assert.Equal("7", PlayerPrefs.GetString("_claim_time"));
        Assert.Equal("_sinhala_font", Find<Text>("_tip_text").font.name);
        Assert.DoesNotContain("tip", TextOf("_tip_text"));
        Assert.Equal("mqrKh fjñka", TextOf("_loading"));
    }

    [Fact]
    public void TheMenuSwitchesLanguageOnTheNextFrame()
    {
        Boot();
        Assert.Equal("Play", TextOf("_play"));
        Assert.Equal("_english_font", Find<Text>("_claim").font.name);
        // The menu reads the language key while it runs, so a change made outside it shows after
        // about one frame.
        PlayerPrefs.SetString("_language", "S");
        Do("run 0.02");
        Assert.Equal("wrUkak", TextOf("_play"));
        Assert.Equal(",nd .kak", TextOf("_claim"));
        Assert.Equal("_sinhala_font", Find<Text>("_claim").font.name);
    }

    [Fact]
    public void EveryOtherScreenShowsItsSinhalaStringsInTheSinhalaFont()
    {
        // Only the language is seeded, and each Start opens the next screen with that setting. The
        // mission's status text appears once the kill count is forced to the target and one frame
        // passes.
        Prefs(("_language", "S"));
        Start("shop");
        Assert.Equal("fj<oie,", TextOf("_shop"));
        Assert.Equal(";=jlal=j", TextOf("_turret"));
        Assert.Equal("_sinhala_font", Find<Text>("_already_sold2").font.name);
        Assert.StartsWith(";=jlal .Kk - ", TextOf("_turret_stats"));

        Start("mission_01");
        Assert.Equal("idrdxYh", TextOf("_stats"));
        Assert.Equal("_sinhala_font", Find<Text>("_paused").font.name);
        Assert.Equal("_sinhala_font", Find<Text>("_notification_text").font.name);
        Level._kill_count = Level._kill_count_for_win;
        Engine.Step();
        Assert.Equal("fufyhqu id¾:lhs", TextOf("_status"));
        Assert.Equal("bosÍhg", TextOf("_next_level_text"));

        Start("survival");
        Assert.Equal("urK ixLHdj - 0", TextOf("_kill_count_label"));
        Assert.Equal("_sinhala_font", Find<Text>("_kill_count_label").font.name);
    }

    /// <summary>
    /// Stores both timestamps as DateTime.ToBinary strings, set the given number of hours before
    /// now. For example, Claimed(30, 50) puts the last claim 30 hours back and the last play 50
    /// hours back.
    /// </summary>
    static void Claimed(double claimHoursAgo, double playedHoursAgo)
    {
        Prefs(("_claim_time", DateTime.Now.AddHours(-claimHoursAgo).ToBinary().ToString()),
              ("_last_played", DateTime.Now.AddHours(-playedHoursAgo).ToBinary().ToString()));
    }

    [Fact]
    public void ClaimingTheFirstDayAddsFiveHundredRupeesAndHidesThePanel()
    {
        Boot();
        Assert.Equal(1, Alpha("_cg_daily_reward"));
        Assert.Equal("500 LKR", TextOf("_reward"));
        Do("tap claim");
        Assert.Equal(1000, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(0, Alpha("_cg_daily_reward"));
        Assert.False(Find<CanvasGroup>("_cg_daily_reward").interactable);
        Assert.True(DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("_claim_time"))) < TimeSpan.FromMinutes(1));
    }

    /// <summary>
    /// With the claim 30 hours back, the hours since the last play pick the reward: 10 gives 500
    /// LKR, 30 gives 1000, 50 gives 1500, 80 gives 3000, 100 gives 10 Gems and 130 gives none. A
    /// claim only 10 hours back hides the panel. A null row expects alpha 0 and empty text.
    /// </summary>
    [Theory]
    [InlineData(30, 10, "500 LKR")]
    [InlineData(30, 30, "1000 LKR")]
    [InlineData(30, 50, "1500 LKR")]
    [InlineData(30, 80, "3000 LKR")]
    [InlineData(30, 100, "10 Gems")]
    [InlineData(30, 130, null)]
    [InlineData(10, 50, null)]
    [InlineData(60, 100, "500 LKR")]
    public void TheOfferedDayFollowsTheLastClaimAndTheLastPlay(double claimed, double played, string reward)
    {
        Claimed(claimed, played);
        Start("menu");
        Assert.Equal(reward == null ? 0 : 1, Alpha("_cg_daily_reward"));
        Assert.Equal(reward ?? "", TextOf("_reward"));
    }

    [Theory]
    [InlineData(80, 3000, 0, false)]
    [InlineData(100, 0, 10, true)]
    [InlineData(10, 500, 0, true)]
    public void AClaimPaysItsDayAndOnlyDaysOneAndFiveRestartTheCount(double played, int rupees, int gems, bool restarted)
    {
        Claimed(30, played);
        // Read before the claim, so that a restarted count shows up as a changed _last_played
        // string.
        string lastPlayed = PlayerPrefs.GetString("_last_played");
        Start("menu");
        Do("tap claim");
        // Last played 80 hours ago adds 3000 rupees and leaves _last_played as it was, while the
        // rows for 100 and 10 hours rewrite it.
        Assert.Equal(500 + rupees, PlayerPrefs.GetInt("_rupees"));
        Assert.Equal(10 + gems, PlayerPrefs.GetInt("_gems"));
        Assert.Equal(restarted, lastPlayed != PlayerPrefs.GetString("_last_played"));
        Assert.Equal(0, Alpha("_cg_daily_reward"));
    }

    [Fact]
    public void MusicAndEffectsFollowTheirSettingsWhileTheMenuRuns()
    {
        Boot();
        Audio_manager audio = Find<Audio_manager>("menu");
        Assert.True(audio._bg_music.isPlaying);
        // Turning both settings off stops the music and disables the effect source within one
        // frame. Turning effects back on re-enables only the effect source, and the music source
        // stays disabled.
        Prefs(("_music_state", 0), ("_effect_state", 0));
        Engine.Step();
        Assert.False(audio._bg_music.isPlaying);
        Assert.False(audio._effect4.enabled);
        Prefs(("_effect_state", 1));
        Engine.Step();
        Assert.True(audio._effect4.enabled);
        Assert.False(audio._bg_music.enabled);
    }

    [Fact]
    public void EffectsOffSilencesTheSelectorTheShopAndTheEnemies()
    {
        // Both settings are off before any scene opens, so each screen must honour them from its
        // first frame. mission_05 supplies the Enemy_Spawner whose Enemy prefab is cloned beside a
        // zombie.
        Prefs(("_music_state", 0), ("_effect_state", 0), ("_level_unlocked", 1));
        Start("mission_selector");
        Level_Selector selector = Find<Level_Selector>("mission_selector");
        Assert.False(selector._bg.isPlaying);
        selector.StartLoading("mission_01");
        Assert.False(selector._confirm.isPlaying);

        Start("shop");
        Turret_Upgradables shop = Find<Turret_Upgradables>("shop");
        Assert.False(shop._bg_sound.enabled);
        Assert.False(shop._purchase.enabled);

        Start("mission_05");
        Zombie_AI zombie = Spawn(ZombiePrefab, new Vector3(0, 0, 50)).GetComponent<Zombie_AI>();
        Enemy_AI cyclop = Spawn(Find<Enemy_Spawner>("Enemy_Spawner").Enemy, new Vector3(0, 0, 60)).GetComponent<Enemy_AI>();
        Do("run 0.1");
        Assert.False(zombie._attack_sound_clip.enabled);
        Assert.False(cyclop._dead.enabled);
    }

    [Fact]
    public void TheAdButtonShowsAnAdOnlyWhenOneIsLoaded()
    {
        Boot();
        // Advertisement.shown counts the ads shown; after loaded is cleared, the second click adds
        // nothing.
        Do("click ad_gem");
        Assert.Equal(1, Advertisement.shown);
        Advertisement.loaded = false;
        Do("click ad_gem");
        Assert.Equal(1, Advertisement.shown);
    }

    [Fact]
    public void MissionSuccessRetriesTheAdUntilOneIsShownAndDeathTriesOnce()
    {
        Start("mission_01");
        // No ad is loaded when the mission is won, so nothing shows in the first half second. Once
        // one loads, the success screen shows it within the next half second.
        Advertisement.loaded = false;
        Level._kill_count = Level._kill_count_for_win;
        Do("run 0.5");
        Assert.Equal(0, Advertisement.shown);
        Advertisement.loaded = true;
        Do("run 0.5");
        Assert.Equal(1, Advertisement.shown);

        Start("mission_01");
        // Death makes its one attempt while no ad is loaded, so loading one afterwards must not
        // raise the count above the 1 reached earlier.
        Advertisement.loaded = false;
        Turret.Health = 0;
        Do("run 0.1");
        Advertisement.loaded = true;
        Do("run 0.5");
        Assert.Equal(1, Advertisement.shown);
    }
}

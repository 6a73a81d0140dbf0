/*
 * Seeds first-run defaults for the saved game state in PlayerPrefs. Each key is written only when
 * absent, so values a player has already earned or changed survive later runs; other scripts such
 * as Audio_manager and Daily_rewards read these keys back.
 */
using UnityEngine;

public class Game_Variables : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        if (!PlayerPrefs.HasKey("_rupees"))
        {
            // Starting balances are 500 rupees and 10 gems, the same two currencies Daily_rewards
            // adds to.
            PlayerPrefs.SetInt("_rupees", 500);
        }

        if (!PlayerPrefs.HasKey("_gems"))
        {
            PlayerPrefs.SetInt("_gems", 10);
        }

        if (!PlayerPrefs.HasKey("_xp"))
        {
            // Keys written here with SetFloat, such as _xp, the stamina and health values and
            // _sensitive, are float entries, distinct from the int keys written with SetInt around
            // them.
            PlayerPrefs.SetFloat("_xp", 0);
        }

        if (!PlayerPrefs.HasKey("_stamina_unlocks"))
        {
            PlayerPrefs.SetInt("_stamina_unlocks", 0);
        }

        if (!PlayerPrefs.HasKey("_stamina_level"))
        {
            PlayerPrefs.SetFloat("_stamina_level", 0.5f);
        }

        if (!PlayerPrefs.HasKey("_player_health"))
        {
            PlayerPrefs.SetFloat("_player_health", 100);
        }

        if (!PlayerPrefs.HasKey("_player_stamina_level"))
        {
            PlayerPrefs.SetFloat("_player_stamina_level", 5);
        }

        if (!PlayerPrefs.HasKey("_turret_unlocks"))
        {
            PlayerPrefs.SetInt("_turret_unlocks", 0);
        }

        if (!PlayerPrefs.HasKey("_turret_upgraded_no"))
        {
            PlayerPrefs.SetInt("_turret_upgraded_no", 1);
        }

        if (!PlayerPrefs.HasKey("_rockets_have"))
        {
            PlayerPrefs.SetInt("_rockets_have", 1);
        }

        if (!PlayerPrefs.HasKey("_level_unlocked"))
        {
            PlayerPrefs.SetInt("_level_unlocked", 1);
        }

        if (!PlayerPrefs.HasKey("_cyclop_health"))
        {
            PlayerPrefs.SetFloat("_cyclop_health", 250);
        }

        // A value of 1 means on; Audio_manager turns the sources off when a key reads 0, which is
        // also what a missing key returns, so these defaults keep sound on for a first run.
        if (!PlayerPrefs.HasKey("_music_state"))
        {
            PlayerPrefs.SetInt("_music_state", 1);
        }

        if (!PlayerPrefs.HasKey("_effect_state"))
        {
            PlayerPrefs.SetInt("_effect_state", 1);
        }

        if (!PlayerPrefs.HasKey("_sensitive"))
        {
            PlayerPrefs.SetFloat("_sensitive", 1);
        }

        if (!PlayerPrefs.HasKey("_zombie_health"))
        {
            PlayerPrefs.SetFloat("_zombie_health", 30);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}

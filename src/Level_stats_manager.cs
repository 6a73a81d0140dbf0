/*
 * Tracks one story mission's results and, once the kill count reaches its target, shows the
 * success panel with localized text and rewards and records progress in PlayerPrefs. PlayerStats
 * reads the headshot, cash and gem fields from this component when the player dies. The retry,
 * menu and next buttons load scenes through a coroutine that turns scene activation back on
 * straight away. The success branch runs every frame after the win, so its sound, ad and save each
 * sit behind a flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using Random = UnityEngine.Random;

public class Level_stats_manager : MonoBehaviour {

    public int _no_of_headshots;
    public int _earned_cash;
    public int _earned_gems;
    public int _reward_for_level;
    public int _kill_count;
    public int _kill_count_for_win;
    public Text _money;
    public Text _gem;
    public Text _headshot;
    public Image _next_level;
    public Text _next_level_text;
    public Text _status;
    public CanvasGroup _cg_mission_success;
    public string _next_level_scene_name;
    public string _current_scene;
    public AudioSource _button_down_sound;
    public AudioSource _mission_success;
    bool isPlayed = false;

    public string levelName;
    private AsyncOperation async = null; // When assigned, load is in progress.
	bool _is_saved;
	bool _is_ad_displayed;
	public int _current_mission;


    //for languages
    public Font _sinhala_font;
    public Font _english_font;



    /// <summary>
    /// Restores normal time scale and clears the reward counters when the mission scene starts.
    /// </summary>
    void Start() {

        Time.timeScale = 1;
        _no_of_headshots = 0;
        _earned_cash = 0;
        _earned_gems = 0;

    }

	/// <summary>
	/// _is_ad_displayed is set only when an ad was ready and shown; otherwise Update calls this
	/// again on the next frame until one is.
	/// </summary>
	public void ShowAd(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
			_is_ad_displayed = true;
		}

	}

    public void StartLoading(string _level)
    {
        levelName = _level;
        StartCoroutine("load");

    }

    IEnumerator load()
    {
        Debug.LogWarning("ASYNC LOAD STARTED - DO NOT EXIT PLAY MODE UNTIL SCENE LOADS... UNITY WILL CRASH");
        async = SceneManager.LoadSceneAsync(levelName);
        // Activation is turned off and then back on at once, so the scene switches as soon as it
        // has loaded.
        async.allowSceneActivation = false;
        ActivateScene();
        yield return async;

    }

    public void ActivateScene()
    {
        async.allowSceneActivation = true;
    }


    void Update()
    {

        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("retry"))
        {
			_button_down_sound.Play ();
            StartLoading(_current_scene);
        }
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("menu"))
        {
			_button_down_sound.Play ();
            StartLoading("menu");
        }
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("next"))
        {
			_button_down_sound.Play ();
			// Mission 10 has no next mission, so next returns to the mission selector scene.
			if (_current_mission == 10) {
				StartLoading ("mission_selector");
			} else {
				StartLoading (_next_level_scene_name);
			}
        }

        // This block runs on every frame after the target is met, and the flags below keep the
        // sound, ad and save to one time each. A count that jumps past the target starts it too.
        if (_kill_count_for_win <= _kill_count)
        {
            Debug.Log(_kill_count.ToString());
            if (!isPlayed)
            {
                _mission_success.Play();
                isPlayed = true;
            }

			if (!_is_ad_displayed) {
				ShowAd ();
			}

            // The saved language "S" selects the Sinhala font and text; any other value, a missing
            // key included, falls back to English.
            if (PlayerPrefs.GetString("_language") == "S")// sinhala user
            {

                _status.font = _sinhala_font;
                _status.text = "fufyhqu id¾:lhs";
            }
            else // english user
            {
                _status.font = _english_font;
                _status.text = "mission success";
            }

            // Cash is 100 per headshot plus the fixed level reward: 3 headshots and a reward of
            // 500 give 800.
            int _money_earn = (_no_of_headshots * 100)+_reward_for_level;
            _money.text = _money_earn.ToString() + " LKR";
            _headshot.text = _no_of_headshots.ToString();
            _next_level.fillAmount = 1;

            if (PlayerPrefs.GetString("_language") == "S")// sinhala user
            {

                _next_level_text.font = _sinhala_font;
                _next_level_text.text = "bosÍhg";
            }
            else // english user
            {
                _next_level_text.font = _english_font;
                _next_level_text.text = "next level";
            }
            // Integer division runs before the float conversion, so the result is 2 gems per full
            // 10 headshots: 25 headshots give 4, and 9 give 0.
            float _gem_earn = _no_of_headshots / 10 * 2;
            _gem.text = _gem_earn.ToString();

            // Makes the success panel visible and lets it take clicks.
            _cg_mission_success.alpha = 1;
            _cg_mission_success.interactable = true;
            _cg_mission_success.blocksRaycasts = true;
			if (!_is_saved) {

				// For missions 1 to 5, if either the saved turret count or the saved stamina count
				// is below the mission's figure, both are written with that mission's figures.
				if (_current_mission == 1) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					int _unlocked_stamina = PlayerPrefs.GetInt ("_stamina_unlocks");
					if (_unlocked_turrets < 1 || _unlocked_stamina < 1) {
						PlayerPrefs.SetInt ("_turret_unlocks", 1);
						PlayerPrefs.SetInt ("_stamina_unlocks", 1);
					}
				}
				if (_current_mission == 2) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					int _unlocked_stamina = PlayerPrefs.GetInt ("_stamina_unlocks");
					if (_unlocked_turrets < 2 || _unlocked_stamina < 2) {
						PlayerPrefs.SetInt("_turret_unlocks", 2);
						PlayerPrefs.SetInt("_stamina_unlocks", 2);
					}
				}
				if (_current_mission == 3) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					int _unlocked_stamina = PlayerPrefs.GetInt ("_stamina_unlocks");
					if (_unlocked_turrets < 3 || _unlocked_stamina < 3) {
						PlayerPrefs.SetInt("_turret_unlocks", 3);
						PlayerPrefs.SetInt("_stamina_unlocks", 3);
					}
				}
				if (_current_mission == 4) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					int _unlocked_stamina = PlayerPrefs.GetInt ("_stamina_unlocks");
					if (_unlocked_turrets < 4 || _unlocked_stamina < 4) {
						PlayerPrefs.SetInt("_turret_unlocks", 4);
						PlayerPrefs.SetInt("_stamina_unlocks", 4);
					}
				}
				if (_current_mission == 5) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					int _unlocked_stamina = PlayerPrefs.GetInt ("_stamina_unlocks");
					if (_unlocked_turrets < 5 || _unlocked_stamina < 5) {
						PlayerPrefs.SetInt("_turret_unlocks", 6);
						PlayerPrefs.SetInt("_stamina_unlocks", 5);
					}
					// Enemy health steps up only when the saved value is exactly the previous
					// stage's. Zombie health goes 30, 40, 50, 60 and cyclop health 250, 350, 400,
					// 450 across missions 5, 8 and 10, and any other saved value is left alone.
					float _existing_zombie_health = PlayerPrefs.GetFloat ("_zombie_health");
					if (_existing_zombie_health == 30f) {
						PlayerPrefs.SetFloat ("_zombie_health", 40.0f);
					}
					float _existing_cyclop_health = PlayerPrefs.GetFloat ("_cyclop_health");
					if (_existing_cyclop_health == 250.0f) {
						PlayerPrefs.SetFloat ("_cyclop_health", 350.0f);

					}
				}
				// From mission 6 on, only the turret count changes, and only when it is below the
				// target.
				if (_current_mission == 6) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					if (_unlocked_turrets < 8) {
						PlayerPrefs.SetInt("_turret_unlocks", 8);
					}
				}
				if (_current_mission == 7) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					if (_unlocked_turrets < 10) {
						PlayerPrefs.SetInt("_turret_unlocks", 10);
					}
				}
				if (_current_mission == 8) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					if (_unlocked_turrets < 13) {
						PlayerPrefs.SetInt("_turret_unlocks", 13);
					}
					float _existing_zombie_health = PlayerPrefs.GetFloat ("_zombie_health");
					if (_existing_zombie_health == 40f) {
						PlayerPrefs.SetFloat ("_zombie_health", 50.0f);
					}
					float _existing_cyclop_health = PlayerPrefs.GetFloat ("_cyclop_health");
					if (_existing_cyclop_health == 350.0f) {
						PlayerPrefs.SetFloat ("_cyclop_health", 400.0f);
					}
				}
				if (_current_mission == 9) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					if (_unlocked_turrets < 16) {
						PlayerPrefs.SetInt("_turret_unlocks", 16);
					}
				}
				if (_current_mission == 10) {
					int _unlocked_turrets = PlayerPrefs.GetInt ("_turret_unlocks");
					if (_unlocked_turrets < 18) {
						PlayerPrefs.SetInt("_turret_unlocks", 18);
					}
					float _existing_zombie_health = PlayerPrefs.GetFloat ("_zombie_health");
					if (_existing_zombie_health == 50f) {
						PlayerPrefs.SetFloat ("_zombie_health", 60.0f);
					}
					float _existing_cyclop_health = PlayerPrefs.GetFloat ("_cyclop_health");
					if (_existing_cyclop_health == 400.0f) {
						PlayerPrefs.SetFloat ("_cyclop_health", 450.0f);
					}
				}


				// The unlock count advances only when this mission is the newest unlocked one:
				// with 4 unlocked, winning mission 4 stores 5, while replaying mission 2 changes
				// nothing.
				int _next_level_no = PlayerPrefs.GetInt ("_level_unlocked");
				if (_current_mission == _next_level_no) {
					int _new_level_no = _next_level_no + 1;
					PlayerPrefs.SetInt ("_level_unlocked", _new_level_no);
				}
				// Saved rupees grow by the cash shown on the panel.
				int _existing_rupees = PlayerPrefs.GetInt ("_rupees");
				int _current_rupees = _existing_rupees + _money_earn;
				PlayerPrefs.SetInt ("_rupees", _current_rupees);

				// Stored gems grow by the _gem_earn figure displayed above.
				int _existing_gems = PlayerPrefs.GetInt ("_gems");
				int _current_gems = _existing_gems + (int)_gem_earn;
				PlayerPrefs.SetInt ("_gems", _current_gems);
				// Set after the whole save so progress and currency are written once per win.
				_is_saved = true;
			}
        }

		
    }
}

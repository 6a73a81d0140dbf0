/*
 * Runs an upgrade shop screen where the player spends rupees or gems on rockets, health, stamina
 * levels and extra turrets, with every balance and level kept in PlayerPrefs. Start loads the two
 * balances into fields and shows them. Each frame Update re-reads the audio settings, reads the
 * pages of two HorizontalScrollSnap carousels, refreshes the price labels and sold badges, and
 * applies whichever shop buttons were released. A successful purchase writes the new balance and
 * the upgraded value straight back to PlayerPrefs, and also updates the cached balance fields so
 * later checks in the same session agree. When rupees fall short, a gem popup opens whose own
 * button completes the same upgrade for gems, and the back button leaves through StartLoading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Needs its public references assigned in the Inspector, plus scene objects named "stamina" and
/// "Horizontal" that each carry a HorizontalScrollSnap; Update looks both up by name every frame.
/// </summary>
public class Turret_Upgradables : MonoBehaviour {

	/// <summary>
	/// Current page of the stamina carousel. Page 0 previews the base level, and pages 1 to 5
	/// preview the steps 0.6, 0.7, 0.8, 0.9 and 1.0.
	/// </summary>
	int _stamina_current_page;
	public Image _stamina_bar;
	public Image _stamina_upgrade;

	public Text _rupee;
	public Text _gems;
	public Text _stamina_price;

	/// <summary>
	/// Balances cached in Start. Purchase branches subtract from these and then write them back to
	/// "_rupees" and "_gems", so the fields and the keys must change together.
	/// </summary>
	int _rupee_available;
	int _gem_available;


	/// <summary>
	/// Stamina gem popup. The Stamina button opens it when rupees are short, and the close and Gem
	/// buttons hide it again.
	/// </summary>
	public CanvasGroup _cg_popup;
	public Text _gem_purchase;

	/// <summary>
	/// Scratch fields that hold a balance after a purchase before it is copied into the cached
	/// balance and PlayerPrefs.
	/// </summary>
	int _after_purchase_rupee;
	float _current_stamina_level;
	int _after_purchase_gem;

	public Text _gem_warning;

	public CanvasGroup _alredy_solded_cg;

	/// <summary>
	/// Current page of the turret carousel. Page 0 has no price, and page n uses index n - 1 in the
	/// two price tables.
	/// </summary>
	int _current_turret_page;
	public Text _turret_upgrade_price;

	int _after_buy_upgrade_rupee;
	public Text _turret_stats;

	public CanvasGroup _cg_gem_turret;
	public Text _gem_upgrade_turret;

	int _after_gem_purchased;

	/// <summary>
	/// Turret price tables, indexed by page minus one. Both tables have 17 entries, so pages 1 to
	/// 17 have a price; for example, page 3 costs 8000 rupees or 30 gems.
	/// </summary>
	int[] _turret_prices = { 1000, 5000, 8000, 10000, 15000, 20000, 22000, 25000, 27000, 29000, 30000, 32000, 33000, 35000, 36000, 37000, 40000 };
	int[] _turret_gem_prices = { 5, 15, 30, 50, 80, 100, 150, 200, 270, 340, 400, 480, 560, 600, 650, 750, 900 };

	public Text _gem_notice;
	public CanvasGroup _cg_solded_notice;

	public CanvasGroup _cg_health_gem;
	public Text _gem_health_notice;

	public CanvasGroup _cg_rocket_gem;
	public Text _gem_rocket_notice;

	public AudioSource _bg_sound;
	public AudioSource _touch;
	public AudioSource _purchase;
	public AudioSource _failed;

	public string levelName;
	/// <summary>
	/// Scene name and load operation that StartLoading and load share with ActivateScene.
	/// </summary>
	AsyncOperation async;

	/// <summary>
	/// Copies of "_music_state" and "_effect_state", re-read every frame. A value of 0 turns that
	/// sound group off and any other value turns it on.
	/// </summary>
	public int _music_state;
	public int _effect_state;
	public Font _sinhala_font;
	public Font _english_font;

	void Start(){
		
		_bg_sound.Play ();
		_stamina_current_page = 0; 
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts with zero of
		// each currency.
		_rupee_available = PlayerPrefs.GetInt ("_rupees");
		_gem_available = PlayerPrefs.GetInt ("_gems");



		// The rupee label carries an " LKR" suffix; the gem label shows the bare number.
		_rupee.text = PlayerPrefs.GetInt ("_rupees").ToString () + " LKR";
		_gems.text = PlayerPrefs.GetInt ("_gems").ToString ();
		_stamina_bar.fillAmount = PlayerPrefs.GetFloat ("_stamina_level");

	}

	/// <summary>
	/// Stores the scene name in levelName before starting the coroutine, which reads the name from
	/// that field.
	/// </summary>
	public void StartLoading(string _level)
	{
		levelName = _level;
		StartCoroutine ("load");
	} 

	/// <summary>
	/// Starts loading with activation held back, then calls ActivateScene straight away to release
	/// the hold, so the scene switches in as soon as loading completes. The yield waits on that
	/// operation.
	/// </summary>
	IEnumerator load(){
		Debug.LogWarning ("ASYNC LOAD STARTED - DO NOT EXIT PLAY MODE UNTIL SCENE LOADS... UNITY WILL CRASH");
		async = SceneManager.LoadSceneAsync (levelName);
		async.allowSceneActivation = false;
		ActivateScene ();
		yield return async;
	}

	public void ActivateScene(){
		async.allowSceneActivation = true;
	}

	void Update(){
		// Settings are re-read every frame so that a toggle changed elsewhere takes effect on this
		// screen without a reload.
		_music_state = PlayerPrefs.GetInt ("_music_state");
		_effect_state = PlayerPrefs.GetInt ("_effect_state");
		//music
		if (_music_state == 0) {
			_bg_sound.enabled = false;	
		} else {
			_bg_sound.enabled = true;	
		}

		//effect

		if (_effect_state == 0) {
			_touch.enabled = false;	
			_purchase.enabled = false;	
			_failed.enabled = false;	
		} else {
			_touch.enabled = true;	
			_purchase.enabled = true;	
			_failed.enabled = true;	
		}



		// The stamina bar is re-synced from "_stamina_level" every frame, so a level written by
		// either purchase path shows on the next frame.
		_stamina_bar.fillAmount = PlayerPrefs.GetFloat ("_stamina_level");
		_current_stamina_level = PlayerPrefs.GetFloat ("_stamina_level");
		// Carousel pages are read here, before any button handling, so every branch below this
		// frame sees the same page indices.
		_stamina_current_page = GameObject.Find ("stamina").GetComponent<HorizontalScrollSnap> ().CurrentPage;
		_current_turret_page = GameObject.Find ("Horizontal").GetComponent<HorizontalScrollSnap> ().CurrentPage;


		// A language value of "E" selects the English font and strings; any other value selects
		// the Sinhala font and its strings.
		if (PlayerPrefs.GetString("_language") == "E") {
			_turret_stats.font = _english_font;
			// Turret label text, using the owned count "_turret_upgraded_no". With 4 owned on page
			// 2 it shows just "4". With 3 owned on page 3 it shows "3 + 1". With 3 owned on page 5
			// it shows "3 + 3", because (5 - 3) + 1 = 3. The last branch is reached only when
			// owned is below the page, because the first two cases are already handled.
			if (_current_turret_page == 0) {
				_turret_upgrade_price.text = "N/A";
				_turret_stats.text = "No. Of turrets have - " + PlayerPrefs.GetInt ("_turret_upgraded_no");
			} else {
				// Page 1 shows 1000 LKR, which is the first entry of the turret price table.
				_turret_upgrade_price.text = _turret_prices [_current_turret_page - 1].ToString () + " LKR";
				if (PlayerPrefs.GetInt ("_turret_upgraded_no") > _current_turret_page) {

					_turret_stats.text = "No. Of turrets have - " + PlayerPrefs.GetInt ("_turret_upgraded_no");
				} else if (PlayerPrefs.GetInt ("_turret_upgraded_no") == _current_turret_page) {
					_turret_stats.text = "No. Of turrets have - " + PlayerPrefs.GetInt ("_turret_upgraded_no") + " + 1";
				} else if (PlayerPrefs.GetInt ("_turret_upgraded_no") <= _current_turret_page) {
					int _added_turrets = (_current_turret_page - PlayerPrefs.GetInt ("_turret_upgraded_no")) + 1;
					_turret_stats.text = "No. Of turrets have - " + PlayerPrefs.GetInt ("_turret_upgraded_no") + " + " + _added_turrets;
				}
			}
		} else {
			// Same layout as the English branch, with the Sinhala font and its own label text.
			_turret_stats.font = _sinhala_font;
			if (_current_turret_page == 0) {
				_turret_upgrade_price.text = "N/A";
				_turret_stats.text = ";=jlal .Kk - " + PlayerPrefs.GetInt ("_turret_upgraded_no");
			} else {
				_turret_upgrade_price.text = _turret_prices [_current_turret_page - 1].ToString () + " LKR";
				if (PlayerPrefs.GetInt ("_turret_upgraded_no") > _current_turret_page) {

					_turret_stats.text = ";=jlal .Kk - " + PlayerPrefs.GetInt ("_turret_upgraded_no");
				} else if (PlayerPrefs.GetInt ("_turret_upgraded_no") == _current_turret_page) {
					_turret_stats.text = ";=jlal .Kk - " + PlayerPrefs.GetInt ("_turret_upgraded_no") + " ¤ 1";
				} else if (PlayerPrefs.GetInt ("_turret_upgraded_no") <= _current_turret_page) {
					int _added_turrets = (_current_turret_page - PlayerPrefs.GetInt ("_turret_upgraded_no")) + 1;
					_turret_stats.text = ";=jlal .Kk - " + PlayerPrefs.GetInt ("_turret_upgraded_no") + " ¤ " + _added_turrets;
				}
			}
		}


		//health gem close
		if (CrossPlatformInputManager.GetButtonUp ("close_health")) {
			_cg_health_gem.alpha = 0f;
			_cg_health_gem.interactable = false;
			_cg_health_gem.blocksRaycasts = false;
			_touch.Play ();
		}
		//Purchase health gem, under the same 500 ceiling as the rupee path
		if (CrossPlatformInputManager.GetButtonUp ("Gem_health") && PlayerPrefs.GetFloat ("_player_health") < 500f) {
			if (PlayerPrefs.GetString("_language") == "E") {
				_gem_health_notice.font = _english_font;
				_gems.font = _english_font;
				if (_gem_available >= 20) {
					_purchase.Play ();
					_gem_available -= 20;
					_gems.text = _gem_available + " Gems";

					PlayerPrefs.SetFloat ("_player_health", PlayerPrefs.GetFloat ("_player_health") + 50f);


					PlayerPrefs.SetInt ("_gems", _gem_available);
				} else {
					_failed.Play ();
					_gem_health_notice.text = "Insufficient Gems";
				}
			} else {
				_gem_health_notice.font = _sinhala_font;
				if (_gem_available >= 20) {
					_purchase.Play ();
					_gem_available -= 20;
					_gems.text = _gem_available + " Gems";

					PlayerPrefs.SetFloat ("_player_health", PlayerPrefs.GetFloat ("_player_health") + 50f);

					PlayerPrefs.SetInt ("_gems", _gem_available);
				} else {
					_failed.Play ();
					_gem_health_notice.text = "m%udkj;a fcï fkdue;";
				}
			}
		}

		//rocket gem close
		if (CrossPlatformInputManager.GetButtonUp ("close_rocket")) {
			_cg_rocket_gem.alpha = 0f;
			_cg_rocket_gem.interactable = false;
			_cg_rocket_gem.blocksRaycasts = false;
			_touch.Play ();
		}

		//Purchase rocket gem
		if (CrossPlatformInputManager.GetButtonUp ("Gem_rocket")) {
			if (PlayerPrefs.GetString("_language") == "E") {
				_gem_rocket_notice.font = _english_font;
				_gems.font = _english_font;
				if (_gem_available >= 5) {
					_purchase.Play ();
					if (PlayerPrefs.GetInt ("_rockets_have") < 10) {
						_gem_available -= 5;
						_gems.text = _gem_available + " Gems";

						PlayerPrefs.SetInt ("_rockets_have", PlayerPrefs.GetInt ("_rockets_have") + 1);


						PlayerPrefs.SetInt ("_gems", _gem_available);

					}

				} else {
					_failed.Play ();
					_gem_rocket_notice.text = "Insufficient Gems";
				}
			} else {
				_gem_rocket_notice.font = _sinhala_font;
				if (_gem_available >= 5) {
					_purchase.Play ();
					if (PlayerPrefs.GetInt ("_rockets_have") < 10) {
						_gem_available -= 5;
						_gems.text = _gem_available + " Gems";

						PlayerPrefs.SetInt ("_rockets_have", PlayerPrefs.GetInt ("_rockets_have") + 1);


						PlayerPrefs.SetInt ("_gems", _gem_available);

					}

				} else {
					_failed.Play ();
					_gem_rocket_notice.text = "m%udkj;a fcï fkdue;";

				}
			}

		}



		//rocket
		if (CrossPlatformInputManager.GetButtonUp ("buy_rocket")) {

			// A rupee rocket purchase costs 1000 rupees and is capped at 10 rockets. If rupees are
			// short and there is still room, the rocket gem popup opens instead. If rupees are
			// short and the cap is reached, nothing happens.
			if (_rupee_available >= 1000) {
				if (PlayerPrefs.GetInt ("_rockets_have") >= 10) {
					_failed.Play ();
				} else {
					_purchase.Play ();
					_rupee_available -= 1000;
					_rupee.text = _rupee_available + " LKR";

					PlayerPrefs.SetInt ("_rockets_have", PlayerPrefs.GetInt ("_rockets_have") + 1);


					PlayerPrefs.SetInt ("_rupees", _rupee_available);
				}
			} else {
				if (PlayerPrefs.GetInt ("_rockets_have") < 10) {
					_failed.Play ();
					_cg_rocket_gem.alpha = 1f;
					_cg_rocket_gem.interactable = true;
					_cg_rocket_gem.blocksRaycasts = true;
				}
			}
		}


		//health upgradable
		if (CrossPlatformInputManager.GetButtonUp ("buy_health")) {
			// A rupee health purchase costs 4000 rupees and adds 50 health. The limit is checked
			// on the value before the addition, so 480 health becomes 530.
			float _player_health = PlayerPrefs.GetFloat ("_player_health");

			if (_rupee_available >= 4000) {
				if (_player_health < 500f) {
					_purchase.Play ();
					_rupee_available -= 4000;
					_rupee.text = _rupee_available + " LKR";

					PlayerPrefs.SetFloat ("_player_health", _player_health + 50f);

					PlayerPrefs.SetInt ("_rupees", _rupee_available);
				} else {
					_failed.Play ();
				}
			} else {
				// The gem offer appears only while health is still under the limit.
				if (_player_health < 500f) {
					_failed.Play ();
					_cg_health_gem.alpha = 1f;
					_cg_health_gem.interactable = true;
					_cg_health_gem.blocksRaycasts = true;
				}
			}
		}



		if (CrossPlatformInputManager.GetButtonUp ("back")) {
			_touch.Play ();
			StartLoading("mission_selector");
		}
			
		// The sold badge shows for a turret page the player already owns past, as long as the
		// owned count does not exceed "_turret_unlocks". For example, with 3 owned and 5 unlocks,
		// page 2 shows the badge and page 3 does not.
		int _owned_turrets = PlayerPrefs.GetInt ("_turret_upgraded_no");

		if (_current_turret_page == 0) {
			_cg_solded_notice.alpha = 0f;
		} else {
			if ((_owned_turrets > _current_turret_page) && (_owned_turrets <= PlayerPrefs.GetInt("_turret_unlocks"))) {
				_cg_solded_notice.alpha = 1f;
			} else {
				_cg_solded_notice.alpha = 0f;
			}
		}





		//stamina price change
		if (_stamina_current_page == 0) {
			_stamina_upgrade.fillAmount = 0.5f;
			_stamina_price.text = "N/A";
		}

		if (_stamina_current_page == 0) {
			_alredy_solded_cg.alpha = 0f;		
		}

		// Page 1 previews 0.6 at 4000 LKR; with the bar at 0.7, the badge for this page shows.
		if (_stamina_current_page == 1) {

			if (_stamina_bar.fillAmount >= 0.6f) {
				_alredy_solded_cg.alpha = 1f;		
			} else {
				_alredy_solded_cg.alpha = 0f;		
			}


			_stamina_upgrade.fillAmount = 0.6f;
			_stamina_price.text = "4000 LKR";
		}
		if (_stamina_current_page == 2) {
			if (_stamina_bar.fillAmount >= 0.7f) {
				_alredy_solded_cg.alpha = 1f;		
			} else {
				_alredy_solded_cg.alpha = 0f;		
			}
			_stamina_upgrade.fillAmount = 0.7f;
			_stamina_price.text = "10000 LKR";
		}
		if (_stamina_current_page == 3) {
			
			if (_stamina_bar.fillAmount >= 0.8f) {
				_alredy_solded_cg.alpha = 1f;		
			} else {
				_alredy_solded_cg.alpha = 0f;		
			}

			_stamina_upgrade.fillAmount = 0.8f;
			_stamina_price.text = "15000 LKR";
		}
		if (_stamina_current_page == 4) {
			if (_stamina_bar.fillAmount >= 0.9f) {
				_alredy_solded_cg.alpha = 1f;		
			} else {
				_alredy_solded_cg.alpha = 0f;		
			}
			_stamina_upgrade.fillAmount = 0.9f;
			_stamina_price.text = "20000 LKR";
		}
		if (_stamina_current_page == 5) {
			if (_stamina_bar.fillAmount == 1f) {
				_alredy_solded_cg.alpha = 1f;		
			} else {
				_alredy_solded_cg.alpha = 0f;		
			}
			_stamina_upgrade.fillAmount = 1f;
			_stamina_price.text = "40000 LKR";
		}

		//gem povup close
		if (CrossPlatformInputManager.GetButtonUp ("close_turret")) {
			_touch.Play ();
			_cg_gem_turret.alpha = 0f;
			_cg_gem_turret.interactable = false;
			_cg_gem_turret.blocksRaycasts = false;
		}

		//turret gem
		if (CrossPlatformInputManager.GetButtonUp ("Gem_turret")) {
			if (PlayerPrefs.GetString("_language") == "E") {
				_gem_notice.font = _english_font;
				_gems.font = _english_font;
				if (_gem_available >= _turret_gem_prices [_current_turret_page - 1]) {
					_purchase.Play ();
					_after_purchase_gem = _gem_available - _turret_gem_prices [_current_turret_page - 1];
					_gem_available = _after_purchase_gem;
					_gems.text = _gem_available + " gems";
					PlayerPrefs.SetInt ("_turret_upgraded_no", _current_turret_page + 1);
					PlayerPrefs.SetInt ("_gems", _gem_available);
					_cg_gem_turret.alpha = 0f;
					_cg_gem_turret.interactable = false;
					_cg_gem_turret.blocksRaycasts = false;
				} else {
					_failed.Play ();
					// Only the notice text changes on failure; the popup stays open so the player
					// can close it.
					_gem_notice.text = "Insufficient Gems";
				}
			} else {
				_gem_notice.font = _sinhala_font;
				if (_gem_available >= _turret_gem_prices [_current_turret_page - 1]) {
					_purchase.Play ();
					_after_purchase_gem = _gem_available - _turret_gem_prices [_current_turret_page - 1];
					_gem_available = _after_purchase_gem;
					_gems.text = _gem_available + " gems";
					PlayerPrefs.SetInt ("_turret_upgraded_no", _current_turret_page + 1);
					PlayerPrefs.SetInt ("_gems", _gem_available);
					_cg_gem_turret.alpha = 0f;
					_cg_gem_turret.interactable = false;
					_cg_gem_turret.blocksRaycasts = false;
				} else {
					_failed.Play ();
					_gem_notice.text = "m%udkj;a fcï fkdue;";
				}
			}
		}
			
		//turret
		if (CrossPlatformInputManager.GetButtonUp ("Turr")) {
			// Only the next turret in sequence can be bought: the page must equal the owned count,
			// and "_turret_unlocks" must reach that page. For example, with 2 owned, page 2 and 3
			// unlocks, the purchase costs 5000 and the owned count becomes 3.
			if (_current_turret_page == PlayerPrefs.GetInt ("_turret_upgraded_no") && PlayerPrefs.GetInt ("_turret_unlocks") >= _current_turret_page) {
				if (_rupee_available >= _turret_prices [_current_turret_page - 1]) {
					_purchase.Play ();
					PlayerPrefs.SetInt ("_turret_upgraded_no", _current_turret_page + 1);
					_after_buy_upgrade_rupee = _rupee_available - _turret_prices [_current_turret_page - 1];
					_rupee_available = _after_buy_upgrade_rupee;
					_rupee.text = _after_buy_upgrade_rupee + " LKR";
					PlayerPrefs.SetInt ("_rupees", _after_buy_upgrade_rupee);
				} else {
					// When rupees are short, the gem popup opens showing this page's gem price,
					// such as 15 gems on page 2.
					_failed.Play ();
					_cg_gem_turret.alpha = 1f;
					_cg_gem_turret.interactable = true;
					_cg_gem_turret.blocksRaycasts = true;
					_gem_upgrade_turret.text = _turret_gem_prices [_current_turret_page - 1] + " gems";
				}
			} else {
				_failed.Play ();
			}
		}
			

		if (CrossPlatformInputManager.GetButtonUp ("close")) {
			_touch.Play ();
			_cg_popup.alpha = 0f;
			_cg_popup.interactable = false;
			_cg_popup.blocksRaycasts = false;
		}



	if (CrossPlatformInputManager.GetButtonUp ("Gem"))
		{
			// Gem purchases set the level for the current page directly, with the same fill,
			// player stamina and unlock values as the rupee path.
			if (_stamina_current_page == 1) {
				// Gem prices per page are 5, 50, 100, 120 and 150. The matching player stamina
				// values are 7, 9, 11, 13 and 15, and the unlock count goes to 2 through 5. This
				// branch checks only the gem balance, not the current level.
				if (_gem_available >= 5) {
					_purchase.Play ();
					PlayerPrefs.SetFloat ("_stamina_level", 0.6f);
					_after_purchase_gem = _gem_available - 5;
					_gem_available = _after_purchase_gem;
					PlayerPrefs.SetInt ("_gems", _after_purchase_gem);
					_gems.text = _after_purchase_gem.ToString ();

				// The bar is set immediately so it is correct for the rest of this frame, before
				// the per-frame re-sync runs.
				_stamina_bar.fillAmount = 0.6f;
				PlayerPrefs.SetFloat("_player_stamina_level",7f);
				PlayerPrefs.SetInt ("_stamina_unlocks", 2);
					_cg_popup.alpha = 0f;
					_cg_popup.interactable = false;
					_cg_popup.blocksRaycasts = false;
				} else {
				// On failure the popup stays open and only the warning text changes, in the
				// current language.
				_failed.Play ();
					if (PlayerPrefs.GetString("_language") == "E") {
						_gem_warning.font = _english_font;
						_gem_warning.text = "Insufficient Gems";
					} else {
						_gem_warning.font = _sinhala_font;
						_gem_warning.text = "m%udkj;a fcï fkdue;";
					}
								
				}
			}

			if (_stamina_current_page == 2) {
				if (_gem_available >= 50) {
					_purchase.Play ();
					PlayerPrefs.SetFloat ("_stamina_level", 0.7f);
					_after_purchase_gem = _gem_available - 50;
					_gem_available = _after_purchase_gem;
					PlayerPrefs.SetInt ("_gems", _after_purchase_gem);
					_gems.text = _after_purchase_gem.ToString ();

				_stamina_bar.fillAmount = 0.7f;
				PlayerPrefs.SetFloat("_player_stamina_level",9f);
				PlayerPrefs.SetInt ("_stamina_unlocks", 3);
					_cg_popup.alpha = 0f;
					_cg_popup.interactable = false;
					_cg_popup.blocksRaycasts = false;
				} else {
					_failed.Play ();
					if (PlayerPrefs.GetString("_language") == "E") {
						_gem_warning.font = _english_font;
						_gem_warning.text = "Insufficient Gems";
					} else {
						_gem_warning.font = _sinhala_font;
						_gem_warning.text = "m%udkj;a fcï fkdue;";
					}
				}
			}

			if (_stamina_current_page == 3) {
				if (_gem_available >= 100) {
					_purchase.Play ();
					PlayerPrefs.SetFloat ("_stamina_level", 0.8f);
					_after_purchase_gem = _gem_available - 100;
					_gem_available = _after_purchase_gem;
					PlayerPrefs.SetInt ("_gems", _after_purchase_gem);
					_gems.text = _after_purchase_gem.ToString ();

				_stamina_bar.fillAmount = 0.8f;
				PlayerPrefs.SetFloat("_player_stamina_level",11f);
				PlayerPrefs.SetInt ("_stamina_unlocks", 4);
					_cg_popup.alpha = 0f;
					_cg_popup.interactable = false;
					_cg_popup.blocksRaycasts = false;
				} else {
					_failed.Play ();
					if (PlayerPrefs.GetString("_language") == "E") {
						_gem_warning.font = _english_font;
						_gem_warning.text = "Insufficient Gems";
					} else {
						_gem_warning.font = _sinhala_font;
						_gem_warning.text = "m%udkj;a fcï fkdue;";
					}
				}
			}
			if (_stamina_current_page == 4) {
				if (_gem_available >= 120) {
					_purchase.Play ();
					PlayerPrefs.SetFloat ("_stamina_level", 0.9f);
					_after_purchase_gem = _gem_available - 120;
					_gem_available = _after_purchase_gem;
					PlayerPrefs.SetInt ("_gems", _after_purchase_gem);
					_gems.text = _after_purchase_gem.ToString ();

				_stamina_bar.fillAmount = 0.9f;
				PlayerPrefs.SetFloat("_player_stamina_level",13f);
				PlayerPrefs.SetInt ("_stamina_unlocks", 5);
					_cg_popup.alpha = 0f;
					_cg_popup.interactable = false;
					_cg_popup.blocksRaycasts = false;
				} else {
				_failed.Play ();
					if (PlayerPrefs.GetString("_language") == "E") {
						_gem_warning.font = _english_font;
						_gem_warning.text = "Insufficient Gems";
					} else {
						_gem_warning.font = _sinhala_font;
						_gem_warning.text = "m%udkj;a fcï fkdue;";
					}
			}
			}
			// The top step writes no unlock count, since no page follows it.
			if (_stamina_current_page == 5) {
				if (_gem_available >= 150) {
					_purchase.Play ();
					PlayerPrefs.SetFloat ("_stamina_level", 1f);
					_after_purchase_gem = _gem_available - 150;
					_gem_available = _after_purchase_gem;
					PlayerPrefs.SetInt ("_gems", _after_purchase_gem);
					_gems.text = _after_purchase_gem.ToString ();

				_stamina_bar.fillAmount = 1f;
				PlayerPrefs.SetFloat("_player_stamina_level",15f);
					_cg_popup.alpha = 0f;
					_cg_popup.interactable = false;
					_cg_popup.blocksRaycasts = false;
				} else {
					_failed.Play ();
					if (PlayerPrefs.GetString("_language") == "E") {
						_gem_warning.font = _english_font;
						_gem_warning.text = "Insufficient Gems";
					} else {
						_gem_warning.font = _sinhala_font;
						_gem_warning.text = "m%udkj;a fcï fkdue;";
					}
				}
			}

		}


		//Stamina
		if (CrossPlatformInputManager.GetButtonUp ("Stamina")) {
			// Re-reads the saved level so the checks below use the value as it is this frame.
			_current_stamina_level = PlayerPrefs.GetFloat ("_stamina_level");
			// A purchase proceeds only when the saved level differs from this page's preview and
			// is not already at the maximum of 1. Otherwise the failure sound plays, as in the
			// final else branch.
			if (_current_stamina_level != _stamina_upgrade.fillAmount && _current_stamina_level != 1f ) {
				// Page 1 needs an unlock count of at least 1 and a level of exactly 0.5. Here the
				// level test sits inside the rupee check, unlike pages 2 to 5, where it comes
				// first.
				if (_stamina_current_page == 1 && PlayerPrefs.GetInt("_stamina_unlocks")>=1) {
					if (_rupee_available >= 4000) {
						if (_current_stamina_level == 0.5f) {
							_purchase.Play ();
							PlayerPrefs.SetFloat ("_stamina_level", 0.6f);
							PlayerPrefs.SetInt ("_stamina_unlocks", 2);
							_after_purchase_rupee = _rupee_available - 4000;
							_rupee_available = _after_purchase_rupee;
							PlayerPrefs.SetInt ("_rupees", _after_purchase_rupee);
							PlayerPrefs.SetFloat ("_player_stamina_level",7f);
							_rupee.text = _after_purchase_rupee.ToString ();
							_stamina_bar.fillAmount = 0.6f;
						}
					} else {
						// With rupees short, the gem popup opens only if this page is really the
						// next step; otherwise just the failure sound plays.
						if (_current_stamina_level == 0.5f) {
							_failed.Play ();
							_cg_popup.alpha = 1f;
							_cg_popup.interactable = true;
							_cg_popup.blocksRaycasts = true;
							if (PlayerPrefs.GetString("_language") == "E") {
								_gem_purchase.font = _english_font;
								_gem_purchase.text = "5 Gems";
							} else {
								_gem_purchase.font = _sinhala_font;
								_gem_purchase.text = "fcï 5hs";
							}

						} else {
				_failed.Play ();
						}
					}
				} else if (_stamina_current_page == 2 && PlayerPrefs.GetInt("_stamina_unlocks")>=2) {
					// Each higher page needs the saved level to equal exactly the previous step.
					// The float comparison holds because every write uses the same literal values.
					// For example, with level 0.6, 2 unlocks, page 2 and 12000 rupees, the
					// purchase leaves 2000 rupees, level 0.7, 3 unlocks and player stamina 9.
					if (PlayerPrefs.GetFloat ("_stamina_level") == 0.6f) {
						if (_rupee_available >= 10000) {
							_purchase.Play ();
							PlayerPrefs.SetFloat ("_stamina_level", 0.7f);
							PlayerPrefs.SetInt ("_stamina_unlocks", 3);
							_after_purchase_rupee = _rupee_available - 10000;
							_rupee_available = _after_purchase_rupee;
							PlayerPrefs.SetInt ("_rupees", _after_purchase_rupee);
							_rupee.text = _after_purchase_rupee.ToString ();
							_stamina_bar.fillAmount = 0.7f;
						PlayerPrefs.SetFloat("_player_stamina_level",9f);
						} else {
							// When rupees are short, the stamina gem popup opens and its label
							// shows the gem price for this page.
							_failed.Play ();
							_cg_popup.alpha = 1f;
							_cg_popup.interactable = true;
							_cg_popup.blocksRaycasts = true;
							if (PlayerPrefs.GetString("_language") == "E") {
								_gem_purchase.font = _english_font;
								_gem_purchase.text = "50 Gems";
							} else {
								_gem_purchase.font = _sinhala_font;
								_gem_purchase.text = "fcï 50hs";
							}
						}

					} else {
						_failed.Play ();
					}
				} else if (_stamina_current_page == 3 && PlayerPrefs.GetInt("_stamina_unlocks")>=3) {
					if (PlayerPrefs.GetFloat ("_stamina_level") == 0.7f) {
						if (_rupee_available >= 15000) {
							_purchase.Play ();
							PlayerPrefs.SetFloat ("_stamina_level", 0.8f);
							PlayerPrefs.SetInt ("_stamina_unlocks", 4);
							_after_purchase_rupee = _rupee_available - 15000;
						PlayerPrefs.SetFloat("_player_stamina_level",11f);
							_rupee_available = _after_purchase_rupee;
							PlayerPrefs.SetInt ("_rupees", _after_purchase_rupee);
							_rupee.text = _after_purchase_rupee.ToString ();
							_stamina_bar.fillAmount = 0.8f;
						} else {
							_failed.Play ();
							_cg_popup.alpha = 1f;
							_cg_popup.interactable = true;
							_cg_popup.blocksRaycasts = true;
							if (PlayerPrefs.GetString("_language") == "E") {
								_gem_purchase.font = _english_font;
								_gem_purchase.text = "100 Gems";
							} else {
								_gem_purchase.font = _sinhala_font;
								_gem_purchase.text = "fcï 100hs";
							}
						}
					} else {
						_failed.Play ();
					}
				} else if (_stamina_current_page == 4 && PlayerPrefs.GetInt("_stamina_unlocks")>=4) {
					if (PlayerPrefs.GetFloat ("_stamina_level") == 0.8f) {
						if (_rupee_available >= 20000) {
							_purchase.Play ();
							PlayerPrefs.SetFloat ("_stamina_level", 0.9f);
							PlayerPrefs.SetInt ("_stamina_unlocks", 5);
							_after_purchase_rupee = _rupee_available - 20000;
							_rupee_available = _after_purchase_rupee;

						PlayerPrefs.SetFloat("_player_stamina_level",13f);
							PlayerPrefs.SetInt ("_rupees", _after_purchase_rupee);
							_rupee.text = _after_purchase_rupee.ToString ();
							_stamina_bar.fillAmount = 0.9f;
						} else {
							_failed.Play ();
							_cg_popup.alpha = 1f;
							_cg_popup.interactable = true;
							_cg_popup.blocksRaycasts = true;
							if (PlayerPrefs.GetString("_language") == "E") {
								_gem_purchase.font = _english_font;
								_gem_purchase.text = "120 Gems";
							} else {
								_gem_purchase.font = _sinhala_font;
								_gem_purchase.text = "fcï 120hs";
							}
						}
					} else {
				_failed.Play ();
					}
				} else if (_stamina_current_page == 5 && PlayerPrefs.GetInt("_stamina_unlocks")>=5) {
					// The final step costs 40000 rupees, sets the level to 1 and player stamina to
					// 15, and leaves the unlock count unchanged.
					if (PlayerPrefs.GetFloat ("_stamina_level") == 0.9f) {
						if (_rupee_available >= 40000) {
							_purchase.Play ();
							PlayerPrefs.SetFloat ("_stamina_level", 1f);
							_after_purchase_rupee = _rupee_available - 40000;
							_rupee_available = _after_purchase_rupee;
						PlayerPrefs.SetFloat("_player_stamina_level",15f);
							PlayerPrefs.SetInt ("_rupees", _after_purchase_rupee);
							_rupee.text = _after_purchase_rupee.ToString ();
							_stamina_bar.fillAmount = 1f;
						} else {
							_failed.Play ();
							_cg_popup.alpha = 1f;
							_cg_popup.interactable = true;
							_cg_popup.blocksRaycasts = true;
							if (PlayerPrefs.GetString("_language") == "E") {
								_gem_purchase.font = _english_font;
								_gem_purchase.text = "150 Gems";
							} else {
								_gem_purchase.font = _sinhala_font;
								_gem_purchase.text = "fcï 150hs";
							}
						}
					} else {
						_failed.Play ();
					}
				} else {
				// A page whose unlock count has not been reached fails and is logged as locked.
				_failed.Play ();
				Debug.Log ("Locked");
				}
			} else {
				_failed.Play ();
			}
		}
	}

}

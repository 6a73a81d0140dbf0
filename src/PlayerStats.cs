/*
 * Holds the player's health, drives the health bar and, when health reaches zero, shows the
 * failure panel with the earned headshots, cash and gems. Those figures come from the
 * Survival_manager or Level_stats_manager scene objects, chosen by the Identifier flag on the
 * Survival_manager object. The cash and gems are added to the saved totals once per death. Health
 * is read from PlayerPrefs at start, and that starting value becomes the bar's maximum.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerStats : MonoBehaviour {

    public bool isHit;
    public float Health;
    public Image Health_Bar;
    public float maxHealth;
    public GameObject _explosion;
    public Transform _ex_transform;
	public CanvasGroup _cg_mission_failed;
	public Text _money;
	public Text _gem;
	public Text _headshot;
	public Image _next_level;
	public Text _next_level_text;
	public Text _status;
	bool _is_saved_data;
	bool _is_ad_displayed;

    public AudioSource _dead_explosion;

    //language
    public Font _sinhala_font;
    public Font _english_font;

    // Use this for initialization
    void Start () {
        Health = PlayerPrefs.GetFloat("_player_health");
        maxHealth = Health;
	}
	
	// Update is called once per frame
	void Update () {
		
        if (Health < 100)
        {
         	Debug.Log("Damaged");
        }
        check_Health();	
	}

	public void ShowAd(){
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		}

	}

    void check_Health()
    {

        // Fill is the fraction of starting health left: 50 of 200 gives 0.25.
        Health_Bar.fillAmount = Health / maxHealth;


        // Runs on every frame while dead; the flags below keep the ad, the explosion and the save
        // to one time each.
        if (Health <= 0)
        {
			

			if (!_is_ad_displayed) {
				ShowAd ();
				_is_ad_displayed = true;
			}


            int _headshot_count=0;
            int _cash = 0;
            int _gems = 0;

            Debug.Log("You're Dead");
			// The Survival_manager object and its Identifier are looked up in both modes, so story
			// mission scenes need that object too.
			if (GameObject.Find ("Survival_manager").GetComponent<Identifier> ()._is_survival_mode_running) {
				_headshot_count = GameObject.Find ("Survival_manager").GetComponent<Survival_manager> ()._no_of_headshots;
				_cash = GameObject.Find ("Survival_manager").GetComponent<Survival_manager> ()._earned_cash;
				_gems = GameObject.Find ("Survival_manager").GetComponent<Survival_manager> ()._earned_gems;
			} else {
				_headshot_count = GameObject.Find ("Level_statistics_manager").GetComponent<Level_stats_manager> ()._no_of_headshots;
				_cash = GameObject.Find ("Level_statistics_manager").GetComponent<Level_stats_manager> ()._earned_cash;
				_gems = GameObject.Find ("Level_statistics_manager").GetComponent<Level_stats_manager> ()._earned_gems;
			}

            int extra_rupees = 0;

            if (GameObject.Find("Survival_manager").GetComponent<Identifier>()._is_survival_mode_running)
            {
                // Survival adds 150 rupees per kill: 8 kills with 200 cash gives 1400.
                extra_rupees = GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._kill_count * 150;
            }




            int _money_total = _cash + extra_rupees;

			_headshot.text = _headshot_count.ToString();
			_money.text = _money_total.ToString () + " lkr";
			_gem.text = _gems.ToString ();

			if (PlayerPrefs.GetString ("_language") == "S") {

				_status.font = _sinhala_font;
                // The kill count is read from Survival_manager before the mode check, so this
                // branch needs that component even outside survival.
                int _kills = GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._kill_count;
                if (GameObject.Find("Survival_manager").GetComponent<Identifier>()._is_survival_mode_running)
                {
                    // Survival status tiers are up to 5 kills, 6 to 10 kills, and more than 10
                    // kills.
                    if (GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._kill_count <= 5)
                    {
                        _status.text = "pdg¾ wE\" wdfha .yuq";
                    }
                    else if (_kills > 5 && _kills <= 10)
                    {
                        _status.text = ";rula fyd|hs wE";
                    }
                    else if (_kills > 10)
                    {
                        _status.text = "Id f,dlald Id udrhs wE";
                    }
                }
                else
                {
                    _status.text = "fufyhqu wid¾:lhs";
                }
			} else {
				_status.font = _english_font;
				_status.text = "Game over";
			}
			_next_level.fillAmount = 0;
			_next_level_text.text = string.Empty;



            // Removes the first scene object named z@walk, and runs again on each frame while
            // dead.
            Destroy(GameObject.Find("z@walk"));
			

			_cg_mission_failed.alpha = 1;
			_cg_mission_failed.interactable = true;
			_cg_mission_failed.blocksRaycasts = true;
			// The explosion, the sound and the reward save run once per death.
			if (!_is_saved_data) {
                Instantiate(_explosion, _ex_transform.position, _ex_transform.rotation);
                _dead_explosion.Play();
				int _existing_rupees = PlayerPrefs.GetInt ("_rupees");
				int _current_rupees = _existing_rupees + _money_total;
				PlayerPrefs.SetInt ("_rupees", _current_rupees);

				// Saved gems grow by the manager's _earned_gems figure, while rupees also include
				// the survival kill bonus.
				int _existing_gems = PlayerPrefs.GetInt ("_gems");
				int _current_gems = _existing_gems + _gems;
				PlayerPrefs.SetInt ("_gems", _current_gems);
				_is_saved_data = true;


			}

        }
    }

    void OnGUI()
    {
        
    }
}

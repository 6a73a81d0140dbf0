/*
 * Offers a once-a-day reward panel at scene start and pays the reward when the claim button is
 * released. Start compares the current time with two saved timestamps, _claim_time (the last
 * claim) and _last_played (the start of the current streak), picks a day from 1 to 5 and shows the
 * panel; Update adds that day's cash or gems in PlayerPrefs and rewrites the timestamps. Both
 * timestamps are stored as DateTime.ToBinary values written as strings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class Daily_rewards : MonoBehaviour {

    DateTime dt_old;

    DateTime dt_now;

    DateTime dt_claim;

    long last_played_binary;
    long claim_time_binary;

    public CanvasGroup _cg_daily_reward;

    public Image _money;
    public Image _gem;

    public Text _reward;

    int _day_number;

    public AudioSource _confirm;


	// Use this for initialization
	void Start ()
    {
        dt_now = DateTime.Now;

        if (PlayerPrefs.HasKey("_last_played"))
        {
            last_played_binary = Convert.ToInt64(PlayerPrefs.GetString("_last_played"));

            // Without a saved claim time the default "0" decodes to the earliest DateTime, so the
            // span below is far over 48 hours and the day 1 offer applies.
            claim_time_binary = Convert.ToInt64(PlayerPrefs.GetString("_claim_time", "0"));

            dt_old = DateTime.FromBinary(last_played_binary);

            dt_claim = DateTime.FromBinary(claim_time_binary);

            Debug.Log(dt_old.ToString());

            TimeSpan tsold = dt_now.Subtract(dt_old);

            TimeSpan claim = dt_now.Subtract(dt_claim);

            Debug.Log("Last_Played : " + tsold.TotalHours.ToString());
			
            Debug.Log("Claim " + claim.Hours.ToString());

            // A claim from 24 to under 48 hours ago continues the streak; under 24 hours, or
            // exactly 48, shows no panel and leaves _day_number at 0.
            if(claim.TotalHours >= 24 && claim.TotalHours < 48)
            {
                // The day comes from hours since _last_played, which days 2 to 4 do not reset.
                // Example: claim day 1 at hour 0, resetting both stamps; return at hour 30 and
                // tsold 30 gives day 2; claim, return at hour 55, the claim span is 25 and tsold
                // 55 gives day 3. A tsold of 120 or more offers nothing.
                if (tsold.TotalHours >= 0 && tsold.TotalHours < 24)
                {
                    _day_number = 1;
                    _money.fillAmount = 1;
                    _gem.fillAmount = 0;
                    _reward.text = "500 LKR";
                    _cg_daily_reward.alpha = 1;
                    _cg_daily_reward.interactable = true; 
					_cg_daily_reward.blocksRaycasts = true;
                }
                else if (tsold.TotalHours >= 24 && tsold.TotalHours < 48)
                {
                    _day_number = 2;
                    _money.fillAmount = 1;
                    _gem.fillAmount = 0;
                    _reward.text = "1000 LKR";
                    _cg_daily_reward.alpha = 1;
                    _cg_daily_reward.interactable = true;
					_cg_daily_reward.blocksRaycasts = true;
                }
                else if (tsold.TotalHours >= 48 && tsold.TotalHours < 72)
                {
                    _day_number = 3;
                    _money.fillAmount = 1;
                    _gem.fillAmount = 0;
                    _reward.text = "1500 LKR";
                    _cg_daily_reward.alpha = 1;
                    _cg_daily_reward.interactable = true;
					_cg_daily_reward.blocksRaycasts = true;
                }
                else if (tsold.TotalHours >= 72 && tsold.TotalHours < 96)
                {
                    _day_number = 4;
                    _money.fillAmount = 1;
                    _gem.fillAmount = 0;
                    _reward.text = "3000 LKR";
                    _cg_daily_reward.alpha = 1;
                    _cg_daily_reward.interactable = true;
					_cg_daily_reward.blocksRaycasts = true;
                }
                else if (tsold.TotalHours >= 96 && tsold.TotalHours < 120)
                {
                    _day_number = 5;
                    _money.fillAmount = 0;
                    _gem.fillAmount = 1;
                    _reward.text = "10 Gems";
                    _cg_daily_reward.alpha = 1;
                    _cg_daily_reward.interactable = true;
					_cg_daily_reward.blocksRaycasts = true;
                } 
            }

            else if(claim.TotalHours > 48)
            {
                _day_number = 1;
                _money.fillAmount = 1;
                _gem.fillAmount = 0;
                _reward.text = "500 LKR";
                _cg_daily_reward.alpha = 1;
                _cg_daily_reward.interactable = true;
				_cg_daily_reward.blocksRaycasts = true;
            }
            
        }

        else
        {
            // This check always holds in this branch; it records the current time as the streak
            // start on a first launch.
            if (!PlayerPrefs.HasKey("_last_played"))
            {
                PlayerPrefs.SetString("_last_played", DateTime.Now.ToBinary().ToString());
            }

            _day_number = 1;
            _money.fillAmount = 1;
            _gem.fillAmount = 0;
            _reward.text = "500 LKR";
            _cg_daily_reward.alpha = 1;
            _cg_daily_reward.interactable = true;
			_cg_daily_reward.blocksRaycasts = true;
        }


	}
	
	// Update is called once per frame
	void Update ()
    {
        // Whatever _day_number Start chose decides the payout; a value of 0 pays nothing.
        if (CrossPlatformInputManager.GetButtonUp("claim"))
        {
            if (_day_number == 1)
            {
                _confirm.Play();
                int _player_rupees = PlayerPrefs.GetInt("_rupees");

                int _new = _player_rupees + 500;

                PlayerPrefs.SetInt("_rupees", _new);

                // Day 1 resets both stamps, so the new streak is measured from this claim.
                DateTime nowc = DateTime.Now;
                PlayerPrefs.SetString("_claim_time", nowc.ToBinary().ToString());
                PlayerPrefs.SetString("_last_played", nowc.ToBinary().ToString());
            }
            else if (_day_number == 2)
            {
                _confirm.Play();
                int _player_rupees = PlayerPrefs.GetInt("_rupees");

                int _new = _player_rupees + 1000;

                PlayerPrefs.SetInt("_rupees", _new);

                // Days 2 to 4 update only the claim time, leaving _last_played alone so the next
                // visit's span keeps growing into the next day's band.
                DateTime nowc = DateTime.Now;
                PlayerPrefs.SetString("_claim_time", nowc.ToBinary().ToString());
            }
            else if (_day_number == 3)
            {
                _confirm.Play();
                int _player_rupees = PlayerPrefs.GetInt("_rupees");

                int _new = _player_rupees + 1500;

                PlayerPrefs.SetInt("_rupees", _new);

                DateTime nowc = DateTime.Now;
                PlayerPrefs.SetString("_claim_time", nowc.ToBinary().ToString());
            }
            else if (_day_number == 4)
            {
                _confirm.Play();
                int _player_rupees = PlayerPrefs.GetInt("_rupees");

                int _new = _player_rupees + 3000;

                PlayerPrefs.SetInt("_rupees", _new);

                DateTime nowc = DateTime.Now;
                PlayerPrefs.SetString("_claim_time", nowc.ToBinary().ToString());
            }
            else if (_day_number == 5)
            {
                _confirm.Play();
                int _player_gems = PlayerPrefs.GetInt("_gems");

                int _new = _player_gems + 10;

                PlayerPrefs.SetInt("_gems", _new);

                DateTime nowc = DateTime.Now;
                PlayerPrefs.SetString("_claim_time", nowc.ToBinary().ToString());
                // Day 5 resets both stamps, so the cycle returns to day 1 after it.
                PlayerPrefs.SetString("_last_played", nowc.ToBinary().ToString());
            }

            // The panel is hidden on any release of the button, including when nothing was paid.
            _cg_daily_reward.alpha = 0;
            _cg_daily_reward.interactable = false;
            _cg_daily_reward.blocksRaycasts = false;
        }
	}
}

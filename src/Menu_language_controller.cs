/*
 * Keeps the main menu, options panel and daily-reward labels in the chosen language by setting
 * both font and text on each of the fourteen Text fields every frame. Update reads the "_language"
 * PlayerPrefs key. "S" applies _sinhala_font and its strings. Any other value applies
 * _english_font and English strings, including a missing key, which reads as an empty string.
 * Because the key is polled every frame, a language change saved elsewhere shows on the next frame
 * without reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_language_controller : MonoBehaviour {
    /// <summary>
    /// Main menu labels. These and the fields below are set in the Inspector, and Update
    /// dereferences each one in both branches, so any unassigned field raises an exception every
    /// frame.
    /// </summary>
    public Text _play;
    public Text _settings;
    public Text _exit;
    public Text _survival;
    public Text _ad_gem;

    /// <summary>
    /// Options and daily-reward panel labels, switched in the same branches as the main menu
    /// labels.
    /// </summary>
    public Text _op_title;
    public Text _music;
    public Text _sound_effect;
    public Text _save;
    public Text _sensitive;
    public Text _language;
    public Text _noti_aa;
    public Text _daily_reward;
    public Text _claim;

    /// <summary>
    /// Each branch sets a label's font and text together, so a Sinhala string is always shown in
    /// _sinhala_font and an English one in _english_font.
    /// </summary>
    public Font _sinhala_font;
    public Font _english_font;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The string comparison is exact and case-sensitive, so "s", " S" or "E" all fall through
        // to the English branch.
        if(PlayerPrefs.GetString("_language")== "S")
        {
            _play.font = _sinhala_font;
            _play.text = "wrUkak";

            _settings.font = _sinhala_font;
            _settings.text = "ieliqï";

            _exit.font = _sinhala_font;
            _exit.text = "bj;a jkak";

            _survival.font = _sinhala_font;
            _survival.text = "urKSh l%uh";

            _ad_gem.font = _sinhala_font;
            _ad_gem.text = "weâ krUd fcï Wmhkak";

            // For the options panel all fonts are assigned first and the texts after; both land in
            // the same frame, so the grouping does not change what is drawn.
            _op_title.font = _sinhala_font;
            _music.font = _sinhala_font;
            _sound_effect.font = _sinhala_font;
            _sensitive.font = _sinhala_font;
            _language.font = _sinhala_font;
            _save.font = _sinhala_font;
            _noti_aa.font = _sinhala_font;
            _daily_reward.font = _sinhala_font;
            _claim.font = _sinhala_font;

            _op_title.text = "ieliqï";
            _music.text = "ix.S;h";
            _sound_effect.text = "ix.S; m%fhda.";
            _sensitive.text = "ixfõoS;djh";
            _language.text = "NdIdj";
            _save.text = "iqrlskak";
            _noti_aa.text = "Tng fcï 5la ,eî we;";
            _daily_reward.text = "ffoksl ;Hd.h";
            _claim.text = ",nd .kak";
        }
        else
        {
            _play.font = _english_font;
            _play.text = "Play";

            _settings.font = _english_font;
            _settings.text = "Options";

            _exit.font = _english_font;
            _exit.text = "Exit";

            _survival.font = _english_font;
            _survival.text = "Survival Mode";

            _ad_gem.font = _english_font;
            _ad_gem.text = "Watch Ad to earn 5gems";

            _op_title.font = _english_font;
            _music.font = _english_font;
            _sound_effect.font = _english_font;
            _sensitive.font = _english_font;
            _language.font = _english_font;
            _save.font = _english_font;
            _noti_aa.font = _english_font;
            _daily_reward.font = _english_font;
            _claim.font = _english_font;

            _op_title.text = "Options";
            _music.text = "Music";
            _sound_effect.text = "Sound Effects";
            _sensitive.text = "Sensitive";
            _language.text = "Language";
            _save.text = "Save";
            _noti_aa.text = "You have recieved 5gems";
            _daily_reward.text = "Daily Reward";
            _claim.text = "Claim";
        }
	}
}

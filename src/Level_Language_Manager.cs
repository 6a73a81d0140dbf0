/*
 * Localises the pause and results labels every frame from the saved "_language" setting, swapping
 * the font and the text of each label together, so a change to the setting shows without reloading
 * the scene. Every Text field must be assigned in the inspector, or the first frame throws on the
 * null label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Language_Manager : MonoBehaviour {

    public Font _sinhala_font;

    public Font _english_font;

    public Text _stats;

    public Text _h_shots;

    public Text _earn_money;

    public Text _earn_gems;

    public Text _retry;

    public Text _menu;

    public Text _resume;

    public Text _menu_paused;

    public Text _paused;

    // Use this for initialization
    void Start()
    {

    }

	// Update is called once per frame
	void Update ()
    {

        // Only the exact value "S" selects the Sinhala set; any other value, including an unset
        // key, falls to the English set.
        if (PlayerPrefs.GetString("_language") == "S")
        {
            // Font and text are set as one unit in each branch, so a label is never left with one
            // language's font and the other language's text.
            _stats.font = _sinhala_font;
            _h_shots.font = _sinhala_font;
            _earn_money.font = _sinhala_font;
            _earn_gems.font = _sinhala_font;
            _retry.font = _sinhala_font;
            _menu.font = _sinhala_font;
            _resume.font = _sinhala_font;
            _menu_paused.font = _sinhala_font;
            _paused.font = _sinhala_font;
            // _menu and _menu_paused receive the same string in each branch.
            _stats.text = "idrdxYh";
            _h_shots.text = "ysia m%ydr";
            _earn_money.text = "Wmhd .;a uqo,";
            _earn_gems.text = "Wmhd .;a fcï";
            _retry.text = "kej;";
            _menu.text = "fukqj";
            _resume.text = "wrUkak";
            _menu_paused.text = "fukqj";
            _paused.text = "kj;d we;";
        }

        else
        {
            _stats.font = _english_font;
            _h_shots.font = _english_font;
            _earn_money.font = _english_font;
            _earn_gems.font = _english_font;
            _retry.font = _english_font;
            _menu.font = _english_font;
            _resume.font = _english_font;
            _menu_paused.font = _english_font;
            _paused.font = _english_font;
            _stats.text = "Statistics";
            _h_shots.text = "Head Shots";
            _earn_money.text = "Earned Cash";
            _earn_gems.text = "Earned Gems";
            _retry.text = "Retry";
            _menu.text = "Menu";
            _resume.text = "Resume";
            _menu_paused.text = "Menu";
            _paused.text = "Paused";
        }
	}
}

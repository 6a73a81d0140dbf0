/*
 * Holds the survival run's counters, which PlayerStats reads on death to fill the failure panel
 * and save rewards. It handles the retry and menu buttons by loading scenes asynchronously. Every
 * frame it rewrites the kill counter label in the saved language. Start restores normal time scale
 * and clears headshots, cash and gems; _kill_count is not reset here.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Survival_manager : MonoBehaviour {

    public int _no_of_headshots;
    public int _earned_cash;
    public int _earned_gems;
    public int _kill_count;

    public string levelName;
    public string _current_scene;

    public Text _money;
    public Text _gem;
    public Text _headshot;
    public Text _status;
    public CanvasGroup _cg_mission_success;
    public Text _kill_count_label;

    public AudioSource _button_down_sound;
    public AudioSource _mission_success;
    bool isPlayed = false;

    private AsyncOperation async = null; // When assigned, load is in progress.

	bool _is_saved;
	bool _is_ad_displayed;


    //For languages
    public Font _sinhala_font;
    public Font _english_font;

	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        _no_of_headshots = 0;
        _earned_cash = 0;
        _earned_gems = 0;

    }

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
        // Activation is switched off and back on at once, so the scene replaces this one as soon
        // as it has loaded.
        async.allowSceneActivation = false;
        ActivateScene();
        yield return async;

    }

    public void ActivateScene()
    {
        async.allowSceneActivation = true;
    }


    // Update is called once per frame
    void Update () {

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


        // The saved language "S" selects the Sinhala font, and any other value, a missing key
        // included, uses English. The check runs every frame, so the label always shows the
        // current kill count.
        if (PlayerPrefs.GetString("_language") == "S")// sinhala user
        {

            _kill_count_label.font = _sinhala_font;
            _kill_count_label.text = "urK ixLHdj - "+_kill_count.ToString();
        }
        else // english user
        {
            _kill_count_label.font = _english_font;
            _kill_count_label.text = "Kill count - " + _kill_count.ToString();
        }


    }
}

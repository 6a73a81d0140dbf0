/*
 * Mirrors the saved music and effects on/off settings onto the scene's audio sources, rereading
 * them from PlayerPrefs every frame so a change saved elsewhere takes effect without reloading the
 * scene.
 */
using UnityEngine;

public class Audio_manager : MonoBehaviour {

    public int _music_state;
    public int _effect_state;

    public AudioSource _bg_music;

    public AudioSource _effect1;
    public AudioSource _effect2;
    public AudioSource _effect3;
    public AudioSource _effect4;
    public AudioSource _effect5;
    public AudioSource _effect6;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // A missing key reads as 0, so both groups stay off unless the keys were seeded
        // beforehand; Game_Variables writes 1 for each on a first run.
        _music_state = PlayerPrefs.GetInt("_music_state");
        _effect_state = PlayerPrefs.GetInt("_effect_state");

        // Only the values 0 and 1 are acted on; any other stored value leaves every source in
        // whatever enabled state it already had.
        if (_music_state == 0)
        {
            _bg_music.enabled = false;
        }

        if (_effect_state == 0)
        {
            _effect1.enabled = false;
            _effect2.enabled = false;
            _effect3.enabled = false;
            _effect4.enabled = false;
            _effect5.enabled = false;
            _effect6.enabled = false;
        }

        if (_music_state == 1)
        {
            _bg_music.enabled = true;
        }

        if (_effect_state == 1)
        {
            _effect1.enabled = true;
            _effect2.enabled = true;
            _effect3.enabled = true;
            _effect4.enabled = true;
            _effect5.enabled = true;
            _effect6.enabled = true;
        }
	}
}

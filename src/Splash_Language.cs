/*
 * Shows the loading label in the chosen language, re-applying its font and text every frame from
 * the "_language" key.
 */
using UnityEngine;
using UnityEngine.UI;

public class Splash_Language : MonoBehaviour {
    public Font _sinhala_font;
    public Font _english_font;

    public Text _loading;
	// Use this for initialization
	void Start () {
        // Writes the English default on a first run, so later reads of the key elsewhere find a
        // stored value instead of an empty string.
        if (!PlayerPrefs.HasKey("_language"))
        {
            PlayerPrefs.SetString("_language", "E");
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetString("_language") == "S")
        {
           
            _loading.font = _sinhala_font;
            _loading.text = "mqrKh fjñka";
        }
        else
        {
            _loading.font = _english_font;
            _loading.text = "Loading.........";
        }
    }
}

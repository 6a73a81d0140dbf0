/*
 * Runs the splash screen. Start seeds a first-run claim timestamp, empties the loader bar and
 * shows one random tip in the language stored under "_language". Update then fills the bar over
 * loading_time seconds, mirrors its progress as a whole-number percentage, and loads the "menu"
 * scene once the bar is full.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Splash_screen : MonoBehaviour {
    public Image loader;
    public Text percentage;
    public float loading_time;
    public Text _tip_text;
    public Font _sinhala_font;
    public Font _english_font;
    // Use this for initialization
    void Start () {
        // Only written when absent, so the first launch's time is kept, stored as the
        // DateTime.ToBinary long converted to a string.
        if (!PlayerPrefs.HasKey("_claim_time"))
        {
            PlayerPrefs.SetString("_claim_time", System.DateTime.Now.ToBinary().ToString());
        }
        loader.fillAmount = 0.0f;

        string[] _tips = { "tip - you will get 100lkr for each headshot",
            "tip - you will get 2gem for each 10headshots",
            "tip - increase your stamina level from shop for better shooting",
            "tip - you can upgrade your health from shop",
            "tip - upgrade your turret, it's easy to kill zombies faster"};

        string[] _sin_tips = { "Tng iEu ysia m%ydrhla i`oydu re'100 la ,efí",
            "Tng iEu ysia m%ydr 10la i`oydu fcï 2la ,efí",
            "Tfí ;=jlal=fjys cjh by, kexúh yel",
            "Tfí ,hs*a m%udkh fj<`oie, u`.ska by, kexúh yel",
            "Tfí ;=jlal=j fj<`oie, u`.ska by, kexúh yel"};

        // Random.Range with ints excludes the upper bound, giving indices 0 to 4. The two picks
        // are independent, and only the one matching the language is shown.
        string _random_tip = _tips[Random.Range(0,_tips.Length)];
        string _srandom_tip = _sin_tips[Random.Range(0, _sin_tips.Length)];
        
        if (PlayerPrefs.GetString("_language") == "S")
        {
            _tip_text.font = _sinhala_font;
            _tip_text.text = _srandom_tip;
        }
        else 
        {
            _tip_text.font = _english_font;
            _tip_text.text = _random_tip;
        }
    }
	
	// Update is called once per frame
	void Update () {

        if (loader.fillAmount < 1.0f)
        {
            // This adds 1/loading_time per second. With loading_time 4 at 60 fps, each frame adds
            // about 0.0042, so the bar fills in roughly 4 seconds.
            loader.fillAmount += 1.0f / loading_time * Time.deltaTime;            
        }
        // Image clamps fillAmount to 1, so the last increment lands exactly on 1.0 and this check
        // can pass.
        if (loader.fillAmount == 1.0f)
        {
            SceneManager.LoadScene("menu");
        }
        // The "f0" format rounds to no decimals; a fill of 0.456 shows as "46".
        percentage.text = (loader.fillAmount * 100).ToString("f0");
    }
}

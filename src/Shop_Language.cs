/*
 * Localizes the shop's two header labels every frame from the "_language" PlayerPrefs key. "S"
 * selects _sinhala_font with its strings, and anything else, including an unset key, selects
 * English.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Language : MonoBehaviour {
    public Font _sinhala_font;
    public Font _english_font;

    public Text _shop;
    public Text _menu;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Exact match only; the font and text of both labels change together in each branch.
        if (PlayerPrefs.GetString("_language") == "S")
        {
            _shop.font = _sinhala_font;
            _menu.font = _sinhala_font;
        
            _shop.text = "fj<oie,";
            _menu.text = "wdmiq";
        }
        else
        {
            _shop.font = _english_font;
            _menu.font = _english_font;

            _shop.text = "Shop";
            _menu.text = "Menu";
        }
    }
}

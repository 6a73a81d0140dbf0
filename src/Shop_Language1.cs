/*
 * Localizes the shop item, purchase-prompt and sold-out labels every frame from the "_language"
 * PlayerPrefs key. The value "S" puts _sinhala_font and Sinhala strings on all fifteen Text
 * fields, and any other value, including an unset key, puts _english_font and English strings on
 * them. Polling in Update means the labels follow a language change on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Language1 : MonoBehaviour {
    public Font _sinhala_font;
    public Font _english_font;

    public Text _turret;
    public Text _stamina;
    public Text _health;
    public Text _rocket;
    public Text _back;

    /// <summary>
    /// Four prompt pairs, each made of an insufficient-money label and a buy-with-gems label; every
    /// pair receives the same two strings in each language.
    /// </summary>
    public Text _insufficient_money;
    public Text _buy_using_gem;

    public Text _insufficient_money2;
    public Text _buy_using_gem2;

    public Text _insufficient_money3;
    public Text _buy_using_gem3;

    public Text _insufficient_money4;
    public Text _buy_using_gem4;

    /// <summary>
    /// Two separate sold-out labels that receive identical text.
    /// </summary>
    public Text _already_sold1;
    public Text _already_sold2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // "S" must match exactly; any other stored value falls to the English branch.
        if (PlayerPrefs.GetString("_language") == "S")
        {   
            _turret.font = _sinhala_font;
            _stamina.font = _sinhala_font;
            _health.font = _sinhala_font;
            _rocket.font = _sinhala_font;
            _back.font = _sinhala_font;

            _insufficient_money.font = _sinhala_font;
            _buy_using_gem.font = _sinhala_font;

            _insufficient_money2.font = _sinhala_font;
            _buy_using_gem2.font = _sinhala_font;

            _insufficient_money3.font = _sinhala_font;
            _buy_using_gem3.font = _sinhala_font;

            _insufficient_money4.font = _sinhala_font;
            _buy_using_gem4.font = _sinhala_font;

            _already_sold1.font = _sinhala_font;
            _already_sold2.font = _sinhala_font;

            // Item labels carry their amounts and prices inside the string itself; nothing in this
            // class reads or computes those numbers.
            _turret.text = ";=jlal=j";
            _stamina.text = "cjh";
            _health.text = ",hs*a 50la re'4000";
            _rocket.text = "ñihs, 1la re'1000";
            _back.text = "wdmiq";

            _insufficient_money.text = "m%ud;j;a uqo,a fkdue;";
            _buy_using_gem.text = "fcï Ndú;fhka ñ,oS .kakjo@@@";

            _insufficient_money2.text = "m%ud;j;a uqo,a fkdue;";
            _buy_using_gem2.text = "fcï Ndú;fhka ñ,oS .kakjo@@@";

            _insufficient_money3.text = "m%ud;j;a uqo,a fkdue;";
            _buy_using_gem3.text = "fcï Ndú;fhka ñ,oS .kakjo@@@";

            _insufficient_money4.text = "m%ud;j;a uqo,a fkdue;";
            _buy_using_gem4.text = "fcï Ndú;fhka ñ,oS .kakjo@@@";

            _already_sold1.text = "oekgu;a ñ,oS f.k we;";
            _already_sold2.text = "oekgu;a ñ,oS f.k we;";
        }
        else
        {
            // The English branch mirrors the Sinhala one field for field, so every label that gets
            // a Sinhala font here gets the English font back.
            _turret.font = _english_font;
            _stamina.font = _english_font;
            _health.font = _english_font;
            _rocket.font = _english_font;
            _back.font = _english_font;

            _insufficient_money.font = _english_font;
            _buy_using_gem.font = _english_font;

            _insufficient_money2.font = _english_font;
            _buy_using_gem2.font = _english_font;

            _insufficient_money3.font = _english_font;
            _buy_using_gem3.font = _english_font;

            _insufficient_money4.font = _english_font;
            _buy_using_gem4.font = _english_font;

            _already_sold1.font = _english_font;
            _already_sold2.font = _english_font;

            _turret.text = "Turret";
            _stamina.text = "Stamina";
            // These prices are display text only; changing a real cost elsewhere will not update
            // this string.
            _health.text = "+50 Health 4000LKR";
            _rocket.text = "+1 Rocket 1000LKR";
            _back.text = "Back";

            _insufficient_money.text = "Insufficient Money";
            _buy_using_gem.text = "Buy Using Gems???";

            _insufficient_money2.text = "Insufficient Money";
            _buy_using_gem2.text = "Buy Using Gems???";

            _insufficient_money3.text = "Insufficient Money";
            _buy_using_gem3.text = "Buy Using Gems???";

            _insufficient_money4.text = "Insufficient Money";
            _buy_using_gem4.text = "Buy Using Gems???";

            _already_sold1.text = "Already Solded";
            _already_sold2.text = "Already Solded";
        }
	}
}

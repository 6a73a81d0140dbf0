/*
 * Shows a notification in the saved language at start and blanks it every three seconds. A
 * non-empty _special_noti set from outside replaces the text on each frame until disable2 clears
 * both the text and the field three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Notification_manager : MonoBehaviour {

    public Text _notification_text;
    public string _special_noti;
    public string _not;
    public string _sinhala_not;

    //Languages
    public Font _sinhala_font;
    public Font _english_font;




    void Start () {

        if (PlayerPrefs.GetString("_language") == "S")// sinhala user
        {

            _notification_text.font = _sinhala_font;
            _notification_text.text = _sinhala_not;
        }
        else // english user
        {
            _notification_text.font = _english_font;
            _notification_text.text = _not;
        }
	
	}
	
	// Update is called once per frame
	void Update () {

        // Rescheduled whenever no call is pending, so the text is blanked every three seconds for
        // the life of the object.
        if (!IsInvoking("disable"))
        {
            Invoke("disable", 3f);
        }
        if (_special_noti != string.Empty)
        {
            _notification_text.text = _special_noti;
            if (!IsInvoking("disable2"))
            {
                Invoke("disable2", 3f);
            }
        }
    }

    void disable()
    {
        _notification_text.text = string.Empty;
    }
    void disable2()
    {
        _notification_text.text = string.Empty;
        _special_noti = string.Empty;
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Bonus : MonoBehaviour {

    public Text bonus_text;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Clears the text one second after the timer was scheduled. A HeadShot that lands while
        // the timer is pending shares it, so its text may show for less than a second.
        if(!IsInvoking("disappear"))
        Invoke("disappear", 1f);
	}

    void disappear()
    {
        bonus_text.text = string.Empty;
    }

    public void HeadShot()
    {
        bonus_text.text = "Head Shot +120XP";
    }

}

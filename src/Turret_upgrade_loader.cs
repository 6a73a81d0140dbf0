/*
 * Fills the container with 17 turret upgrade buttons at scene start, giving the unlocked turret
 * sprite to as many buttons as the saved unlock count and the lock sprite to the rest.
 */
using UnityEngine;

public class Turret_upgrade_loader : MonoBehaviour {
    public GameObject levelButton;
	public GameObject button_container;
	// Use this for initialization
	private int _no_of_upgrades=17;
	private int _no_of_instantiated=1;
	public int _no_of_unloked_upgrades;
	void Start () {
        _no_of_unloked_upgrades = PlayerPrefs.GetInt("_turret_unlocks");
        for (int i = 1; i <= _no_of_upgrades; ++i)
        {
            GameObject button = Instantiate(levelButton) as GameObject;
			// The counter starts at 1 and rises only on unlocked buttons. With 3 saved unlocks,
			// buttons 1–3 unlock and 4–17 lock. A missing key reads as 0, which locks every
			// button.
			if (_no_of_instantiated<=_no_of_unloked_upgrades) {
				_no_of_instantiated=_no_of_instantiated+1;
				button.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("Turret/t1");
				button.transform.SetParent(button_container.transform, false);
			} else {
				button.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("Turret/t_lock");
				button.transform.SetParent(button_container.transform, false);
			}
        }

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

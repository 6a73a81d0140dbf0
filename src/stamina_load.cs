/*
 * At scene start, clones the button prefab 5 times for stamina upgrades and places each clone
 * under the container. Clones within the saved stamina unlock count get the stamina sprite; the
 * rest get the lock sprite.
 */
using UnityEngine;

public class stamina_load : MonoBehaviour {
    public GameObject levelButton;
	public GameObject button_container;
	// Use this for initialization
	private int _no_of_upgrades=5;
	private int _no_of_instantiated=1;
	private int _purchased_items_stamina;
	public int _no_of_unloked_upgrades;
	void Start () {
        _no_of_unloked_upgrades = PlayerPrefs.GetInt("_stamina_unlocks");
        for (int i = 1; i <= _no_of_upgrades; ++i)
        {
            GameObject button = Instantiate(levelButton) as GameObject;
			// The counter rises only for unlocked buttons. With 2 unlocks, buttons 1–2 unlock and
			// 3–5 lock; any count of 5 or more unlocks all of them.
			if (_no_of_instantiated<=_no_of_unloked_upgrades) {
				_no_of_instantiated=_no_of_instantiated+1;
				button.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("Turret/t1_stamina");
				// Passing false keeps the prefab's local position and scale relative to the
				// container instead of its world placement.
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

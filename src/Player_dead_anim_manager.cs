using UnityEngine;

/// <summary>
/// Destroys its own object 0.2 seconds after its first frame.
/// </summary>
public class Player_dead_anim_manager : MonoBehaviour {




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!IsInvoking("destruct"))
        {
            Invoke("destruct", 0.2f);
        }
	}

    void destruct()
    {
        Destroy(this.gameObject);
    }
}

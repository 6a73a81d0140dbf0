using UnityEngine;

public class FX_Manager : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The effect object is removed 1.5 s after its first frame.
        if (!IsInvoking("FX_Destroyer"))
            Invoke("FX_Destroyer", 1.5f);
	}

    void FX_Destroyer()
    {
        Destroy(gameObject);
    }
}

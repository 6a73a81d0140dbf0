using UnityEngine;
using UnityEngine.Advertisements;

public class Add_controller : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void ShowAd()
    {
        // Shows the default placement only when an ad is already loaded. Otherwise the call does
        // nothing and nothing retries it.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}

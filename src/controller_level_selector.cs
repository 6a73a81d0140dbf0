using UnityEngine;
using UnityEngine.SceneManagement;
public class controller_level_selector : MonoBehaviour {
	// Use this for initialization
	public UnityEngine.UI.Text _rupee;
	public UnityEngine.UI.Text _gem;



	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		// Checked before the labels refresh; LoadScene takes effect after this frame.
		if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("Shop"))
			SceneManager.LoadScene("shop");
		
		// Re-read every frame so balances changed elsewhere show at once.
		_rupee.text=PlayerPrefs.GetInt("_rupees").ToString()+" LKR";
		_gem.text=PlayerPrefs.GetInt("_gems").ToString();
		
	}
}

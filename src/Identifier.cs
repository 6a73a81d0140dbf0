using UnityEngine;

public class Identifier : MonoBehaviour
{

    /// <summary>
    /// Public flag; nothing in this class reads or sets it.
    /// </summary>
    public bool _is_survival_mode_running;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}

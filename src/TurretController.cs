using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only a GameObject reference, go, assigned in the inspector.
/// </summary>
public class TurretController : MonoBehaviour {

    public GameObject go;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {

       
    }
}

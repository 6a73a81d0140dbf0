using UnityEngine;

public class Character_Controller : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Touching a Wall zeroes both linear and angular velocity, so the body stops instead of
    /// bouncing or spinning off.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("Wall"))
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            Debug.Log("Hit");
        }
    }
}

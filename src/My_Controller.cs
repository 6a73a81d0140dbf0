using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(Rigidbody))] // Auto-add a Rigidbody component if it doesn't already exist in the Hierarchy
public class My_Controller : MonoBehaviour {
    public Vector3 speed;

    //camera that drives the player's facing
    private MouseController cam;

    // Use this for initialization
    void Start () {

        //Find the camera
        cam = GameObject.FindWithTag("PlayerCamera").GetComponent<MouseController>();
    }
	
    /// <summary>
    /// Turns the player to the camera's yaw, then moves relative to that facing. Both axes use
    /// speed.x, and the other speed components are not read. In FixedUpdate, Time.deltaTime returns
    /// the fixed step.
    /// </summary>
    void FixedUpdate()
    {
		//For the time being, the player is allowed to change directions sharply
		transform.rotation = Quaternion.Euler(0, cam.CurrentCoord.y, 0);

		//Move player forward or backwards along the vertical axis
		transform.Translate(Vector3.forward * CrossPlatformInputManager.GetAxis ("Vertical") * speed.x * Time.deltaTime);

		//Move player left or right along the horizontal axis
		transform.Translate(Vector3.right * CrossPlatformInputManager.GetAxis ("Horizontal") * speed.x * Time.deltaTime);
		
    }
    void OnCollisionEnter(Collision collision)
    {
        
    }
}

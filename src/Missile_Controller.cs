using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

/// <summary>
/// Fires rockets from a stock kept in PlayerPrefs, shown against a display cap of 10.
/// </summary>
public class Missile_Controller : MonoBehaviour {

    //Available to change
    public Transform MuzzleTransform;
    public GameObject Bullet;


    Quaternion bulletRotation = new Quaternion(0.7f, 0, 0, 0.7f);
    GameObject InstantiatedBullet;
	int no_of_rockets_have;
	public Text rocket;


	// Use this for initialization
	void Start () {

		no_of_rockets_have = PlayerPrefs.GetInt ("_rockets_have");

		rocket.text = no_of_rockets_have.ToString () + "/10";



	}
	
	// Update is called once per frame
	void Update () {

		rocket.text = no_of_rockets_have.ToString () + "/10";
		

		// The stock is reduced and saved at once, before the delayed shot spawns, so a used rocket
		// stays used even if the scene ends during the delay.
		if (CrossPlatformInputManager.GetButtonUp("Rocket") && no_of_rockets_have>0)
		{

			no_of_rockets_have--;
			PlayerPrefs.SetInt ("_rockets_have", no_of_rockets_have);
			//If fire is pressed, run the DelayedShots Coroutine
			StartCoroutine("DelayedShots", 0.2f); //Actual shooting happens in the coroutine below
		}



	}

    /// <summary>
    /// Waits Delay seconds, then spawns one projectile moving at 150 units per second along the
    /// muzzle's forward direction.
    /// </summary>
    IEnumerator DelayedShots(float Delay)
    {
        yield return new WaitForSeconds(Delay); //Wait for seconds 

        //Create fake bullet
        InstantiatedBullet = Instantiate(Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;

        //Add velocity
        InstantiatedBullet.GetComponent<Rigidbody>().velocity = MuzzleTransform.TransformDirection(Vector3.forward * 150);



        //Stop the coroutine
        yield break;
    }



    void OnGUI()
    {

    }


}

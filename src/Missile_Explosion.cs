using UnityEngine;

/// <summary>
/// Rocket projectile that explodes when it hits a tagged object, or on its own after 3 seconds.
/// </summary>
public class Missile_Explosion : MonoBehaviour {

    public GameObject explosion_prefab;
    Transform myTransform;
	public AudioSource _trailer_sound;
    
	
	// Use this for initialization
	void Start () {
	
		_trailer_sound.Play ();

	}
	/// <summary>
	/// IsInvoking keeps the timeout from being queued again on every frame.
	/// </summary>
	void Update(){
		if (!IsInvoking ("auto_Destruct")) {
			Invoke ("auto_Destruct", 3f);
		}
	}
	/// <summary>
	/// Timeout path, so a rocket that hits nothing still detonates where it is.
	/// </summary>
	void auto_Destruct(){
		_trailer_sound.Stop ();

		myTransform = this.transform;

		//Instantiate the explosion
		Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

		//Destroy the projectile
		Destroy(gameObject);


	}

	/// <summary>
	/// Only the tags ground, enemy, head, zombie and z_head cause an explosion. Any other contact
	/// leaves the rocket flying with its trail sound already stopped.
	/// </summary>
	void OnCollisionEnter(Collision collision)
    {
		_trailer_sound.Stop ();

        //Get the position of the projectile
        myTransform = this.transform;

        //Check what the projectile has hit, and if so, instantiate an explosion effect
        if (collision.gameObject.CompareTag("ground"))
        {
            //Instantiate the explosion
            Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

            Debug.Log("Hit");

            //Destroy the projectile
            Destroy(gameObject);
        }
		else if (collision.gameObject.CompareTag("enemy"))
		{
			//Instantiate the explosion
			Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

			Debug.Log("Hit");

			//Destroy the projectile
			Destroy(gameObject);
		}
		else if (collision.gameObject.CompareTag("head"))
		{
			//Instantiate the explosion
			Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

			Debug.Log("Hit");

			//Destroy the projectile
			Destroy(gameObject);
		}
		else if (collision.gameObject.CompareTag("zombie"))
		{
			//Instantiate the explosion
			Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

			Debug.Log("Hit");

			//Destroy the projectile
			Destroy(gameObject);
		}
		else if (collision.gameObject.CompareTag("z_head"))
		{
			//Instantiate the explosion
			Instantiate(explosion_prefab, myTransform.position, myTransform.rotation);

			Debug.Log("Hit");

			//Destroy the projectile
			Destroy(gameObject);
		}
    }
}

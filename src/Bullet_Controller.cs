/*
 * Gives a fired bullet a limited life: it removes itself 2.5 seconds after its first frame, or at
 * once on hitting a tagged surface, spawning a blood effect when the tag marks a body. Damage is
 * not applied here; the hit object's own collision script does that.
 */
using UnityEngine;

public class Bullet_Controller : MonoBehaviour
{
    public GameObject BloodSplatter;

    Transform myTransform;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        // The IsInvoking guard stops each frame from queueing another call, so the timer runs from
        // the first Update instead of restarting.
        if (!IsInvoking("DestroyBullet"))
            Invoke("DestroyBullet", 2.5f);
	}

    void OnCollisionEnter(Collision collision)
    {
        // The enemy, zombie, z_head and head branches differ only in the text they log.
        if (collision.gameObject.CompareTag("enemy"))
        {
            myTransform = transform;
            Instantiate(BloodSplatter, myTransform.position, myTransform.rotation);
            Debug.Log("Hit");

            Destroy(gameObject);
            
        }

        // Ground hits destroy the bullet without blood; any other tag is ignored and the bullet
        // lives on until the timer fires.
        if (collision.gameObject.CompareTag("ground"))
        {
            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("zombie"))
        {
            myTransform = transform;
            Instantiate(BloodSplatter, myTransform.position, myTransform.rotation);
            Debug.Log("Hit");

            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("z_head"))
        {
            myTransform = transform;
            Instantiate(BloodSplatter, myTransform.position, myTransform.rotation);
            Debug.Log("Hit");

            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("head"))
        {
            myTransform = transform;
            Instantiate(BloodSplatter, myTransform.position, myTransform.rotation);
            Debug.Log("Head Shot");

            Destroy(gameObject);
        }
    }

    void DestroyBullet()
    {
        Destroy(gameObject);
    }
}

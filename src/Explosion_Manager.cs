/*
 * Blast effect: when it becomes active it damages nearby enemy and zombie colliders once, plays
 * its sound in Start and removes itself half a second after its first frame.
 */
using UnityEngine;

public class Explosion_Manager : MonoBehaviour
{
    Transform myTransform;

    public AudioSource _explosion;

	// Use this for initialization
	void Start ()
    {
        _explosion.Play();
	}
	
	/// <summary>
	/// OnEnable runs before Start, so the damage lands on the frame the object appears.
	/// </summary>
	void OnEnable()
    {
        myTransform = transform;
        AreaDamageEnemies(myTransform.position, 250.0f, 25f);
	}

	// Update is called once per frame
	void Update ()
    {
        if (!IsInvoking("Destroyer"))
            Invoke("Destroyer", 0.5f);
	}

    void Destroyer()
    {
        Destroy(gameObject);
    }

    void AreaDamageEnemies(Vector3 location, float radius, float damage)
    {
        Debug.Log("Function Called");
        // A collider carrying both scripts takes both kinds of damage.
        Collider[] hitColliders = Physics.OverlapSphere(location, radius);
        foreach (Collider hit in hitColliders)
        {

            Enemy_CollisionManager enemy = hit.GetComponent<Enemy_CollisionManager>();
            Zombie_collision_manager zombie = hit.GetComponent<Zombie_collision_manager>();

            if (enemy != null)
            {
                float proximity = (location - enemy.transform.position).magnitude;
                // Damage falls off linearly with distance from the blast centre over the 250
                // radius. Example: an enemy 125 away gives effect 0.5, so 10 damage, or 5 for a
                // zombie; at the centre it is the full 20 or 10. Distance is measured to the
                // script's transform, not the hit point.
                float effect = 1 - (proximity / radius);

                enemy.DoDamage(20 * effect);
                Debug.Log("Explosion Damage");
            }

            if (zombie != null)
            {
                float proximity = (location - zombie.transform.position).magnitude;
                float effect = 1 - (proximity / radius);

                zombie.DoDamage(10 * effect);
                Debug.Log("Explosion Damage");
            }
        }
    }
}

/*
 * Body hit-box on a child of the zombie: each collision with a "Bullet" object takes 10 from the
 * parent Zombie_AI's _health, and the capsule collider turns off once the parent is dead.
 */
using UnityEngine;

public class Zombie_collision_manager : MonoBehaviour {
    
    // Use this for initialization
	void Start () {
	
	}
    
	// Update is called once per frame
	void Update () {
        if (transform.parent.gameObject.GetComponent<Zombie_AI>().isDead)
        {
            GetComponent<CapsuleCollider>().enabled = false;
        }
	}
    public void DoDamage(float damage)
    {
        transform.parent.gameObject.GetComponent<Zombie_AI>()._health -= damage;
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Bullet"))
        {
            Debug.Log("Hit");
            DoDamage(10);
        }
    }
   }

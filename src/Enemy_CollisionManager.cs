/*
 * Body-hit counterpart of Cyclop_Head: a bullet hit takes 10 health from the parent Enemy_AI, and
 * the collider turns off once that parent is dead. Explosion_Manager also calls DoDamage with
 * scaled amounts.
 */
using UnityEngine;

public class Enemy_CollisionManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.parent.gameObject.GetComponent<Enemy_AI>().isDead)
        {
            GetComponent<CapsuleCollider>().enabled = false;
        }

    }

    public void DoDamage(float damage)
    {
        transform.parent.gameObject.GetComponent<Enemy_AI>().Health -= damage;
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

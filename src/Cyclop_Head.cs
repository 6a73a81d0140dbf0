/*
 * Handles bullet hits on a head collider under an Enemy_AI parent: each hit flashes the headshot
 * image for 0.35 seconds, takes 50 health from the parent and adds one headshot and 100 cash to
 * the level statistics.
 */
using UnityEngine;

using UnityEngine.UI;

public class Cyclop_Head : MonoBehaviour
{
    public Image imgHeadshot;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Once the parent is dead the collider is switched off, so later bullets stop counting as
	    // headshots.
	    if (transform.parent.gameObject.GetComponent<Enemy_AI>().isDead)
        {
            GetComponent<CapsuleCollider>().enabled = false;
        }
	}

    public void DoDamage(float damage)
    {
        transform.parent.gameObject.GetComponent<Enemy_AI>().Health -= damage;

        GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._no_of_headshots++;
        GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._earned_cash += 100;
    }

    void Effect()
    {
        imgHeadshot.fillAmount = 1;

        // A second hit within 0.35 seconds does not push back the pending hide call.
        if(!IsInvoking("destroy"))
        Invoke("destroy", 0.35f);
    }

    void destroy()
    {
        imgHeadshot.fillAmount = 0;
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.CompareTag("Bullet"))
        {
            Effect();
            DoDamage(50);
       
        }
    }
}

/*
 * Head hit-box on a child of the zombie: a "Bullet" collision flashes the headshot image for 0.35
 * s and takes 25 from the parent's _health. Each headshot also adds to the headshot count and cash
 * of the survival manager (200 each) or the mission manager (100 each).
 */
using UnityEngine;
using UnityEngine.UI;
public class Zombie_head : MonoBehaviour {
    public Image imgHeadshot;


	// Use this for initialization
	void Start () {
        imgHeadshot.fillAmount = 0f;
	}
	
	// Update is called once per frame
	void Update () {
	    if (transform.parent.gameObject.GetComponent<Zombie_AI>().isDead)
        {
            GetComponent<CapsuleCollider>().enabled = false;
        }
	}

    void Effect()
    {
        imgHeadshot.fillAmount = 1f;
        // Back-to-back headshots don't stack resets, so the image clears 0.35 s after the first.
        if (!IsInvoking("destroy"))
            Invoke("destroy", 0.35f);
    }

    void destroy()
    {
        imgHeadshot.fillAmount = 0f;
    }

    public void DoDamage(float damage)
    {
       transform.parent.gameObject.GetComponent<Zombie_AI>()._health -= damage;
        if (GameObject.Find("Survival_manager").GetComponent<Identifier>()._is_survival_mode_running)
        {
            GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._no_of_headshots++;
            GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._earned_cash += 200;
        }
        else
        {
            GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._no_of_headshots++;
            GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._earned_cash += 100;
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("Bullet"))
        {
            Effect();
            DoDamage(25);
        }
       
    }


}

/*
 * Drives one zombie: it reads sound and level settings from PlayerPrefs at start and sets health
 * by level, then each frame turns toward the object tagged "Turret", walks forward until within
 * maxdistance, and attacks by scheduling DoDamage. Hit-box components on its children lower
 * _health from outside, and check_Health turns that into the bar fill and isDead. Once dead,
 * Update plays the fall animation and schedules StopANimating, which destroys the zombie and adds
 * one kill to the survival or mission manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class Zombie_AI : MonoBehaviour
{
    public Transform target;
    public int moveSpeed;
    public int rotationSpeed;
    public int maxdistance;
    private Transform myTransform; 
    public float _health;
    public float _max_health;
    private float Turret_Health;
    public Image Health_Bar;
    public bool isDead;
    private float Delay;
    private bool isFirsttime;
    public AudioSource _dead_sound_clip;
    public AudioSource _attack_sound_clip;
    private bool _is_counted;
    public int _music_state;
    public int _effect_state;
    void OnEnable()
    {
        // Spawned copies carry the "(Clone)" suffix, and stripping it gives them the prefab's
        // name.
        this.name = this.name.Replace("(Clone)", string.Empty);
        // Re-resolves the target on every enable. An object tagged "Turret" must exist, or this
        // throws.
        target = GameObject.FindGameObjectWithTag("Turret").transform;
        this.GetComponent<Animation>().enabled = true;
    }

    void Awake()
    {   

      myTransform = transform;

    }

    void DoDamage()
    {
        // Turret_Health is cached in Update. When it is already at or below zero, the turret's
        // health is pinned to 0 rather than lowered further.
        if (Turret_Health<=0)
        {
            GameObject.Find("Turret").GetComponent<PlayerStats>().Health = 0;
        }
        else
        {
            GameObject.Find("Turret").GetComponent<PlayerStats>().Health -= 8;
            GameObject.Find("Turret").GetComponent<PlayerStats>().isHit = true;
        }
        
        // With isFirsttime cleared, Update picks the 1.4 s delay for every following hit.
        isFirsttime = false;
    }

	// Use this for initialization
	void Start () {
        _is_counted = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, and an effect state of 0 mutes both
        // clips in Update.
        _music_state = PlayerPrefs.GetInt("_music_state");
        _effect_state = PlayerPrefs.GetInt("_effect_state");  
        // In survival mode the level stays the highest unlocked one; otherwise the current mission
        // replaces it.
        int level = PlayerPrefs.GetInt("_level_unlocked");
        if (GameObject.Find("Survival_manager").GetComponent<Identifier>()._is_survival_mode_running) { }
        else
        {
            level = GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._current_mission;
        }
        // Level 3 gives 30 health, level 7 gives 40 and level 10 gives 50.
        if (level <= 5)
        {
            _health = 30;
        }
        else if (level > 5 && level <= 8)
        {
            _health = 40; 
        }
        else if (level==10)
        {
            _health = 50;
        }
        // _max_health is the bar's denominator, so a zombie at 15 of 30 shows a half-filled bar.
        _max_health = _health;
        target = GameObject.FindGameObjectWithTag("Turret").transform;
	}

    void check_Health()
    {
        Health_Bar.fillAmount = _health / _max_health;
        if (_health <= 0)
        {
            _health = 0;
            isDead = true;
        }
    }
	// Update is called once per frame
	void Update () {
        // This runs every frame, so a change to _effect_state takes effect on the next frame.
        if (_effect_state == 0)
        {
            _dead_sound_clip.enabled = false;
            _attack_sound_clip.enabled = false;
        }
        else
        {
            _dead_sound_clip.enabled = true;
            _attack_sound_clip.enabled = true;
        }
	    check_Health();
        // The turret's health is cached here for DoDamage, which reads it when the delayed call
        // fires.
        Turret_Health = GameObject.Find("Turret").GetComponent<PlayerStats>().Health;
        Debug.DrawLine(target.position, myTransform.position, Color.red);
        if (!isDead)
        {
            // The Slerp factor is rotationSpeed times the frame time, so rotationSpeed 5 at 60 fps
            // turns about a twelfth of the remaining angle each frame.
            myTransform.rotation = Quaternion.Slerp(myTransform.rotation,
           Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        }
        if (Vector3.Distance(target.position, myTransform.position) > maxdistance)
        {
            if (!isDead)
            {
                // Movement follows the facing set above, so moveSpeed 2 covers 2 units per second
                // toward the turret.
                myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
            }
            else
            {
                GetComponent<Animation>().CrossFade("back_fall");
                 if (!_dead_sound_clip.isPlaying)
                {
                    _dead_sound_clip.Play();
                }
                // Update reaches this on every frame while dead, so StopANimating is scheduled
                // many times.
                Invoke("StopANimating", 1.4f);
            }
          

        }
        else
        {
            // Within attack range the rigidbody's motion is zeroed so physics pushes don't move
            // the zombie.
            transform.GetComponentInChildren<Rigidbody>().velocity = Vector3.zero;
            transform.GetComponentInChildren<Rigidbody>().angularVelocity = Vector3.zero;
            if (!isDead)
            {
                GetComponent<Animation>().CrossFade("attack");

                if (!_attack_sound_clip.isPlaying)
                {
                    _attack_sound_clip.Play();
                }

                if (isFirsttime)
                {
                    Delay = 0.7f;
                }
                else
                {
                    Delay = 1.4f;                
                }
                // Only one hit is pending at a time, so an attacking zombie removes 8 health about
                // every 1.4 s.
                if (!IsInvoking("DoDamage"))
                    Invoke("DoDamage", Delay);
            }
            else if (isDead)
            {                       
                // A dead zombie's pending hit is dropped.
                CancelInvoke("DoDamage");
                GetComponent<Animation>().CrossFade("back_fall");

                
                if (!_dead_sound_clip.isPlaying)
                {
                    _dead_sound_clip.Play();
                }
               
                // On death the capsule collider gives way to the box collider.
                GetComponent<CapsuleCollider>().enabled = false;
                
               GetComponent<BoxCollider>().enabled = true;
                Invoke("StopANimating", 1.4f);
            }
        }
    }

  

    void StopANimating()
    {
        this.GetComponent<Animation>().enabled = false;
        // Destroy takes effect at the end of the frame, so the kill counting below still runs.
        Destroy(this.gameObject);
        // _is_counted keeps the repeated StopANimating calls from counting one zombie more than
        // once.
        if (!_is_counted)
        {
            if (GameObject.Find("Survival_manager").GetComponent<Identifier>()._is_survival_mode_running)
            {
                GameObject.Find("Survival_manager").GetComponent<Survival_manager>()._kill_count++;
            }
            else
            {
                GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._kill_count++;
            }
            _is_counted = true;
        }
    }
    void OnCollisionEnter(Collision collider)
    {
        // Touching another "enemy" zeroes this zombie's motion so zombies don't shove each other.
        if (collider.gameObject.CompareTag("enemy"))
        {
            transform.GetComponentInChildren<Rigidbody>().velocity = Vector3.zero;
            transform.GetComponentInChildren<Rigidbody>().angularVelocity = Vector3.zero;
        }
    }
}

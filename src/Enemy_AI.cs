/*
 * Drives one enemy that turns toward the object tagged "Turret", walks forward until it is within
 * maxdistance, then plays its attack and schedules DoDamage, which takes 15 from the turret's
 * PlayerStats health. Each Update first runs check_Health, which refreshes the health bar and sets
 * isDead once Health reaches zero. isDead then switches the enemy to its death sound and animation
 * and schedules StopANimating. StopANimating destroys the object and raises the level's kill
 * count, and _is_counted keeps that count from rising more than once per instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;   


public class Enemy_AI : MonoBehaviour
{
	public Transform target;
	public int moveSpeed;
	public int rotationSpeed;
	public int maxdistance;
	public Texture Texture1;
	public Texture Texture2;

	private float Delay;
	private bool isFirsttime;
	
	private Transform myTransform;



	public  bool isDead;
	private float Turret_Health;
	public float Health;
	public UnityEngine.UI.Image Health_Bar;
	public float maxHealth;
	public AudioSource _attack;
	public AudioSource _dead;

	public int _music_state;
	public int _effect_state;
	private bool _is_counted;
	
	void Awake()
	{
		myTransform = transform;
	}
	void Start()
	{
		_is_counted = false;
		_music_state = PlayerPrefs.GetInt( "_music_state" );
		_effect_state = PlayerPrefs.GetInt("_effect_state");
		target = GameObject.FindGameObjectWithTag( "Turret" ).transform;

		isFirsttime = true;
		isDead = false;
		// Missions 5, 8 and 10 give 250, 350 and 450 health, and any other mission gives 350.
		int mission = GameObject.Find( "Level_statistics_manager" ).GetComponent<Level_stats_manager>()._current_mission;
		if(mission == 5)
		{
			Health = 250;
		}
		else
		if(mission == 8)
		{
			Health = 350;
		}
		else
		if(mission == 10)
		{
			Health = 450;
		}
		else Health = 350;
		// maxHealth keeps the starting value so check_Health can scale the bar; for example, 175
		// of 350 fills it halfway.
		maxHealth = Health;
		Delay  = 0.75f; 

		GetComponent<Animation>().enabled = true;
	}

	void Update()
	{
		// With the effects setting at 0, both sounds are disabled every frame; any other value
		// enables them.
		if (_effect_state == 0)
		{
			_dead.enabled = false;
			_attack.enabled = false;
		}
		else
		{
			_dead.enabled = true;
			_attack.enabled = true;
		}

		check_Health();

		// The turret's health is cached here each frame, and DoDamage reads this copy rather than
		// the live value.
		Turret_Health = GameObject.Find( "Turret" ).GetComponent<PlayerStats>().Health;

		Debug.DrawLine(target.position, myTransform.position, Color.red);
		
		if(!isDead)
		{
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, 
			                                        Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		}

		
		
		if(Vector3.Distance(target.position, myTransform.position) > maxdistance)
		{
			if(!isDead)
			{
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

			}
			else
			{ 
				if( !_dead.isPlaying )
				_dead.Play();
				GetComponent<Animation>().CrossFade("death");
				Invoke("StopANimating", 1.6f);
			}
		}
		else 
			if(!isDead)
		{	
			if( !_attack.isPlaying )
			_attack.Play();
			GetComponent<Animation>().CrossFade("attack_2");
			// The first hit lands after 0.75 seconds and later ones after 1.5, since DoDamage
			// clears isFirsttime; the IsInvoking check keeps at most one hit pending.
			if(isFirsttime)
			{
				Delay  = 0.75f;
			}
			else
			{
				Delay = 1.5f;
			}
			if(!IsInvoking("DoDamage"))	
			{
				Invoke("DoDamage",Delay );
			}
		}

		else if(isDead)
		{
			// A dead enemy's pending hit is dropped.
			CancelInvoke("DoDamage");
			if( !_dead.isPlaying )
				_dead.Play();
			GetComponent<Animation>().CrossFade("death");
			GetComponent<CapsuleCollider>().enabled = false;
			GetComponent<BoxCollider>().enabled = true;
			Invoke("StopANimating", 1.6f);		
		}
		
		
	}
	
	/// <summary>
	/// Resets the per-life state so a re-enabled object starts alive with a quick first hit; health
	/// is not reset here.
	/// </summary>
	void OnEnable()
	{
		name = name.Replace("(Clone)", string.Empty);
		target = GameObject.FindGameObjectWithTag( "Turret" ).transform;
		isFirsttime = true;
		isDead = false;
		
		Delay  = 0.75f; 
		
		GetComponent<Animation>().enabled = true;
	}
	
	void DoDamage()
	{
			// When the cached health is already zero or less, the turret's health is pinned at 0
			// and isHit is not set.
			if( Turret_Health <= 0 )
			{
				GameObject.Find( "Turret" ).GetComponent<PlayerStats>().Health = 0;
			}
			else
			{
				GameObject.Find( "Turret" ).GetComponent<PlayerStats>().Health -= 15;
				GameObject.Find( "Turret" ).GetComponent<PlayerStats>().isHit = true;
			}
			isFirsttime = false;
	
	}
	
	void StopANimating()
	{
		GetComponent<Animation>().enabled = false;
		Destroy(this.gameObject );
		if( !_is_counted )
		{
			GameObject.Find( "Level_statistics_manager" ).GetComponent<Level_stats_manager>()._kill_count++;
			_is_counted = true;
		}
	}

	void check_Health()
	{
		Health_Bar.fillAmount = Health/maxHealth;
		Debug.Log ("Enemy Damaged");
		if(Health <= 0)
		{
			Health = 0;
			isDead = true;
			Debug.Log("You're Dead");
			
		}
		
	}
	
	void OnGUI()
	{
	}
}

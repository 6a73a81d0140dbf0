/*
 * Drives a multi-barrel turret from the cross-platform input buttons. Each frame, Update spins all
 * eighteen muzzle objects while Shoot is held, spends a stamina value loaded from PlayerPrefs,
 * refills it after release, and updates a stamina bar and a pause panel. On every frame that Shoot
 * is held with stamina left, Update starts the DelayedShots coroutine by name. That coroutine
 * switches on the muzzle renderers for the saved turret level, waits, spawns one moving bullet per
 * active barrel and hides those renderers again. The level is read once in Start and selects
 * between 1 and 18 barrels; any other value spawns no bullets. Update and the coroutine share the
 * isRunning flag, the level and the muzzle references, and the Time.timeScale set by the pause and
 * resume buttons also governs the coroutine's wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
/* 
 * Script controls all specified turret weapons in game.
 */
public class WeaponController : MonoBehaviour {	
	/// <summary>
	/// Raised by one at the end of each DelayedShots run that gets past its wait, whatever the
	/// turret level. It therefore counts finished volleys, not bullets: at level 4, ten finished
	/// runs leave it at 10 after forty bullets were spawned. A run that is stopped by name during
	/// its wait never reaches the increment.
	/// </summary>
	private int Counter;
	// declaring muzzleLevel integer;
	private int muzzleLevel;
	// declaring all neccessery muzzle transform nesses equal to no of barrels;
	public Transform MuzzleTransform;
	/// <summary>
	/// Spawn points for bullets. Bullet k of a volley starts at the k-th transform here; the
	/// unnumbered MuzzleTransform is the first, followed by MuzzleTransform2 onward. Level n reads
	/// the transforms up to the one numbered n and no further. A scene saved at level 3 therefore
	/// needs only the first three assigned for DelayedShots to run, because Update never touches
	/// these fields.
	/// </summary>
	public Transform MuzzleTransform2;
	public Transform MuzzleTransform3;
	public Transform MuzzleTransform4;
	public Transform MuzzleTransform5;
	public Transform MuzzleTransform6;
	public Transform MuzzleTransform7;
	public Transform MuzzleTransform8;
	public Transform MuzzleTransform9;
	public Transform MuzzleTransform10;
	public Transform MuzzleTransform11;
	public Transform MuzzleTransform12;
	public Transform MuzzleTransform13;
	public Transform MuzzleTransform14;
	public Transform MuzzleTransform15;
	public Transform MuzzleTransform16;
	public Transform MuzzleTransform17;
	/// <summary>
	/// Read only by the level 18 branch of DelayedShots, which is the sole branch that spawns
	/// eighteen bullets.
	/// </summary>
	public Transform MuzzleTransform18;
	// declaring all neccessesery muzzle gameobject that are transform nesses are connected to;
	public GameObject muzzle;
	/// <summary>
	/// Muzzle objects whose MeshRenderer is switched on and off. Their numbering runs one behind
	/// the spawn points: the object for bullet k is the one numbered k-1, and the unnumbered muzzle
	/// serves bullet 1. So level 2 lights muzzle and muzzle1 while spawning at MuzzleTransform and
	/// MuzzleTransform2. Unlike the transforms, all eighteen must be assigned and must carry a
	/// MeshRenderer at every level. Update rotates all of them on each firing frame and hides all
	/// of them when stamina runs out.
	/// </summary>
	public GameObject muzzle1;
	public GameObject muzzle2;
	public GameObject muzzle3;
	public GameObject muzzle4;
	public GameObject muzzle5;
	public GameObject muzzle6;
	public GameObject muzzle7;
	public GameObject muzzle8;
	public GameObject muzzle9;
	public GameObject muzzle10;
	public GameObject muzzle11;
	public GameObject muzzle12;
	public GameObject muzzle13;
	public GameObject muzzle14;
	public GameObject muzzle15;
	public GameObject muzzle16;
	/// <summary>
	/// Only the level 18 branch of DelayedShots shows or hides this object. Update still rotates it
	/// on every firing frame, and the out-of-stamina path still hides it, at every level.
	/// </summary>
	public GameObject muzzle17;
	// declares bullet gameObject;
	public GameObject Bullet;
	// declares instantiated bullet as gameObject;
	private GameObject InstantiatedBullet;
	// sound tracks; 
	public AudioSource _fire_sound_track;
	/// <summary>
	/// Played once near the end of every DelayedShots run, after that run's bullets are spawned.
	/// With held fire at 60 frames per second, this is about sixty Play calls a second, each
	/// restarting the clip from its start.
	/// </summary>
	public AudioSource _bullet_shell;
	/// <summary>
	/// Warning track for an empty stamina bar. It is started from the out-of-stamina branch of
	/// Update and never stopped by this class, so once started it plays to its end.
	/// </summary>
	public AudioSource _low_stamina;
	/// <summary>
	/// Remaining fire time, in seconds of scaled time. Update subtracts Time.deltaTime on each
	/// frame that starts a volley and adds it back on idle frames, so one unit buys one second of
	/// held Shoot. It is forced back to 0 only in the out-of-stamina branch.
	/// </summary>
	private float stamina;
	/// <summary>
	/// Ceiling for refills and the denominator of the bar fill. It is fixed in Start to the stamina
	/// just loaded, so the bar begins full and the cap never changes during the scene.
	/// </summary>
	private float max_stamina;
	/// <summary>
	/// Set true on each frame that starts a volley and set false only when Shoot is released. While
	/// it is true, the refill step in Update is skipped. Holding Shoot after stamina reaches zero
	/// leaves it true, so refilling waits until the button is let go.
	/// </summary>
	private bool is_shooting;
	/// <summary>
	/// Image whose fillAmount Update overwrites every frame with stamina divided by max_stamina.
	/// </summary>
	public Image stamina_bar;
	/// <summary>
	/// Panel shown and hidden by changing alpha, interactable and blocksRaycasts as a set. Because
	/// they are changed together, the hidden panel neither shows, answers input nor catches touches
	/// meant for the scene.
	/// </summary>
	public CanvasGroup pause_menu;
	/// <summary>
	/// Played by both the pause and the resume branch. AudioSource playback does not depend on
	/// Time.timeScale, so the sound is heard even on the frame the game freezes at scale 0.
	/// </summary>
	public AudioSource _button_touch;
	// Use this for initialization;
	void Start () {
		// retrieves data from playerprefs and defines variables;
		stamina = PlayerPrefs.GetFloat("_player_stamina_level");

		// Copies the loaded value before any drain, so the cap equals whatever was saved. When the
		// key is absent, GetFloat returns 0 and both fields stay 0, so every Shoot frame goes
		// straight to the out-of-stamina branch. The level read below likewise defaults to 0 when
		// its key is absent, and 0 matches no branch of DelayedShots.
		max_stamina = stamina;
		// retrieves upgraded turret power level;
		muzzleLevel = PlayerPrefs.GetInt("_turret_upgraded_no");
	}
	// controls muzzle rotation rate;
	float muzzleRate = 1.0f;
	// controls bullet rate;
	float fireRate = 0.5f;
	// instantiates bullet rotation value;
	Quaternion bulletRotation = new Quaternion(0.7f, 0.0f, 0.0f, 0.7f);
	/// <summary>
	/// The pause handler clears this and the resume handler sets it again. DelayedShots shows the
	/// muzzle flashes only while it is true; its bullet and sound steps run either way.
	/// </summary>
	bool isRunning = true;
	/// <summary>
	/// Runs once per rendered frame, including while paused, since a timeScale of 0 stops the
	/// scaled clock but not Update. Its steps run in a fixed order: pause button, firing, release,
	/// refill, bar, resume. The firing test compares Time.time, the scaled seconds since start-up,
	/// with fireRate 0.5, which nothing changes. It therefore only holds Shoot back during the
	/// first half second; after that, the button alone starts a volley on every frame it is held.
	/// Because deltaTime is 0 while paused, rotation, drain and refill all freeze then.
	/// </summary>
	void Update () {
		// GetButtonUp is true only on the frame the Paush button is released, so one tap pauses
		// once. Tapping it again while paused repeats the same assignments and does not toggle
		// back.
		if (CrossPlatformInputManager.GetButtonUp ("Paush")) {
			// A scale of 0 makes Time.deltaTime 0 and stops Time.time. It also holds the
			// WaitForSeconds inside DelayedShots, so runs already waiting stay suspended until
			// resume. Runs started while paused with Shoot held keep piling up without draining
			// stamina, and all of them fire once the scale returns to 1.
			Time.timeScale = 0;
			_button_touch.Play ();
			// Nothing in Update reads this flag; its only effect is to stop DelayedShots from
			// showing flashes until the resume handler sets it back.
			isRunning = false;
			// Raising alpha alone would only make the panel visible. The next two assignments let
			// its controls receive input and let it block raycasts to what lies behind it.
			pause_menu.alpha = 1;
			pause_menu.interactable = true;
			pause_menu.blocksRaycasts = true;
		} 
		// if fire button is down and time since this frame + fire rate gets greater than fire rate then;
		if (CrossPlatformInputManager.GetButton("Shoot") && Time.time > fireRate)
		{
			// rotates muzzles per frame in up axis defined by muzzle rate;
			muzzle.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			// Rotate takes Euler degrees about the object's own axes. A muzzleRate of 1.0 times
			// deltaTime therefore turns each muzzle 1 degree per second of held fire, about 0.017
			// degrees in a frame at 60 frames per second. The sign follows a fixed pattern: every
			// third object starting from muzzle1 (muzzle1, muzzle4, muzzle7, muzzle10, muzzle13,
			// muzzle16) turns the opposite way.
			muzzle1.transform.Rotate(Vector3.up * -muzzleRate *  Time.deltaTime);
			muzzle2.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle3.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle4.transform.Rotate(Vector3.up * -muzzleRate *  Time.deltaTime);
			muzzle5.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle6.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle7.transform.Rotate(Vector3.up * -muzzleRate *  Time.deltaTime);
			muzzle8.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle9.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle10.transform.Rotate(Vector3.up * -muzzleRate *  Time.deltaTime);
			muzzle11.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle12.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle13.transform.Rotate(Vector3.up * -muzzleRate *  Time.deltaTime);
			muzzle14.transform.Rotate(Vector3.up * muzzleRate *  Time.deltaTime);
			muzzle15.transform.Rotate(Vector3.up * muzzleRate * Time.deltaTime);
			muzzle16.transform.Rotate(Vector3.up * -muzzleRate * Time.deltaTime);
			// All eighteen turn on every firing frame, whatever muzzleLevel is, including barrels
			// the level never fires from. The rotation also runs when stamina is 0, because it
			// comes before the stamina test.
			muzzle17.transform.Rotate(Vector3.up * muzzleRate * Time.deltaTime);
			// Stamina above zero starts one volley on every frame. The string form of
			// StartCoroutine is used so that StopCoroutine can match the run by the same name, and
			// 0.2 becomes the Delay parameter. Each call is a separate run. At 60 frames per
			// second, about twelve runs are waiting at any moment (60 × 0.2), and at level 3 about
			// 180 bullets leave per second.
			if (stamina > 0)
			{
				// after 0.2 second of delay executes delayed shots and coroutine defined below;
				StartCoroutine("DelayedShots", 0.2f);
				// Drains one unit per second of held fire. For example, a saved stamina of 3 with
				// 0.02-second frames loses 0.02 per frame and reaches zero after about 150 frames,
				// or 3 s. Because the subtraction comes after the positive test, the value can end
				// slightly below zero; the next frame then takes the branch below.
				stamina -= Time.deltaTime;
				// Set here so the refill step later in this same Update call is skipped; stamina
				// is never drained and refilled in the same frame.
				is_shooting = true;
			} 
			else
			if (stamina <= 0)
			{
				// Clears any small negative left by the drain, so -0.015 becomes 0. The bar then
				// reads exactly empty, and refilling later starts from zero.
				stamina = 0;
				// The isPlaying check comes first because Play on a source that is already playing
				// restarts it. Without the check, the clip would restart on every frame Shoot is
				// held at zero stamina.
				if (!_low_stamina.isPlaying)
				{
					_low_stamina.Play();
				}
				// hides muzzle gameobjects for all turret power levels;
				muzzle.GetComponent<MeshRenderer> ().enabled = false;
				// Covers all eighteen objects, not just the current level's set. Any renderer that
				// a stopped run switched on, but whose hide step it never reached, is therefore
				// turned off here. This repeats on every frame Shoot is held at zero stamina.
				muzzle1.GetComponent<MeshRenderer> ().enabled = false;
				muzzle2.GetComponent<MeshRenderer> ().enabled = false;
				muzzle3.GetComponent<MeshRenderer> ().enabled = false;
				muzzle4.GetComponent<MeshRenderer> ().enabled = false;
				muzzle5.GetComponent<MeshRenderer> ().enabled = false;
				muzzle6.GetComponent<MeshRenderer> ().enabled = false;
				muzzle7.GetComponent<MeshRenderer> ().enabled = false;
				muzzle8.GetComponent<MeshRenderer> ().enabled = false;
				muzzle9.GetComponent<MeshRenderer> ().enabled = false;
				muzzle10.GetComponent<MeshRenderer> ().enabled = false;
				muzzle11.GetComponent<MeshRenderer> ().enabled = false;
				muzzle12.GetComponent<MeshRenderer> ().enabled = false;
				muzzle13.GetComponent<MeshRenderer> ().enabled = false;
				muzzle14.GetComponent<MeshRenderer> ().enabled = false;
				muzzle15.GetComponent<MeshRenderer> ().enabled = false;
				muzzle16.GetComponent<MeshRenderer> ().enabled = false;
				muzzle17.GetComponent<MeshRenderer> ().enabled = false;
				// Uses the same string passed to StartCoroutine, because the string form of
				// StopCoroutine matches only coroutines started by name. A run stopped here during
				// its wait never spawns its bullets, never plays its sounds and never raises
				// Counter.
				StopCoroutine("DelayedShots");
			}
		}
		// if fire button is not pressed then;
		if(CrossPlatformInputManager.GetButtonUp("Shoot"))
		{
			// Release is the only place is_shooting is cleared, so the refill step below can run
			// from this same frame onward.
			is_shooting = false;
			// Stops the fire track immediately. Runs started in the last 0.2 s before release have
			// not yet reached their Play call, though, so the track can start again briefly after
			// this.
			_fire_sound_track.Stop();
		}
		// Refills only when stamina is below the cap and no volley was started. For example, with
		// max_stamina 5 and stamina 2 after a release, 0.02-second frames add 0.02 each and reach
		// 5 after about 150 frames, or 3 s. The test runs before the addition, so the last step
		// can land a little above max_stamina.
		if (stamina < max_stamina && !is_shooting) {
			stamina += Time.deltaTime;
		}
		// The fill is the fraction of stamina left: max_stamina 8 with stamina 2 gives 0.25, a
		// quarter-filled image. It is recomputed every frame, paused or not, so the bar always
		// matches the current value.
		float filled_stamina = stamina / max_stamina;
		stamina_bar.fillAmount = filled_stamina;
		// Reverses the pause branch. It hides the panel, disables its input and restores scale 1,
		// and it sets isRunning so that new volleys show their muzzle objects again. Because this
		// runs after the firing step, a volley started earlier in this frame while still paused
		// has already skipped its show step.
		if (CrossPlatformInputManager.GetButtonUp ("Resume")) {
			pause_menu.alpha = 0;
			pause_menu.interactable = false;
			pause_menu.blocksRaycasts = false;
			// Scale 1 restarts Time.time and deltaTime, so drain, refill, rotation and every
			// pending wait inside DelayedShots pick up where they stopped.
			Time.timeScale = 1;
			isRunning = true;
			_button_touch.Play ();
		}
	}
	// coroutine;
	IEnumerator DelayedShots(float Delay) {
		// The body runs in two halves split by the wait on Delay. The first half runs inside the
		// StartCoroutine call in Update, in that same frame, and lights the level's muzzle objects
		// only when isRunning is true. After Delay seconds of scaled time, the second half plays
		// the fire track, spawns one bullet per barrel, hides the same objects, plays the shell
		// sound and raises Counter. The wait, both sounds and the increment happen at every level,
		// including a level that matches no branch.
		if (isRunning) {
			// gets muzzle renders component and set them equal to true corresponding to no of barrels or turret power levels;
			if (muzzleLevel == 1) {
				// Level n enables n renderers, from muzzle up to the one numbered n-1. Level 1
				// therefore lights only the unnumbered muzzle, which is paired with
				// MuzzleTransform.
				muzzle.GetComponent<MeshRenderer>().enabled = true;
			} else
				if (muzzleLevel == 2) {
					// Each level repeats the whole list of the level below and adds one more
					// object, so the branches differ only in their last line. Level 0, or anything
					// above 18, fails every test and lights nothing.
					muzzle.GetComponent<MeshRenderer>().enabled = true;
					muzzle1.GetComponent<MeshRenderer>().enabled = true;
				} else
					if (muzzleLevel == 3) {
						muzzle.GetComponent<MeshRenderer> ().enabled = true;
						muzzle1.GetComponent<MeshRenderer> ().enabled = true;
						muzzle2.GetComponent<MeshRenderer> ().enabled = true;
					} else
						if (muzzleLevel == 4) {
							// Level 4 lights muzzle through muzzle3, the same four that its branch
							// after the wait hides after spawning from MuzzleTransform through
							// MuzzleTransform4.
							muzzle.GetComponent<MeshRenderer>().enabled = true;
							muzzle1.GetComponent<MeshRenderer>().enabled = true;
							muzzle2.GetComponent<MeshRenderer>().enabled = true;
							muzzle3.GetComponent<MeshRenderer>().enabled = true;
						} else
							if (muzzleLevel == 5) {
								muzzle.GetComponent<MeshRenderer> ().enabled = true;
								muzzle1.GetComponent<MeshRenderer> ().enabled = true;
								muzzle2.GetComponent<MeshRenderer> ().enabled = true;
								muzzle3.GetComponent<MeshRenderer> ().enabled = true;
								muzzle4.GetComponent<MeshRenderer> ().enabled = true;
							} else
								if (muzzleLevel == 6) {
									muzzle.GetComponent<MeshRenderer> ().enabled = true;
									muzzle1.GetComponent<MeshRenderer> ().enabled = true;
									muzzle2.GetComponent<MeshRenderer> ().enabled = true;
									muzzle3.GetComponent<MeshRenderer> ().enabled = true;
									muzzle4.GetComponent<MeshRenderer> ().enabled = true;
									muzzle5.GetComponent<MeshRenderer> ().enabled = true;
								} else
									if (muzzleLevel == 7) {
										muzzle.GetComponent<MeshRenderer> ().enabled = true;
										muzzle1.GetComponent<MeshRenderer> ().enabled = true;
										muzzle2.GetComponent<MeshRenderer> ().enabled = true;
										muzzle3.GetComponent<MeshRenderer> ().enabled = true;
										muzzle4.GetComponent<MeshRenderer> ().enabled = true;
										muzzle5.GetComponent<MeshRenderer> ().enabled = true;
										muzzle6.GetComponent<MeshRenderer> ().enabled = true;
									} else
										if (muzzleLevel == 8) {
											muzzle.GetComponent<MeshRenderer> ().enabled = true;
											muzzle1.GetComponent<MeshRenderer> ().enabled = true;
											muzzle2.GetComponent<MeshRenderer> ().enabled = true;
											muzzle3.GetComponent<MeshRenderer> ().enabled = true;
											muzzle4.GetComponent<MeshRenderer> ().enabled = true;
											muzzle5.GetComponent<MeshRenderer> ().enabled = true;
											muzzle6.GetComponent<MeshRenderer> ().enabled = true;
											muzzle7.GetComponent<MeshRenderer> ().enabled = true;
										} else
											if (muzzleLevel == 9) {
												muzzle.GetComponent<MeshRenderer> ().enabled = true;
												muzzle1.GetComponent<MeshRenderer> ().enabled = true;
												muzzle2.GetComponent<MeshRenderer> ().enabled = true;
												muzzle3.GetComponent<MeshRenderer> ().enabled = true;
												muzzle4.GetComponent<MeshRenderer> ().enabled = true;
												muzzle5.GetComponent<MeshRenderer> ().enabled = true;
												muzzle6.GetComponent<MeshRenderer> ().enabled = true;
												muzzle7.GetComponent<MeshRenderer> ().enabled = true;
												muzzle8.GetComponent<MeshRenderer> ().enabled = true;
											} else
												if (muzzleLevel == 10) {
													// Level 10 lights ten objects, muzzle through
													// muzzle9. Its branch after the wait spawns from
													// MuzzleTransform through MuzzleTransform10 and
													// hides exactly these ten.
													muzzle.GetComponent<MeshRenderer> ().enabled = true;
													muzzle1.GetComponent<MeshRenderer> ().enabled = true;
													muzzle2.GetComponent<MeshRenderer> ().enabled = true;
													muzzle3.GetComponent<MeshRenderer> ().enabled = true;
													muzzle4.GetComponent<MeshRenderer> ().enabled = true;
													muzzle5.GetComponent<MeshRenderer> ().enabled = true;
													muzzle6.GetComponent<MeshRenderer> ().enabled = true;
													muzzle7.GetComponent<MeshRenderer> ().enabled = true;
													muzzle8.GetComponent<MeshRenderer> ().enabled = true;
													muzzle9.GetComponent<MeshRenderer> ().enabled = true;
												} else
													if (muzzleLevel == 11) {
														muzzle.GetComponent<MeshRenderer> ().enabled = true;
														muzzle1.GetComponent<MeshRenderer> ().enabled = true;
														muzzle2.GetComponent<MeshRenderer> ().enabled = true;
														muzzle3.GetComponent<MeshRenderer> ().enabled = true;
														muzzle4.GetComponent<MeshRenderer> ().enabled = true;
														muzzle5.GetComponent<MeshRenderer> ().enabled = true;
														muzzle6.GetComponent<MeshRenderer> ().enabled = true;
														muzzle7.GetComponent<MeshRenderer> ().enabled = true;
														muzzle8.GetComponent<MeshRenderer> ().enabled = true;
														muzzle9.GetComponent<MeshRenderer> ().enabled = true;
														muzzle10.GetComponent<MeshRenderer> ().enabled = true;
													} else
														if (muzzleLevel == 12) {
															muzzle.GetComponent<MeshRenderer> ().enabled = true;
															muzzle1.GetComponent<MeshRenderer> ().enabled = true;
															muzzle2.GetComponent<MeshRenderer> ().enabled = true;
															muzzle3.GetComponent<MeshRenderer> ().enabled = true;
															muzzle4.GetComponent<MeshRenderer> ().enabled = true;
															muzzle5.GetComponent<MeshRenderer> ().enabled = true;
															muzzle6.GetComponent<MeshRenderer> ().enabled = true;
															muzzle7.GetComponent<MeshRenderer> ().enabled = true;
															muzzle8.GetComponent<MeshRenderer> ().enabled = true;
															muzzle9.GetComponent<MeshRenderer> ().enabled = true;
															muzzle10.GetComponent<MeshRenderer> ().enabled = true;
															muzzle11.GetComponent<MeshRenderer> ().enabled = true;
														}else
															if (muzzleLevel == 13) {
																muzzle.GetComponent<MeshRenderer> ().enabled = true;
																muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																muzzle12.GetComponent<MeshRenderer> ().enabled = true;
															} else
																if (muzzleLevel == 14) {
																	// Level 14 ends at muzzle13, the fourteenth object,
																	// keeping the one-behind numbering: the fourteenth
																	// bullet later leaves MuzzleTransform14.
																	muzzle.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle12.GetComponent<MeshRenderer> ().enabled = true;
																	muzzle13.GetComponent<MeshRenderer> ().enabled = true;
																} else
																	if (muzzleLevel == 15) {
																		muzzle.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle12.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle13.GetComponent<MeshRenderer> ().enabled = true;
																		muzzle14.GetComponent<MeshRenderer> ().enabled = true;
																	} else
																		if (muzzleLevel == 16) {
																			muzzle.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle12.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle13.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle14.GetComponent<MeshRenderer> ().enabled = true;
																			muzzle15.GetComponent<MeshRenderer> ().enabled = true;
																		} else
																			if (muzzleLevel == 17) {
																				muzzle.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle12.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle13.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle14.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle15.GetComponent<MeshRenderer> ().enabled = true;
																				muzzle16.GetComponent<MeshRenderer> ().enabled = true;
																			} else
																				if (muzzleLevel == 18) {
																					// Level 18 is the highest level handled and the only
																					// one that reaches the last object. All eighteen
																					// renderers are lit here.
																					muzzle.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle1.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle2.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle3.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle4.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle5.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle6.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle7.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle8.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle9.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle10.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle11.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle12.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle13.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle14.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle15.GetComponent<MeshRenderer> ().enabled = true;
																					muzzle16.GetComponent<MeshRenderer> ().enabled = true;
																					// This is the only line in the first half that shows
																					// muzzle17. At lower levels, that object is only
																					// rotated by Update and hidden by the out-of-stamina
																					// path.
																					muzzle17.GetComponent<MeshRenderer> ().enabled = true;
																				}
		}

		// after delayed execution of the above of muzzle render; 
		yield return new WaitForSeconds (Delay);
		// play fire track;
		_fire_sound_track.Play();
		// instantiates bullets and hides the muzzle render component for all turret power levels;
		if (muzzleLevel == 1) {
			// Logs once for every level 1 run that gets past its wait. With Shoot held, the
			// console therefore gets roughly one entry per frame, starting 0.2 s after firing
			// begins. Only levels 1 and 3 log.
			Debug.Log("executed here");
			// Spawns at the muzzle point's world position. The rotation multiplies the muzzle's
			// rotation by bulletRotation, so the extra turn is applied about the muzzle's own
			// axes. With (0.7, 0, 0, 0.7), x and w are close to the sine and cosine of 45 degrees,
			// which makes it about a quarter turn around X.
			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
			// bullet velocity is defined using rigidbody velocity -- I used this approach so that I can test and use the bullets in the scene;
			// without using prefabs;
			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
			// Hides the renderer that this run's first half switched on, so a single run shows it
			// for about 0.2 s. During held fire, newer runs keep switching it back on.
			muzzle.GetComponent<MeshRenderer> ().enabled = false;
		} else
			if (muzzleLevel == 2) {
				// Level 2 spawns two bullets, at MuzzleTransform and then MuzzleTransform2, in the
				// same frame. Both get the same speed and leave as one volley.
				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
				// bullet velocity is defined using rigidbody velocity -- I used this approach so that I can test and use the bullets in the scene;
				// without using prefabs;
				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
				// InstantiatedBullet is overwritten by every spawn, and it is a field shared by
				// every run of DelayedShots in progress. Each velocity is therefore set
				// immediately after its own Instantiate, before the next spawn replaces the
				// reference. After a volley, the field holds only the last bullet spawned.
				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
				// bullet velocity is defined using rigidbody velocity -- I used this approach so that I can test and use the bullets in the scene;
				// without using prefabs;
				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
				// Hides the pair that level 2 lit, muzzle and muzzle1, one behind the two spawn
				// points just used.
				muzzle.GetComponent<MeshRenderer> ().enabled = false;
				muzzle1.GetComponent<MeshRenderer> ().enabled = false;
			} else
				if (muzzleLevel == 3) {
					// Level 3 is the only other branch that logs, once per run before its three
					// bullets.
					Debug.Log("executed here");
					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
					muzzle.GetComponent<MeshRenderer> ().enabled = false;
					muzzle1.GetComponent<MeshRenderer> ().enabled = false;
					muzzle2.GetComponent<MeshRenderer> ().enabled = false;
				} else
					if (muzzleLevel == 4) {
						// Level 4 spawns four bullets, at MuzzleTransform through
						// MuzzleTransform4, then hides muzzle through muzzle3. From here on, each
						// level's branch adds one spawn pair and one hide line to the branch
						// before it.
						InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
						// bullet velocity is defined using rigidbody velocity -- I used this approach so that I can test and use the bullets in the scene;
						// without using prefabs;
						InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
						InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
						InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
						InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
						InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
						InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
						InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
						muzzle.GetComponent<MeshRenderer>().enabled = false;
						muzzle1.GetComponent<MeshRenderer>().enabled = false;
						muzzle2.GetComponent<MeshRenderer>().enabled = false;
						muzzle3.GetComponent<MeshRenderer>().enabled = false;
					} else
						if (muzzleLevel == 5) {
							// At level 5, each run spawns five bullets, so held fire at 60 frames
							// per second produces about 300 bullets a second. The fifth bullet
							// leaves MuzzleTransform5, paired with muzzle4.
							InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
							InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
							InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
							InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
							InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
							InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
							InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
							InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
							InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
							InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
							muzzle.GetComponent<MeshRenderer>().enabled = false;
							muzzle1.GetComponent<MeshRenderer>().enabled = false;
							muzzle2.GetComponent<MeshRenderer>().enabled = false;
							muzzle3.GetComponent<MeshRenderer>().enabled = false;
							muzzle4.GetComponent<MeshRenderer>().enabled = false;
						} else
							if (muzzleLevel == 6) {
								// Level 6 spawns six bullets per run. At 30 frames per second,
								// that is about 180 a second, because one run starts per frame
								// regardless of frame rate.
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
								InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
								InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
								muzzle.GetComponent<MeshRenderer>().enabled = false;
								muzzle1.GetComponent<MeshRenderer>().enabled = false;
								muzzle2.GetComponent<MeshRenderer>().enabled = false;
								muzzle3.GetComponent<MeshRenderer>().enabled = false;
								muzzle4.GetComponent<MeshRenderer>().enabled = false;
								muzzle5.GetComponent<MeshRenderer>().enabled = false;
							} else
								if (muzzleLevel == 7) {
									// Level 7 spawns seven bullets and hides seven objects, muzzle
									// through muzzle6. Each spawn costs one GetComponent lookup
									// for its Rigidbody, and each hide one lookup for a
									// MeshRenderer.
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
									InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
									InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
									muzzle.GetComponent<MeshRenderer>().enabled = false;
									muzzle1.GetComponent<MeshRenderer>().enabled = false;
									muzzle2.GetComponent<MeshRenderer>().enabled = false;
									muzzle3.GetComponent<MeshRenderer>().enabled = false;
									muzzle4.GetComponent<MeshRenderer>().enabled = false;
									muzzle5.GetComponent<MeshRenderer>().enabled = false;
									muzzle6.GetComponent<MeshRenderer>().enabled = false;
								} else
									if (muzzleLevel == 8) {
										// The eight bullets of a level 8 run are all spawned in
										// one frame with the same speed. Successive volleys are
										// therefore spaced by the frame time, not by any fire
										// interval.
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
										InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
										InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
										muzzle.GetComponent<MeshRenderer>().enabled = false;
										muzzle1.GetComponent<MeshRenderer>().enabled = false;
										muzzle2.GetComponent<MeshRenderer>().enabled = false;
										muzzle3.GetComponent<MeshRenderer>().enabled = false;
										muzzle4.GetComponent<MeshRenderer>().enabled = false;
										muzzle5.GetComponent<MeshRenderer>().enabled = false;
										muzzle6.GetComponent<MeshRenderer>().enabled = false;
										muzzle7.GetComponent<MeshRenderer>().enabled = false;
									} else
										if (muzzleLevel == 9) {
											// Level 9 spawns nine bullets, ending at
											// MuzzleTransform9, whose bullet is the one left in
											// InstantiatedBullet once this run finishes.
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
											InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
											InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
											muzzle.GetComponent<MeshRenderer>().enabled = false;
											muzzle1.GetComponent<MeshRenderer>().enabled = false;
											muzzle2.GetComponent<MeshRenderer>().enabled = false;
											muzzle3.GetComponent<MeshRenderer>().enabled = false;
											muzzle4.GetComponent<MeshRenderer>().enabled = false;
											muzzle5.GetComponent<MeshRenderer>().enabled = false;
											muzzle6.GetComponent<MeshRenderer>().enabled = false;
											muzzle7.GetComponent<MeshRenderer>().enabled = false;
											muzzle8.GetComponent<MeshRenderer>().enabled = false;
										} else
											if (muzzleLevel == 10) {
												// Level 10 spawns ten bullets per run. At 60 frames
												// per second, about twelve runs are waiting at once,
												// which keeps roughly 120 bullets queued behind the
												// 0.2-second delay.
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
												InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
												InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
												muzzle.GetComponent<MeshRenderer>().enabled = false;
												muzzle1.GetComponent<MeshRenderer>().enabled = false;
												muzzle2.GetComponent<MeshRenderer>().enabled = false;
												muzzle3.GetComponent<MeshRenderer>().enabled = false;
												muzzle4.GetComponent<MeshRenderer>().enabled = false;
												muzzle5.GetComponent<MeshRenderer>().enabled = false;
												muzzle6.GetComponent<MeshRenderer>().enabled = false;
												muzzle7.GetComponent<MeshRenderer>().enabled = false;
												muzzle8.GetComponent<MeshRenderer>().enabled = false;
												muzzle9.GetComponent<MeshRenderer>().enabled = false;
											} else
												if (muzzleLevel == 11) {
													// MuzzleTransform11 and muzzle10 first take part at
													// this level, as the eleventh barrel and its muzzle
													// object.
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
													InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
													InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
													muzzle.GetComponent<MeshRenderer>().enabled = false;
													muzzle1.GetComponent<MeshRenderer>().enabled = false;
													muzzle2.GetComponent<MeshRenderer>().enabled = false;
													muzzle3.GetComponent<MeshRenderer>().enabled = false;
													muzzle4.GetComponent<MeshRenderer>().enabled = false;
													muzzle5.GetComponent<MeshRenderer>().enabled = false;
													muzzle6.GetComponent<MeshRenderer>().enabled = false;
													muzzle7.GetComponent<MeshRenderer>().enabled = false;
													muzzle8.GetComponent<MeshRenderer>().enabled = false;
													muzzle9.GetComponent<MeshRenderer>().enabled = false;
													muzzle10.GetComponent<MeshRenderer>().enabled = false;
												} else
													if (muzzleLevel == 12) {
														// Level 12 spawns twelve bullets per run. A saved
														// stamina of 4 at 60 frames per second allows about
														// 240 runs, or about 2,880 bullets, before the bar
														// empties and pending runs are stopped.
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
														InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
														InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
														muzzle.GetComponent<MeshRenderer>().enabled = false;
														muzzle1.GetComponent<MeshRenderer>().enabled = false;
														muzzle2.GetComponent<MeshRenderer>().enabled = false;
														muzzle3.GetComponent<MeshRenderer>().enabled = false;
														muzzle4.GetComponent<MeshRenderer>().enabled = false;
														muzzle5.GetComponent<MeshRenderer>().enabled = false;
														muzzle6.GetComponent<MeshRenderer>().enabled = false;
														muzzle7.GetComponent<MeshRenderer>().enabled = false;
														muzzle8.GetComponent<MeshRenderer>().enabled = false;
														muzzle9.GetComponent<MeshRenderer>().enabled = false;
														muzzle10.GetComponent<MeshRenderer>().enabled = false;
														muzzle11.GetComponent<MeshRenderer>().enabled = false;
													}else
															if (muzzleLevel == 13) {
																// Level 13 spawns thirteen bullets. The hide list
																// below stops at muzzle12, the thirteenth object,
																// matching the thirteen lit in the first half.
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																muzzle.GetComponent<MeshRenderer>().enabled = false;
																muzzle1.GetComponent<MeshRenderer>().enabled = false;
																muzzle2.GetComponent<MeshRenderer>().enabled = false;
																muzzle3.GetComponent<MeshRenderer>().enabled = false;
																muzzle4.GetComponent<MeshRenderer>().enabled = false;
																muzzle5.GetComponent<MeshRenderer>().enabled = false;
																muzzle6.GetComponent<MeshRenderer>().enabled = false;
																muzzle7.GetComponent<MeshRenderer>().enabled = false;
																muzzle8.GetComponent<MeshRenderer>().enabled = false;
																muzzle9.GetComponent<MeshRenderer>().enabled = false;
																muzzle10.GetComponent<MeshRenderer>().enabled = false;
																muzzle11.GetComponent<MeshRenderer>().enabled = false;
																muzzle12.GetComponent<MeshRenderer>().enabled = false;
															} else
																if (muzzleLevel == 14) {
																	// Level 14 spawns in numbered order from
																	// MuzzleTransform to MuzzleTransform14. The order
																	// matters only for which bullet InstantiatedBullet
																	// refers to afterwards.
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																	InstantiatedBullet = Instantiate (Bullet, MuzzleTransform14.position, MuzzleTransform14.rotation * bulletRotation) as GameObject;
																	InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform14.TransformDirection (Vector3.forward * 150);
																	muzzle.GetComponent<MeshRenderer>().enabled = false;
																	muzzle1.GetComponent<MeshRenderer>().enabled = false;
																	muzzle2.GetComponent<MeshRenderer>().enabled = false;
																	muzzle3.GetComponent<MeshRenderer>().enabled = false;
																	muzzle4.GetComponent<MeshRenderer>().enabled = false;
																	muzzle5.GetComponent<MeshRenderer>().enabled = false;
																	muzzle6.GetComponent<MeshRenderer>().enabled = false;
																	muzzle7.GetComponent<MeshRenderer>().enabled = false;
																	muzzle8.GetComponent<MeshRenderer>().enabled = false;
																	muzzle9.GetComponent<MeshRenderer>().enabled = false;
																	muzzle10.GetComponent<MeshRenderer>().enabled = false;
																	muzzle11.GetComponent<MeshRenderer>().enabled = false;
																	muzzle12.GetComponent<MeshRenderer>().enabled = false;
																	muzzle13.GetComponent<MeshRenderer>().enabled = false;
																} else
																	if (muzzleLevel == 15) {
																		// Level 15 spawns fifteen bullets and hides muzzle
																		// through muzzle14. The last three muzzle objects
																		// are left in whatever state Update last gave them.
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform14.position, MuzzleTransform14.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform14.TransformDirection (Vector3.forward * 150);
																		InstantiatedBullet = Instantiate (Bullet, MuzzleTransform15.position, MuzzleTransform15.rotation * bulletRotation) as GameObject;
																		InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform15.TransformDirection (Vector3.forward * 150);
																		muzzle.GetComponent<MeshRenderer>().enabled = false;
																		muzzle1.GetComponent<MeshRenderer>().enabled = false;
																		muzzle2.GetComponent<MeshRenderer>().enabled = false;
																		muzzle3.GetComponent<MeshRenderer>().enabled = false;
																		muzzle4.GetComponent<MeshRenderer>().enabled = false;
																		muzzle5.GetComponent<MeshRenderer>().enabled = false;
																		muzzle6.GetComponent<MeshRenderer>().enabled = false;
																		muzzle7.GetComponent<MeshRenderer>().enabled = false;
																		muzzle8.GetComponent<MeshRenderer>().enabled = false;
																		muzzle9.GetComponent<MeshRenderer>().enabled = false;
																		muzzle10.GetComponent<MeshRenderer>().enabled = false;
																		muzzle11.GetComponent<MeshRenderer>().enabled = false;
																		muzzle12.GetComponent<MeshRenderer>().enabled = false;
																		muzzle13.GetComponent<MeshRenderer>().enabled = false;
																		muzzle14.GetComponent<MeshRenderer>().enabled = false;
																	} else
																		if (muzzleLevel == 16) {
																			// Level 16 spawns sixteen bullets, reading
																			// MuzzleTransform16, which only levels 16 to 18 use.
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform14.position, MuzzleTransform14.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform14.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform15.position, MuzzleTransform15.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform15.TransformDirection (Vector3.forward * 150);
																			InstantiatedBullet = Instantiate (Bullet, MuzzleTransform16.position, MuzzleTransform16.rotation * bulletRotation) as GameObject;
																			InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform16.TransformDirection (Vector3.forward * 150);
																			muzzle.GetComponent<MeshRenderer>().enabled = false;
																			muzzle1.GetComponent<MeshRenderer>().enabled = false;
																			muzzle2.GetComponent<MeshRenderer>().enabled = false;
																			muzzle3.GetComponent<MeshRenderer>().enabled = false;
																			muzzle4.GetComponent<MeshRenderer>().enabled = false;
																			muzzle5.GetComponent<MeshRenderer>().enabled = false;
																			muzzle6.GetComponent<MeshRenderer>().enabled = false;
																			muzzle7.GetComponent<MeshRenderer>().enabled = false;
																			muzzle8.GetComponent<MeshRenderer>().enabled = false;
																			muzzle9.GetComponent<MeshRenderer>().enabled = false;
																			muzzle10.GetComponent<MeshRenderer>().enabled = false;
																			muzzle11.GetComponent<MeshRenderer>().enabled = false;
																			muzzle12.GetComponent<MeshRenderer>().enabled = false;
																			muzzle13.GetComponent<MeshRenderer>().enabled = false;
																			muzzle14.GetComponent<MeshRenderer>().enabled = false;
																			muzzle15.GetComponent<MeshRenderer>().enabled = false;
																		} else
																			if (muzzleLevel == 17) {
																				// Level 17 hides up to muzzle16. Its spawn list
																				// reaches MuzzleTransform17 but stops one short of
																				// MuzzleTransform18.
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform14.position, MuzzleTransform14.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform14.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform15.position, MuzzleTransform15.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform15.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform16.position, MuzzleTransform16.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform16.TransformDirection (Vector3.forward * 150);
																				InstantiatedBullet = Instantiate (Bullet, MuzzleTransform17.position, MuzzleTransform17.rotation * bulletRotation) as GameObject;
																				InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform17.TransformDirection (Vector3.forward * 150);
																				muzzle.GetComponent<MeshRenderer>().enabled = false;
																				muzzle1.GetComponent<MeshRenderer>().enabled = false;
																				muzzle2.GetComponent<MeshRenderer>().enabled = false;
																				muzzle3.GetComponent<MeshRenderer>().enabled = false;
																				muzzle4.GetComponent<MeshRenderer>().enabled = false;
																				muzzle5.GetComponent<MeshRenderer>().enabled = false;
																				muzzle6.GetComponent<MeshRenderer>().enabled = false;
																				muzzle7.GetComponent<MeshRenderer>().enabled = false;
																				muzzle8.GetComponent<MeshRenderer>().enabled = false;
																				muzzle9.GetComponent<MeshRenderer>().enabled = false;
																				muzzle10.GetComponent<MeshRenderer>().enabled = false;
																				muzzle11.GetComponent<MeshRenderer>().enabled = false;
																				muzzle12.GetComponent<MeshRenderer>().enabled = false;
																				muzzle13.GetComponent<MeshRenderer>().enabled = false;
																				muzzle14.GetComponent<MeshRenderer>().enabled = false;
																				muzzle15.GetComponent<MeshRenderer>().enabled = false;
																				muzzle16.GetComponent<MeshRenderer>().enabled = false;
																			} else
																				if (muzzleLevel == 18) {
																					// Level 18 reads all eighteen spawn points, so a
																					// scene saved at this level needs every transform
																					// assigned.
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform.position, MuzzleTransform.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform2.position, MuzzleTransform2.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform2.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform3.position, MuzzleTransform3.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform3.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform4.position, MuzzleTransform4.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform4.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform5.position, MuzzleTransform5.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform5.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform6.position, MuzzleTransform6.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform6.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform7.position, MuzzleTransform7.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform7.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform8.position, MuzzleTransform8.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform8.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform9.position, MuzzleTransform9.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform9.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform10.position, MuzzleTransform10.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform10.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform11.position, MuzzleTransform11.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform11.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform12.position, MuzzleTransform12.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform12.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform13.position, MuzzleTransform13.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform13.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform14.position, MuzzleTransform14.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform14.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform15.position, MuzzleTransform15.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform15.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform16.position, MuzzleTransform16.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform16.TransformDirection (Vector3.forward * 150);
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform17.position, MuzzleTransform17.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform17.TransformDirection (Vector3.forward * 150);
																					// The only read of MuzzleTransform18 anywhere in the
																					// class.
																					InstantiatedBullet = Instantiate (Bullet, MuzzleTransform18.position, MuzzleTransform18.rotation * bulletRotation) as GameObject;
																					InstantiatedBullet.GetComponent<Rigidbody> ().velocity = MuzzleTransform18.TransformDirection (Vector3.forward * 150);
																					muzzle.GetComponent<MeshRenderer>().enabled = false;
																					muzzle1.GetComponent<MeshRenderer>().enabled = false;
																					muzzle2.GetComponent<MeshRenderer>().enabled = false;
																					muzzle3.GetComponent<MeshRenderer>().enabled = false;
																					muzzle4.GetComponent<MeshRenderer>().enabled = false;
																					muzzle5.GetComponent<MeshRenderer>().enabled = false;
																					muzzle6.GetComponent<MeshRenderer>().enabled = false;
																					muzzle7.GetComponent<MeshRenderer>().enabled = false;
																					muzzle8.GetComponent<MeshRenderer>().enabled = false;
																					muzzle9.GetComponent<MeshRenderer>().enabled = false;
																					muzzle10.GetComponent<MeshRenderer>().enabled = false;
																					muzzle11.GetComponent<MeshRenderer>().enabled = false;
																					muzzle12.GetComponent<MeshRenderer>().enabled = false;
																					muzzle13.GetComponent<MeshRenderer>().enabled = false;
																					muzzle14.GetComponent<MeshRenderer>().enabled = false;
																					muzzle15.GetComponent<MeshRenderer>().enabled = false;
																					muzzle16.GetComponent<MeshRenderer>().enabled = false;
																					// The only place DelayedShots hides muzzle17,
																					// balancing the show step that only level 18
																					// performs.
																					muzzle17.GetComponent<MeshRenderer>().enabled = false;

																				}

		
		
		// play bullet fire track;
		_bullet_shell.Play();
		// Reached only by runs that were not stopped during their wait. Sounds have already played
		// by this point, whether or not any bullets were spawned.
		Counter++;
		StopCoroutine("DelayedShots");
	}
void OnGUI (){
}
}

/*
 * Spawns zombies in growing waves from one coroutine started in Start. After _start_wait seconds,
 * each wave places _zombie_count copies, then adds one zombie and five seconds of delay for the
 * next wave. With the defaults, wave 1 has 1 zombie and waits 10 s, and wave 2 has 2 zombies and
 * waits 15 s.
 */
using UnityEngine;
using System.Collections;

public class Survival_Spawner : MonoBehaviour {

    public GameObject _zombie;
    public Vector3 _spawn_points;
    public float _spawn_wait;
    public float _start_wait;
    public int _zombie_count = 1;
    public float _wave_wait = 10f;
    public int _wave_count = 999999;
    int _spawned_wave_count = 1;

    // Use this for initialization
    void Start () {

        StartCoroutine(SpawnWaves());
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(_start_wait);

        // _spawned_wave_count starts at 1, so exactly _wave_count waves run.
        while (_wave_count >= _spawned_wave_count)
        {
            for (int i = 0; i<_zombie_count; i++)
            {
                // Only x varies, between -x and x+100: with x at 20, spawns fall from -20 to 120.
                Vector3 _spawn_positions = new Vector3(Random.Range(-_spawn_points.x, _spawn_points.x+100),
                                                        _spawn_points.y, _spawn_points.z);
                Quaternion _spawn_rotation = Quaternion.identity;
                Instantiate(_zombie, _spawn_positions, _spawn_rotation);
            }
            _zombie_count += 1;
            _spawned_wave_count += 1;
            yield return new WaitForSeconds(_wave_wait);
            _wave_wait += 5f;
        }


    }
}

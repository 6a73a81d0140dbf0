/*
 * One coroutine started in Start waits _start_wait seconds, then spawns _zombie_count zombies per
 * wave with _wave_wait seconds between waves.
 */
using UnityEngine;
using System.Collections;

public class Zombie_spawner : MonoBehaviour {
    public GameObject _zombie;
    public int _zombie_count;
    public Vector3 _spawn_points;
    public float _spawn_wait;
    public float _start_wait;
    public float _wave_wait;
    public int _wave_count;
    private int _spawned_wave_count = 1;
     
	// Use this for initialization
    void Start()
    {
        StartCoroutine(SpawnWaves());
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(_start_wait);
        // The count starts at 1, so _wave_count 3 gives exactly three waves.
        while (_wave_count>=_spawned_wave_count)
        {
            for (int i = 0; i < _zombie_count; i++)
            {
                // With x = 20, zombies land between -20 and 120 on x.
                Vector3 _spawn_positions = new Vector3(Random.Range(-_spawn_points.x, _spawn_points.x+100), _spawn_points.y, _spawn_points.z);
                Quaternion _spawn_rotation = Quaternion.identity;
                Instantiate(_zombie, _spawn_positions, _spawn_rotation);
            }
            _spawned_wave_count++;
            yield return new WaitForSeconds(_wave_wait);
        }
    }
}

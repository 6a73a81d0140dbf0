/*
 * Spawns up to _no_of_enemies copies of Enemy at this object's position, one every _delay seconds,
 * and sets the notification manager's special text on each spawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Spawner : MonoBehaviour
{
    Transform myTransform;

    public GameObject Enemy;

    public int _no_of_enemies;

    public float _delay;

    int _spawned_enemies;

    public int _instant_deploy;

    public string _notification;

    // Use this for initialization
    void Start()
    {
        _spawned_enemies = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Assigned here because SpawnEnemy reads it, and SpawnEnemy first runs from or after this
        // Update.
        myTransform = transform;

        int _kills = GameObject.Find("Level_statistics_manager").GetComponent<Level_stats_manager>()._kill_count;

        // While the level kill count equals _instant_deploy, a spawn happens every frame,
        // bypassing the delay until the cap is reached. Example: with a cap of 5 and one already
        // spawned, the matching kill count yields the other four over the next four frames.
        if (_kills == _instant_deploy)
        {
            SpawnEnemy();
        }
        else if (!IsInvoking("SpawnEnemy"))
            Invoke("SpawnEnemy", _delay);
    }

    void SpawnEnemy()
    {
        if (_spawned_enemies < _no_of_enemies)
        {
            _spawned_enemies++;

            GameObject.Find("notification_manager").GetComponent<Notification_manager>()._special_noti = _notification;

            Instantiate(Enemy, myTransform.position, myTransform.rotation);
        }  
    }
}

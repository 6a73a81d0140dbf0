/*
 * Builds the mission selection screen at start: one button per sprite in the Levels resource
 * folder, each shown as playable or locked according to the saved unlock count, with playable
 * buttons loading the scene named after their sprite. Every frame it copies the saved music and
 * effect settings onto its audio sources. It also watches the shop and menu buttons, which use the
 * same asynchronous loader but without the confirm sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using UnityEngine.Events;

public class Level_Selector : MonoBehaviour
{
    public GameObject levelButton;
    public GameObject button_container;
    public int _no_of_unlocked_missions;
    private int _instantiated_missions = 1;
    public AudioSource _bg;
    public AudioSource _touch;
    public AudioSource _confirm;
    public int _music_state;
    public int _effect_state;

    public string levelName;
    private AsyncOperation async = null; // When assigned, load is in progress.


    // Use this for initialization
    void Start()
    {

        // A missing key reads as 0, which leaves every button locked.
        _no_of_unlocked_missions = PlayerPrefs.GetInt("_level_unlocked");

        Sprite[] levelSprite = Resources.LoadAll<Sprite>("Levels");
        foreach (Sprite sprite in levelSprite)
        {
            GameObject button = Instantiate(levelButton) as GameObject;
            

            // _instantiated_missions starts at 1 and grows only for unlocked buttons, so the first
            // N sprites in load order are playable; with 3 unlocked and 5 sprites, buttons 1 to 3
            // get their art and a click handler, and buttons 4 and 5 get the lock art.
            if (_instantiated_missions <= _no_of_unlocked_missions)
            {
                button.GetComponent<Image>().sprite = sprite;
                button.transform.SetParent(button_container.transform, false);
                // Copied into a local inside the loop so each listener loads its own sprite's
                // scene name.
                string scene_name = sprite.name;
                button.GetComponent<Button>().onClick.AddListener(() =>
                {
                    StartLoading(scene_name);
                });
                _instantiated_missions += 1;
            }
            else {
                // Locked buttons get no click listener, so pressing them does nothing.
                button.GetComponent<Image>().sprite = Resources.Load<Sprite>("Lock/level_locked");
                button.transform.SetParent(button_container.transform, false);
            }

            
        }



    }
    public void StartLoading(string _level)
    {
        // The confirm sound plays only when the saved effect setting is on; StartLoading2 skips
        // it.
        if (_effect_state == 1)
        {
            _confirm.Play();
        }
        levelName = _level;
        StartCoroutine("load");
    }

    public void StartLoading2(string _level)
    {
        levelName = _level;
        StartCoroutine("load");
    }

    IEnumerator load()
    {
        Debug.LogWarning("ASYNC LOAD STARTED - DO NOT EXIT PLAY MODE UNTIL SCENE LOADS... UNITY WILL CRASH");
        async = SceneManager.LoadSceneAsync(levelName);
        // Activation is switched off and then back on at once through ActivateScene, so the new
        // scene replaces this one as soon as loading finishes.
        async.allowSceneActivation = false;
        ActivateScene();
        yield return async;

    }

    public void ActivateScene()
    {
        async.allowSceneActivation = true;
    }

    void LoadLevel(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
    // Update is called once per frame
    void Update()
    {
        _music_state = PlayerPrefs.GetInt("_music_state");
        _effect_state = PlayerPrefs.GetInt("_effect_state");
        // Any value other than 0 counts as on, for music here and for effects below.
        if (_music_state == 0)
        {
            _bg.enabled = false;
        }
        else
        {
            _bg.enabled = true;
        }
        if (_effect_state == 0)
        {
            _touch.enabled = false;
            _confirm.enabled = false;
        }
        else
        {
            _touch.enabled = true;
            _confirm.enabled = true;
        }

        if (CrossPlatformInputManager.GetButtonUp("Shop"))
        {
            _touch.Play();
            StartLoading2("shop");
        }
        if (CrossPlatformInputManager.GetButtonUp("menu"))
        {
            _touch.Play();
            StartLoading2("menu");
        }
    }
}

/*
 * Drives a flashing revive button. Down shows the pushed sprite, plays haptic and audio, tells the
 * Manager a revive was clicked and holds off the flashing for two seconds, while Update blinks
 * between notPushed and Flash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class RebirthButton : MonoBehaviour
{
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;
    public GameObject money;
    float timer;
    float holdTimer;
    bool pusheD;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    private Manager manager;

    // Use this for initialization
    void Start()
    {
        manager = FindObjectOfType<Manager>();
    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    public void Down()
    {
        pusheD = true;
        button.image.sprite = pushed;
        MMVibrationManager.Haptic(HapticTypes.Selection);
        MusicSource.Play();
        StartCoroutine(restart());
        manager.reviveClicked();
    }

    IEnumerator restart()
    {
        yield return new WaitForSeconds(2);
        pusheD = false;
        button.image.sprite = pushed;
    }

    // Update is called once per frame
    void Update()
    {
        // timer runs even while pushed, so after the two-second hold the button goes straight to
        // Flash. Otherwise the cycle is 0.5 s notPushed, then 0.5 s Flash, then both timers reset
        // to zero.
        timer += Time.deltaTime;
        if (!pusheD)
        {
            if (timer >= .5f)
            {
                button.image.sprite = Flash;
                holdTimer += Time.deltaTime;
                if (holdTimer >= .5f)
                {
                    timer -= timer;
                    holdTimer -= holdTimer;
                }
            }
            else { button.image.sprite = notPushed; }
        }
    }
}

/*
 * Drives a flashing button with press feedback. Down shows the pushed sprite, plays a haptic and
 * sound, and starts a two-second pause. During the pause Update stops changing the sprite. When
 * the pause ends, restart sets the pushed sprite again and flashing resumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class VideoForCoins : MonoBehaviour
{
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;
    public GameObject money;
    private float timer;
    private float holdTimer;
    private bool pusheD;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    private Manager manager;


    void Start()
    {


    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    public void Down()
    {
        pusheD = true;
        button.image.sprite = pushed;
        MMVibrationManager.Haptic(HapticTypes.Selection, false);
        MusicSource.Play();
        StartCoroutine(restart());

      
    }
    IEnumerator restart()
    {
        yield return new WaitForSeconds(2f);
        pusheD = false;
        button.image.sprite = pushed;
    }
    void Update()
    {
        // Unlike the prize button, the timer keeps running during the press pause, so after the
        // pause it may already be past 0.5 and flash at once.
        timer += Time.deltaTime;

        if (!pusheD)
        {
            // Cycle: about 0.5 s of notPushed, then about 0.5 s of Flash while holdTimer builds to
            // 0.5, then both reset, giving roughly one second per blink.
            if (timer >= 0.5f)
            {
                button.image.sprite = Flash;
                holdTimer += Time.deltaTime;
                if (holdTimer >= 0.5f)
                {
                    // Subtracting a value from itself sets both timers to zero and starts the next
                    // cycle.
                    timer -= timer;
                    holdTimer -= holdTimer;
                }
            }
            else
            {
                button.image.sprite = notPushed;
            }
        }
    }
}

/*
 * Runs a flashing button that shows the BigFoot reward video. Down shows the video if one is
 * loaded. It then sets the pushed sprite, starts a two-second pause, and plays a haptic and a
 * sound. Update acts only while a video is loaded: it enables the button and flashes it, or
 * disables it during the pause. With no video loaded, Update changes nothing, so the button keeps
 * whatever enabled state and sprite it last had.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class WatchVideoForCharaButton : MonoBehaviour
{
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;
    private float timer;
    private float holdTimer;
    private bool pusheD;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    private VideoForPrize videoForPrize;
    private ScrollRectSnap scrollRectSnap;
    private RewardVideoBigFoot rewardVideo;


    void Start()
    {
        MusicSource.clip = MusicClip;
        // Update calls Loaded on this object every frame.
        rewardVideo = FindObjectOfType<RewardVideoBigFoot>();
        scrollRectSnap = FindObjectOfType<ScrollRectSnap>();
    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    /// <summary>
    /// The press pause and feedback happen even when no video is loaded and nothing is shown.
    /// </summary>
    public void Down()
    {
        if (rewardVideo.Loaded())
        {
            rewardVideo.show();
        }

        pusheD = true;
        button.image.sprite = pushed;
        StartCoroutine(restart());

        MMVibrationManager.Haptic(HapticTypes.Selection, false);
        MusicSource.Play();

    }

    IEnumerator restart()
    {
        yield return new WaitForSeconds(2f);
        pusheD = false;
        button.image.sprite = pushed;
    }
    void Update()
    {
        // When no video is loaded the timers stop too, so flashing resumes from the same point
        // once one loads.
        if (rewardVideo.Loaded())
        {
            if (!pusheD)
            {
                button.enabled = true;
                timer += Time.deltaTime;

                // Same timing as the other flashing buttons: about 0.5 s notPushed, then about 0.5
                // s Flash, then both timers reset to zero.
                if (timer >= 0.5f)
                {
                    button.image.sprite = Flash;
                    holdTimer += Time.deltaTime;
                    if (holdTimer >= 0.5f)
                    {
                        timer -= timer;
                        holdTimer -= holdTimer;
                    }
                }
                else
                {
                    button.image.sprite = notPushed;
                }

            }
            else
            {
                // While a video is loaded and the press is within its two-second pause, the Button
                // component is disabled; it is enabled again once the pause ends.
                button.enabled = false;
            }
        }
        
    }
}

/*
 * Runs a flashing button that shows the green character's reward video. Down sets the pushed
 * sprite, starts a two-second pause and plays feedback, and only then shows the video if one is
 * loaded. Update ties the Button component's enabled state to whether a video is loaded. The
 * button flashes only while a video is loaded and no press pause is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class WatchVideoForGreenChara : MonoBehaviour
{
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;
    private RewardVideoGreen getRewardVideoGreen;
    private float timer;
    private float holdTimer;
    private bool pusheD;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    private VideoForPrize videoForPrize;
    private ScrollRectSnap scrollRectSnap;


    void Start()
    {
        MusicSource.clip = MusicClip;
        // The VideoForPrize and ScrollRectSnap references are looked up here, though the methods
        // shown never read them.
        videoForPrize = FindObjectOfType<VideoForPrize>();
        scrollRectSnap = FindObjectOfType<ScrollRectSnap>();
        getRewardVideoGreen = FindObjectOfType<RewardVideoGreen>();
    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    public void Down()
    {

        pusheD = true;
        button.image.sprite = pushed;
        StartCoroutine(restart());
        MMVibrationManager.Haptic(HapticTypes.Selection, false);
        MusicSource.Play();

        // Checked after the feedback, so sound and haptic play whether or not a video is shown.
        if (getRewardVideoGreen.Loaded()) {
        getRewardVideoGreen.show();
        }
    }

    IEnumerator restart()
    {
        yield return new WaitForSeconds(2f);
        pusheD = false;
        button.image.sprite = pushed;
    }
    void Update()
    {
        // Runs every frame: the button is enabled only while a video is loaded.
        if (!getRewardVideoGreen.Loaded())
        {
            button.enabled = false;
        }
        else
        {
            button.enabled = true;
        }

        // Unlike the BigFoot button, this one stays enabled during the press pause when a video is
        // loaded; only the flashing stops.
        if (getRewardVideoGreen.Loaded() && !pusheD)
        {
            timer += Time.deltaTime;

            // About 0.5 s notPushed, then about 0.5 s Flash while holdTimer builds to 0.5, then
            // both reset to zero.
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
    }
}

/*
 * A flashing button that shows the RewardVideo ad when pressed; RewardVideo.show marks itself as
 * showing so its reward handler opens the present. The button is enabled only while an ad is
 * loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class RetryPresentButton : MonoBehaviour
{
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;
    private RewardVideo reward;
    float timer;
    float holdTimer;
    bool pusheD;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    VideoForPrize videoForPrize;

    // Use this for initialization
    void Start()
    {
        MusicSource.clip = MusicClip;
        videoForPrize = FindObjectOfType<VideoForPrize>();
        reward = FindObjectOfType<RewardVideo>();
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
        MMVibrationManager.Haptic(HapticTypes.Selection);
        MusicSource.Play();
        // Sound, haptic and the two-second hold happen on every press, but the ad is shown only if
        // Loaded is true at that moment.
        if (reward.Loaded())
        {
            reward.show();
        }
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
        // Button.enabled follows Loaded every frame, so the button switches back on as soon as a
        // new ad finishes loading.
        if (!reward.Loaded())
        {
            button.enabled = false;
        }
        else
        {
            button.enabled = true;
        }
        if (reward.Loaded() && !pusheD)
        {
            // Unlike the revive button, timer only advances while an ad is loaded and the button
            // is not pushed, so the blink resumes from where it paused.
            timer += Time.deltaTime;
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

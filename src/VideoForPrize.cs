/*
 * Runs a reward-video button and a prize panel. Down shows the reward video if one is loaded,
 * plays feedback and pauses flashing for two seconds. openPresent moves the panel on screen, rolls
 * a coin amount, plays the present animation and plays a sound three seconds later.
 * PrizePanelButtonDown moves the panel off screen to x = -1000 and adds the rolled amount through
 * Manager. Update shows the coin count stored under "Coin2s" and the rolled prize, and runs the
 * same flash cycle as the coin button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

public class VideoForPrize : MonoBehaviour
{
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    public Button button;
    public Sprite Flash;
    public Sprite pushed;
    public Sprite notPushed;

    public Button prizeButton;
    public Sprite pushedPrize;
    public Sprite notPushedPrize;
    public AudioSource presentAudio;

    private bool inStore;
    private RewardVideo rewardVideo;

    public RectTransform PrizePanel;
    public RectTransform collectRect;

    private float timer;
    private float holdTimer;
    private bool pusheD;

    private float timerCoin;
    private bool pushedCoin;
    private float coinHoldTimer;

    private float aniTimer;

    public Animation coinAniCollect;
    public Animation ani;
    public Text coinText;
    private int prizeAmount;
    public Text prizeText;
    private Manager manager;

    void Start()
    {
        MusicSource.clip = MusicClip;
        manager = FindObjectOfType<Manager>();
        rewardVideo = FindObjectOfType<RewardVideo>();
    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    public void isInStore(bool b)
    {
        inStore = b;
    }

    public void openPresent()
    {
        PrizePanel.anchoredPosition = new Vector2(0, 0);

        // The integer Range excludes its upper bound, so rand is 1 or 2.
        int rand = UnityEngine.Random.Range(1, 3);
        Debug.Log("Rando" + rand);

        switch (rand)
        {
            case 1:
                // With bounds 5 and 6 the only possible result is 5.
                prizeAmount = UnityEngine.Random.Range(5, 6);
                break;
            case 2:
                // Gives 5 to 20 inclusive, so overall 5 comes up with chance 1/2 + 1/2 × 1/16 =
                // 17/32.
                prizeAmount = UnityEngine.Random.Range(5, 21);
                break;
        }

        ani.Play();
        StartCoroutine(playSound());
    }

    IEnumerator playSound()
    {
        yield return new WaitForSeconds(3f);
        presentAudio.Play();
    }
    public void Down()
    {
        if (rewardVideo.Loaded())
        {
            rewardVideo.show();
        }

        MMVibrationManager.Haptic(HapticTypes.Selection, false);
        MusicSource.Play();
        pusheD = true;
        button.image.sprite = pushed;

        StartCoroutine(restart());
    }

    public void PrizePanelButtonDown()
    {
        prizeButton.image.sprite = pushedPrize;

        PrizePanel.anchoredPosition = new Vector2(-1000, 0);
        // prizeAmount keeps its rolled value until the next openPresent, and each press adds it
        // again.
        manager.AddCoin(prizeAmount);

        coinAniCollect.Play();
        MMVibrationManager.Haptic(HapticTypes.Selection, false);
        MusicSource.Play();

    }

    public void PrizePanelButtonUp()
    {
        prizeButton.image.sprite = notPushedPrize;
    }

    IEnumerator restart()
    {
        yield return new WaitForSeconds(2f);
        pusheD = false;
        button.image.sprite = pushed;
    }
    void Update()
    {
        // Read from PlayerPrefs every frame, so the text follows any write to that key at once.
        coinText.text = PlayerPrefs.GetInt("Coin2s", 0).ToString();
        prizeText.text = prizeAmount.ToString();

        if (!pusheD)
        {

            // Here the timer advances only while not pushed, so after the pause the cycle
            // continues from where it stopped.
            timer += Time.deltaTime;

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

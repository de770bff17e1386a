/*
 * Drives a paid prize spin. Down calls Manager.AddCoin(-20), plays a sound and a haptic, picks
 * prizeAmount, plays the wheel animation and starts a 2-second coroutine. Three seconds after the
 * press, Update brings the collect panel in and plays the coin animation. The prize panel button
 * then adds prizeAmount through Manager and calls restartButton. Between presses Update makes the
 * idle button blink, and every frame it refreshes the coin label from PlayerPrefs and the prize
 * label from prizeAmount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinWheelButton : MonoBehaviour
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

    public RectTransform backgroundPrizePanel;
    public RectTransform PrizePanel;


    public RectTransform collectRect;

    // Logic Timers
    float timer;
    float holdTimer;

    bool pusheD;

    bool canAni;

    float aniTimer;

    public Animation coinAniCollect;
    public Animation ani;

    public Text coinText;
    int prizeAmount;
    public Text prizeText; 

    Manager manager;

    void Start()
    {
        MusicSource.clip = MusicClip;
        manager = FindObjectOfType<Manager>();

    }


    public void Up() {
        button.image.sprite = notPushed;
    }
    public void Down() {

        MoreMountains.NiceVibrations.MMVibrationManager.Haptic(MoreMountains.NiceVibrations.HapticTypes.Selection);

        MusicSource.Play();



        canAni = true;
        aniTimer = 0;

        pusheD = true;
          button.image.sprite = pushed;
        StartCoroutine(restart());

        // Puts the prize panel at the origin and moves the collect panel 1000 units left until the
        // 3-second step in Update brings it back.
        PrizePanel.anchoredPosition = new Vector2(0, 0);
        collectRect.anchoredPosition = new Vector2(-1000, 0);


        manager.AddCoin(-20);

        //chaceen to win 4 prize

        int a = Random.Range(1, 3);

        Debug.Log("Rando" + a);

        // The integer Random.Range(1, 3) yields 1 or 2, an even split. Case 1 gives 0 or 1 coins,
        // since the upper bound 2 is excluded. Case 2 gives 50 to 120.
        switch (a)
        {
            case 1:
                prizeAmount = Random.Range(0,2);
                break;
            case 2:
                prizeAmount = Random.Range(50, 121);

                break;


        }


       


        ani.Play();



    }


    public void PrizePanelButtonDown() {
        prizeButton.image.sprite = pushedPrize;

        PrizePanel.anchoredPosition = new Vector2(-1000, 0);

        manager.AddCoin(prizeAmount);
        manager.restartButton();

        MoreMountains.NiceVibrations.MMVibrationManager.Haptic(MoreMountains.NiceVibrations.HapticTypes.Selection);

        MusicSource.Play();
    }


    public void PrizePanelButtonUp()
    {
        prizeButton.image.sprite = notPushedPrize;
    }

    IEnumerator restart() {

        // Once pusheD clears after 2 seconds, the blink loop in Update resumes and overwrites the
        // sprite set here on the next frame.
        yield return new WaitForSeconds(2);
      
       
         


        pusheD = false;
        button.image.sprite = pushed
            ;

    }
    void Update()
    {
        coinText.text = PlayerPrefs.GetInt("Coin2s", 0).ToString();

        prizeText.text = prizeAmount.ToString();

        if (!pusheD)
        {
            timer += Time.deltaTime;

            // Blink cycle: notPushed for the first 0.5 s, then Flash for another 0.5 s, after
            // which both timers reset to zero, so one full cycle takes about a second.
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
            else
            {

                button.image.sprite = notPushed;

            }
        }


        if (canAni == true)
        {
            aniTimer += Time.deltaTime;


            // Each press zeroes aniTimer, so every spin counts its 3 seconds from its own press.
            if (aniTimer >= 3)
            {
                // This block runs once per press because canAni clears here, so the panel move,
                // coin animation and success haptic fire once each.
                collectRect.anchoredPosition = new Vector2(0, -247);

                coinAniCollect.Play();
                canAni = false;

                MoreMountains.NiceVibrations.MMVibrationManager.Haptic(MoreMountains.NiceVibrations.HapticTypes.Success);
                aniTimer -= aniTimer;
            }
        }

    }
}

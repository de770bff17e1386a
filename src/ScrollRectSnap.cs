using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;
using EZCameraShake;

/// <summary>
/// Drives the bird shop carousel. Each frame it finds the item nearest the centre marker and fills
/// in that item's name, price and panel colour. It handles buying and selecting birds, and slides
/// the strip so that item sits at the centre. Ownership of each bird is a PlayerPrefs key set to 1,
/// so renaming any key string makes saved birds show as unowned.
/// </summary>
public class ScrollRectSnap : MonoBehaviour
{
   //Runs the animations of the buttons in the scrollview
   public Animation spinChicken;
   public Animation spinMallard, spinCanadaGoose, spinBigFoot, spinWhiteChicken, spinCardinal, spinOwl, spinBluejay,
                    spinSnowBird, spinBigBlue, spinEagle, spinPigeon, spinWoodPecker, spinCrow, spinGreenChicken,
                    spinRunner, spinFlavour, spinNinja, spinSeeThru, spinDrumStick, spinBlock, spinDisco, spinExtraGold;
   public AudioSource justbought;

   //Change button material to reflect bought or not bought
   //This colors the pictures of the birds to portray bought or not bought
   public Material canadaGooseMat, mallardMat, bigFootMat, whiteChickenMat, greenChickenMat, flavourMat, blueJayMat,
                    runnerMat, bigBlueMat, eagleMat, cardinalMat, owlMat, snowBirdMat, pigeonMat, woodPeckerMat,
                    crowMat, ninjaMat, seeThruMat, drumStickMat, blockMat, discoMat, goldMat;
   //Makes the bird display on the scrolling buttons

   public MeshRenderer Mallard, CanadaGoose, BigFoot, WhiteChicken, GreenChicken, Flavour, BlueJay, Runner, BigBlue, eagle, Cardinal,
                       Owl, SnowBird, Pigeon, WoodPecker, Crow, Ninja, seeThru, DrumStick, Block, Disco, Gold;
   public HorizontalLayoutGroup horiz;
   private Color32 commonPanel;
   private Color32 rarePanel;
   private Color32 legendaryPanel;
   public Text valueText;
   private RewardVideo rewardVideo;
   public Animator switched;
   public Material notBought;
   /// <summary>
   /// Only n13 has an initialiser; n1 to n12 start at 0. The common count therefore begins at 1,
   /// and the twelve coin-bought commons (n1 to n12) bring it to the 13 that SeeThru needs.
   /// </summary>
   private int n1, n2, n3, n4, n5, n6, n7, n8, n9, n10, n11, n12, n13 = 1;
   /// <summary>
   /// One flag per rare bird, each 0 or 1. They are summed into numberOfRareBought, and Disco
   /// unlocks when the sum is 5.
   /// </summary>
   private int r1, r2, r3, r4, r5;
   /// <summary>
   /// These counters are incremented and written to PlayerPrefs by the WatchedAVid methods.
   /// </summary>
   private int vidsWatchedBigFoot;
   private int vidsWatchedGreen;
   private int vidsWatchedRunner;
   private int vidsWatchedNinja;
   /// <summary>
   /// Set each frame by the centred item's block and read at the top of the next frame's Update. It
   /// colours the buy button and gates a purchase, so a change in coin balance shows one frame
   /// late.
   /// </summary>
   private bool enoughCoins;

    // Start is called before the first frame update
    void Start()
    {   
      //The colors of the panels that the birds come in
      commonPanel = new Color32(51, 204, 98, 244);
      // The alpha is 244 for common and rare panels but 255 for legendary.
      rarePanel = new Color32(255, 76, 71, 244);
      legendaryPanel = new Color32(249, 198, 45, 255);

      // Update calls rewardVideo.Loaded() every frame, so the scene must contain a RewardVideo or
      // Update throws.
      rewardVideo = FindObjectOfType<RewardVideo>();
      // The watched-video counts go on from the saved totals.
      vidsWatchedBigFoot = PlayerPrefs.GetInt("VidsWatchedBigFoot");
      vidsWatchedGreen = PlayerPrefs.GetInt("VidsWatchedGreen3");
      vidsWatchedRunner = PlayerPrefs.GetInt("VidsWatchedRunner");
      MusicSource.clip = MusicClip;
      distance = new float[gameObjects.Length];
      // Spacing between items, taken from the first two. It needs at least two gameObjects and
      // assumes even spacing, because every snap target is a multiple of this value. Example:
      // items at x = 0 and x = 200 give 200, so item 3 snaps to -600.
      buttonDistance = (int)Mathf.Abs(gameObjects[1].GetComponent<RectTransform>().anchoredPosition.x - gameObjects[0].GetComponent<RectTransform>().anchoredPosition.x);
      manager =  FindObjectOfType<Manager>();

      player = FindObjectOfType<FinalPla>();
      
      // The default Chicken has no ownership key, so its spin animation is started once here
      // instead of in Update.
      spinChicken.Play();
      
      
   }
   /// <summary>
   /// Started by a buy press. After 2 s it clears pushed, so Update takes the button sprite back
   /// over and resumes the flash cycle.
   /// </summary>
   IEnumerator restart()
   {
      yield return new WaitForSeconds(2.0f);
      pushed = false;
      buyButton.image.sprite = buyButtonPushed;
   }

   /// <summary>
   /// Each call adds one and saves the running total under its own key. The key strings differ in
   /// form from bird to bird ("VidsWatchedGreen3"), so they must be kept exactly as written.
   /// </summary>
   public void WatchedAVidFoBigFoot()
   {
      vidsWatchedBigFoot++;
      PlayerPrefs.SetInt("VidsWatchedBigFoot", vidsWatchedBigFoot);
   }
   
   public void WatchedAVidGreen()
   {
      vidsWatchedGreen++;
      PlayerPrefs.SetInt("VidsWatchedGreen3", vidsWatchedGreen);
   }
   public void WatchedAdRunner()
   {
      vidsWatchedRunner++;
      PlayerPrefs.SetInt("VidsWatchedRunner", vidsWatchedRunner);
   }
   public void WatcheddGold()
   {

   }


   
   /// <summary>
   /// Pointer-down on the play/select button. playWithButtonTest stays true until pointer-up. While
   /// it is true, every Update re-applies the centred bird to the player.
   /// </summary>
   public void buttonClickTest()
   {
      playWithButtonTest = true;
      MMVibrationManager.Haptic(HapticTypes.Selection);
      MusicSource.Play();
      playWithButton.image.sprite = buttonPushed;
   }
   /// <summary>
   /// Pointer-up. Clearing the flag here stops the per-frame selection calls before the store is
   /// closed.
   /// </summary>
   public void buttonClickUpTest()
   {
      playWithButtonTest = false;
      manager.StoreBackOutButton();
      playWithButton.image.sprite = buttonNotPushed;
   }
   /// <summary>
   /// A buy press only counts when enoughCoins was true on the previous frame. The actual purchase
   /// happens in Update while buyButtonDownTest is held.
   /// </summary>
   public void buyButtonTest()
   {
      if(enoughCoins)
      {
         buyButtonDownTest = true;
         // pushed freezes the flash cycle in Update so the pressed sprite stays shown. restart
         // releases it after 2 s.
         StartCoroutine(restart());
         buyButton.image.sprite = buyButtonPushed;
         pushed = true;
         MusicSource.Play();
         MMVibrationManager.Haptic(HapticTypes.Selection);

      }
      

   }
   /// <summary>
   /// Clearing buyButtonDownTest on release, together with the ownership key check in each buy
   /// condition, limits each hold to one purchase.
   /// </summary>
   public void buyButtonUpTest()
   {
      manager.StoreBackOutButton();
      buyButtonDownTest = false;
      buyButton.image.sprite = buyButtonNotPressed;
   }
   /// <summary>
   /// Celebration effects run 1 s after a purchase, not in the frame the coins are taken.
   /// </summary>
   IEnumerator justBought()
   {
      yield return new WaitForSeconds(1.0f);
      // Shake magnitude 4, roughness 4, fade-in 0.1 s, fade-out 0.6 s.
      CameraShaker.Instance.ShakeOnce(4f, 4f, .1f, .6f);
      MMVibrationManager.Haptic(HapticTypes.HeavyImpact);
      // Confetti is spawned at the world origin with no rotation.
      Instantiate(confetti, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f,0f,0f));
      justbought.Play();
   }

   /// <summary>
   /// Meant for the scroll view's drag-begin event. While dragging is true, Update does not snap
   /// and the switch animations are reset.
   /// </summary>
   public void StartDragy(){
     dragging = true;
   }
   /// <summary>
   /// Meant for drag-end. The next Update resumes snapping toward the nearest item.
   /// </summary>
   public void EndDragy()
   {
      dragging = false;
   }





   Manager manager;
   FinalPla player;
   public Animator needAllCommon;
   public Animator needAllRare;
   public Animator igpanel;
   bool playWithButtonTest;
   bool buyButtonDownTest;
   bool canPlayWith;
   /// <summary>
   /// Buttons and images in this block are turned on and off per item by the centred item's block
   /// in Update.
   /// </summary>
   public Button buyButton;
   public Button playWithButton;
   public Sprite buyButtonPushed;
   public Sprite buyButtonNotPressed;
   public Sprite buttonPushed;
   public Sprite buttonNotPushed;
   public Sprite buyButtonDisabled;
   public Sprite flash;
   public Sprite watchVidSprite;
   public Image coinOrVidImg;
   public Sprite coinImg;
   public Image panelC;
   public RectTransform panel;
   /// <summary>
   /// Carousel items in strip order. Each GameObject name must match one of the string checks in
   /// Update exactly, or that item gets no name, price or purchase handling.
   /// </summary>
   public GameObject[] gameObjects;
   public RectTransform center;
   /// <summary>
   /// Sized in Start to match gameObjects. Holds each item's horizontal distance from the centre
   /// marker.
   /// </summary>
   float[] distance;
   bool dragging;
   int buttonDistance;
   int minButtonNum;
   public Text descrip;
   
   public Text requireCommon;
   public Text requireRare;
   bool pushed;
   /// <summary>
   /// timer and holdTimer drive the buy button flash. Together they make a one-second cycle,
   /// described in Update.
   /// </summary>
   float timer;
   float holdTimer;
   public Image interactiveC;
   public Image interactiveC2;
   public AudioClip MusicClip;
   public AudioSource MusicSource;
   bool itemBought;
   public GameObject confetti;
   /// <summary>
   /// Recomputed from the n flags every frame, so this initial value never shows.
   /// </summary>
   int numberOfCommonsBought = 0;
   int numberOfRareBought;

   public Button buyButtonAction;
   public Image buyButtonImg;
   public Button watchVidBigFoot;
   public Image watchVidBigFootImg;
   public Button watchVidGreenRect;
   public Image watchVidGreenImg;
   public Button watchVidRunner;
   public Image watchVidRunnerImg;
   public Animator vidForCoin;
   // Update is called once per frame
   void Update()
   {
      // These two images copy the panel colour every frame, so they change along with the rarity
      // of the centred item.
      interactiveC.color = panelC.color;
      interactiveC2.color = panelC.color;
      // The "Gift" animator flag simply mirrors whether a reward video is loaded.
      if(!rewardVideo.Loaded()){
        vidForCoin.SetBool("Gift", false);
      }
      else
      {
        vidForCoin.SetBool("Gift", true); 
      }

      
      //Sets up how many commons have been bought
      numberOfCommonsBought = n1 + n2 + n3 + n4 + n5 + n6 + n7 + n8 + n9 + n10 + n11 + n12 + n13;

      //Sets up how many rares have been bought;
      numberOfRareBought = r1 + r2 + r3 + r4 + r5;
      
      // This is for when recquirements to get the item are not met
      requireCommon.text = numberOfCommonsBought.ToString() + "/ 13";
      // The totals 13 and 5 are fixed text and must stay in step with the flag counts and with the
      // SeeThru and Disco unlock checks.
      requireRare.text = numberOfRareBought.ToString() + " / 5";


      //Colors buy button
      if(enoughCoins)
      {
         // Flash cycle while the player can afford the item and has not pressed buy. For the first
         // 0.5 s the plain sprite shows and the button is disabled. Then the flash sprite shows
         // for 0.5 s with the button enabled. Then both timers reset. A tap only reaches the
         // button during the flash half.
         timer += Time.deltaTime;
         buyButtonAction.enabled = true;
         if(!pushed)
         {
            if(timer >= 0.5f)
            {
               buyButton.image.sprite = flash;
               holdTimer += Time.deltaTime;
               if(holdTimer >= 0.5f)
               {
                  // Subtracting a value from itself resets these to zero.
                  timer -= timer;
                  holdTimer -= holdTimer;
               }
               
            }
            else
            {
               buyButton.image.sprite = buyButtonNotPressed;
               buyButtonAction.enabled = false;
            }
         }
      }
      else
      {
         // This branch only swaps the sprite; the button itself is disabled elsewhere (or not).
         buyButton.image.sprite = buyButtonDisabled;
      }
      //Checks if the bird is already bought
      //All of this code is to check if the bird is bought or not (aka red or green button check)
      if (PlayerPrefs.GetInt("MallardTest2") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinMallard.Play();
         //Makes the bird display on the scrolling buttons
         Mallard.material = mallardMat;
         // The n and r flags are only ever set to 1 here, never back to 0. An ownership key
         // cleared while the shop is open stays counted until the component is reloaded.
         n1 = 1;
      }
      else
      {
         Mallard.material = notBought;
         // In this and the similar branches, an unowned bird restores the coin icon at 0.8 scale
         // and a right padding of -17 on the layout group.
         coinOrVidImg.sprite = coinImg;
         coinOrVidImg.rectTransform.localScale = new Vector3(0.8f,0.8f,1f);
         horiz.padding.right = -17;
      }

      if (PlayerPrefs.GetInt("CanadaGooseTest3") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinCanadaGoose.Play();
         //Makes the bird display on the scrolling buttons
         CanadaGoose.material = canadaGooseMat;
         n2 = 1;
      }
      else
      {
         CanadaGoose.material = notBought;
         coinOrVidImg.sprite = coinImg;
         coinOrVidImg.rectTransform.localScale = new Vector3(0.8f,0.8f,1f);
         horiz.padding.right = -17;
      }

      // BigFoot, GreenChicken and Runner have their own watch-video buttons declared above. Their
      // unowned branches leave the coin icon and padding unchanged.
      if (PlayerPrefs.GetInt("BigFootTest4") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinBigFoot.Play();
         //Makes the bird display on the scrolling buttons
         BigFoot.material = bigFootMat;
         n3 = 1;
      }
      else
      {
         BigFoot.material = notBought;
      }

      if(PlayerPrefs.GetInt("WhiteChickenTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinWhiteChicken.Play();
         //Makes the bird display on the scrolling buttons
         WhiteChicken.material = whiteChickenMat;
         n4 = 1;
      }
      else
      {
         WhiteChicken.material = notBought;
         coinOrVidImg.sprite = coinImg;
         coinOrVidImg.rectTransform.localScale = new Vector3(0.8f,0.8f,1f);
         horiz.padding.right = -17;
      }

      if (PlayerPrefs.GetInt("GreenChickenTest3") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinGreenChicken.Play();
         //Makes the bird display on the scrolling buttons
         GreenChicken.material = greenChickenMat;
         r1 = 1;
      }
      else
      {
         GreenChicken.material = notBought;
      }

      if (PlayerPrefs.GetInt("FlavourTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinFlavour.Play();
         //Makes the bird display on the scrolling buttons
         Flavour.material = flavourMat;
         r2 = 1;
      }
      else
      {
         Flavour.material = notBought;
         coinOrVidImg.sprite = coinImg;
         coinOrVidImg.rectTransform.localScale = new Vector3(0.8f,0.8f,1f);
         horiz.padding.right = -17;
      }

      if (PlayerPrefs.GetInt("BluejayTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinBluejay.Play();
         //Makes the bird display on the scrolling buttons
         BlueJay.material = blueJayMat;
         n5 = 1;
      }
      else
      {
         BlueJay.material = notBought;
         coinOrVidImg.sprite = coinImg;
         coinOrVidImg.rectTransform.localScale = new Vector3(0.8f,0.8f,1f);
         horiz.padding.right = -17;
      }

      if (PlayerPrefs.GetInt("RunnerTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinRunner.Play();
         //Makes the bird display on the scrolling buttons
         Runner.material = runnerMat;
         r3 = 1;
      }
      else
      {
         Runner.material = notBought;
      }

      if (PlayerPrefs.GetInt("BigBlueTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinBigBlue.Play();
         //Makes the bird display on the scrolling buttons
         BigBlue.material = bigBlueMat;
         n6 = 1;
      }
      else
      {
         BigBlue.material = notBought;
      }

      if (PlayerPrefs.GetInt("EagleTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinEagle.Play();
         //Makes the bird display on the scrolling buttons
         eagle.material = eagleMat;
         n7 = 1;
      }
      else
      {
         eagle.material = notBought;
      }

      if (PlayerPrefs.GetInt("CardinalTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinCardinal.Play();
         //Makes the bird display on the scrolling buttons
         Cardinal.material = cardinalMat;
         n8 = 1;
      }
      else
      {
         Cardinal.material = notBought;
      }

      if (PlayerPrefs.GetInt("OwlTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinOwl.Play();
         //Makes the bird display on the scrolling buttons
         Owl.material = owlMat;
         n9 = 1;
      }
      else
      {
         Owl.material = notBought;
      }

      if (PlayerPrefs.GetInt("SnowBirdTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinSnowBird.Play();
         //Makes the bird display on the scrolling buttons
         SnowBird.material = snowBirdMat;
         n10 = 1;
      }
      else
      {
         SnowBird.material = notBought;
      }

      if (PlayerPrefs.GetInt("PigeonTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinPigeon.Play();
         //Makes the bird display on the scrolling buttons
         Pigeon.material = pigeonMat;
         n11 = 1;
      }
      else
      {
         Pigeon.material = notBought;
      }

      if (PlayerPrefs.GetInt("WoodPeckerTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinWoodPecker.Play();
         //Makes the bird display on the scrolling buttons
         WoodPecker.material = woodPeckerMat;
         n12 = 1;
      }
      else
      {
         WoodPecker.material = notBought;
      }

      if (PlayerPrefs.GetInt("CrowTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinCrow.Play();
         //Makes the bird display on the scrolling buttons
         Crow.material = crowMat;
         r4 = 1;
      }
      else
      {
         Crow.material = notBought;
      }

      if (PlayerPrefs.GetInt("NinjaTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinNinja.Play();
         //Makes the bird display on the scrolling buttons
         Ninja.material = ninjaMat;
         r5 = 1;
      }
      else
      {
         Ninja.material = notBought;
      }

      // The four legendary birds set no count flags, so they never count toward the common or rare
      // totals.
      if (PlayerPrefs.GetInt("SeeThruTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinSeeThru.Play();
         //Makes the bird display on the scrolling buttons
         seeThru.material = seeThruMat;
      }
      else
      {
         seeThru.material = notBought;
      }
      if (PlayerPrefs.GetInt("DrumstickTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinDrumStick.Play();
         //Makes the bird display on the scrolling buttons
         DrumStick.material = drumStickMat;
      }
      else
      {
         DrumStick.material = notBought;
      }

      if (PlayerPrefs.GetInt("BlockTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinBlock.Play();
         //Makes the bird display on the scrolling buttons
         Block.material = blockMat;
      }
      else
      {
         Block.material = notBought;
      }
      if (PlayerPrefs.GetInt("DiscoTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinDisco.Play();
         //Makes the bird display on the scrolling buttons
         Disco.material = discoMat;
      }
      else
      {
         Disco.material = notBought;
      }

      if (PlayerPrefs.GetInt("GoldTest1") == 1)
      {
      //Runs the animations of the buttons in the scrollview
         spinExtraGold.Play();
         //Makes the bird display on the scrolling buttons
         Gold.material = goldMat;
      }
      else
      {
         Gold.material = notBought;
         
      }
      //For for button snapping
      for(int i = 0; i < gameObjects.Length; i++)
      {
         // This uses world-space x of the transforms, not anchored positions. Only the relative
         // distances matter for picking the nearest item.
         distance[i] = Mathf.Abs(center.transform.position.x - gameObjects[i].transform.position.x);
      }
       
       
      // If two items are exactly equidistant, the loop below keeps the later index.
      float minDistance = Mathf.Min(distance);
      // All the per-item name checks sit inside this loop, so they run once per item each frame.
      // Each pass uses the nearest index found so far, and the last pass uses the true nearest
      // item. The purchase conditions check the ownership key, so repeated passes cannot charge
      // twice.
      for(int a = 0; a < gameObjects.Length; a++)
      {
         if(minDistance == distance[a])
         {
            minButtonNum = a;
         }

        

         //This is to see what button the player is in range of and to display what the button does and what it costs
         if(gameObjects[minButtonNum].name == "Chicken")
         {
            panelC.color = commonPanel;
            descrip.text = "Chicken";
            // Chicken is always owned, so it is shown as bought and never enables the buy state.
            itemBought = true;
            enoughCoins = false;
            if(playWithButtonTest)
            {
               player.Chicken();
            }
            
         }
         if(gameObjects[minButtonNum].name == "Mallard")
         {
            descrip.text = "Mallard";
            valueText.text = "25";
           panelC.color = commonPanel;
            // Purchase gate: button held, affordable on the previous frame, live balance at least
            // the price, and not yet owned. The key is written before coins are deducted, so the
            // ==0 check fails on any later pass or frame.
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("MallardTest2") == 0)
            {
               PlayerPrefs.SetInt("MallardTest2", 1);
               manager.AddCoin(-25);
               player.Mallard();
               StartCoroutine(justBought());
               

            }
            
            if(playWithButtonTest)
            {
               Debug.Log("Play with Mallard");
               player.Mallard();
               
            }
           


           // This comes after the purchase block, so a bird bought this frame already takes the
           // owned branch below and enoughCoins drops to false.
           if(PlayerPrefs.GetInt("MallardTest2") != 1)
              {
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 // Hides all three watch-video buttons so the buy button is the only action for a
                 // coin bird.
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 Debug.Log("Im Calling");
                 //Makes the buy button active
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 
                 

               }
               if(PlayerPrefs.GetInt("MallardTest2") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
         }

         if(gameObjects[minButtonNum].name == "CanadaGoose")
         {
            descrip.text = "Canada Goose";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(playWithButtonTest)
            {
               Debug.Log("Play with Canada Goose");
               player.CanadaGoose();
               
             }

            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("CanadaGooseTest3") == 0)
            {
               PlayerPrefs.SetInt("CanadaGooseTest3",1);
               player.CanadaGoose();
               manager.AddCoin(-25);
               StartCoroutine(justBought());
            }
           if(PlayerPrefs.GetInt("CanadaGooseTest3") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                  buyButton.enabled = true;
                  buyButtonImg.enabled = true;
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 //Checks if the player has enough coins to buy a product
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }
                 

               }
               if(PlayerPrefs.GetInt("CanadaGooseTest3") == 1)
               {
                 itemBought = true;
                 enoughCoins = false;
               }
               
            
         }

         if(gameObjects[minButtonNum].name == "BigFoot")
         {
            descrip.text = "Bigfoot";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("BigFootTest4") == 0)
            {
               PlayerPrefs.SetInt("BigFootTest4",1);
               manager.AddCoin(-25);
               player.BigFoot();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.BigFoot();
               
            }
           
            if(PlayerPrefs.GetInt("BigFootTest4") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 

               }
               if(PlayerPrefs.GetInt("BigFootTest4") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }

         if(gameObjects[minButtonNum].name == "WhiteChicken")
         {
            descrip.text = "White Chicken";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(playWithButtonTest)
            {
               Debug.Log("Play with White Chicken");
               player.WhiteChicken();
               
            }
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("WhiteChickenTest1") == 0)
            {
               PlayerPrefs.SetInt("WhiteChickenTest1",1);
               player.WhiteChicken();
               manager.AddCoin(-25);
               StartCoroutine(justBought());
            }
            
           if(PlayerPrefs.GetInt("WhiteChickenTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 

               }
               if(PlayerPrefs.GetInt("WhiteChickenTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }

         if(gameObjects[minButtonNum].name == "Cardinal")
         {
            descrip.text = "Cardinal";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("CardinalTest1") == 0)
            {
               PlayerPrefs.SetInt("CardinalTest1",1);
               manager.AddCoin(-25);
               player.Cardinal();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Cardinal();
               
            }
           
           if(PlayerPrefs.GetInt("CardinalTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }
                 

               }
               if(PlayerPrefs.GetInt("CardinalTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }

         if(gameObjects[minButtonNum].name == "Owl")
         {
            descrip.text = "Owl";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("OwlTest1") == 0)
            {
               PlayerPrefs.SetInt("OwlTest1",1);
               manager.AddCoin(-25);
               player.Owl();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Owl();
              
               
            }
            
            if(PlayerPrefs.GetInt("OwlTest1") != 1)
              {
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 

               }
               if(PlayerPrefs.GetInt("OwlTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }
         
         if(gameObjects[minButtonNum].name == "Bluejay")
         {
            descrip.text = "Bluejay";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("BluejayTest1") == 0)
            {
               PlayerPrefs.SetInt("BluejayTest1",1);
               manager.AddCoin(-25);
               player.Bluejay();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Bluejay();

               
            }
            
            if(PlayerPrefs.GetInt("BluejayTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

                 

               }
               if(PlayerPrefs.GetInt("BluejayTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
         }

         if(gameObjects[minButtonNum].name == "SnowBird")
         {
            descrip.text = "SnowBird";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("SnowBirdTest1") == 0)
            {
               PlayerPrefs.SetInt("SnowBirdTest1",1);
               manager.AddCoin(-25);
               player.SnowBird();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.SnowBird();
               
              
            }
            
            if(PlayerPrefs.GetInt("SnowBirdTest1") != 1)
              {
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 

               }
               if(PlayerPrefs.GetInt("SnowBirdTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }

         if(gameObjects[minButtonNum].name == "BigBlue")
         {
            descrip.text = "Blue";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("BigBlueTest1") == 0)
            {
               PlayerPrefs.SetInt("BigBlueTest1",1);
               manager.AddCoin(-25);
               player.BigBlue();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.BigBlue();

              
            }
            
            if(PlayerPrefs.GetInt("BigBlueTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

                 

               }
               if(PlayerPrefs.GetInt("BigBlueTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }
         if(gameObjects[minButtonNum].name == "Eagle")
         {
            
            descrip.text = "Merica";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("EagleTest1") == 0)
            {
               PlayerPrefs.SetInt("EagleTest1",1);
               manager.AddCoin(-25);
               player.Eagle();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Eagle();
              
            }
            
           if(PlayerPrefs.GetInt("EagleTest1") != 1)
              {
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }


                 

               }
               if(PlayerPrefs.GetInt("EagleTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }

         if(gameObjects[minButtonNum].name == "Pigeon")
         {
            descrip.text = "Pigeon";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("PigeonTest1") == 0)
            {
               PlayerPrefs.SetInt("PigeonTest1",1);
               manager.AddCoin(-25);
               player.Pigeon();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Pigeon();
              
            }
            
           if(PlayerPrefs.GetInt("PigeonTest1") != 1)
              {
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



        
               }
               if(PlayerPrefs.GetInt("PigeonTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }

         if(gameObjects[minButtonNum].name == "WoodPecker")
         {
            descrip.text = "WoodPecker";
            valueText.text = "25";
            panelC.color = commonPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 25 && PlayerPrefs.GetInt("WoodPeckerTest1") == 0)
            {
               PlayerPrefs.SetInt("WoodPeckerTest1",1);
               manager.AddCoin(-25);
               player.WoodPecker();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.WoodPecker();
              
            }
            
            if(PlayerPrefs.GetInt("WoodPeckerTest1") != 1)
              {
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  if(PlayerPrefs.GetInt("Coin2s") < 25)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 25)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }



                 

               }
               if(PlayerPrefs.GetInt("WoodPeckerTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }
         if(gameObjects[minButtonNum].name == "Crow")
         {
            descrip.text = "Crow";
            valueText.text = "85";
            panelC.color = rarePanel;
            // Rare birds follow the same pattern as commons but cost 85, both in the gate and in
            // the deduction.
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 85 && PlayerPrefs.GetInt("CrowTest1") == 0)
            {
               PlayerPrefs.SetInt("CrowTest1",1);
               manager.AddCoin(-85);
               player.Crow();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Crow();
              
            }
            
            if(PlayerPrefs.GetInt("CrowTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 85)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 85)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }


                 

               }
               if(PlayerPrefs.GetInt("CrowTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }
         if(gameObjects[minButtonNum].name == "GreenChicken")
         {
            descrip.text = "Green Guy";
            valueText.text = "85";
            panelC.color = rarePanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 85 && PlayerPrefs.GetInt("GreenChickenTest3") == 0)
            {
               PlayerPrefs.SetInt("GreenChickenTest3",1);
               manager.AddCoin(-85);
               player.GreenChicken();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.GreenChicken();
              
            }
            
            if(PlayerPrefs.GetInt("GreenChickenTest3") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 85)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 85)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

               }
               if(PlayerPrefs.GetInt("GreenChickenTest3") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }
         if(gameObjects[minButtonNum].name == "Runner")
         {
            descrip.text = "Runner";
            valueText.text = "85";
            panelC.color = rarePanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 85 && PlayerPrefs.GetInt("RunnerTest1") == 0)
            {
               PlayerPrefs.SetInt("RunnerTest1",1);
               manager.AddCoin(-85);
               player.Runner();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Runner();
              
            }
            
            if(PlayerPrefs.GetInt("RunnerTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 85)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 85)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

               }
               if(PlayerPrefs.GetInt("RunnerTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }
         if(gameObjects[minButtonNum].name == "FlavourChicken")
         {
            descrip.text = "Flavour";
            valueText.text = "85";
            panelC.color = rarePanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 85 && PlayerPrefs.GetInt("FlavourTest1") == 0)
            {
               PlayerPrefs.SetInt("FlavourTest1",1);
               manager.AddCoin(-85);
               player.FlavourChicken();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.FlavourChicken();
            }
            
            if(PlayerPrefs.GetInt("FlavourTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 85)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 85)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

               }
               if(PlayerPrefs.GetInt("FlavourTest1") == 1)
               {
                  // The Flavour owned branch also hides the video buttons. The other owned
                  // branches leave them as they were.
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                  watchVidGreenRect.enabled = false;
                 enoughCoins = false;
                 itemBought = true;
               }
            
         }
         if(gameObjects[minButtonNum].name == "Ninja")
         {
            descrip.text = "Ninja";
            valueText.text = "85";
            panelC.color = rarePanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 85 && PlayerPrefs.GetInt("NinjaTest1") == 0)
            {
               PlayerPrefs.SetInt("NinjaTest1",1);
               manager.AddCoin(-85);
               player.Ninja();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.Ninja();
              
            }
            
            if(PlayerPrefs.GetInt("NinjaTest1") != 1)
              {
                  itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                 //Checks if the player has enough coins to buy a product
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                 if(PlayerPrefs.GetInt("Coin2s") < 85)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 85)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

               }
               if(PlayerPrefs.GetInt("NinjaTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
           
         }

         if(gameObjects[minButtonNum].name == "SeeThru")
         {
            descrip.text = "SeeThru";
            valueText.text = "55";
            // SeeThru is never bought with coins. enoughCoins is forced false, and the shown price
            // of 55 is not charged.
            enoughCoins = false;
            panelC.color = legendaryPanel;
            // Unlocks for free once the common count reaches 13, and this happens only while
            // SeeThru is centred.
            if(numberOfCommonsBought == 13)
            {
               PlayerPrefs.SetInt("SeeThruTest1", 1);
            }
            
            if(playWithButtonTest)
            {
               player.SeeThru();
              
            }
            
            if(PlayerPrefs.GetInt("SeeThruTest1") != 1)
              {
                 itemBought = true;
                 // The "need all commons" hint plays while SeeThru is locked and is cleared once
                 // it is owned.
                 needAllCommon.SetBool("Yes", true);
                 buyButton.enabled = false;
                 buyButtonImg.enabled = false;
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                

               }
               if(PlayerPrefs.GetInt("SeeThruTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
                 needAllCommon.SetBool("Yes", false);
                 
               }

         }
         else
         {
            // Clears the hint when another item is centred. Since this runs inside the loop, it
            // can turn off briefly during a pass before the nearest index settles.
            needAllCommon.SetBool("Yes", false);
         }

         if(gameObjects[minButtonNum].name == "DrumStick")
         {
            descrip.text = "Chicken Leg";
            valueText.text = "450";
            panelC.color = legendaryPanel;
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 450 && PlayerPrefs.GetInt("DrumstickTest1") == 0)
            {
               PlayerPrefs.SetInt("DrumstickTest1",1);
               manager.AddCoin(-450);
               player.DrumStick();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.DrumStick();
              
            }
            
            // DrumStick computes affordability before the ownership check. The owned branch below
            // then forces it back to false.
            if(PlayerPrefs.GetInt("Coin2s") < 450)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 450)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }
            if(PlayerPrefs.GetInt("DrumstickTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                  
                 

               }
               if(PlayerPrefs.GetInt("DrumstickTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
         }
         if(gameObjects[minButtonNum].name == "Block")
         {
            descrip.text = "The Block"; 
            valueText.text = "55";
            // The Block is unlocked only by the "Checked" key equal to 1, not by coins. The
            // affordability check below is reset to false by the owned branch once unlocked.
            enoughCoins = false;
            panelC.color = legendaryPanel;
            if(PlayerPrefs.GetInt("Checked") == 1)
            {
               PlayerPrefs.SetInt("BlockTest1", 1);
            }
            
            if(playWithButtonTest)
            {
               player.Block();
              
            }
            
            if(PlayerPrefs.GetInt("Coin2s") < 55)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 55)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }

            if(PlayerPrefs.GetInt("BlockTest1") != 1)
              {
                 // igpanel shows the unlock hint while the Block is locked.
                 igpanel.SetBool("Yes", true);
                 itemBought = true;
                buyButton.enabled = false;
                buyButtonImg.enabled = false;
                 watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                 

               }
               if(PlayerPrefs.GetInt("BlockTest1") == 1)
               {
                  enoughCoins = false;
                  itemBought = true;
                  igpanel.SetBool("Yes", false);
                  
               }
         }
         else
         {
            igpanel.SetBool("Yes", false);
         }
         if(gameObjects[minButtonNum].name == "Disco")
         {
            // The "need all rares" hint is switched on at the top of this block and off only when
            // Disco is owned.
            needAllRare.SetBool("Yes", true);
            descrip.text = "Disco";
            valueText.text = "55";
            enoughCoins = false;
            panelC.color = legendaryPanel;
            // Unlocks for free when all five rare flags are set, and only while Disco is centred.
            if(numberOfRareBought == 5)
            {
               PlayerPrefs.SetInt("DiscoTest1", 1);
            }
            
            if(playWithButtonTest)
            {
               player.Disco();
              
            }
            
            if(PlayerPrefs.GetInt("Coin2s") < 55)
            {
            //Has to be false to run 
               enoughCoins = false;
            }
            else if(PlayerPrefs.GetInt("Coin2s") >= 55)
            {
            //Has to be true to open bird
               enoughCoins = true;
            }
               
               // A locked Disco still counts as bought, so the switch animation never shows the
               // buy state for it.
               if(PlayerPrefs.GetInt("DiscoTest1") != 1)
               {
                 itemBought = true;
               }
               if(PlayerPrefs.GetInt("DiscoTest1") == 1)
               {

                 itemBought = true;
                 enoughCoins = false;
                 needAllRare.SetBool("Yes", false);
               }
         }
         else
         {
            needAllRare.SetBool("Yes", false);
         }
         if(gameObjects[minButtonNum].name == "ExtraGold")
         {
            descrip.text = "Gold";
            valueText.text = "500";
            panelC.color = legendaryPanel;
            // Gold uses the same coin gate as the other birds at 500.
            if(buyButtonDownTest && enoughCoins && PlayerPrefs.GetInt("Coin2s") >= 500 && PlayerPrefs.GetInt("GoldTest1") == 0)
            {
               PlayerPrefs.SetInt("GoldTest1",1);
               manager.AddCoin(-500);
               player.ExtraGold();
               StartCoroutine(justBought());
            }
            
            if(playWithButtonTest)
            {
               player.ExtraGold();
              
            }
            
           if(PlayerPrefs.GetInt("Coin2s") < 500)
                  {
                  //Has to be false to run 
                     enoughCoins = false;
                  }
                  else if(PlayerPrefs.GetInt("Coin2s") >= 500)
                  {
                  //Has to be true to open bird
                     enoughCoins = true;
                  }
                
                if(PlayerPrefs.GetInt("GoldTest1") != 1)
              {
                 itemBought = false;
                 buyButton.enabled = true;
                 buyButtonImg.enabled = true;
                 //Makes the buy button active
                  watchVidRunner.enabled = false;
                  watchVidRunnerImg.enabled = false;
                  watchVidBigFoot.enabled = false;
                  watchVidBigFootImg.enabled = false;
                  watchVidGreenImg.enabled = false;
                 watchVidGreenRect.enabled = false;
                   
                 

               }
               if(PlayerPrefs.GetInt("GoldTest1") == 1)
               {
                 enoughCoins = false;
                 itemBought = true;
               }
         }

         

        

        
        

          


      }
        


      // When the carousel settles, the switch animator shows the bought state (select) or the
      // unbought state (buy). Dragging clears both flags so the panel resets while scrolling.
      if(!dragging)
      {

         if(itemBought)
         {
            switched.SetBool("SwitchedBought", true);
         }
         else
         {
            //Goes to play button
            switched.SetBool("Switched", true);
           
         }
      }
      else
      {
        switched.SetBool("Switched", false);
        switched.SetBool("SwitchedBought", false);
      }
      
      if(!dragging)
      {
         // The snap target is the index times the negative spacing. Example: index 4 with spacing
         // 200 gives -800, which moves the strip left so item 4 sits at the centre.
         LerpToButton(minButtonNum * -buttonDistance);
      } 
      
   }
   /// <summary>
   /// Moves the strip's anchored x a fraction of the way to the target each frame. At 60 fps the
   /// fraction is about 10/60, so it covers roughly a sixth of the remaining gap per frame and
   /// eases in without overshooting. The y position is left unchanged.
   /// </summary>
   public void LerpToButton(int position)
   {
      float newX = Mathf.Lerp(panel.anchoredPosition.x, position, Time.deltaTime * 10f);
      Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);
      panel.anchoredPosition = newPosition;
   }
}

/*
 * Fades a CanvasGroup's alpha from its current value to 1 or to 0 over 0.1 seconds, writing the
 * alpha once per frame in a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartScreenFade : MonoBehaviour
{
    public CanvasGroup uiElement;



    public void FadeIn()
    {
        // If FadeIn and FadeOut run close together, both coroutines keep writing the same alpha
        // until each one finishes.
        StartCoroutine(FadeCanvasGroup(uiElement, uiElement.alpha, 1, .1f));

    }

    public void FadeOut()
    {
        StartCoroutine(FadeCanvasGroup(uiElement, uiElement.alpha, 0, .1f));
    }
    public IEnumerator FadeCanvasGroup(CanvasGroup cg, float start, float end, float lerpTime = 0.1f)
    {


        float _timeStartedLerping = Time.time;
        float timeSinceStarted = Time.time - _timeStartedLerping;
        float percentageComplete = timeSinceStarted / lerpTime;

        // On the last pass the percentage goes past 1, but Mathf.Lerp clamps it, so alpha lands
        // exactly on end before the loop breaks.
        while (true)
        {
            timeSinceStarted = Time.time - _timeStartedLerping;
            percentageComplete = timeSinceStarted / lerpTime;

            //perform actions
            float currentValue = Mathf.Lerp(start, end, percentageComplete);

            cg.alpha = currentValue;

            //check finish 
            if (percentageComplete >= 1)
            {
                break;
            }


            yield return new WaitForEndOfFrame();
        }


    }



}

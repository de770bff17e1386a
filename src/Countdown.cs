using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The revive countdown: 3, 2 and 1 a second apart, in step with Manager.respawnPlayerRev's 3 s.
/// </summary>
public class Countdown : MonoBehaviour
{
    public Text countText;

    public void Started()
    {
        countText.enabled = true;
    }

    public IEnumerator Counting()
    {
        countText.text = "3";
        yield return new WaitForSeconds(1f);
        countText.text = "2";
        yield return new WaitForSeconds(1f);
        countText.text = "1";
        yield return new WaitForSeconds(1f);
        countText.enabled = false;
    }
}

using UnityEngine;

/// <summary>
/// The coin counter's bump when coins are won.
/// </summary>
public class CoinsText : MonoBehaviour
{
    public Animation ani;

    public void Play()
    {
        ani.Play();
    }
}

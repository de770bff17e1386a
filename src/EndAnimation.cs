using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the board's regrow animation through the "Grow" bool of its Animator.
/// </summary>
public class EndAnimation : MonoBehaviour
{
    public Animator animator;

    public void ResetAnis()
    {
        animator.SetBool("Grow", false);
    }

    public void Grow()
    {
        animator.SetBool("Grow", true);
    }

    public IEnumerator waitReturn(float t)
    {
        yield return new WaitForSeconds(t);
        animator.SetBool("Grow", false);
    }
}

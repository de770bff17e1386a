using UnityEngine;

public class AnimateShoot : MonoBehaviour
{
    private Vector3 toScale;
    private float TimeToMove;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Sets the target scale and rate that Update eases toward each frame.
    /// </summary>
    public void EndPosLerp(Vector3 endPos, float t)
    {
        toScale = endPos;
        TimeToMove = t;
    }
    // Update is called once per frame
    void Update()
    {
        // Moves a fraction of the remaining gap each frame, so the scale approaches the target
        // without ever exactly reaching it.
        transform.localScale = Vector3.Lerp(transform.localScale, toScale, Time.deltaTime * TimeToMove);
    }
}

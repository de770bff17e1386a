/*
 * Eases this object each frame toward the position given to EndPosLerp, using t times deltaTime as
 * the lerp fraction; before the first call the rate is 0, so it stays put.
 */
using UnityEngine;

public class StartMenuHandlerMoneyIsland : MonoBehaviour
{
    Vector3 toPos;

    float TimeToMove;
    public void EndPosLerp(Vector3 endPos, float t)
    {
        toPos = endPos;
        TimeToMove = t;
    }

    void Update()
    {

        transform.position = Vector3.Lerp(transform.position, toPos, Time.deltaTime * TimeToMove);

    }
}

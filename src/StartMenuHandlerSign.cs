/*
 * Each frame, moves this object part of the way toward the target from EndPosLerp at rate t; while
 * t is still 0 it does not move.
 */
using UnityEngine;

public class StartMenuHandlerSign : MonoBehaviour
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

using UnityEngine;

/// <summary>
/// Eases an on-screen button or text toward a canvas position, the UI twin of
/// StartMenuHandlerMoneyIsland.
/// </summary>
public class MoveShop : MonoBehaviour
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
        // Until EndPosLerp is called, TimeToMove is 0 and the object stays put.
        transform.localPosition = Vector3.Lerp(transform.localPosition, toPos, Time.deltaTime * TimeToMove);
    }
}

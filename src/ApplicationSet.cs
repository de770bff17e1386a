/*
 * Asks Unity to target 60 frames per second when this object wakes.
 */
using UnityEngine;

public class ApplicationSet : MonoBehaviour
{
    private void Awake()
    {
        Application.targetFrameRate = 60;
    }
}

/*
 * Declares a MonoBehaviour whose body is empty, adding no behaviour.
 */
using UnityEngine;

public class JumpAni : MonoBehaviour
{
}

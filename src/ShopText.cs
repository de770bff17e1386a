/*
 * Empty MonoBehaviour with no fields; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopText : MonoBehaviour
{
   
    void Start()
    {

    }

    void Update()
    {
        
    }
}

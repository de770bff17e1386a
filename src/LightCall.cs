using UnityEngine;

public class LightCall : MonoBehaviour
{

    /// <summary>
    /// On and Off need a Light component on this same object.
    /// </summary>
    Light light;

    // Start is called before the first frame update
    void Start()
    {
        light = GetComponent<Light>();
    }


    public void On()
    {
        light.enabled = true;
    }

    public void Off()
    {
        light.enabled = false;
    }


    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Counts near misses: hazards entering this trigger, matched by exact object name, set canCombo
 * and, while GameOn has switched gOn on, add one to comboNum.
 */
using UnityEngine;

public class CloseCallCollision : MonoBehaviour
{
    public GameObject closeCall1;
    public GameObject closeCall2;
    public GameObject closeCall3;
    public GameObject closeCall4;
    Manager manager;
    bool canCombo;
    bool gOn;
    /// <summary>
    /// comboNum only grows here; nothing in this class resets it, so it counts every matched entry
    /// since the object was created.
    /// </summary>
    int comboNum;
    // Start is called before the first frame update
    void Start()
    {
        manager = FindObjectOfType<Manager>();
    }

    public void GameOn(bool b)
    {
        gOn = b;
    }
    public void OnTriggerEnter(Collider other)
    {
        // Clones match by their (Clone) suffix, and both the Raindrop and RainDrop spellings are
        // listed; trains and lasers match by their scene names.
        if (other.name == "CopCar(Clone)" || other.name == "FishTruck(Clone)" || other.name == "Garbage(Clone)" || other.name == "GreyCar(Clone)"
            || other.name == "TreeFall(Clone)" || other.name == "RainDrop(Clone)" || other.name == "Asteroid(Clone)" || other.name == "ShortBus(Clone)" || other.name == "Car(Clone)"
            || other.name == "TrainLeft" || other.name == "TrainRight" || other.name == "LaserRight" || other.name == "LaserLeft" || other.name == "Raindrop(Clone)")
        {

            // canCombo is set even while gOn is false; only the count waits for gOn.
            canCombo = true;
            if (gOn)
            {

                comboNum++;

                if(comboNum == 1)
                {
                }
                if(comboNum == 2)
                {
                }
                if (comboNum == 3)
                {
                }
                if (comboNum == 4)
                {
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (canCombo)
        {
        }
    }
}

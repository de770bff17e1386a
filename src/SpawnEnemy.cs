/*
 * Runs separate timed spawners for falling objects: missiles, a random pick of cars, gold cubes,
 * asteroids and bursts of raindrops. Each spawner has its own accumulating timer, an interval and
 * an enable flag. The public setters RocketSpawnTime, CarsSpawnTime, GoldSpawnTime,
 * AsteroidSpawnTime and MiscSpawnTime set both the interval and the flag. A category spawns
 * nothing until its setter is called with true. Each spawn uses a random x between -7.5 and 7.25
 * and a height of 25 or more, and afterwards its timer goes back to zero.
 */
using UnityEngine;

public class SpawnEnemy : MonoBehaviour
{
    float miscTimer;
    float carsTimer;

    float fastCarsTimer;

    bool canTruck;

    float asteroidTimer;
    float goldTimer;
    float missleTimer;
    public float miscTime;
    public float spawnTime;

    public float fastCarsTime;

    public float asteroidTime;
    public float goldTime;
    public float carsTime;
    public float missleTime;

    [Header("Prafabs")]
    public GameObject GoldCube;
    public GameObject Stick;
    public GameObject CopCar;
    public GameObject burstRainDrop;

    public GameObject fishTruck;
    public GameObject blueCar;
    public GameObject greenCar;
    public GameObject taxi;
    public GameObject smallRedCar;
    public GameObject smallOrangeCar;
    public GameObject yellowRaceCar;
    public GameObject greyRaceCar;
    public GameObject DarkBlueCar;
    public GameObject truckBlue;
    public GameObject whiteCar;
    public GameObject Asteroid;
    public GameObject CarRed;
    public GameObject missle;



    bool canCars;
    bool canMisc;
    bool canFastCars;
    bool canAsteroid;
    bool goldSpawn;
    bool canGold;

    bool canLaser;
    bool canMissle;


    bool startFall;
    float x;
    float z;
    // Start is called before the first frame update
    void Start()
    {
        spawnTime = 1;
    }

    public void CanTruck(bool b) {
        canTruck = b;
    }
    /// <summary>
    /// t is the interval in seconds, compared against the summed Time.deltaTime of this spawner's
    /// timer. b turns the spawner on or off without clearing the timer, so a paused spawner resumes
    /// with the time it had already built up.
    /// </summary>
    public void MiscSpawnTime(float t , bool b) {
        canMisc = b;
        miscTime = t;

    }

    public void RocketSpawnTime(float t, bool b) {

        canMissle = b;
        missleTime = t;
    
    
    }

    public void CarsSpawnTime(float t, bool b) {
        carsTime = t;
        canCars = b;
        

    }

    public void GoldSpawnTime(float t, bool b)
    {
        goldTime = t;
        canGold = b;


    }

    public void AsteroidSpawnTime(float t, bool b)
    {
        asteroidTime = t;
        canAsteroid = b;


    }


    void Update()
    {
 

        if (canMissle == true) {
            missleTimer += Time.deltaTime;

            // Strict greater-than: with missleTime 2 the missile spawns on the first frame the
            // timer passes 2.
            if (missleTimer > missleTime)
            {
                // The float overload of Random.Range includes both ends, so x lies in [-7.5,
                // 7.25].
                x = Random.Range(-7.5f, 7.25f);


                // Rotated 180 degrees about x, unlike every other spawn here.
                Instantiate(missle, new Vector3(x, 25, 0), Quaternion.Euler(180, 0, 0));
                Debug.Log("Spawn Burst");
                // Subtracting the timer from itself sets it to zero, so any time past the interval
                // is dropped. E.g. a timer of 2.03 against an interval of 2 loses 0.03, and real
                // gaps run slightly longer than the interval.
                missleTimer -= missleTimer;


            }


        }



        if (canCars == true)
        {
            carsTimer += Time.deltaTime;

            if (carsTimer > carsTime)
            {

                // The integer overload excludes the upper bound, so a is 1 to 25 and each case has
                // a 1 in 25 chance. Prefabs that appear in several cases get a higher weight:
                // CarRed is in 3 cases (3/25). blueCar, greenCar, taxi, fishTruck, CopCar,
                // smallRedCar, smallOrangeCar, DarkBlueCar, whiteCar and truckBlue are in 2 cases
                // each (2/25). The two race cars are in one case each (1/25).
                int a = Random.Range(1, 26);
                x = Random.Range(-7.5f, 7.25f);


                switch (a)
                {
                    case 1:
                        Instantiate(CarRed, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));
                        Debug.Log("Red");
                        break;

                    case 2:
                        Instantiate(blueCar, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));
                        Debug.Log("Blue");
                        break;

                    case 3:
                        Instantiate(greenCar, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));



                        break;

                    case 4:

                        Instantiate(taxi, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));



                        break;

                    case 5:



                        // Trucks use z 1.23 and the rotation (0, -90, 90), the reverse of the
                        // cars' (0, 90, -90).
                        Instantiate(fishTruck, new Vector3(x, 25, 1.23f), Quaternion.Euler(0, -90, 90));

                        break;
                    case 6:



                        // Cop cars start at height 40, 15 units above the other vehicles.
                        Instantiate(CopCar, new Vector3(x, 40, .7f), Quaternion.Euler(0, 90, -90));

                        break;

                    case 7:



                        Instantiate(greyRaceCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));

                        break;
                    case 8:



                       Instantiate(yellowRaceCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));

                        break;

                    case 9:

                        Instantiate(smallRedCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));


                        break;

                    case 10:

                        Instantiate(smallOrangeCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));


                        break;

                    case 11:
                        Instantiate(CarRed, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));
                        Debug.Log("Red");
                        break;

                    case 12:
                        Instantiate(blueCar, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));
                        Debug.Log("Blue");
                        break;

                    case 13:
                        Instantiate(greenCar, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));



                        break;

                    case 14:

                        Instantiate(taxi, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));



                        break;

                    case 15:



                        Instantiate(fishTruck, new Vector3(x, 25, 1.23f), Quaternion.Euler(0, -90, 90));

                        break;
                    case 16:



                        Instantiate(CopCar, new Vector3(x, 40, .7f), Quaternion.Euler(0, 90, -90));

                        break;

                    case 17:

                        Instantiate(smallRedCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));


                        break;

                    case 18:

                        Instantiate(smallOrangeCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));


                        break;

                    case 19:
                        Instantiate(DarkBlueCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));
                        break;

                    case 20:
                        Instantiate(DarkBlueCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));
                        break;

                    case 21:
                        Instantiate(whiteCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));
                        break;

                    case 22:
                        Instantiate(whiteCar, new Vector3(x, 25, .75f), Quaternion.Euler(0, 90, -90));
                        break;

                    case 23:
                        Instantiate(truckBlue, new Vector3(x, 25, 1.23f), Quaternion.Euler(0, -90, 90));

                        break;

                    case 24:
                        Instantiate(truckBlue, new Vector3(x, 25, 1.23f), Quaternion.Euler(0, -90, 90));
                        break;

                    case 25:
                        Instantiate(CarRed, new Vector3(x, 25, .7f), Quaternion.Euler(0, 90, -90));
                        Debug.Log("Red");
                        break;
                }


                // Same reset as the missile timer: the timer goes to zero and any overshoot is
                // dropped.
                carsTimer -= carsTimer;

                
            }
        }


       



        if (canGold == true)
        {
            goldTimer += Time.deltaTime;

            if (goldTimer > goldTime)
            {
                x = Random.Range(-7.5f, 7.25f);


                // Gold cubes, like asteroids, spawn at z 0 with a 90-degree y rotation.
                Instantiate(GoldCube, new Vector3(x, 25, 0), Quaternion.Euler(0, 90, 0));


                goldTimer -= goldTimer;

                
            }
        }


        if (canAsteroid == true)
        {
            asteroidTimer += Time.deltaTime;

            if (asteroidTimer > asteroidTime)
            {
                x = Random.Range(-7.5f, 7.25f);


                Instantiate(Asteroid, new Vector3(x, 25, 0), Quaternion.Euler(0, 90, 0));


                asteroidTimer -= asteroidTimer;


            }
        }


        if (canMisc == true)
        {
            miscTimer += Time.deltaTime;

            if (miscTimer > miscTime)
            {
                int a = Random.Range(1, 5);
                
                x = Random.Range(-7.5f, 7.25f);
                // These use the integer overload converted to float. Random.Range(-2, 2) gives -2
                // to 1 and Random.Range(1, 7) gives 1 to 6. So each drop sits at a whole-number x
                // offset from the shared x and 26 to 31 units high, e.g. x 3.0 with offsets -2 and
                // 6 puts a drop at (1.0, 31, 0).
                float c = Random.Range(-2, 2);
                float d = Random.Range(-2, 2);
                float e = Random.Range(-2, 2);
                float i = Random.Range(-2, 2);
                float j = Random.Range(-2, 2);

                float fc = Random.Range(1, 7);
                float fd = Random.Range(1, 7);
                float fe = Random.Range(1, 7);
                float fi = Random.Range(1, 7);
                float fj = Random.Range(1, 7);


                    // All five drops share one base x, so a burst forms a small cluster, and drops
                    // with matching offsets land on the same point.
                    Instantiate(burstRainDrop, new Vector3(x + d, 25 + fd, 0), Quaternion.Euler(0, 90, 0));
                    Instantiate(burstRainDrop, new Vector3(x + e, 25 + fe, 0), Quaternion.Euler(0, 90, 0));
                    Instantiate(burstRainDrop, new Vector3(x + i, 25 + fi, 0), Quaternion.Euler(0, 90, 0));
                    Instantiate(burstRainDrop, new Vector3(x + j, 25 + fj, 0), Quaternion.Euler(0, 90, 0));
                    Instantiate(burstRainDrop, new Vector3(x + c, 25 + fc, 0), Quaternion.Euler(0, 90, 0));


            miscTimer -= miscTimer;


            }
        }










    }
}

using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HazardTests
{
    [Fact]
    public void CarTimerSpawnsACarCopyOnceTheIntervalHasPassed()
    {
        Engine.Reset(1);
        GameObject car = Engine.Prefab("Car");
        car.AddComponent<BoxCollider>();
        SpawnEnemy spawner = new GameObject("Spawner").AddComponent<SpawnEnemy>();
        foreach (FieldInfo f in typeof(SpawnEnemy).GetFields())
        {
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(spawner, car);
            }
        }
        spawner.CarsSpawnTime(0.5f, true);

        Engine.Run(0.45f);
        Assert.Null(Object.FindObjectOfType<BoxCollider>());
        Engine.Run(0.1f);
        Assert.Equal("Car(Clone)", Object.FindObjectOfType<BoxCollider>().name);
    }
}

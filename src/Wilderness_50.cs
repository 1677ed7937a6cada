/*
 * Wave script with an enemy count of 30. It spawns slimes, skeletons and more slimes, then one fat
 * giant A and one B. Each giant removal counts toward a shared death tally, and each giant type is
 * replaced once. On the second giant removal overall, a fiery dragon appears and a second phase
 * spawns slimes, big slimes, another giant pair and cannibal flowers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Wilderness_50 : Wilderness
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 30;
        Instance<AttackSenceManager>.instance.StartCoroutine(Main1());
    }

    private static IEnumerator Main1()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime,3,1,2);
        // Random.Range(2,3) on integers always returns 2.
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .Skeleton,4,Random.Range(2,3));
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime,1,1,2);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
    }

    /// <summary>
    /// Set once the single replacement fat giant A has spawned.
    /// </summary>
    private bool isSpawnA;
    public override void RemoveFatGiantA()
    {
        // The death is counted before the one-time respawn check.
        CreatDragon();
        if (!isSpawnA)
        {
            isSpawnA = true;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        }
    }

    private bool isSpawnB;

    public override void RemoveFatGiantB()
    {
        CreatDragon();
        if (!isSpawnB)
        {
            isSpawnB = true;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        }
    }
     /// <summary>
     /// Counts removals of both giant types together.
     /// </summary>
     int death;
    private void CreatDragon()
    {
        death++;
        // Fires only at exactly 2, so later removals never add another dragon. For example, the
        // first A dies (1), then B dies (2), and the dragon appears.
        if (death == 2)
        {
            Instantiate(Instance<AttackSenceManager>.instance.fieryDragon);
            Instance<AttackSenceManager>.instance.StartCoroutine(Main2());
        }
    }

    private static IEnumerator Main2()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime,8,1,3);
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime,5,1,3);
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        // A 1 or 2 second pause separates the two phase-two giants.
        yield return new WaitForSeconds(Random.Range(1,3));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        // The flowers start after the second phase-two giant has spawned.
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatFlowers());
    }

    
    private static IEnumerator CreatFlowers()
    {
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        yield return new WaitForSeconds(Random.Range(4, 7));
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }
}

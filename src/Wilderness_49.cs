/*
 * Wave script that sets the enemy count to 16. It spawns skeletons, then big skeletons, then two
 * fat giant B's 2 or 3 seconds apart, then two wild cannibal flowers. Removal hooks replace fat
 * giant B's while their counter stays below 4, and cannibal flowers while theirs stays below 5.
 * Both counters start at 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Wilderness_49 : Wilderness
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 16;
        Instance<AttackSenceManager>.instance.StartCoroutine(Main1());
    }

    private static IEnumerator Main1()
    {
        yield return Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .Skeleton, 2, Random.Range(1, 3));
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .BigSkeleton, 5, Random.Range(1, 3));
        // The flowers start only after the giant loop has ended.
        yield return Instance<AttackSenceManager>.instance.StartCoroutine(CreatFatGiants());
        Instance<AttackSenceManager>.instance.StartCoroutine(CreatFlowers());

    }

    private static IEnumerator CreatFlowers()
    {
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        // The second flower follows after 4 to 6 seconds.
        yield return new WaitForSeconds(Random.Range(4, 7));
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }

    /// <summary>
    /// Each fat giant B removal spawns a replacement, two at most, since the counter goes from 2 to
    /// 4.
    /// </summary>
    public override void RemoveFatGiantB()
    {
        if (fatGiantAmount < 4)
        {
            fatGiantAmount++;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        }
    }

    /// <summary>
    /// Each flower removal spawns one more, three at most, since the counter goes from 2 up to 5.
    /// </summary>
    public override void RemoveLittleCannibalFlower()
    {
        if (cannibalFlowerAmount < 5)
        {
            cannibalFlowerAmount++;
            Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        }
    }

    private int fatGiantAmount = 2;
    private int cannibalFlowerAmount = 2;

    private static IEnumerator CreatFatGiants()
    {
        for (int i = 0; i < 2; i++)
        {
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
            yield return new WaitForSeconds(Random.Range(2, 4));
        }
    }
}

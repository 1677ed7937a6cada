/*
 * Wave script with an enemy count of 21, run in two phases. Phase one spawns slimes, a cannibal
 * flower, more slimes, big skeletons and big slimes, then two ghouls from fixed points. Phase two
 * brings two fat giant A's and then two B's, 3 or 4 seconds apart. Removal hooks allow two
 * replacement cannibal flowers and two ghoul respawns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Wilderness_51 : Wilderness
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 21;
        Instance<AttackSenceManager>.instance.StartCoroutine(Main1());
    }

    private static IEnumerator Main1()
    {
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime,3,1,2);
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().slime,1,1,2);
        // Random.Range(2,3) on integers always returns 2.
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .BigSkeleton,3,Random.Range(2,3));
        yield return Instance<AttackSenceManager>.instance.CreatSlimes(Instance<AttackSenceManager>.instance.GetCurrentScene().bigSlime,3,1,2);
        // The first ghoul spawns at point 1, turned 180 degrees on y. The second spawns at point
        // 2, unrotated.
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint1,
            Quaternion.Euler(0, 180, 0));
        // An integer range gives a 3 or 4 second wait.
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint2,
            Quaternion.identity);
        // Phase two starts only after the second ghoul has spawned.
        Instance<AttackSenceManager>.instance.StartCoroutine(Main2());
    }

    private static IEnumerator Main2()
    {
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantB);
    }
    /// <summary>
    /// Starts at 1 for the single initial flower. Spawns stop once it reaches 3, so at most two
    /// replacements happen.
    /// </summary>
    int cannibalFlowerAmount = 1;
    public override void RemoveLittleCannibalFlower()
    {
        if (cannibalFlowerAmount < 3)
        {
            cannibalFlowerAmount++;
            Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        }
    }
    /// <summary>
    /// Starts at 2 for the two initial ghouls, which allows two respawns.
    /// </summary>
    private int ghoulAmount = 2;
    public override void RemoveGhoul(Transform transform)
    {
        if (ghoulAmount < 4)
        {
            ghoulAmount++;
            Instance<AttackSenceManager>.instance.StartCoroutine(RespawnGhoul(transform.position, transform.rotation));
        }
    }
    /// <summary>
    /// Waits 2 s, then spawns a ghoul at the removed ghoul's position and rotation.
    /// </summary>
    private static IEnumerator RespawnGhoul(Vector2 position, Quaternion rotation)
    {
        yield return new WaitForSeconds(2);
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, position, rotation);
    }
}

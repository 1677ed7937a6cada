/*
 * Wave script that sets the enemy count to 15. Through scene manager coroutines it spawns
 * skeletons, then two fat giant A's, then two ghouls from fixed points. Removal hooks drive the
 * rest: each ghoul removal respawns one at its spot after 2 s, and each fat giant A removal adds
 * another giant, both until their counters reach 4. The first giant removal also starts two wild
 * cannibal spawns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Wilderness_48 : Wilderness
{
    public override void Main()
    {
        base.Main();
        Instance<AttackSenceManager>.instance.enemyAmount = 15;
        Instance<AttackSenceManager>.instance.StartCoroutine(Main1());
    }

    private static IEnumerator Main1()
    {
        Instance<AttackSenceManager>.instance.CreatMonsters(Instance<AttackSenceManager>.instance.GetCurrentScene()
            .Skeleton, 5, Random.Range(1, 3));
        // Waits for both fat giants to finish spawning before the first ghoul appears.
        yield return Instance<AttackSenceManager>.instance.StartCoroutine(CreatFatGiants());
        // The first ghoul spawns at point 1, turned 180 degrees on y. The second spawns at point
        // 2, unrotated.
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint1,
            Quaternion.Euler(0, 180, 0));
        // An integer Random.Range(3, 5) gives a 3 or 4 second wait.
        yield return new WaitForSeconds(Random.Range(3, 5));
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, Instance<AttackSenceManager>.instance.ghoulPoint2,
            Quaternion.identity);
    }

    private static IEnumerator CreatFatGiants()
    {
        for (int i = 0; i < 2; i++)
        {
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
            // An integer range gives a 2 or 3 second gap after each giant, including the last.
            yield return new WaitForSeconds(Random.Range(2, 4));
        }
    }

    /// <summary>
    /// Starts at 2 for the two initial ghouls. Respawns stop once it reaches 4, so at most two
    /// happen.
    /// </summary>
    private int ghoulAmount = 2;
    public override void RemoveGhoul(Transform transform)
    {
        if (ghoulAmount < 4)
        {
            ghoulAmount++;
            // Position and rotation are taken as values here, so the respawn uses the spot where
            // the ghoul was removed.
            Instance<AttackSenceManager>.instance.StartCoroutine(RespawnGhoul(transform.position, transform.rotation));
        }
    }
    private static IEnumerator RespawnGhoul(Vector2 position, Quaternion rotation)
    {
        yield return new WaitForSeconds(2);
        Instantiate(Instance<AttackSenceManager>.instance.ghoul, position, rotation);
    }

    /// <summary>
    /// Starts at 2 for the two initial giants, which allows two replacements.
    /// </summary>
    private int fatGiantAmount = 2;
    private bool isCreatFlower;
    public override void RemoveFatGiantA()
    {
        if (fatGiantAmount < 4)
        {
            fatGiantAmount++;
            Instance<AttackSenceManager>.instance.CreatFat(Instance<AttackSenceManager>.instance.fatGiantA);
        }

        // Only the first giant A removal starts the flower spawns.
        if (!isCreatFlower)
        {
            isCreatFlower = true;
            Instance<AttackSenceManager>.instance.StartCoroutine(CreatFlowers());
        }
    }

    private static IEnumerator CreatFlowers()
    {
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
        // Waits 4, 5 or 6 seconds between the two flowers.
        yield return new WaitForSeconds(Random.Range(4, 7));
        Instantiate(Instance<AttackSenceManager>.instance.wildCannibals);
    }
}

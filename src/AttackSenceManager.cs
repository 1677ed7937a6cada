/*
 * Runs one wave. Awake registers the manager, and Start calls GameRestart, which stops any running
 * spawns, creates the ScriptableObject named by wave, and calls its Main. Monsters come through
 * CreatMonsters or CreatSlimes. Each starts a coroutine that places amount copies of a template
 * one after another, and CreatFat picks the side for each copy. enemyAmount is a public counter
 * that Wilderness.RemoveEnemy lowers by one for each death.
 */
using System.Collections;
using UnityEngine;

public class AttackSenceManager : Instance<AttackSenceManager>
{
    public int enemyAmount;
    public string wave = "Wilderness_48";
    public AttackScene currentScene = new AttackScene();
    public GameObject ghoul;
    public GameObject fatGiantA;
    public GameObject fatGiantB;
    public GameObject wildCannibals;
    public GameObject fieryDragon;
    public Vector3 ghoulPoint1;
    public Vector3 ghoulPoint2;
    private Wilderness wilderness;

    protected override void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        GameRestart();
    }

    public AttackScene GetCurrentScene()
    {
        return currentScene;
    }

    public Wilderness GetCurrentWaveSpawn()
    {
        return wilderness;
    }

    public Coroutine CreatMonsters(GameObject monster, int amount, float interval)
    {
        // min and max are equal here, so every gap is exactly interval.
        return CreatSlimes(monster, amount, interval, interval);
    }

    public Coroutine CreatSlimes(GameObject slime, int amount, float min, float max)
    {
        return StartCoroutine(CreatOneByOne(slime, amount, min, max));
    }

    private IEnumerator CreatOneByOne(GameObject monster, int amount, float min, float max)
    {
        for (int i = 0; i < amount; i++)
        {
            // There is no wait before the first copy. With amount 3 and 2 s gaps, copies come 0, 2
            // and 4 s after the call.
            if (i > 0)
            {
                yield return new WaitForSeconds(Random.Range(min, max));
            }
            CreatFat(monster);
        }
    }

    // A monster comes in at the left facing right, or at the right facing left.
    public void CreatFat(GameObject monster)
    {
        // Random.Range(0, 2) gives 0 or 1, so each side is equally likely.
        if (Random.Range(0, 2) == 0)
        {
            Instantiate(monster, ghoulPoint2, Quaternion.identity);
        }
        else
        {
            Instantiate(monster, ghoulPoint1, Quaternion.Euler(0, 180, 0));
        }
    }

    public void GameOver()
    {
        StopAllCoroutines();
    }

    public void GameRestart()
    {
        StopAllCoroutines();
        // wave must name a Wilderness subclass, or the cast fails.
        wilderness = (Wilderness)ScriptableObject.CreateInstance(wave);
        wilderness.Main();
    }
}

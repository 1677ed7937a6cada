// The start: does the engine's part for one wave of the Wilderness (48 to 51). It builds the scene's objects, runs
// frames, and three seconds after each monster appears plays its death FSM: the kind's Remove* action, then
// RemoveEnemy. It stops when the wave is cleared or after ten minutes of game time.
using System;
using System.Collections.Generic;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Maps a template's name to a factory for that kind's Remove* action. A clone's name with
    /// "(Clone)" cut off picks its action. A kind missing from this table makes the lookup in Main
    /// throw KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, Func<FsmStateAction>> deaths = new Dictionary<string, Func<FsmStateAction>>
    {
        { "Skeleton", () => new RemoveSkeleton() },
        { "BigSkeleton", () => new RemoveBigSkeleton() },
        { "Slime", () => new RemoveLittleSlime() },
        { "BigSlime", () => new RemoveBigSlime() },
        { "Ghoul", () => new RemoveGhoul() },
        { "FatGiantA", () => new RemoveFatGiantA() },
        { "FatGiantB", () => new RemoveFatGiantB() },
        { "WildCannibals", () => new RemoveCannibalFlower() },
        { "FieryDragon", () => new RemoveDragon() },
    };

    public static void Main(string[] args)
    {
        // The wave number is the first argument, or 48 when none is given. Build appends it to
        // "Wilderness_".
        var manager = Build(args.Length > 0 ? args[0] : "48");
        // Records when each clone was first seen. A clone stays in this dictionary after it leaves
        // the scene, so it is never counted or killed twice.
        var born = new Dictionary<GameObject, float>();
        // 600 s of game time, which at the fixed 0.02 s per frame is 30000 frames.
        var end = Time.time + 600;
        // This is a do-while, so the first Frame runs Start, and with it GameRestart, before
        // enemyAmount is tested. A plain while loop would stop at once on a count of 0.
        do
        {
            Engine.Frame();
            // Clones are found by the "(Clone)" suffix that Instantiate adds. The templates made
            // in Build have no suffix and are left alone.
            foreach (var monster in Engine.scene.Where(o => o.name.EndsWith("(Clone)") && !born.ContainsKey(o)))
            {
                born[monster] = Time.time;
                Console.WriteLine($"{Time.time:F2}s {monster.name} appears at {monster.transform.position}");
            }
            // Example: a clone first seen at 1.00 s is played out on the first frame where
            // Time.time minus 1.00 reaches 3. That is about 4.00 s, 150 frames later.
            foreach (var monster in born.Keys.Where(o => Time.time - born[o] >= 3 && Engine.scene.Contains(o)).ToArray())
            {
                // Taking the clone out of the scene first means the scene check above passes over
                // it on later frames.
                Engine.scene.Remove(monster);
                // Example: "Ghoul(Clone)" becomes "Ghoul", which gives RemoveGhoul.
                Play(deaths[monster.name.Replace("(Clone)", "")](), monster);
                Play(new RemoveEnemy(), monster);
                Console.WriteLine($"{Time.time:F2}s {monster.name} dies, enemyAmount {manager.enemyAmount}");
            }
        }
        while (manager.enemyAmount > 0 && Time.time < end);
        Console.WriteLine(manager.enemyAmount == 0 ? "Wave cleared" : "Time is up");
    }

    /// <summary>
    /// Each Make runs Awake as its GameObject turns active, so every singleton's instance is set
    /// when this returns. AttackSenceManager.Start, and with it the wave, waits for the first
    /// Engine.Frame.
    /// </summary>
    public static AttackSenceManager Build(string wave)
    {
        Make<AttackManager>("AttackManager", null);
        Make<FatKnight>("FatKnight", knight => knight.playMakerFSM = knight.gameObject.AddComponent<PlayMakerFSM>());
        Make<InitializAds>("InitializAds", null);
        Make<Language_UI>("Language_UI", ui =>
        {
            // Each language's FSM sits on a GameObject named after that language, so SendEvent
            // logs its events under that name.
            ui.ChineseSimplified = Make<PlayMakerFSM>("Chinese (Simplified)", null);
            ui.English = Make<PlayMakerFSM>("English", null);
            ui.ChineseTraditional = Make<PlayMakerFSM>("Chinese (Traditional)", null);
        });
        return Make<AttackSenceManager>("AttackSenceManager", manager =>
        {
            manager.wave = "Wilderness_" + wave;
            // These are templates only. Their names must match keys of deaths, because a clone is
            // named after its template with "(Clone)" added.
            manager.currentScene.Skeleton = new GameObject("Skeleton");
            manager.currentScene.BigSkeleton = new GameObject("BigSkeleton");
            manager.currentScene.slime = new GameObject("Slime");
            manager.currentScene.bigSlime = new GameObject("BigSlime");
            manager.ghoul = new GameObject("Ghoul");
            manager.fatGiantA = new GameObject("FatGiantA");
            manager.fatGiantB = new GameObject("FatGiantB");
            manager.wildCannibals = new GameObject("WildCannibals");
            manager.fieryDragon = new GameObject("FieryDragon");
            // CreatFat uses ghoulPoint1, the right-hand point, for a monster turned 180 degrees,
            // and ghoulPoint2, the left-hand point, for an unturned one.
            manager.ghoulPoint1 = new Vector3(12, -2);
            manager.ghoulPoint2 = new Vector3(-12, -2);
        });
    }

    // As a scene loads: the fields are set before Awake.
    private static T Make<T>(string name, Action<T> set) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        // AddComponent on an inactive GameObject does not call Enable, so Awake and OnEnable wait
        // for SetActive(true) below.
        gameObject.SetActive(false);
        var component = gameObject.AddComponent<T>();
        // set may be null for a component that needs no fields.
        set?.Invoke(component);
        gameObject.SetActive(true);
        return component;
    }

    private static void Play(FsmStateAction action, GameObject owner)
    {
        // OnEnter may read Owner, as TransformAction's transform does, so Owner and Fsm are set
        // first. Each Play makes a new Fsm.
        action.Owner = owner;
        action.Fsm = new Fsm();
        action.OnEnter();
    }
}

/*
 * Checks the waves that Program builds: each wave spawns its enemies and clears once all have
 * died, and PlayMaker actions reach whichever wave is running. RecordingWave overrides the removal
 * and box hooks to log a name instead of acting. Pointing the manager's wave at it between Build
 * and the first Engine.Frame lets a test read back which hooks the actions called, and in what
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

/// <summary>
/// Each hook appends one entry to calls; the ghoul, goblin and box hooks add the GameObject name of
/// the Transform they get, which shows the action passed its owner through.
/// </summary>
public class RecordingWave : Wilderness
{
    /// <summary>
    /// The test compares the whole list in order, so entries must be appended in call order.
    /// </summary>
    public readonly List<string> calls = new List<string>();

    public override void RemoveAssassin()
    {
        calls.Add("Assassin");
    }

    public override void RemoveBigSkeleton()
    {
        calls.Add("BigSkeleton");
    }

    public override void RemoveBigSlime()
    {
        calls.Add("BigSlime");
    }

    public override void RemoveLittleCannibalFlower()
    {
        calls.Add("CannibalFlower");
    }

    public override void RemoveDragon()
    {
        calls.Add("Dragon");
    }

    public override void RemoveFatGiantA()
    {
        calls.Add("FatGiantA");
    }

    public override void RemoveFatGiantB()
    {
        calls.Add("FatGiantB");
    }

    public override void RemoveGhoul(Transform transform)
    {
        calls.Add("Ghoul " + transform.gameObject.name);
    }

    public override void RemoveGold()
    {
        calls.Add("Gold");
    }

    public override void RemoveLittleSlime()
    {
        calls.Add("LittleSlime");
    }

    public override void RemoveMasterGoblin(Transform transform)
    {
        calls.Add("MasterGoblin " + transform.gameObject.name);
    }

    public override void RemoveSkeleton()
    {
        calls.Add("Skeleton");
    }

    public override void OpenBox(Transform transform)
    {
        calls.Add("OpenBox " + transform.gameObject.name);
    }

    public override void CloseMerchant()
    {
        calls.Add("CloseMerchant");
    }
}

public class WaveTests : SceneTest
{
    [Theory]
    [InlineData("48", 15)]
    [InlineData("49", 16)]
    [InlineData("50", 30)]
    [InlineData("51", 21)]
    public void KillingEveryMonsterOfTheWaveClearsIt(string wave, int enemies)
    {
        // Program.Main runs the wave to the end, printing one appears line per spawned enemy and
        // one dies line per death; for 48 there are 15 appearances and the first death leaves
        // enemyAmount 14.
        var lines = Output(() => Program.Main(new[] { wave })).Split('\n');
        Assert.Equal(enemies, lines.Count(line => line.Contains(" appears at ")));
        Assert.EndsWith("dies, enemyAmount " + (enemies - 1), lines.First(line => line.Contains(" dies, ")));
        // The output ends with a newline, so the last split element is empty and Wave cleared is
        // the one before it.
        Assert.Equal("Wave cleared", lines[^2]);
    }

    [Fact]
    public void Wilderness50ReplacesEachFatGiantInKindAndSendsTheDragonAfterTheSecondFalls()
    {
        Program.Build("50");
        Engine.Frame();
        new RemoveFatGiantA().OnEnter();
        // With only FatGiantA removed, no dragon has been spawned yet.
        Assert.DoesNotContain(Engine.scene, gameObject => gameObject.name == "FieryDragon(Clone)");
        new RemoveFatGiantB().OnEnter();
        // The dragon appears only after the second giant falls, yet exactly one clone of each
        // giant remains, since each removed giant is replaced by a new one of its kind.
        Assert.Contains(Engine.scene, gameObject => gameObject.name == "FieryDragon(Clone)");
        Assert.Single(Engine.scene, gameObject => gameObject.name == "FatGiantA(Clone)");
        Assert.Single(Engine.scene, gameObject => gameObject.name == "FatGiantB(Clone)");
    }

    [Fact]
    public void ActionsReachTheRunningWaveAndCountItsEnemies()
    {
        var manager = Program.Build("48");
        // Set before the first frame, so the running wave is a RecordingWave, which the cast below
        // relies on.
        manager.wave = "RecordingWave";
        Engine.Frame();
        // The 14 actions before RemoveEnemy go to RecordingWave and leave the count alone, so only
        // RemoveEnemy and the two AddEnemy actions move it: 5 - 1 + 2 = 6.
        manager.enemyAmount = 5;
        var owner = new GameObject("Box");
        foreach (var action in new FsmStateAction[]
                 {
                     new RemoveSkeleton(), new RemoveBigSkeleton(), new RemoveLittleSlime(), new RemoveBigSlime(),
                     new RemoveGhoul(), new RemoveFatGiantA(), new RemoveFatGiantB(), new RemoveCannibalFlower(),
                     new RemoveDragon(), new RemoveMasterGoblin(), new RemoveAssassin(), new RemoveGold(),
                     new OpenBox(), new CloseMrchant(), new RemoveEnemy(), new AddEnemy(), new AddEnemy()
                 })
        {
            // Whatever Transform the Ghoul, MasterGoblin and OpenBox hooks receive comes from this
            // owner, hence the Box entries.
            action.Owner = owner;
            action.OnEnter();
            // Every action must finish within OnEnter rather than wait for a later frame.
            Assert.True(action.Finished);
        }
        Assert.Equal(new[]
        {
            "Skeleton", "BigSkeleton", "LittleSlime", "BigSlime", "Ghoul Box", "FatGiantA", "FatGiantB",
            "CannibalFlower", "Dragon", "MasterGoblin Box", "Assassin", "Gold", "OpenBox Box", "CloseMerchant"
        }, ((RecordingWave)manager.GetCurrentWaveSpawn()).calls);
        Assert.Equal(6, manager.enemyAmount);
    }

    [Fact]
    public void GameOverStopsTheWaveAndGameRestartPlaysItAgain()
    {
        var manager = Program.Build("48");
        Engine.Frame();
        var wave = manager.GetCurrentWaveSpawn();
        new GameOver().OnEnter();
        // Thirty seconds of frames after GameOver must add no clones, showing that spawning has
        // stopped.
        var spawned = Clones();
        Frames(30);
        Assert.Equal(spawned, Clones());
        // Lowered to 3 so the restart is seen to reset it to wave 48's 15 enemies.
        manager.enemyAmount = 3;
        new GameRestart().OnEnter();
        Assert.Equal(15, manager.enemyAmount);
        // Restart makes a new wave object and spawns again.
        Assert.NotSame(wave, manager.GetCurrentWaveSpawn());
        Assert.True(Clones() > spawned);
    }

    private static int Clones()
    {
        // Spawned objects are recognised by the (Clone) suffix on their names.
        return Engine.scene.Count(gameObject => gameObject.name.EndsWith("(Clone)"));
    }
}

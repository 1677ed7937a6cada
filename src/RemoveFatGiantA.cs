/*
 * PlayMaker action that reports a fat giant A removal to the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveFatGiantA : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveFatGiantA();
        Finish();
    }
}

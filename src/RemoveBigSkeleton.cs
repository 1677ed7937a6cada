/*
 * PlayMaker action that reports a big skeleton removal to the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveBigSkeleton : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveBigSkeleton();
        Finish();
    }
}

/*
 * PlayMaker action that reports a big slime removal to the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveBigSlime : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveBigSlime();
        Finish();
    }
}

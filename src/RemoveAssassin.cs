/*
 * PlayMaker action that reports an assassin removal to the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveAssassin : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveAssassin();
        Finish();
    }
}

/*
 * PlayMaker action that reports a little cannibal flower removal to the current wave's spawn, then
 * finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveCannibalFlower : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveLittleCannibalFlower();
        Finish();
    }
}

/*
 * PlayMaker action that reports a dragon removal to the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveDragon : FsmStateAction
{
    public override void OnEnter()
    {
       Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveDragon();
       Finish();
    }
}

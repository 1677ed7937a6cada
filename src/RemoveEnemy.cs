/*
 * PlayMaker action that calls RemoveEnemy on the current wave's spawn, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveEnemy:FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveEnemy();
        Finish();
    }
}

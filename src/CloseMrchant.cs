/*
 * PlayMaker action that tells the current wave's spawn to close its merchant, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class CloseMrchant : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().CloseMerchant();
        Finish();
    }
}

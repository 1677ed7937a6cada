/*
 * PlayMaker action that passes its transform to the current wave's RemoveGhoul, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveGhoul:TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveGhoul(transform);
        Finish();
    }
}

/*
 * PlayMaker action that passes its transform to the current wave's RemoveMasterGoblin, then
 * finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class RemoveMasterGoblin:TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().RemoveMasterGoblin(transform);
        Finish();
    }
}

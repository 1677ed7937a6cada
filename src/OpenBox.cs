/*
 * PlayMaker action that passes its transform to the current wave's OpenBox, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class OpenBox : TransformAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GetCurrentWaveSpawn().OpenBox(transform);
        Finish();
    }
}

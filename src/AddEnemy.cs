/*
 * PlayMaker action that adds one to the scene manager's enemy count, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class AddEnemy:FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.enemyAmount++;
        Finish();
    }
}

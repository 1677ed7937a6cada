/*
 * PlayMaker action that passes the configured amount to the attack manager's gold system, then
 * finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class AddGold:FsmStateAction
{
    public int amount = 1;
    public override void OnEnter()
    {
       Instance<AttackManager>.instance.goldSystem.AddGold(amount);
       Finish();
    }
}

/*
 * PlayMaker action that triggers the scene manager's restart, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class GameRestart:FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GameRestart();
        Finish();
    }
}

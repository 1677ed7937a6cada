/*
 * PlayMaker action that triggers the scene manager's game over, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class GameOver:FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackSenceManager>.instance.GameOver();
        Finish();
    }
}

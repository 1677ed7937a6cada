/*
 * PlayMaker action that opens the FSM string's URL through Application.OpenURL, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory(ActionCategory.Application)]
public class OpenURL:FsmStateAction
{
    public FsmString url;
    public override void OnEnter()
    {
        Application.OpenURL(url.Value);
        Finish();
    }
}

/*
 * PlayMaker action that closes the banner of the last entered TGSDKPlayBanner, if there is one,
 * then finishes.
 */
using HutongGames.PlayMaker;
using Together;
using UnityEngine;

public class TGSDKCloseBanner:FsmStateAction
{
   

    public override void OnEnter()
    {
        TGSDKPlayBanner.tGSDKPlayBanner?.Close();
        Finish();

    }
    
}

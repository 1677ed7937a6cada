/*
 * Shows a TGSDK ad for the configured scene. It fires Complete when the close callback reports an
 * award, Failed when it doesn't, and NoLoad when no ad can be shown. In the Windows editor the ad
 * is skipped and Complete is fired.
 */
using HutongGames.PlayMaker;
using  Together;
using UnityEngine;
using UnityEngine.Events;

public class TGSDKPlay:FsmStateAction
{
    public FsmEvent Complete;
    public FsmEvent Failed;
    public FsmEvent NoLoad;
    public string scene;

    public override void OnEnter()
    {
        if (Application.platform==RuntimePlatform.WindowsEditor)
        {
            Fsm.Event(Complete);
            return;
        }
        if (TGSDK.CouldShowAd(scene))
        {
            TGSDK.ShowAd(scene);
            // Both callbacks are static TGSDK fields, so every entry replaces the handlers set by
            // any earlier action. A show failure only finishes the state, firing no event.
            TGSDK.AdShowFailedCallback = (a, b, c) =>
            {
                Finish();
            }; 
            TGSDK.AdCloseCallback= (scene, name, award)=>
            {
                if (award)
                {
                   
                    Fsm.Event(Complete);
                }
                else
                {
                   
                    Fsm.Event(Failed);
                }
            };
        }
        else
        {
            
            Fsm.Event(NoLoad);
        }

     
    } 
}

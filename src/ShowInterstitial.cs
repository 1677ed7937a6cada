/*
 * PlayMaker action that shows the loaded interstitial and fires Complete. If no interstitial is
 * loaded, it fires NoLoad instead.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

public class ShowInterstitial:FsmStateAction
{
    public FsmEvent Complete;
    public FsmEvent NoLoad;
    public override void OnEnter()
    {
        // In the Windows editor it only finishes, firing neither event.
        if (Application.platform==RuntimePlatform.WindowsEditor)
        {
            Finish();
            return;
        }
        if (Instance<InitializAds>.instance.interstitial.IsLoaded())
        {
            Instance<InitializAds>.instance.interstitial.Show();
            Fsm.Event(Complete);
        }
        else
        {
            Fsm.Event(NoLoad);
        }
    }
}

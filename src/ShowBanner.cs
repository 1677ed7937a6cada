/*
 * PlayMaker action that loads a bottom banner through the ads singleton. In the Windows editor the
 * load is skipped, but the action finishes either way.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

public class ShowBanner:FsmStateAction
{
  
    public override void OnEnter()
    {
        if (Application.platform==RuntimePlatform.WindowsEditor)
        {
            Finish();
            return;
        }

        Instance<InitializAds>.instance.LoadBannerView();
        Finish();
    }
}

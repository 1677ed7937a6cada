/*
 * Plays the shared rewarded video. The FSM goes to Completed only if a reward arrived before the
 * ad closed, otherwise to Failed, or to NoLoad when nothing is loaded. In the Windows editor the
 * ad is skipped and the result counts as Completed.
 */
using System;
using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Together;
using UnityEngine;
using UnityEngine.Serialization;
using Debug = UnityEngine.Debug;

public class ShowRewardedVideo:FsmStateAction
{
   public  FsmEvent Completed;
   public  FsmEvent Failed;
   public  FsmEvent NoLoad;
   private  bool over;
   public override void OnEnter()
   {
       if (Application.platform==RuntimePlatform.WindowsEditor)
       {
           Fsm.Event(Completed);
           return;
       }
       // Reset on every entry so that a reward from an earlier play cannot count for this one.
       over = false;
       if (RewardBasedVideoAd.Instance.IsLoaded())
       {
          
           RewardBasedVideoAd.Instance.Show();
           EventHandler<Reward> rewarded = (sender, args) =>
           {
               over = true;
           };
           // Declared before assignment so the lambda can refer to itself when it unsubscribes.
           EventHandler<EventArgs> closed = null;
           closed = (sender, args) =>
           {
               // Both handlers detach on close so later plays don't fire this state's events, and
               // then the next rewarded ad is requested.
               RewardBasedVideoAd.Instance.OnAdRewarded -= rewarded;
               RewardBasedVideoAd.Instance.OnAdClosed -= closed;
               Instance<InitializAds>.instance.LoadRewardBasedVideoAd();
               if (over)
               {
                   Fsm.Event(Completed);
               }
               else
               {
                   Fsm.Event(Failed); 
               }
            
           };
           RewardBasedVideoAd.Instance.OnAdRewarded += rewarded;
           RewardBasedVideoAd.Instance.OnAdClosed += closed;
       }
       else
       {
           Fsm.Event(NoLoad);
       }
   }
}

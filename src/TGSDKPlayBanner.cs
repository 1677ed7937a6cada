/*
 * TGSDKPlay variant for banners. Awake configures a 320×50 banner centred at the bottom of the
 * screen, and entering stores this action statically so TGSDKCloseBanner can close it.
 */
using Together;
using UnityEngine;

public class TGSDKPlayBanner:TGSDKPlay
{
    public static TGSDKPlayBanner tGSDKPlayBanner { get; private set; }
    public override void Awake()
    {
        float w = 320;
        float h = 50;
        // x is half the screen width minus 160, and y is the screen height minus 50.
        TGSDK.SetBannerConfig(scene,"TGBannerNormal",Screen.width/2-w/2,Screen.height-h,w,h,60); }

    public override void OnEnter()
    {
        base.OnEnter();
        tGSDKPlayBanner = this;
        
        
    }

    public void Close()
    {
       
            TGSDK.CloseBanner(scene);
    }
}

// Stand-in for TGSDK (Together), an ad service that can't be had here. An ad can show once the SDK is initialised
// and preloaded; AdShowFailedCallback and AdCloseCallback are fields that the viewer's side calls.
using System;
using UnityEngine;

namespace Together
{
    public static class TGSDK
    {
        public static Action<string, string, string> AdShowFailedCallback;
        public static Action<string, string, bool> AdCloseCallback;
        internal static bool initialised;
        internal static bool preloaded;

        public static void Initialize(string appId)
        {
            initialised = true;
        }

        public static void PreloadAd()
        {
            preloaded = initialised;
        }

        public static bool CouldShowAd(string scene)
        {
            return initialised && preloaded;
        }

        public static void ShowAd(string scene)
        {
            Debug.Log("TGSDK shows ad: " + scene);
        }

        public static void SetBannerConfig(string scene, string type, float x, float y, float width, float height,
            int interval)
        {
            Debug.Log($"TGSDK banner {scene} ({type}) at {x}, {y}, {width} by {height}, every {interval} s");
        }

        public static void CloseBanner(string scene)
        {
            Debug.Log("TGSDK closes banner: " + scene);
        }
    }
}

// Stand-in for DOTween (DG.Tweening): a tween moves its value to the end over its duration, on the engine's frames.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tweener
    {
        internal bool paused;

        public Tweener Pause()
        {
            paused = true;
            return this;
        }

        public Tweener SetUpdate(bool isIndependentUpdate)
        {
            // The flag is ignored here, whereas in DOTween true makes the tween run independently
            // of Time.timeScale.
            return this;
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            var tweener = new Tweener();
            target.StartCoroutine(Fill(target, tweener, target.fillAmount, endValue, duration, Time.time));
            return tweener;
        }

        private static IEnumerator Fill(Image target, Tweener tweener, float from, float to, float duration, float start)
        {
            while (!tweener.paused)
            {
                var part = Math.Min(1, (Time.time - start) / duration);
                target.fillAmount = from + (to - from) * part;
                if (part >= 1)
                {
                    yield break;
                }
                yield return null;
            }
        }
    }
}

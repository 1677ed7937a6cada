/*
 * Singleton UI that shows the knight's level as text and tweens the image fill to exp divided by
 * maxExp over 0.1 s.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PlayerExpBar:Instance<PlayerExpBar>
{
    public TextMeshProUGUI text;
    public Image image;
    private Tweener tweener;
    public void Show()
    {
        text.text = FatKnight.Instance.level.ToString();
        // Pausing the previous tween keeps it from competing with the new fill.
        tweener?.Pause();
        tweener= image.DOFillAmount(FatKnight.Instance.exp/FatKnight.Instance.maxExp, 0.1f);
    }

    protected override void Awake()
    {
        instance = this;
    }
}

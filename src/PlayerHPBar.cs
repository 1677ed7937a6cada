/*
 * Singleton health bar that tweens its fill to HP/MaxHp over 0.1 s. A second image shows the part
 * of health above the maximum.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class PlayerHPBar:Instance<PlayerHPBar>
{
    public Image hp;
    public Image hp_2;
    private Tweener tweener;

    protected override void Awake()
    {
        instance = this;
    }

    public void UpdateHp()
    {
        var ratio = FatKnight.Instance.HP/ FatKnight.Instance.MaxHp;
        tweener?.Pause();
       
        // For a ratio of 1.5, the main bar is set full and the second bar tweens to 0.5. At 1 or
        // below, the second bar is hidden.
        if (ratio>1)
        {
            hp.fillAmount = 1;
            // SetUpdate(true) runs the tween on unscaled time, so it progresses even when the time
            // scale is 0.
            tweener = hp_2.DOFillAmount(ratio-1, 0.1f).SetUpdate(true);
            hp_2.gameObject.SetActive(true);
            return;
        }
        else
        {
            hp_2.gameObject.SetActive(false);
        }

        tweener= hp.DOFillAmount(ratio, 0.1f).SetUpdate(true);
    }
}

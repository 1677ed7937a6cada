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
        var i = FatKnight.Instance.HP/ FatKnight.Instance.MaxHp;
        tweener?.Pause();
       
        if (i>1)
        {
            hp.fillAmount = 1;
            tweener = hp_2.DOFillAmount(i-1, 0.1f).SetUpdate(true);
            hp_2.gameObject.SetActive(true);
            return;
        }
        else
        {
            hp_2.gameObject.SetActive(false);
        }

        tweener= hp.DOFillAmount(i, 0.1f).SetUpdate(true);
    }
}

using HutongGames.PlayMaker;
using UnityEngine;

public class AssassinAppear:TransformAction
{
    public float y;
    public override void OnEnter()
    {
        var i = 0f;
        if (FatKnight.Instance.transform.position.x < -10)
        {
            i = FatKnight.Instance.transform.position.x + 4;
        }
        else if (FatKnight.Instance.transform.position.x > 10)
        {
            i = FatKnight.Instance.transform.position.x - 4;
        }
        else
        {
            if (Random.Range(0,3)!=0)
            {
                i= FatKnight.Instance.transform.position.x + 4;
            }
            else
            {
                i= FatKnight.Instance.transform.position.x - 4;
            }
        }

        transform.position = new Vector3(i, y, 0);
        Finish();
    }
}

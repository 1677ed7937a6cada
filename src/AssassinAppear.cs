/*
 * PlayMaker action that moves its transform four units to one side of the knight, at the
 * configured height y.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class AssassinAppear:TransformAction
{
    public float y;
    public override void OnEnter()
    {
        var x = 0f;
        // Near either edge (beyond ±10) the offset points back toward the centre. For example, a
        // knight at x = -12 puts this at -8.
        if (FatKnight.Instance.transform.position.x < -10)
        {
            x = FatKnight.Instance.transform.position.x + 4;
        }
        else if (FatKnight.Instance.transform.position.x > 10)
        {
            x = FatKnight.Instance.transform.position.x - 4;
        }
        else
        {
            // Random.Range(0,3) gives 0, 1 or 2, so the right side is chosen two times in three.
            if (Random.Range(0,3)!=0)
            {
                x= FatKnight.Instance.transform.position.x + 4;
            }
            else
            {
                x= FatKnight.Instance.transform.position.x - 4;
            }
        }

        transform.position = new Vector3(x, y, 0);
        Finish();
    }
}

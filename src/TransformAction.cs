/*
 * A PlayMaker action base that reaches the Transform of its Owner.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class TransformAction : FsmStateAction
{
    public Transform transform
    {
        get { return Owner.transform; }
    }
}

/*
 * Enemy whose direction check passes only in two cases: y rotation 0 with Left, or y rotation 180
 * with Right.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class FatGiantB : Enemy
{
    protected override bool DirectionCheck(Direction direction)
    {
        // This is an exact float comparison, so any other y angle, even one near 0 or 180, returns
        // false.
        if (transform.rotation.eulerAngles.y == 0 && direction == Direction.Left)
        {
            return true;
        }

        if (transform.rotation.eulerAngles.y == 180 && direction == Direction.Right)
        {
            return true;
        }

        return false;
    }
}

/*
 * The base gives every virtual hook an empty body, so a wave overrides only the kills it reacts
 * to. RemoveEnemy alone is not virtual and is shared by all waves.
 */
using UnityEngine;

// A wave of the Wilderness: Main starts it, and the actions' hooks let a wave react to its kills.
public class Wilderness : ScriptableObject
{
    public virtual void Main()
    {
    }

    public void RemoveEnemy()
    {
        // Changes the manager stored in instance, which its Awake sets. Nothing stops the count
        // here, so a count of 0 becomes -1.
        Instance<AttackSenceManager>.instance.enemyAmount--;
    }

    public virtual void RemoveAssassin()
    {
    }

    public virtual void RemoveBigSkeleton()
    {
    }

    public virtual void RemoveBigSlime()
    {
    }

    public virtual void RemoveLittleCannibalFlower()
    {
    }

    public virtual void RemoveDragon()
    {
    }

    public virtual void RemoveFatGiantA()
    {
    }

    public virtual void RemoveFatGiantB()
    {
    }

    public virtual void RemoveGhoul(Transform transform)
    {
    }

    public virtual void RemoveGold()
    {
    }

    public virtual void RemoveLittleSlime()
    {
    }

    public virtual void RemoveMasterGoblin(Transform transform)
    {
    }

    public virtual void RemoveSkeleton()
    {
    }

    public virtual void OpenBox(Transform transform)
    {
    }

    public virtual void CloseMerchant()
    {
    }
}

/*
 * Keeps a gold total in a singleton that Awake registers.
 */
using UnityEngine;

public class AttackManager : Instance<AttackManager>
{
    public GoldSystem goldSystem = new GoldSystem();

    protected override void Awake()
    {
        instance = this;
    }
}

/*
 * Holds four monster templates, handed out through the manager's current scene.
 */
using UnityEngine;

public class AttackScene
{
    public GameObject Skeleton;
    public GameObject BigSkeleton;
    public GameObject slime;
    public GameObject bigSlime;
}

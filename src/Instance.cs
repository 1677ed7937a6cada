/*
 * Generic base class giving each subclass a static instance, which the subclass's own Awake must
 * assign.
 */
using DG.Tweening;
using UnityEngine;

public abstract class Instance<T>:MonoBehaviour
{
    public static T instance { get; protected set; }

    protected abstract void Awake();
}

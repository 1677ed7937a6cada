using UnityEngine;

public class Enemy : MonoBehaviour
{
    // An attack from that side lands only where DirectionCheck lets it through.
    public bool Hit(Direction direction)
    {
        return DirectionCheck(direction);
    }

    /// <summary>
    /// Lets every hit through unless a subclass overrides it.
    /// </summary>
    protected virtual bool DirectionCheck(Direction direction)
    {
        return true;
    }
}

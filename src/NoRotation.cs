using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Resets the world rotation to identity every frame, cancelling any parent rotation.
/// </summary>
public class NoRotation:MonoBehaviour
{
    private void Update()
    {
       transform.rotation= Quaternion.identity;
    }
}

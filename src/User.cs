using UnityEngine;

/// <summary>
/// Holds whether this is the mobile build; CanvasHW_change reads it. Set on the object in the scene.
/// </summary>
public class User : MonoBehaviour
{
    public bool Mobile_Version;
}

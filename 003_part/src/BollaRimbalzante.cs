using UnityEngine;

/// <summary>
/// Bubble object whose respawn removes it from the scene rather than resetting it.
/// </summary>
public class BollaRimbalzante : MonoBehaviour
{
    public void respawn()
    {
        // Destroys the whole GameObject, so the component and its children go too.
        Destroy(this.gameObject);
    }
}

using UnityEngine;

/// <summary>
/// Every member here has an empty body, so calling respawn changes no state.
/// </summary>
public class BollaRimbalzante : MonoBehaviour
{
    public void respawn()
    {
    }
}

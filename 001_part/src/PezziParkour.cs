using UnityEngine;

public class PezziParkour : MonoBehaviour
{
    /// <summary>
    /// Empty body, so difficolta is ignored.
    /// </summary>
    public void inizializza(int difficolta)
    {
    }
}

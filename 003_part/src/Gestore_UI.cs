using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the four power-up icons that other scripts reach through the static instance.
/// </summary>
public class Gestore_UI : MonoBehaviour
{
    /// <summary>
    /// Static access point; stays null until something assigns it.
    /// </summary>
    public static Gestore_UI istanza;
    [Space]
    [SerializeField] public Image IconaPowerUpTEMPO;
    [SerializeField] public Image IconaPowerUpX2;
    [SerializeField] public Image IconaPowerUpVELOCITA;
    [SerializeField] public Image IconaPowerUpANCORA;
    public void Danneggia()
    {

    }

    public void Cura()
    {

    }

    public void Muori()
    {
        // The coroutine only waits 0.3 seconds and then ends, so nothing follows the delay.
        StartCoroutine(wait());
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.3f);
    }
}

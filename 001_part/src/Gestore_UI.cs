using UnityEngine;
using UnityEngine.UI;

public class Gestore_UI : MonoBehaviour
{
    [Space]
    [SerializeField] public Image IconaPowerUpTEMPO;
    [SerializeField] public Image IconaPowerUpX2;
    [SerializeField] public Image IconaPowerUpVELOCITA;
    [SerializeField] public Image IconaPowerUpANCORA;
    /// <summary>
    /// Static slot that no shown code assigns, so it stays null until something sets it.
    /// </summary>
    public static Gestore_UI istanza;

    /// <summary>
    /// Danneggia, Cura and Muori have empty bodies, so calls to them leave the power-up icons and
    /// other state unchanged.
    /// </summary>
    public void Danneggia()
    {
    }

    public void Cura()
    {
    }

    public void Muori()
    {

    }
}

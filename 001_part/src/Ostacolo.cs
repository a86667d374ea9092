using UnityEngine;

public class Ostacolo : MonoBehaviour
{
    /// <summary>
    /// Static, so the flag is shared by every obstacle, unlike the per-instance pausa.
    /// </summary>
    public static bool TimeFreeze;
    [SerializeField] public int danno;
    public bool pausa;
    [SerializeField] protected Giocatore giocatore;

    /// <summary>
    /// Virtual hooks with empty base bodies; an override that leaves a hook out inherits doing
    /// nothing.
    /// </summary>
    public virtual void inizializza()
    {
    }

    public virtual void Posiziona(Vector3 posizionedata)
    {
    }

    public virtual void Danneggiare()
    {
    }
}

using UnityEngine;

/// <summary>
/// Base obstacle whose virtual methods do nothing until a subclass overrides them.
/// </summary>
public class Ostacolo : MonoBehaviour
{
    /// <summary>
    /// Static, so a time freeze applies to all obstacles at once.
    /// </summary>
    public static bool TimeFreeze;
    [SerializeField] public int danno;
    public bool pausa;
    [SerializeField] protected Giocatore giocatore;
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

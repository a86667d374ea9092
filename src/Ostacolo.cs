using UnityEngine;

/// <summary>
/// Base obstacle: each kind places and starts itself; touching it costs the player its damage.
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
        giocatore.Danneggiare(danno);
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            giocatore = other.GetComponent<Giocatore>();
            Danneggiare();
        }
    }
    
}

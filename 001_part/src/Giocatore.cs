using UnityEngine;

public class Giocatore : MonoBehaviour
{
    /// <summary>
    /// Static slot spelled "istance"; no shown code assigns it.
    /// </summary>
    public static Giocatore istance;
    [SerializeField] public Transform _item_mano;
    [SerializeField] public Movimento_Player _giocatore_movimento;
    [SerializeField] public Movimento_Player_Suoni _giocatore_suoni;
    [SerializeField] public bool _immortale;
    [SerializeField] public float _moltiplicatore_salto;
    [SerializeField] public float _moltiplicatore_velocita;
    [SerializeField] public int _moltiplicatore_punteggio;

    public void SuonaHover()
    {
    }

    public void SuonaCLICK()
    {
    }
    
    /// <summary>
    /// Always returns false, whatever the damage value, and never reads _immortale.
    /// </summary>
    public bool Danneggiare(int danno)
    {
        return false;
    }

    public void Muori()
    {

    }

    /// <summary>
    /// Empty body, so no PowerUp value changes the multiplier fields.
    /// </summary>
    public void PowerUpFunc(PowerUp x)
    {
    }

    public void Chiave()
    {
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Player object holding movement, sounds and the jump, speed and score multipliers read by room
/// generation.
/// </summary>
public class Giocatore : MonoBehaviour
{
    /// <summary>
    /// Static reference used by the menu and by GestorePartita.
    /// </summary>
    public static Giocatore istance;
    [SerializeField] public Transform _item_mano;
    [SerializeField] public Movimento_Player _giocatore_movimento;
    [SerializeField] public Movimento_Player_Suoni _giocatore_suoni;
    [SerializeField] public bool _immortale;
    [SerializeField] public float _moltiplicatore_salto;
    [SerializeField] public float _moltiplicatore_velocita;
    /// <summary>
    /// GestorePartita reads this to choose room themes.
    /// </summary>
    [SerializeField] public int _moltiplicatore_punteggio;

    public void SuonaHover()
    {
        _giocatore_suoni.SuonaBtnHover();
    }

    public void SuonaCLICK()
    {
        _giocatore_suoni.SuonaBtnClick();
    }

    public bool Danneggiare(int danno)
    {
        return false;
    }
    public void Muori()
    {
        // Rooms, score and power-ups are copied into a snapshot before the player is destroyed.
        Statistiche _statistiche = new();
        _statistiche.stanzeSuperate = GestorePartita.istanza.stanzeSuperate;
        _statistiche.punteggio = GestorePartita.istanza.punteggio;
        // Destroy only takes effect at the end of the frame, so the lines below still run.
        if (this.gameObject != null)
            Destroy(this.gameObject);

        _statistiche.PowerUp_presi = GestorePartita.istanza.poweruppresi;
        // This coroutine runs on the object being destroyed, so it can stop before the 0.3 second
        // wait ends.
        StartCoroutine(wait(_statistiche));
    }
    IEnumerator wait(Statistiche _statistiche)
    {
        yield return new WaitForSeconds(0.3f);

    }


    public void PowerUpFunc(PowerUp x)
    {
    }





    public void Chiave()
    {
        StartCoroutine(wait());
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.005f);

    }


}

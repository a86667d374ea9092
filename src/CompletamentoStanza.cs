using UnityEngine;

/// <summary>
/// Trigger that completes a room when the player enters it: the key also plays the key sound, both
/// generate the next room, then the trigger removes itself.
/// </summary>
public class CompletamentoStanza : MonoBehaviour
{
    [SerializeField] 
    private MotivoStanzaCompletamento motivo;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            if(motivo == MotivoStanzaCompletamento.chiave) { Giocatore.istance.Chiave(); }
            GestorePartita.istanza.ProcessoGenerazione();
            Destroy(this.gameObject);
        }
    }
}

using UnityEngine;

/// <summary>
/// Power-up spawned by GeneraPowerUp: the player picking it up gets its effect and the pickup
/// sound, and it counts among the power-ups taken; then it removes itself.
/// </summary>
public class OggettoPowerUp : MonoBehaviour
{
    [SerializeField] 
    private PowerUp tipoPowerUp;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            Giocatore.istance.PowerUpFunc(tipoPowerUp);
            Giocatore.istance._giocatore_suoni.Suonare_prendere_un_item();
            GestorePartita.istanza.poweruppresi++;
            Destroy(this.gameObject);
        }
    }
}

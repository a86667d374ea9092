using UnityEngine;

public class GestorePartita : MonoBehaviour
{
    public static GestorePartita istanza;
    /// <summary>
    /// Subscribers receive the bool passed with each raise; no shown code raises the event.
    /// </summary>
    public delegate void EventoPausa(bool x);
    public static event EventoPausa eventoPausa;
    /// <summary>
    /// Static, so one flag is shared by every instance and lives across scene loads.
    /// </summary>
    public static bool pausa;

    [SerializeField] public int stanzeSuperate;
    [SerializeField] public Transform PuntoGenerazione;
    [SerializeField] public Transform AreaGenerazione;

    [HeaderAttribute("Punteggio")]
    [SerializeField] public int punteggio;
    public int poweruppresi;

    public void CancellaStanze()
    {
    }

    /// <summary>
    /// Empty body: pausa is not set and eventoPausa is not raised by this call.
    /// </summary>
    public void Pausa(bool x)
    {
    }

    public void ProcessoGenerazione()
    {
    }

    public void ImpostareTema(int numeroStanze)
    {
    }

    /// <summary>
    /// Always returns null, so callers must handle a null Stanza.
    /// </summary>
    public Stanza CreaStanza(GameObject stanza3D, Transform PuntoGenerazione)
    {
        return null;
    }

    /// <summary>
    /// Always returns null whatever the theme.
    /// </summary>
    public GameObject ScegliStanza(Tema tema)
    {
        return null;
    }

    /// <summary>
    /// Empty body, so punteggio does not change here.
    /// </summary>
    public void AggiungiPunteggio(int x)
    {
    }

}

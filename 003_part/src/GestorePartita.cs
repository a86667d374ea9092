using UnityEngine;
using UnityEngine.SceneManagement;



/// <summary>
/// Drives the run by counting rooms passed, picking a theme and placing each new room at the spawn
/// point.
/// </summary>
public class GestorePartita : MonoBehaviour
{
    public static GestorePartita istanza;

    /// <summary>
    /// Static, so every script reads one shared pause flag.
    /// </summary>
    public static bool pausa;
    public delegate void EventoPausa(bool x);
    public static event EventoPausa eventoPausa;

    /// <summary>
    /// Starts at -1, so the first room generated is counted before any room is passed.
    /// </summary>
    [SerializeField] public int stanzeSuperate = -1;

    [SerializeField] public Transform PuntoGenerazione;
    [SerializeField] public Transform AreaGenerazione;

    [Header("Punteggio")]
    [SerializeField] public int punteggio;

    public int poweruppresi;







    /// <summary>
    /// Removes passed rooms from the start of the generation area and sets the counter back to
    /// zero.
    /// </summary>
    public void CancellaStanze()
    {
        if(stanzeSuperate > 0)
        {
            // Copies the count first because the loop decrements stanzeSuperate while it runs.
            int x = stanzeSuperate;
            for(int i = 0; i < x; i++)
            {
                // The index guard skips destroying when there are fewer children than rooms
                // counted, but the counter still drops.
                if (i < AreaGenerazione.childCount)
                    Destroy(AreaGenerazione.GetChild(i).gameObject);
                stanzeSuperate--;
            }
        }
    }

    /// <summary>
    /// Pausing returns early, so listeners hear only an unpause, and each unpause spawns a new
    /// room.
    /// </summary>
    public void Pausa(bool x)
    {
        pausa = x;
        if(pausa == true)
        {
            return;
        }
        if(eventoPausa != null) 
        {
            eventoPausa(x);
        }
        ProcessoGenerazione();
    }

    public void ProcessoGenerazione() {
        // Theme choice depends on the player multiplier, so generation stops if there is no
        // player.
        if (Giocatore.istance == null) {
            Debug.LogError("Istanza di Giocatore non trovata!");
            return;
        }

        int numeroTema = 0;
        // Multiplier of 1 or less gives theme 0 below 3 rooms, 1 below 6 and 2 after, for example
        // 4 rooms gives 1.
        if (Giocatore.istance._moltiplicatore_punteggio <= 1) {
            if (stanzeSuperate < 3) {
                numeroTema = 0;
            }
            else if (stanzeSuperate < 6) {
                numeroTema = 1;
            }
            else {
                numeroTema = 2;
            }
        }
        // A multiplier of 2 skips theme 0 and moves to theme 2 at 6 rooms.
        if (Giocatore.istance._moltiplicatore_punteggio == 2) {
            if (stanzeSuperate < 6) {
                numeroTema = 1;
            }
            else {
                numeroTema = 2;
            }
        }
        // A multiplier above 2 always uses theme 2.
        if (Giocatore.istance._moltiplicatore_punteggio > 2) {
            numeroTema = 2;
        }

        // The integer is cast to Tema, so 0, 1 and 2 match normale, VIOLA and giallo.
        Stanza stanza = CreaStanza(ScegliStanza((Tema)numeroTema), PuntoGenerazione);
        if (stanza != null) {
            // Aggiorna il punto di generazione in base alla posizione della nuova stanza
            PuntoGenerazione = stanza.puntoGenerazioneNext;
            stanza.Inizializza(numeroTema);
        }
        // Debug logs aggiuntivi per tracciare lo stato
        if (AreaGenerazione != null && AreaGenerazione.childCount > 0) {
            Debug.Log($"Stanza creata: {AreaGenerazione.GetChild(AreaGenerazione.childCount - 1).name}");
        }
    }

    public void ImpostareTema(int numeroStanze)
    {

    }
    public Stanza CreaStanza(GameObject stanza3D, Transform PuntoGenerazione)
    {
        // Instantiated with no parent, so it is not added under AreaGenerazione here.
        GameObject newStanza = Instantiate(stanza3D, Vector3.zero, Quaternion.identity,null);
       
        newStanza.transform.rotation = Quaternion.identity;
        float lunghezza3D;
        // The room prefab needs a Collider, because its bounds give the length.
        Bounds bounds = newStanza.GetComponent<Collider>().bounds;
        lunghezza3D = bounds.size.z;
        
        // Placed half its length ahead of the spawn point, so a 20-unit room centres 10 units
        // forward and its near edge lines up.
        newStanza.transform.position = PuntoGenerazione.position + new Vector3(0, 0, lunghezza3D/2);

        Stanza x = newStanza.GetComponent<Stanza>();


        return x;

    }

    public GameObject ScegliStanza(Tema tema)
    {
        // The integer overload of Random.Range excludes the maximum, so the index is always valid;
        // an empty list would make it fail.
        int stanzaScelta = Random.Range(0, ListaIstanze.Stanze.Count);
        // The theme is only logged, and the room is picked from the full list whatever the theme.
        Debug.Log("temaStanza=" + ((int)tema) + "-perche" + stanzaScelta + "/" + ListaIstanze.Stanze.Count);
    
        GameObject stanzaAndata = ListaIstanze.Stanze[stanzaScelta];

        return stanzaAndata;
    }



    public void AggiungiPunteggio(int x)
    {
        // Adds to the power-up count, not to punteggio.
        poweruppresi += x;
        GestorePartita.istanza.poweruppresi = poweruppresi;
    }

}

/*
 * Scene-level game manager that builds an endless chain of rooms. Start resets the shared state,
 * shows two loading objects over two frames, and then generates the first room. Each
 * ProcessoGenerazione call does the following. It raises the room count and, every fifth room, the
 * difficulty. It picks a theme and instantiates a random room of that theme at the current
 * generation point. It gives the room a completion goal and then moves the generation point to the
 * room's exit. Pausa sends the pause state to event subscribers, the audio filter and the cursor.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GestorePartita : MonoBehaviour
{
    //reset statics
    public static GestorePartita istanza = null;
    /// <summary>
    /// pausa is static, so it would keep its value across scene reloads; Start resets it. The
    /// power-up timers in Giocatore read it to stop counting while paused.
    /// </summary>
    public static bool pausa = false;


    private Statistiche statistiche;

    /// <summary>
    /// i number dell'array corrispondono all'enum Tema
    /// cosi da rendere facile la generazione delle stanze
    /// </summary>
    [SerializeField] 
    private GameObject[] Stanze_normali = null;
    [SerializeField] 
    private GameObject[] Stanze_gialle = null;
    [SerializeField] 
    private GameObject[] Stanze_viola = null;

    [SerializeField] 
    private Tema temaAttuale = Tema.normale;
    [SerializeField] 
    public int stanzeSuperate = 0;

    [SerializeField] 
    private Stanza stanzaAttuale;
    [SerializeField] 
    private int difficolta = 0;

    [SerializeField] 
    public Transform PuntoGenerazione;
    [SerializeField] 
    public Transform AreaGenerazione;
    /// <summary>
    /// Holds the rooms in creation order; ProcessoGenerazione keeps at most two of them alive.
    /// </summary>
    private List<GameObject> StanzeGenerate = new List<GameObject>();
    public int poweruppresi = 0;

    [Space][Header("modi completamento")]
    [SerializeField] 
    private GameObject triggerCompletmamento;
    [SerializeField] 
    private GameObject TriggerChiave;

    private int temiIndex = 0;
    [Header("Punteggio")]
    [SerializeField] 
    public int punteggio;

    [Header("Eventi")]
    [SerializeField] 
    private TMP_Text TESTO_PUNTEGGIO;
    [SerializeField] 
    private TMP_Text TESTP_EVENTO;
    [SerializeField] 
    private GameObject[] CARICA;
    [SerializeField] private Color coloreNormale;

    public delegate void EventoPausa(bool x);
    /// <summary>
    /// The event is static, so subscribers from any object receive each pause change with the new
    /// state.
    /// </summary>
    public static event EventoPausa eventoPausa;

    private IEnumerator Start()
    {
        //reset statics
        poweruppresi = 0;
        punteggio = 0;
        istanza = this;
        stanzeSuperate = 0;
        pausa = false;
        stanzaAttuale = null;

        //schermata attesa
        CARICA[0].SetActive(true);
        // Each wait lets the loading object just activated be drawn before the next step, so room
        // generation starts only after both are shown.
        yield return new WaitForEndOfFrame();
        CARICA[1].SetActive(true);
        yield return new WaitForEndOfFrame();
 
        // Needs GestoreAudio.instance to be set already, or this line throws before the first room
        // exists.
        GestoreAudio.instance.SuonaMusicaInGame();
        ProcessoGenerazione();
    }

    public void CancellaStanze()
    {
        foreach(var x in StanzeGenerate) { Destroy(x); }
    }
    public void Pausa(bool x) 
    { 
        pausa = x; 
        // Subscribers are told first. Then a pause muffles the audio and frees and shows the
        // cursor, and a resume locks and hides it again.
        eventoPausa?.Invoke(x);
        GestoreAudio.instance.ApplyMuffledEffect(x);
        if(x) 
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
        else
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
    }

    public void ProcessoGenerazione()
    {
        //attiva la stanza successiva
        if(stanzaAttuale != null) { stanzaAttuale.AnimazioneGenerazioneSuccessiva(); }
        //tiene il punteggio della sanza attuale:)
        stanzeSuperate ++;
        //ogni 5 stanze incrementa la difficoltà la difficoltà è determinata da quanti ostacoli ci sono all'interno delle stanze
        if(stanzeSuperate % 5 == 0) 
        { 
            // The count is raised before this test, so rooms 5, 10, 15 and so on each add one
            // difficulty level and 10 to enemy speed. The first call from Start gives 1 and adds
            // nothing.
            difficolta ++; 
            Giocatore.istance._giocatore_movimento.moveSpeedEnemy += 10f; //aumenta la velocità dei nemici
        }
        // Gets the already raised count, so the theme belongs to the room about to be built.
        ImpostareTema(stanzeSuperate);

        //ritorna la referente per poi attualizzarla
        stanzaAttuale = CreaStanza(ScegliStanza(temaAttuale),PuntoGenerazione);
        AggiungereEventoStanza(stanzaAttuale);
        stanzaAttuale.Inizializza(difficolta);
        // The next room will be created at this room's exit point, which chains the rooms end to
        // end.
        PuntoGenerazione = stanzaAttuale.puntoGenerazioneNext;

        //aumenta il punteggio per ogni workflow 
        AggiungiPunteggio(100);

        StanzeGenerate.Add(stanzaAttuale.gameObject);
        // After the third room is added, the oldest is removed and destroyed. This leaves only the
        // room just finished and the new one.
        if (StanzeGenerate.Count > 2)
        {
            GameObject x = StanzeGenerate[0];
            StanzeGenerate.RemoveAt(0);
            Destroy(x);
            
        }
    }

    public void ImpostareTema(int numeroStanze)
    {
        // Multiples of 3 are tested first, so 30 turns yellow. Violet is used only for multiples
        // of 10 that are not multiples of 3: 9 gives yellow, 10 violet, 11 normal.
        if (numeroStanze % 3 == 0)
        {
            temaAttuale = Tema.giallo;
            StartCoroutine(ChangeFogColor(Color.yellow, 2f)); // Change to yellow over 2 seconds
        }
        else if (numeroStanze % 10 == 0)
        {
            temaAttuale = Tema.VIOLA;
            StartCoroutine(ChangeFogColor(Color.magenta, 2f)); // Change to purple over 2 seconds
        }
        else
        {
            // The fog fades back only when leaving a coloured theme, so runs of normal rooms start
            // no new fades.
            if(temaAttuale != Tema.normale) StartCoroutine(ChangeFogColor(coloreNormale, 2f)); // Change to normal color over 2 seconds
            temaAttuale = Tema.normale;
        }
    }
    /// <summary>
    /// Blends from the fog colour present at the start toward the target over transitionTime
    /// seconds of scaled time. It then sets the exact target.
    /// </summary>
    private IEnumerator ChangeFogColor(Color newColor, float transitionTime)
    {
        Color currentColor = RenderSettings.fogColor;

        float elapsedTime = 0f;

        while (elapsedTime < transitionTime)
        {
            RenderSettings.fogColor = Color.Lerp(currentColor, newColor, elapsedTime / transitionTime);
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        RenderSettings.fogColor = newColor; // Ensure it's set to the final color
    }

    public Stanza CreaStanza(GameObject stanza3D,Transform PuntoGenerazione) 
    { 
        //conserva l'oggetto appena generato
        GameObject stanzaAppenaGenerata = Instantiate(stanza3D, PuntoGenerazione);
        // The room is instantiated under the generation point so it takes that point's position
        // and rotation. SetParent then moves it under AreaGenerazione and keeps that world pose.
        passaStanzaAllArea(stanzaAppenaGenerata.transform);
        // The result is null if the prefab has no Stanza component, and the following calls in
        // ProcessoGenerazione use it directly.
        return stanzaAppenaGenerata.GetComponent<Stanza>();
    }

    private void passaStanzaAllArea(Transform x)
    {
         x.SetParent(AreaGenerazione);
    }
    public GameObject ScegliStanza(Tema tema)
    {
        switch (tema)
        {
            case Tema.normale:
                return Stanze_normali[Random.Range(0, Stanze_normali.Length)];

            case Tema.VIOLA:
                return Stanze_viola[Random.Range(0, Stanze_viola.Length)];

            case Tema.giallo:
                return Stanze_gialle[Random.Range(0, Stanze_gialle.Length)];
        }
        // Reached only by a theme value outside the three cases handled.
        return null;
    }

    private void AggiungereEventoStanza(Stanza x)
    {
        // The int Range excludes 2, so the enum value is 0 or 1 with equal odds, picking either
        // the exit trigger or the key.
        MotivoStanzaCompletamento TERMINE = (MotivoStanzaCompletamento)Random.Range(0, 2);
        switch (TERMINE)
        {
            case MotivoStanzaCompletamento.normale:

                x.AggiungiTriggerPerStanzaSuccessiva(triggerCompletmamento);
                TESTP_EVENTO.text = "Vai avanti";
                break;

            case MotivoStanzaCompletamento.chiave:

                x.AggiungiChiave(TriggerChiave);
                TESTP_EVENTO.text = "Prendi la chiave";
                break;

            default:
                break;
        }
    }

    //contole su quanti punteggi vengono presi
    public void AggiungiPunteggio(int x)
    {
        // The player's multiplier applies to every award, so the 100 points per room become 200
        // while the x2 power-up runs.
        punteggio += x * Giocatore.istance._moltiplicatore_punteggio;
        TESTO_PUNTEGGIO.text = "Punti:" + punteggio.ToString();
    }
}

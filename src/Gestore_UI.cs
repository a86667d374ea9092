/*
 * Tracks a three-heart life counter and runs the game-over sequence. Danneggia and Cura change
 * life by one and redraw the hearts, and reaching zero calls Muori. Muori freezes the player,
 * hides the hearts and starts the results coroutine. That coroutine clears the rooms, stops the
 * music and plays the game-over sound. It then counts the score up from zero in step with a second
 * clip.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using System.Collections;


public class Gestore_UI : MonoBehaviour
{
    [SerializeField] private Image[] cuori;
    [SerializeField] private Animator pannelloFinale;
    [SerializeField] private TMP_Text testo_SanzeRaggiunte;
    [SerializeField] private TMP_Text testo_punteggio;
    [SerializeField] private TMP_Text testo_pOWERuPpRESI;
    [SerializeField] private AudioSource Gambling;
    [SerializeField] private AudioSource gameover;
    [SerializeField] private Button BOTTONE;


    [Space]
    [SerializeField] public  Image IconaPowerUpTEMPO;
    [SerializeField] public  Image IconaPowerUpX2;
    [SerializeField] public  Image IconaPowerUpVELOCITA;
    [SerializeField] public  Image IconaPowerUpANCORA;

    private int vita = 3;

    private int punteggio = 0;

    void Start()
    {
        // The static reference is set in Start, so anything that calls istanza earlier in the
        // first frame still sees the old value.
        istanza = this;
        BOTTONE.onClick.AddListener(() => { SceneManager.LoadScene(0); });
    }

    public void Danneggia() 
    {
        vita -= 1; 
        // Muori runs before the redraw. At 0 all hearts go dark, and negative values fall to the
        // default case, which leaves them unchanged.
        if(vita < 1f) { Muori(); }
        aggiornaCUORI();
    }

    public void Cura()
    {
        vita++;
        // Clamps life to the three hearts that exist.
        if(vita > 3) { vita = 3; }
        aggiornaCUORI();
    }

    private void aggiornaCUORI()
    {
        // A life of N lights the first N hearts, in array order.
        switch (vita)
        {
            case 0:
                cuori[0].enabled = false;
                cuori[1].enabled = false;
                cuori[2].enabled = false;
                break;

            case 1:
                cuori[0].enabled = true;
                cuori[1].enabled = false;
                cuori[2].enabled = false;
                break;

            case 2:
                cuori[0].enabled = true;
                cuori[1].enabled = true;
                cuori[2].enabled = false;
                break;

            case 3:
                cuori[0].enabled = true;
                cuori[1].enabled = true;
                cuori[2].enabled = true;
                break;

            default:
                break;
        }
    }

    public void Muori()
    {
        Giocatore.istance.Muori();
        foreach(Image x in cuori) { x.enabled = false; }
        MostraRisultatiFunc();
    }

    private void MostraRisultatiFunc()
    {
        // Copies the score once, so points added afterwards don't appear in the count-up.
        punteggio = GestorePartita.istanza.punteggio;
        StartCoroutine("MonstraRisultati");
    }

    private IEnumerator MonstraRisultati()
    {
        GestorePartita.istanza.CancellaStanze();
        GestoreAudio.instance.FERMA();
        pannelloFinale.SetTrigger("gameover");
        gameover.Play();
        // Checked once per frame until the game-over clip ends, so the results phase starts only
        // after it.
        while (gameover.isPlaying) 
        {
            yield return new WaitForEndOfFrame();
        }

        pannelloFinale.SetTrigger("gambling");
        Gambling.Play();
        testo_SanzeRaggiunte.text = "-Stanze raggiunte:"+GestorePartita.istanza.stanzeSuperate.ToString();
        testo_pOWERuPpRESI.text = "-PowerUp presi:"+ GestorePartita.istanza.poweruppresi.ToString();

        // Each frame shows the score scaled by how far the clip has played. For a 1000-point
        // score, halfway through the clip shows 500.
        while (Gambling.isPlaying)
        {
            yield return new WaitForEndOfFrame();
            // Progress is clip time over clip length; the full value is shown once the clip ends.
            testo_punteggio.text = "Punteggio:" + ((int)Mathf.Lerp(0, punteggio, Gambling.time / Gambling.clip.length)).ToString();
        }
        testo_punteggio.text = "Punteggio:" + punteggio.ToString();

        yield return null;
    }

    public static Gestore_UI istanza;
}

/*
 * Player-level hub. Keys take a screenshot (M) or toggle pause (Escape), obstacle damage becomes
 * lost UI hearts or death, and power-ups are applied. Each timed power-up is a coroutine: it sets
 * a flag or multiplier, shows its icon, and counts real-time 0.1 s steps only while the game is
 * not paused, then restores the default. GestorePartita and Gestore_UI read the multipliers and
 * call back into this object through the static istance.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Giocatore : MonoBehaviour
{
    /// <summary>
    /// Set in Start; bubbles, obstacles and the managers all reach the player through it.
    /// </summary>
    public static Giocatore istance;

    [SerializeField]
    public Transform _item_mano = null;

    [SerializeField]
    public Movimento_Player _giocatore_movimento = null;

    [SerializeField]
    public Movimento_Player_Suoni _giocatore_suoni = null;

    [Header("Audio")]
    [SerializeField]
    private AudioSource risorsaaudio_danno;

    [SerializeField]
    private AudioClip audio_danni;

    [Header("<u>statistiche giocatore</u>")]
    [SerializeField]
    private int _vita_max = 100;

    [SerializeField]
    private int _rigenerazione = 1;

    [SerializeField]
    private int _vita = 100;

    /// <summary>
    /// While true, Danneggiare undoes every loss of life. The Ancora power-up sets and clears it.
    /// </summary>
    [SerializeField]
    public bool _immortale = false;

    [Space]
    [SerializeField]
    private AudioSource audio_freeze;

    [SerializeField]
    private AudioSource audio_x2;
    [SerializeField]
    private AudioSource audio_dash;
    [SerializeField]
    private AudioSource audio_Vita;

    [Space]
    [SerializeField]
    private AudioSource audio_chiave;

    [SerializeField]
    public float _moltiplicatore_salto = 1f;

    [SerializeField]
    public float _moltiplicatore_velocita = 1f;

    /// <summary>
    /// Read by GestorePartita.AggiungiPunteggio to scale every score award.
    /// </summary>
    [SerializeField]
    public int _moltiplicatore_punteggio = 1;

    [Space]
    [SerializeField]
    private GameObject pannello;
    /// <summary>
    /// A local copy of the pause state, flipped by Escape and passed to GestorePartita, which holds
    /// the shared static flag.
    /// </summary>
    private bool Pausa = false;

    [Space]
    [SerializeField]
    private Button goBack;
    public void SuonaHover() { GestoreAudio.instance.SuonaBOTTONE(false); }
    public void SuonaCLICK() { GestoreAudio.instance.SuonaBOTTONE(true); }
    private void Start()
    {
        istance = this;

        if (_giocatore_movimento == null)
        {
            _giocatore_movimento = GetComponent<Movimento_Player>();
        }

        goBack.onClick.AddListener(() => { SceneManager.LoadScene(0); });
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.M)) 
        {
            ScreenShot();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Pausa = !Pausa;
            // The manager is told first, so the audio, cursor and event change before the panel is
            // shown or hidden.
            GestorePartita.istanza.Pausa(Pausa);
            if (Pausa) { Menu_aprire(); }
            else { Menu_chiudere(); }
        }

       
    }

    /// <summary>
    /// danneggia il giocatore
    /// </summary>
    /// <param name="danno">danno assegnato dall'ostacolo, <100 danneggia di norma a 100 o più muori</param>
    /// <returns>morte</returns>
    public bool Danneggiare(int danno)
    {
        int VitaPrima = _vita;
        _vita -= danno;
        if (_immortale) { _vita = VitaPrima; }
        // Restoring the old value makes the two equal. So an immortal player, or a hit of 0,
        // returns false with no UI change or sound.
        if(VitaPrima == _vita) { return false; }
        else
        {
            // Below 100 costs one UI heart regardless of amount; 100 or more kills.
            if (danno < 100)
            {
                // Any damage below 100 costs one UI heart, whatever the amount: 10 and 99 each
                // remove one heart.
                Gestore_UI.istanza.Danneggia();
            }
            else
            {
                // Gestore_UI.Muori already calls this object's Muori, so a lethal hit freezes
                // movement twice before the sound plays.
                Gestore_UI.istanza.Muori();
                Muori();
            }
            risorsaaudio_danno.PlayOneShot(audio_danni);
            return true;
        }

    }



    public void Muori() //stop di tutti i movimenti
    {
        _giocatore_movimento.Congelare_totalmente();
    }

    #region menu
    private void Menu_aprire()
    {
        pannello.SetActive(true);
    }

    private void Menu_chiudere()
    {
        pannello.SetActive(false);
    }
    #endregion

    private void ScreenShot()
    {
        // The name is built from the local time, including milliseconds, so captures taken within
        // the same second get different names.
        string tempo = "Screenshot_" + System.DateTime.Now.Day.ToString() + '-' + System.DateTime.Now.Month.ToString() + '-' + System.DateTime.Now.Year.ToString() + "---" + System.DateTime.Now.Second.ToString() + '-' + System.DateTime.Now.Minute.ToString() + '-' + System.DateTime.Now.Hour.ToString()
            + '-' + System.DateTime.Now.Millisecond.ToString()
            + ".png";
        ScreenCapture.CaptureScreenshot(tempo);
    }

    public void PowerUpFunc(PowerUp x)
    {
        switch (x)
        {
            case PowerUp.HealtUp:

                HealtUp();
                break;

            case PowerUp.Speed:

                // Stopping by name before starting resets the timer. Picking up the same power-up
                // again restarts its full duration and does not run a second copy.
                StopCoroutine("Speed");
                StartCoroutine("Speed");
                break;

            case PowerUp.ancora:

                StopCoroutine("Ancora");
                StartCoroutine("Ancora");
                break;

            case PowerUp.timeFreeze:

                StopCoroutine("TimeFreeze");
                StartCoroutine("TimeFreeze");
                break;

            case PowerUp.moltiplicatore:
                StopCoroutine("Moltiplicatore");
                StartCoroutine("Moltiplicatore");
                break;

            default:
                break;
        }
    }

    #region touch the viva la speranza
    private IEnumerator Speed()
    {
        float timer = 0;
        // Movement speed is doubled for 5 seconds of unpaused time.
        _moltiplicatore_velocita = 2;
        Gestore_UI.istanza.IconaPowerUpVELOCITA.enabled = true;
        audio_dash.Play();
        while (timer < 5) 
        {
            yield return new WaitForSecondsRealtime(.1f);
            // The wait uses real time, so timeScale has no effect. The timer only advances when
            // unpaused, so 3 s of pause makes the effect last 3 s longer.
            if (!GestorePartita.pausa) { timer += .1f; }
        }
        _moltiplicatore_velocita = 1;
        Gestore_UI.istanza.IconaPowerUpVELOCITA.enabled = false;
    }

    private IEnumerator Ancora()
    {
        float timer = 0;
        Gestore_UI.istanza.IconaPowerUpANCORA.enabled = true;
        // Star music plays while the player is immortal for 25 seconds, then the in-game track
        // restarts.
        GestoreAudio.instance.SuonaMusicaStealla();
        _immortale = true;
        while (timer < 25)
        {
            yield return new WaitForSecondsRealtime(.1f);
            if (!GestorePartita.pausa) { timer += .1f; }
        }
        _immortale = false;
        GestoreAudio.instance.SuonaMusicaInGame();
        Gestore_UI.istanza.IconaPowerUpANCORA.enabled = false;
    }

    private IEnumerator TimeFreeze()
    {
        float timer = 0;
        // A static flag on Ostacolo, set for 30 seconds of unpaused time and then cleared.
        Ostacolo.TimeFreeze = true;
        audio_freeze.Play();
        Gestore_UI.istanza.IconaPowerUpTEMPO.enabled = true;
        while (timer < 30)
        {
            yield return new WaitForSecondsRealtime(.1f);
            if (!GestorePartita.pausa) { timer += .1f; }
        }
        Ostacolo.TimeFreeze = false;
        Gestore_UI.istanza.IconaPowerUpTEMPO.enabled = false;
    }

    private void HealtUp()
    {
        Gestore_UI.istanza.Cura();
        audio_Vita.Play();
    }

    /// <summary>
    /// Only plays the key sound; GestorePartita gives the room its key goal.
    /// </summary>
    public void Chiave() { audio_chiave.Play(); }

    private IEnumerator Moltiplicatore()
    {
        float timer = 0;
        audio_x2.Play();
        Gestore_UI.istanza.IconaPowerUpX2.enabled = true;
        // Doubles every score award for 30 seconds of unpaused time.
        _moltiplicatore_punteggio = 2;
        while (timer < 30)
        {
            yield return new WaitForSecondsRealtime(.1f);
            if (!GestorePartita.pausa) { timer += .1f; }
        }
        _moltiplicatore_punteggio = 1;
        Gestore_UI.istanza.IconaPowerUpX2.enabled = false;
    }

    #endregion

}

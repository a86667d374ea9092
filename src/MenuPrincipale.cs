/*
 * Drives the main menu: it swaps between three panels, passes slider values to GestoreAudio, and
 * loads the next scenes by build index. Start is a coroutine. On the first menu load of the
 * session it waits while the video shows, then hides the video and wires every button and slider.
 * Half a second later INIZIA shows the initial panel. Each button's listeners set all three panels
 * explicitly, so the panel shown never depends on the one before. Holding P shows titolidicoda for
 * as long as the key is down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuPrincipale : MonoBehaviour {

    [Header("Pannelli")]
    [SerializeField] private GameObject pannelloIniziale;
    [SerializeField] private GameObject pannelloGioca;
    [SerializeField] private GameObject pannelloImpostazioni;
    [SerializeField] private GameObject video;
    [Space]
    [Header("Pulsanti")]
    [SerializeField] private Button playBTN;
    [SerializeField] private Button exitBTN;
    [SerializeField] private Button impostazioniBTN;
    [SerializeField] private Button giocaMainBTN;
    [SerializeField] private Button giocaTutorialBTN;
    [SerializeField] private Button gioca_goBackBTN;
    [SerializeField] private Button impostazioni_goBackBTN;
    [Space]
    [Header("Slider")]
    [SerializeField] private Slider sliderSfx;
    [SerializeField] private Slider sliderMusicaPrincipale;
    [SerializeField] private Slider sliderVolumeGenerale;
    [SerializeField] private GameObject titolidicoda;
    [SerializeField] private Image SFONDo;
    /// <summary>
    /// Static, so it keeps its value when the menu scene loads again; only the first Start of the
    /// session waits for the video.
    /// </summary>
    private static bool APERTOPRIMAVOLTA = true;

    private IEnumerator Start() {
        if (APERTOPRIMAVOLTA == true) {
            // The wait is in real time, so Time.timeScale does not affect it. No listeners exist
            // yet, so the buttons do nothing until the wait ends.
            yield return new WaitForSecondsRealtime(26);
            video.SetActive(false);
            APERTOPRIMAVOLTA = false;
        }
        // Runs on every load, so later visits hide the video right away.
        video.SetActive(false);
        playBTN.onClick.AddListener(() => pannelloIniziale.SetActive(false));
        playBTN.onClick.AddListener(() => pannelloGioca.SetActive(true));
        playBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(false));
        exitBTN.onClick.AddListener(() => Application.Quit());
        impostazioniBTN.onClick.AddListener(() => pannelloIniziale.SetActive(false));
        impostazioniBTN.onClick.AddListener(() => pannelloGioca.SetActive(false));
        impostazioniBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(true));
        giocaMainBTN.onClick.AddListener(() => pannelloIniziale.SetActive(false));
        giocaMainBTN.onClick.AddListener(() => pannelloGioca.SetActive(false));
        giocaMainBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(false));
        giocaMainBTN.onClick.AddListener(AvviaPartita);
        giocaTutorialBTN.onClick.AddListener(() => pannelloIniziale.SetActive(false));
        giocaTutorialBTN.onClick.AddListener(() => pannelloGioca.SetActive(false));
        giocaTutorialBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(false));
        // The tutorial sits two build indices after the menu, and the main game (AvviaPartita) one
        // after: with the menu at 0, the main game is 1 and the tutorial is 2.
        giocaTutorialBTN.onClick.AddListener(() => SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2));
        gioca_goBackBTN.onClick.AddListener(() => pannelloIniziale.SetActive(true));
        gioca_goBackBTN.onClick.AddListener(() => pannelloGioca.SetActive(false));
        gioca_goBackBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(false));
        impostazioni_goBackBTN.onClick.AddListener(() => pannelloIniziale.SetActive(true));
        impostazioni_goBackBTN.onClick.AddListener(() => pannelloGioca.SetActive(false));
        impostazioni_goBackBTN.onClick.AddListener(() => pannelloImpostazioni.SetActive(false));
        sliderSfx.onValueChanged.AddListener(x => ImpostareAudioSfx(x));
        sliderMusicaPrincipale.onValueChanged.AddListener(x => ImpostareAudioMusicaPrincipale(x));
        sliderVolumeGenerale.onValueChanged.AddListener(x => ImpostareAudioGenerale(x));

        // This delay uses scaled time. The initial panel appears 0.5 s after the listeners are
        // wired, which is about 26.5 s on the first load.
        Invoke(nameof(INIZIA), 0.5f);
    }
    private void Update() {
        // GetKey is true on every frame the key is held, so the titles stay visible only while P
        // is down.
        if (Input.GetKey(KeyCode.P)) {
            titolidicoda.SetActive(true);
        } else {
            titolidicoda.SetActive(false);
        }
    }
    private void INIZIA() {
        pannelloIniziale.SetActive(true);
    }
    public void ImpostareAudioSfx(float x) {
        GestoreAudio.instance.impostaVolumeSfx(x);
    }
    public void ImpostareAudioMusicaPrincipale(float x) {
        GestoreAudio.instance.impostaVolumeMusicaPrincipale(x);
    }
    public void ImpostareAudioGenerale(float x) {
        GestoreAudio.instance.impostaVolumeGenerale(x);
    }
    void AvviaPartita() {
        // Starts the blink coroutine by name; the scene changes only when that coroutine finishes.
        StartCoroutine(nameof(animazione));
    }
    IEnumerator animazione() {
        // Four blinks, 0.2 s off and 0.2 s on, about 1.6 s in all, before the next scene loads.
        for (float i = 0; i < 4; i++) {
            SFONDo.enabled = false;
            yield return new WaitForSecondsRealtime(0.2f);
            SFONDo.enabled = true;
            yield return new WaitForSecondsRealtime(0.2f);
        }
        // Leaves the background off as the next scene loads.
        SFONDo.enabled = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void SuonahOVER() {
        // Passes false; SuonacLICK passes true to the same GestoreAudio method.
        GestoreAudio.instance.SuonaBOTTONE(false);
    }
    public void SuonacLICK() {
        GestoreAudio.instance.SuonaBOTTONE(true);
    }
}

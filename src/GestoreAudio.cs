using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persistent audio manager: music, button sounds, a low-pass filter for pause and volume settings.
/// </summary>
public class GestoreAudio : MonoBehaviour
{
    public static GestoreAudio instance;

    [SerializeField]
    private AudioLowPassFilter lowPassFilter;
    public float normalCutoffFrequency = 22000f;
    public float muffledCutoffFrequency = 500f;

    [SerializeField] public float volumeMusicaPrincipale = 1f;
    [SerializeField] public float volumeSfx = 1f;
    [SerializeField] public float volumeGenerale = 1f;

    [SerializeField] private AudioSource musicaPrincipale;
    [SerializeField] private List<AudioSource> sfx;
    [Space]
    [SerializeField] private AudioClip musicaInGame;
    [SerializeField] private AudioClip musicaMenu;
    [SerializeField] private AudioClip musicaSTELLA;
    [SerializeField] private AudioSource Button;
    [SerializeField] private AudioClip ButtonInhOVE;
    [SerializeField] private AudioClip ButtoncLICK;

    public void SuonaBOTTONE(bool click)
    {
        if (click) { Button.PlayOneShot(ButtoncLICK); }
        else { Button.PlayOneShot(ButtonInhOVE); }
    }
    /// <summary>
    /// The first instance persists and registers itself at once, then waits 26 real seconds
    /// before starting menu music.
    /// </summary>
    private IEnumerator Start()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
            yield return new WaitForSecondsRealtime(26f);
            SuonaMusicaMenu();
        }
        else
        {
            // Later copies hand control to the existing instance, restart its menu music and
            // remove themselves.
            yield return null;
            instance.SuonaMusicaMenu();
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Only the music source is stopped; effect sources keep playing.
    /// </summary>
    public void FERMA() { musicaPrincipale.Stop(); }

    /// <summary>
    /// enabla o disabla l'applicazione dell'effetto audio Low-Pass (combatti con lo spazio 3d)
    /// </summary>
    public void ApplyMuffledEffect(bool isMuffled)
    {
        if (isMuffled)
        {
            // 500 Hz cuts high frequencies for a muffled sound; 22000 Hz roughly covers the
            // audible range, so the sound is unfiltered.
            lowPassFilter.cutoffFrequency = muffledCutoffFrequency; // Set the low-pass filter cutoff frequency for the muffled effect
        }
        else
        {
            lowPassFilter.cutoffFrequency = normalCutoffFrequency; // Set the low-pass filter cutoff frequency to the normal value
        }
    }

    #region musiche

    public void SuonaMusicaMenu()
    {
        musicaPrincipale.Stop();
        musicaPrincipale.clip = musicaMenu;
        musicaPrincipale.Play();
    }

    public void SuonaMusicaStealla()
    {
        musicaPrincipale.Stop();
        musicaPrincipale.clip = musicaSTELLA;
        musicaPrincipale.Play();
    }

    public void SuonaMusicaInGame()
    {
        musicaPrincipale.Stop();
        musicaPrincipale.clip = musicaInGame;
        musicaPrincipale.Play();
    }

    #endregion


    #region impostare volume suoni

    /// <summary>
    /// Only sources registered in sfx get the new volume; sources added later keep their own volume
    /// until the next call.
    /// </summary>
    public void impostaVolumeSfx(float x)
    {
        volumeSfx = x;
        foreach (AudioSource audio in sfx) { audio.volume = volumeSfx; }
    }

    public void impostaVolumeMusicaPrincipale(float x)
    {
        volumeMusicaPrincipale = x;
        musicaPrincipale.volume = volumeMusicaPrincipale;
    }

    public void impostaVolumeGenerale(float x)
    {
        volumeGenerale = x;
        // AudioListener.volume scales all audio globally, on top of each source volume.
        AudioListener.volume = volumeGenerale;
    }

    #endregion

    #region aggiungi o togli un sfx dalla lista

    /// <summary>
    /// aggiunge un suono sfx alla lista che viene aggiornata per cambiare volume in tempo reale
    /// </summary>
    public void aggiungiSuonoSfx(AudioSource clip)
    {
        sfx.Add(clip);
    }

    /// <summary>
    /// rimuove un suono sfx alla lista che viene aggiornata per cambiare volume in tempo reale
    /// </summary>
    public void rimuoviSuonoSfx(AudioSource clip)
    {
        sfx.Remove(clip);
    }

    #endregion
}

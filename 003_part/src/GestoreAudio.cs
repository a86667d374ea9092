using UnityEngine;

using UnityEngine.Audio;

/// <summary>
/// Audio manager reached through the static instance by the menu and the player sound scripts.
/// </summary>
public class GestoreAudio : MonoBehaviour
{
    public static GestoreAudio instance;

    // Impostazioni per il low-pass filter
    public float normalCutoffFrequency = 20000f;
    /// <summary>
    /// Cutoff in hertz used when muffled, against 20000 Hz for normal playback.
    /// </summary>
    public float muffledCutoffFrequency = 740f;

    /// <summary>
    /// Volume levels, with 1 as the default for music, effects and the overall level.
    /// </summary>
    [SerializeField] public float volumeMusicaPrincipale = 1f;
    [SerializeField] public float volumeSfx = 1f;
    [SerializeField] public float volumeGenerale = 1f;



    /// <summary>
    /// The player sounds pass true for hover and false for click.
    /// </summary>
    public void SuonaBOTTONE(bool x)
    {

    }

    public void FERMA()
    {

    }

    // Funzione per applicare l'effetto muffled sulla musica
    public void ApplyMuffledEffect(bool isMuffled)
    {
        
    }

    public void SuonaMusicaMenu()
    {

    }

    public void SuonaMusicaStealla()
    {

    }

    public void SuonaMusicaInGame()
    {

    }

    public void impostaVolumeSfx(float x)
    {

        
    }

    public void impostaVolumeMusicaPrincipale(float x)
    {

        
    }

    public void impostaVolumeGenerale(float x)
    {

    }


    public void aggiungiSuonoSfx(AudioSource clip)
    {
        
    }

    public void rimuoviSuonoSfx(AudioSource clip)
    {


        
    }

}

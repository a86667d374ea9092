using UnityEngine;

public class GestoreAudio : MonoBehaviour
{
    /// <summary>
    /// Static slot that no shown code assigns; callers reaching it before it is set get null.
    /// </summary>
    public static GestoreAudio instance;
    public float normalCutoffFrequency;
    public float muffledCutoffFrequency;
    [SerializeField] public float volumeMusicaPrincipale;
    [SerializeField] public float volumeSfx;
    [SerializeField] public float volumeGenerale;
    public void SuonaBOTTONE(bool x)
    {
    }
    public void FERMA()
    {
    }
    /// <summary>
    /// Every method here has an empty body, so none of them uses the cutoff or volume fields.
    /// </summary>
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

    /// <summary>
    /// The volume setters ignore x, so the three volume fields keep their serialized values.
    /// </summary>
    public void impostaVolumeSfx(float x)
    {

    }

    public void impostaVolumeMusicaPrincipale(float x)
    {

    }


    public void impostaVolumeGenerale(float x)
    {
    
    }
    /// <summary>
    /// Both calls leave every source untouched, because neither body reads the clip it is given.
    /// </summary>
    public void aggiungiSuonoSfx(AudioSource clip)
    {
    }
    public void rimuoviSuonoSfx(AudioSource clip)
    {
    }
}

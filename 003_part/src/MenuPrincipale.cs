using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Menu callbacks that pass slider values and button sounds on to the audio and player singletons.
/// </summary>
public class MenuPrincipale : MonoBehaviour
{

    /// <summary>
    /// Each volume setter needs GestoreAudio.instance to be assigned.
    /// </summary>
    public void ImpostareAudioSfx(float x)
    {
        GestoreAudio.instance.impostaVolumeSfx(x);
    }

    public void ImpostareAudioMusicaPrincipale(float x)
    {
        GestoreAudio.instance.impostaVolumeMusicaPrincipale(x);

    }

    public void ImpostareAudioGenerale(float x)
    {
        GestoreAudio.instance.impostaVolumeGenerale(x);

    }
    /// <summary>
    /// Button sounds go through the player, so a player instance must exist while the menu is
    /// shown.
    /// </summary>
    public void SuonahOVER()
    {
        Giocatore.istance.SuonaHover();
    }
    public void SuonacLICK()
    {
        StartCoroutine(wait());
    }
    IEnumerator wait()
    {
        // The click plays first and the 0.2 second delay comes after it.
        Giocatore.istance.SuonaCLICK();
        yield return new WaitForSeconds(0.2f);
    }
  

}

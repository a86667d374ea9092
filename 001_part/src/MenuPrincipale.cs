using UnityEngine;

public class MenuPrincipale : MonoBehaviour
{
    /// <summary>
    /// The volume and sound handlers have empty bodies and ignore their arguments.
    /// </summary>
    public void ImpostareAudioSfx(float x)
    {
    }

    public void ImpostareAudioMusicaPrincipale(float x)
    {
    }

    public void ImpostareAudioGenerale(float x)
    {
    }

    public void SuonahOVER()
    {
    }

    public void SuonacLICK() 
    { 
    }
}

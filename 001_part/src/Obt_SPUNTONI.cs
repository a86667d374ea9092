using UnityEngine;

public class Obt_SPUNTONI : Ostacolo
{
    /// <summary>
    /// A MonoBehaviour is built by Unity, not with new, so this constructor runs only during
    /// Unity's creation.
    /// </summary>
    public Obt_SPUNTONI()
    {
    }

    /// <summary>
    /// Attiva and Disattiva have empty bodies, so neither changes the spikes.
    /// </summary>
    public void Attiva()
    {
    }
    
    public void Disattiva()
    {
    }

    public override void Posiziona(Vector3 posizionedata)
    {
    }

    public override void inizializza()
    {
    }
}

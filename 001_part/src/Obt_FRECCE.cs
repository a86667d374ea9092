using UnityEngine;

public class Obt_FRECCE : Ostacolo
{
    /// <summary>
    /// Overrides with an empty body, so placing arrows ignores posizionedata.
    /// </summary>
    public override void Posiziona(Vector3 posizionedata)
    {

    }
}

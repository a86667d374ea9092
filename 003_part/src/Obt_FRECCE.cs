using UnityEngine;

/// <summary>
/// Arrow obstacle; its override leaves the position unchanged.
/// </summary>
public class Obt_FRECCE : Ostacolo
{
    public override void Posiziona(Vector3 posizionedata)
    {
    }
}

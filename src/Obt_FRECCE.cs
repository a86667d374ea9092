using UnityEngine;

/// <summary>
/// Arrow obstacle, placed at the given point.
/// </summary>
public class Obt_FRECCE : Ostacolo
{
    public override void Posiziona(Vector3 posizionedata)
    {
        transform.position = posizionedata;
    }
}

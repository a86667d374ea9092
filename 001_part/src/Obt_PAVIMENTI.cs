using UnityEngine;

public class Obt_PAVIMENTI : Ostacolo
{
    /// <summary>
    /// Both overrides have empty bodies, so the collapsing floor neither moves nor deals damage.
    /// </summary>
    public override void Danneggiare()
    {
    }

    public override void Posiziona(Vector3 posizionedata)
    {
    }
}

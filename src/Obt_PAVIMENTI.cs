/*
 * Floor obstacle: it damages the player as the base obstacle does, and sits four units above its
 * given point.
 */
using UnityEngine;

public class Obt_PAVIMENTI : Ostacolo
{
    public override void Danneggiare() 
    {
        base.Danneggiare();
    }
    
    public override void Posiziona(Vector3 posizionedata)
        {
        Vector3 posizione = posizionedata;
        float y = 4f;
        posizione += Vector3.up * y;
        transform.position = posizione;
        }
}

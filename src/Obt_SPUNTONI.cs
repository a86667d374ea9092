/*
 * Spike obstacle set four units above its point; its Attiva, Disattiva and inizializza bodies are
 * empty.
 */
using UnityEngine;

public class Obt_SPUNTONI : Ostacolo
{
   
    public void Attiva()
    {
    }
    public void Disattiva()
    {
    }
    
    public override void Posiziona(Vector3 posizionedata)
    {
        Vector3 posizione = posizionedata;
        float y = 4f;
        posizione += Vector3.up * y;
        transform.position = posizione;
    }
    
    public override void inizializza()
    {
    }
    
}

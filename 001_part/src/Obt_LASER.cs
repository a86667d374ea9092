using System.Collections;
using UnityEngine;

public class Obt_LASER : Ostacolo
{
    public float rotationSpeed = 1f;
    public float rotationRange = 90f;

    public override void Posiziona(Vector3 posizionedata)
    {

    }

    public override void Danneggiare()
    {
    }

    public override void inizializza()
    {
    }

    /// <summary>
    /// Yields once and then ends, so StartCoroutine(Loop()) finishes on the next frame.
    /// </summary>
    public IEnumerator Loop()
    {
        yield return null;
    }
    
    /// <summary>
    /// Empty body, so rotationSpeed and rotationRange are never read.
    /// </summary>
    public void muoviLaser()
    { 
    }

}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Laser that is raised a random height and can swing back and forth on a timer.
/// </summary>
public class Obt_LASER : Ostacolo
{
    public float rotationSpeed = 10f; // Velocità di rotazione
    public float rotationRange = 90f; // Angolo totale di rotazione in gradi

    public override void Posiziona(Vector3 posizionedata)
    {
        Vector3 posizione = posizionedata;
        // The height offset is a random value between 0.5 and 1.5 units.
        float y = Random.Range(0.5f, 1.5f);
        posizione += Vector3.up * y;
        transform.position = posizione;
    }

    public override void Danneggiare()
    {
        base.Danneggiare();
    }

    public override void inizializza()
    {
        StartCoroutine(Loop());
    }

    public IEnumerator Loop()
    {
        // Endless loop yielding once per frame; it ends only when the coroutine is stopped or the
        // object is destroyed.
        while (true)
        {
            if (!GestorePartita.pausa && !TimeFreeze) { muoviLaser(); }
            yield return null;
        }
    }

    public void muoviLaser()
    {
        // Calcola l'angolo di rotazione usando Mathf.PingPong
        float angle = Mathf.PingPong(Time.time * rotationSpeed, rotationRange);

        // Applica la rotazione lungo l'asse X e l'asse Z
        transform.rotation = Quaternion.Euler(angle, 0f, angle);
    }
}

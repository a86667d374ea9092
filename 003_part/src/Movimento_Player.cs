using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Player movement settings, a movement state and enemy tracking values.
/// </summary>
public class Movimento_Player : MonoBehaviour
{

    public CharacterController _personaggio_controller;
    [Header("Impostazioni Giocatore")]
    [SerializeField] public float _sensibilita;
    [SerializeField] public float _potenza_velocita;
    [SerializeField] public float _potenza_gravita;
    [SerializeField] public float _potenza_salto;
    [SerializeField] public bool _puoi_ruotare_camera;
    [Space]
    [SerializeField] public bool _inMovimento;
    [SerializeField] public stato_movimento _stato;
    /// <summary>
    /// Movement states; inAria covers any time the player is airborne.
    /// </summary>
    public enum stato_movimento
    {
        camminando,
        correndo,
        accovacciamento,
        scivolata,
        inAria
    }
    [Space]
    [SerializeField] public float PERFOV;

    [Space]
    [SerializeField] public Transform nemico;
    [SerializeField] public float moveSpeedEnemy;
    [SerializeField] public float trackingIntervalPlayer;
    [SerializeField] public float lerpSpeedEnemy;




    public void Saltare()
    {

    }

    public void Saltare_senza_moltiplicatori()
    {

    }

    public void Applicare_dati_movimento_rotazione()
    {
        // Flattens the controller velocity to the horizontal plane by dropping its vertical part.
        Vector3 _vel = _personaggio_controller.velocity;
        _vel = new Vector3(_vel.x, 0, _vel.z);

    }

    public void Resettare_rotazione()
    {
    }

    public void Congelare_totalmente()
    {
        // Starts a 0.5 second wait that has no effect after it ends.
        StartCoroutine(rt());

    }
    IEnumerator rt()
    {
        yield return new WaitForSeconds(0.5f);
       
    }
    public void Scongelare_totalemte()
    {

    }
}

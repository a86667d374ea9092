using UnityEngine;

public class Movimento_Player : MonoBehaviour
{
    [HeaderAttribute("Impostazioni Giocatore")]
    [SerializeField] public float _sensibilita;
    [SerializeField] public float _potenza_velocita;
    [SerializeField] public float _potenza_gravita;
    [SerializeField] public float _potenza_salto;
    [SerializeField] public bool _puoi_ruotare_camera;
    [Space]
    [SerializeField] public bool _inMovimento;
    [SerializeField] public stato_movimento _stato;
    [Space]
    [SerializeField] public float PERFOV;
    /// <summary>
    /// Values run from 0 (camminando) to 4 (inAria), in declaration order.
    /// </summary>
    public enum stato_movimento { camminando, correndo, accovacciamento, scivolata, inAria };
    public CharacterController _personaggio_controller;

    /// <summary>
    /// The enemy tracking settings are serialized here, but no shown method reads them.
    /// </summary>
    [Space]
    [SerializeField] public Transform nemico;
    [SerializeField] public float moveSpeedEnemy;
    [SerializeField] public float trackingIntervalPlayer;
    [SerializeField] public float lerpSpeedEnemy;

    /// <summary>
    /// Every movement method has an empty body, so none touches _personaggio_controller or _stato.
    /// </summary>
    public void Saltare()
    {

    }

    public void Saltare_senza_moltiplicatori()
    {
    }

    public void Applicare_dati_movimento_rotazione()
    {
    }

    public void Resettare_rotazione()
    {
    }

    public void Congelare_totalmente()
    {
    }

    public void Scongelare_totalemte()
    {
    }
}

/*
 * First-person controller built on a CharacterController. On each unpaused frame Update reads
 * movement, mouse, jump, crouch and state input in that order, then moves and rotates the body and
 * the camera. Horizontal speed is _velocita from the state step, scaled by Giocatore's speed
 * multiplier and by an acceleration factor that builds only while W is held. That product is
 * published in PERFOV for the camera script. Vertical speed is kept separately in
 * _velocita_verticale and applied in a second Move call. Start also launches a coroutine that
 * records the player's positions as a trail and moves nemico along it after a five-second head
 * start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Movimento_Player : MonoBehaviour {

    [Header("Impostazioni Giocatore")]
    [SerializeField] public float _sensibilita = 1f;
    [SerializeField] public float _potenza_velocita = 10;
    [SerializeField] public float _potenza_gravita = -9.81f;
    [SerializeField] public float _potenza_salto = 12;
    [Space]
    [SerializeField] KeyCode _tasto_corsa = KeyCode.LeftShift;
    [SerializeField] KeyCode _tasto_salto = KeyCode.Space;
    [SerializeField] KeyCode _tasto_accovacciamento = KeyCode.C;
    [Header("Variabili Giocatore")]
    [SerializeField] float _velocita = 1;
    [SerializeField] float VELOCITA_ACCELLERAZZIONE = 0;
    [SerializeField] float _velocita_camminata = 7;
    [SerializeField] float _velocita_accovacciato = 3;
    [SerializeField] float _velocita_corsa = 10;
    [Space]
    [SerializeField] bool _puoi_moverti = true;
    [SerializeField] public bool _puoi_ruotare_camera = true;
    [SerializeField] bool _puoi_gravita = true;
    [Space]
    [SerializeField] public bool _inMovimento = false;
    [Space]
    [SerializeField] GameObject _oggetto_Camera;
    public CharacterController _personaggio_controller;
    Vector3 _direzione;
    Vector3 _velocita_verticale;
    [Space]
    [SerializeField] float _scalaY_player_normale;
    [SerializeField] float _scalaY_player_accovacciato;
    [Space]
    [SerializeField] Giocatore giocatore = null;
    [SerializeField] float controllo_testa_lunghezza = 0.08f;
    float _mouseX = 0;
    float _mouseY = 0;
    float _xRotazione = 0;
    float _yRotazione = 0;
    [Space]
    [SerializeField] public float PERFOV = 0;
    [SerializeField] public stato_movimento _stato;
    [Space]
    [SerializeField] LayerMask layer_collisioni_default;

    public enum stato_movimento {
        camminando,
        correndo,
        accovacciamento,
        scivolata,
        inAria,
    }

    void Start() {
        if (giocatore == null) {
            giocatore = GetComponent<Giocatore>();
        }
        if(_personaggio_controller == null) {
            _personaggio_controller = GetComponent<CharacterController>();
        }
        // Crouch height is half the scale found at start, so 2 becomes 1;
        // Ottenere_dati_accovviaciamento switches between the two.
        _scalaY_player_normale = transform.localScale.y;
        _scalaY_player_accovacciato = transform.localScale.y / 2;
        Cursor.lockState = CursorLockMode.Locked;

        StartCoroutine(nameof(TrackPlayerPath));
    }
    void Update()
    {
        // While paused, no input is read and nothing moves; this check does not stop the trail
        // coroutine.
        if (GestorePartita.pausa) { return; }
        Ottenere_dati_movimento();
        Ottenere_dati_ruotamento();
        Ottenere_dati_salto();
        Ottenere_dati_accovviaciamento();
        // State is decided after jump and crouch input but before the move, so the move uses this
        // frame's speed and state.
        Ottenere_dati_stato();
        Applicare_dati_movimento_rotazione();
    }

    void OnDrawGizmos() {
    }
    void Ottenere_dati_movimento() {
        if (!_puoi_moverti) { return; }
        _direzione = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        // Turns the input from local to world space using the body's yaw from the previous frame.
        _direzione = transform.TransformDirection(_direzione);
        if (_direzione.x != 0 || _direzione.z != 0) {
            _inMovimento = true;
        } else {
            _inMovimento = false;
        }
    }
    void Ottenere_dati_ruotamento() {
        if (!_puoi_ruotare_camera) { return; }
        _mouseX = Input.GetAxis("Mouse X") * _sensibilita;
        _mouseY = Input.GetAxis("Mouse Y") * _sensibilita;
        _yRotazione += _mouseX;
        _xRotazione -= _mouseY;
        // Pitch is clamped between straight up and straight down; yaw is unbounded.
        _xRotazione = Mathf.Clamp(_xRotazione, -90f, 90f);
    }

    void Ottenere_dati_salto() {
        if (GestorePartita.pausa) { return; }
        if (_personaggio_controller.isGrounded) {
            // A small constant downward speed keeps the controller touching the ground so
            // isGrounded stays true. The x and z parts are cleared.
            _velocita_verticale.y = -1;
            _velocita_verticale.x = 0;
            _velocita_verticale.z = 0;
            if (Input.GetKey(_tasto_salto) && _puoi_moverti) {
                Saltare();
            }
        } else {
            // With gravity off (Congelare_totalmente), the vertical speed stays as it was.
            if (!_puoi_gravita) {
                return;
            }
            RaycastHit raycastColpito;
            // Upward sphere probe for a ceiling. On a hit, the upward speed is replaced by -0.5,
            // so a jump stops rising at once.
            if (Physics.SphereCast(transform.position, 0.1f, Vector3.up, out raycastColpito
                , transform.localScale.y + controllo_testa_lunghezza - 0.05f, layer_collisioni_default)) {
                _velocita_verticale.y = -0.5f;
            }
            // With _potenza_gravita at -9.81, this subtracts 24.525 per second, so a jump of 12
            // stops rising after about 0.49 s.
            _velocita_verticale.y -= _potenza_gravita * -2.5f * Time.deltaTime;
        }
    }
    void Ottenere_dati_stato() {
        if (_personaggio_controller.isGrounded) {
            if (_inMovimento) {
                if (Input.GetKey(_tasto_accovacciamento) && Input.GetKey(_tasto_corsa)) {
                    _stato = stato_movimento.scivolata;
                    // A slide is the run speed plus 5, which is 15 with the default values.
                    _velocita = _velocita_corsa + 5;
                } else if (Input.GetKey(_tasto_accovacciamento)) {
                    _stato = stato_movimento.accovacciamento;
                    _velocita = _velocita_accovacciato;
                } else if (Input.GetKey(_tasto_corsa)) {
                    _stato = stato_movimento.correndo;
                    _velocita = _velocita_corsa;
                } else {
                    _stato = stato_movimento.camminando;
                    _velocita = _velocita_camminata;
                }
            } else {
                // Standing still keeps the last _velocita; only the state changes.
                _stato = stato_movimento.camminando;
            }
        } else {
            _stato = stato_movimento.inAria;
        }
    }
    void Ottenere_dati_accovviaciamento() {
        if (Input.GetKey(_tasto_accovacciamento)) {
            // The x and z scale are forced to 1 here and below.
            transform.localScale = new Vector3(1, _scalaY_player_accovacciato, 1);
            // A large downward move runs every frame while crouched, so after the shrink the body
            // drops back onto the ground; the controller stops at the first collision.
            _personaggio_controller.Move(new Vector3(0, -10, 0));
        } else {
            RaycastHit raycastColpito;
            // Stands up only if nothing lies within the full standing height above. With a normal
            // scale of 2, the probe reaches 2 + 1 + 0.08 = 3.08 units; otherwise the player stays
            // crouched.
            if (!Physics.SphereCast(transform.position, 0.1f, Vector3.up, out raycastColpito,
                _scalaY_player_normale + _scalaY_player_normale / 2 + controllo_testa_lunghezza)) {
                transform.localScale = new Vector3(1, _scalaY_player_normale, 1);
            }
        }
    }

    public void Saltare() {
        // Adds Giocatore's jump multiplier; Saltare_senza_moltiplicatori uses the base power only.
        _velocita_verticale.y = _potenza_salto + giocatore._moltiplicatore_salto;
    }
    public void Saltare_senza_moltiplicatori() {
        _velocita_verticale.y = _potenza_salto;
    }


    public void Applicare_dati_movimento_rotazione() {
        if (GestorePartita.pausa) { return; }
        if (!_puoi_moverti) { return; }
        Accellerazzione();
        // The speed factor is stored in PERFOV inside the call. For example, walking 7 ×
        // multiplier 1 × acceleration 0.65 gives 4.55 units per second and a PERFOV of 4.55.
        _personaggio_controller.Move(_direzione * Time.deltaTime * (PERFOV = _velocita
            * giocatore._moltiplicatore_velocita * VELOCITA_ACCELLERAZZIONE));
        // Vertical speed moves in its own call, so the acceleration factor does not scale it.
        _personaggio_controller.Move(_velocita_verticale * Time.deltaTime);

        if (_stato == stato_movimento.scivolata) {
            // Mouse look is frozen during a slide: Ottenere_dati_ruotamento stops updating the
            // angles, and the camera sway targets level.
            _puoi_ruotare_camera = false;
        } else {
            _puoi_ruotare_camera = true;
        }

        transform.rotation = Quaternion.Euler(0, _yRotazione, 0);
        // The camera is set in world space from the stored pitch and yaw, after the body's yaw.
        _oggetto_Camera.transform.rotation = Quaternion.Euler(_xRotazione, _yRotazione, 0);
    }

    void Accellerazzione() {
        // Only W accelerates. Any other movement, such as strafing, backing up or gamepad axes,
        // lets the factor decay, and it decays twice as fast when there is no movement input.
        if (_stato == stato_movimento.scivolata) {
            DecelleraCompletamente(0.7f);
        } else if (Input.GetKey(KeyCode.W)) {
            Accellera();
        } else {
            if (_inMovimento) {
                Decellera(1);
            } else {
                Decellera(2);
            }
        }
    }
    void Accellera() {
        // With accellerazione at 10, valore rises 0.1 per second and reaches 1 after 10 s. The
        // factor goes from minimo_base 0.3 up to 1; for example, it is 0.65 at valore 0.5.
        valore += 0.01f * Time.deltaTime * accellerazione;
        if (valore > 1) {
            valore = 1;
        }
        VELOCITA_ACCELLERAZZIONE = Mathf.Lerp(minimo_base, 1, valore);
    }
    void Decellera(float moltiplicatore) {
        valore -= 0.01f * Time.deltaTime * decellerazione * moltiplicatore;
        // Mathf.Lerp clamps its t, so a valore just below zero still gives minimo_base before the
        // clamp below runs.
        VELOCITA_ACCELLERAZZIONE = Mathf.Lerp(minimo_base, 1, valore);
        if (valore < 0) {
            valore = 0;
        }
    }
    void DecelleraCompletamente(float moltiplicatore) {
        valore -= 0.01f * Time.deltaTime * decellerazione * moltiplicatore;
        // Lerps from 0 rather than from minimo_base, so a long slide can bring horizontal speed
        // down to zero. At 0.7, the factor drops 0.07 per second.
        VELOCITA_ACCELLERAZZIONE = Mathf.Lerp(0, 1, valore);
        if (valore < 0) {
            valore = 0;
        }
    }
    [Header("accellerazzione")]
    [SerializeField] float accellerazione = 10;
    [SerializeField] float decellerazione = 10;
    [SerializeField] float minimo_base = 0.3f;
    /// <summary>
    /// Progress from 0 to 1 that all three acceleration methods share.
    /// </summary>
    float valore = 0;

    public void Resettare_rotazione() {
        _xRotazione = 0;
        _yRotazione = 0;
    }

    public void Congelare_totalmente() {
        _puoi_gravita = false;
        _puoi_moverti = false;
        _puoi_ruotare_camera = false;
        _personaggio_controller.enabled = false;
        _inMovimento = false;
        // Frees the cursor while the player is frozen.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    public void Scongelare_totalemte() {
        _puoi_gravita = true;
        _puoi_moverti = true;
        _puoi_ruotare_camera = true;
        _personaggio_controller.enabled = true;
        // _inMovimento is not reset here; the next frame recomputes it.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    /// <summary>
    /// Trail of positions one unit above the player, oldest first; the mover consumes it from the
    /// front.
    /// </summary>
    List<Vector3> pathPoints = new List<Vector3>();

    [SerializeField] public float moveSpeedEnemy = 1f;   
    [SerializeField] public float trackingIntervalPlayer = 0.1f; 
    /// <summary>
    /// TrackPlayerPath starts a new mover only while this is false.
    /// </summary>
    bool isMoving = false;
    [SerializeField] public float lerpSpeedEnemy = 0.1f;
    [Space]
    [SerializeField] public Transform nemico;

    IEnumerator TrackPlayerPath() {
        while (true) {
            // Sampled every trackingIntervalPlayer seconds of scaled time; the list grows as long
            // as the mover lags behind.
            pathPoints.Add(transform.position + Vector3.up);
            if (!isMoving) {
                StartCoroutine(MoveObjectAlongPath());
            }
            yield return new WaitForSeconds(trackingIntervalPlayer);
        }
    }
    IEnumerator MoveObjectAlongPath() {
        yield return new WaitForEndOfFrame();
        isMoving = true;
        // Head start: i advances 0.1 per 0.1 s of real time, and only while unpaused, so 50
        // unpaused steps (about 5 s) pass. The head start repeats each time the mover restarts
        // after catching up.
        for (float i = 0; i < 5; ) {
            if (!GestorePartita.pausa) {
                i += 0.1f;
            }
            yield return new WaitForSecondsRealtime(0.1f);
        }
        while (pathPoints.Count > 1) {
            // Moves by interpolating from point 0 to point 1, not from the enemy's current
            // position, so the first segment places nemico onto the trail.
            Vector3 startPoint = pathPoints[0];
            Vector3 endPoint = pathPoints[1];
            float journeyLength = Vector3.Distance(startPoint, endPoint);
            float startTime = Time.time;

            // Vector3 inequality is approximate, and Lerp clamps at 1, so the enemy lands on
            // endPoint. Two identical points skip the loop, because the enemy already stands on
            // them.
            while (nemico.position != endPoint) {
                if (!GestorePartita.pausa && !Ostacolo.TimeFreeze) {
                    float distCovered = (Time.time - startTime) * moveSpeedEnemy;
                    // Example: a 1-unit segment with moveSpeedEnemy 1 and lerpSpeedEnemy 0.1 takes
                    // 10 s.
                    float fractionOfJourney = distCovered / journeyLength * lerpSpeedEnemy;
                    nemico.position = Vector3.Lerp(startPoint, endPoint, fractionOfJourney);
                    Vector3 direction = endPoint - nemico.position;
                    if (direction != Vector3.zero) {
                        nemico.rotation = Quaternion.LookRotation(direction);
                    }
                }

                // Real-time ticks keep running during pause or Ostacolo.TimeFreeze; only the
                // position update is skipped.
                yield return new WaitForSecondsRealtime(0.01f);
            }
            pathPoints.RemoveAt(0);
        }
        // When one point is left, the mover stops, and the next recorded point starts a new one.
        isMoving = false;
    }
}

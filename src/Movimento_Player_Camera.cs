/*
 * Adds view effects on top of Movimento_Player, reading its public state on every unpaused frame.
 * The effects are a head bob driven by two animation curves, a field of view that widens with the
 * player's PERFOV, and a roll tilt that follows horizontal mouse motion. The bob also drives
 * footsteps: it asks Movimento_Player_Suoni for a step whenever its vertical offset dips low while
 * on the ground.
 */
using UnityEngine;

public class Movimento_Player_Camera : MonoBehaviour {

    [SerializeField] Movimento_Player _classe_movimento_player;
    [SerializeField] Movimento_Player_Suoni _classe_movimento_suoni_passi;
    [Header("Oscillazzione")]
    [SerializeField] Transform _transform_oscillazzione;
    [SerializeField] AnimationCurve _curve_oscillazzione_y;
    [SerializeField] AnimationCurve _curve_oscillazzione_x;
    [SerializeField] float _crescita_oscillazzione;
    [SerializeField] float _crescita_animazione_Oscillazzione;
    float _oscillazzione_valore_per_curva = 0;
    float _intensita_oscillazzione = 1;
    [Header("Effetto corsa")]
    [SerializeField] float _fov_base;
    [SerializeField] Camera _camera;
    [SerializeField] float _MOLTIPLICATORE_animazione_effetto_corsa;
    [Header("Effetto sway")]
    [SerializeField] float swayAmount = 0.02f;
    [SerializeField] float smoothFactor = 5f;
    [SerializeField] float resetSpeed = 2f;
    [SerializeField] Quaternion originalRotation = Quaternion.identity;
    [SerializeField] Transform _transform_sway;

    void Start() {
        _fov_base = _camera.fieldOfView;
    }

    void Update() {
        if (GestorePartita.pausa) { return; }
        Oscillazzione();
        Effetto_corsa();
        Effetto_sway();
    }
    void Oscillazzione() {
        // Curve time advances at this rate while moving; running adds it twice, and crouching
        // keeps only half of it.
        float volocita_animazione = _crescita_oscillazzione * Time.deltaTime;
        if (_classe_movimento_player._inMovimento) {
            _oscillazzione_valore_per_curva += volocita_animazione;
            if (_classe_movimento_player._stato == Movimento_Player.stato_movimento.correndo) {
                _oscillazzione_valore_per_curva += volocita_animazione;
            }
            if (_classe_movimento_player._stato == Movimento_Player.stato_movimento.accovacciamento) {
                _oscillazzione_valore_per_curva -= volocita_animazione / 2;
            }
        }
        if (!_classe_movimento_player._inMovimento) {
            // _intensita_oscillazzione fades the bob in or out over time instead of switching it instantly.
            if (_intensita_oscillazzione >= 0 && _intensita_oscillazzione <= 1) {
                // Intensity changes at _crescita_animazione_Oscillazzione per second, toward 0
                // while still and toward 1 while moving.
                _intensita_oscillazzione -= _crescita_animazione_Oscillazzione * Time.deltaTime;
                if (_intensita_oscillazzione <= 0) {
                    _intensita_oscillazzione = 0;
                }
            }
        } else if (_classe_movimento_player._inMovimento) {
            if (_intensita_oscillazzione >= 0 && _intensita_oscillazzione <= 1) {
                _intensita_oscillazzione += _crescita_animazione_Oscillazzione * Time.deltaTime;
                if (_intensita_oscillazzione > 1) {
                    _intensita_oscillazzione = 1;
                }
            }
        }
        // Once the bob has fully faded, curve time restarts, so the next bob begins at the start
        // of the curve.
        if (_intensita_oscillazzione == 0) {
            _oscillazzione_valore_per_curva = 0;
        }
        float y = _curve_oscillazzione_y.Evaluate(_oscillazzione_valore_per_curva);
        float x = _curve_oscillazzione_x.Evaluate(_oscillazzione_valore_per_curva);
        // Lerping toward 0 by 1 - intensity is the same as multiplying by intensity: a curve y of
        // -0.2 at intensity 0.5 gives -0.1.
        y = Mathf.Lerp(y, 0, 1 - _intensita_oscillazzione);
        x = Mathf.Lerp(x, 0, 1 - _intensita_oscillazzione);
        _transform_oscillazzione.localPosition = transform.localPosition + new Vector3(x, y, 0);
        // A step plays when the scaled y drops below -0.08 while not in the air. With -0.1 above
        // it plays; with -0.15 × 0.5 = -0.075 it does not. The 0.27 s cooldown keeps a single dip
        // from playing several steps.
        if (y < -0.08f &&
            _classe_movimento_player._stato != Movimento_Player.stato_movimento.inAria
            ) {
            if (puoi_suonare_passo) {
                _classe_movimento_suoni_passi.Suonare_passo();
                puoi_suonare_passo = false;
                Invoke(nameof(ResetSuonarePasso), 0.27f);
            }
        }
    }
    bool puoi_suonare_passo = true;
    void ResetSuonarePasso() {
        puoi_suonare_passo = true;
    }
    void Effetto_corsa() {
        float fov_effetto_corsa_attuale = _fov_base + _classe_movimento_player.PERFOV
            * _MOLTIPLICATORE_animazione_effetto_corsa;
        _camera.fieldOfView = fov_effetto_corsa_attuale;
    }
    void Effetto_sway() {
        float mouseX = Input.GetAxis("Mouse X");

        Quaternion tiltRotation;
        if (_classe_movimento_player._puoi_ruotare_camera) {
            // Roll in degrees, proportional to mouse X; while the camera is locked, the target is
            // level.
            tiltRotation = Quaternion.Euler(0, 0, mouseX * swayAmount);
        } else {
            tiltRotation = Quaternion.identity;
        }
        _transform_sway.localRotation = Quaternion.Slerp(_transform_sway.localRotation
            , tiltRotation, Time.deltaTime * smoothFactor);

        // With little mouse motion, an extra ease pulls the tilt toward originalRotation at
        // resetSpeed.
        if (Mathf.Abs(mouseX) < 0.1f) {
            _transform_sway.localRotation = Quaternion.Slerp(_transform_sway.localRotation
            , originalRotation, Time.deltaTime * resetSpeed);
        }
    }
}

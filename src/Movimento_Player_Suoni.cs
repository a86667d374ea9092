/*
 * Plays one-shot sounds, each on its own AudioSource: footsteps, an item pickup and two UI sounds.
 * Footsteps alternate between two sources and pick a random clip from the list each time.
 */
using UnityEngine;
using System.Collections.Generic;

public class Movimento_Player_Suoni : MonoBehaviour {
    [Header("Passi")]
    [SerializeField] AudioSource _audiosoruce_passi;
    [SerializeField] AudioSource _audiosoruce_passi2;
    [SerializeField] List<AudioClip> _clip_passi;
    [Header("Prendere item")]
    [SerializeField] AudioSource _audiosource_item_preso;
    [SerializeField] AudioClip _clip_item_preso;
    [Header("Suoni UI")]
    [SerializeField] AudioSource _audioSource_HOVER;
    [SerializeField] AudioSource _audioSource_click;
    [SerializeField] AudioClip _audioClip_HOVER;
    [SerializeField] AudioClip _audioClip_click;
    bool alterna_passo = false;

    public void Suonare_passo() {
        if (alterna_passo) {
            // Integer Random.Range excludes its upper bound, so any index in the list can come up;
            // the list needs at least one clip.
            _audiosoruce_passi.PlayOneShot(_clip_passi[UnityEngine.Random.Range(0, _clip_passi.Count)]);

            alterna_passo = false;
        } else {
            _audiosoruce_passi2.PlayOneShot(_clip_passi[UnityEngine.Random.Range(0, _clip_passi.Count)]);

            alterna_passo = true;
        }
    }
    public void Suonare_prendere_un_item() {
        _audiosource_item_preso.PlayOneShot(_clip_item_preso);
    }
    public void SuonaBtnHover() {
        _audioSource_HOVER.PlayOneShot(_audioClip_HOVER);
    }
    public void SuonaBtnClick() {
        _audioSource_click.PlayOneShot(_audioClip_click);
    }
}

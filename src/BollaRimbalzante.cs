/*
 * A jump bubble: when a collider tagged Player enters it, the player jumps and scores 10 points,
 * and effects play. The bubble then hides its collider and mesh and comes back after a delay.
 */
using UnityEngine;

public class BollaRimbalzante : MonoBehaviour
{
    [SerializeField] 
    private ParticleSystem x;
    [SerializeField] 
    private AudioSource AUDIO;
    [SerializeField] 
    private BoxCollider BollaComponent;
    [SerializeField] 
    private MeshRenderer bOLAmESH;
    [SerializeField] 
    private int cooldownrespawn;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            other.GetComponent<Movimento_Player>().Saltare();
            GestorePartita.istanza.AggiungiPunteggio(10);
            x.Play();
            AUDIO.Play();
            BollaComponent.enabled = false;
            bOLAmESH.enabled = false;
            // Invoke finds respawn by its name, so renaming that method breaks the call. The delay
            // is cooldownrespawn seconds, with the int converted to float.
            Invoke("respawn", cooldownrespawn);
        }
    } 
    public void respawn()
    {
        BollaComponent.enabled = true;
        bOLAmESH.enabled = true;
        x.Play();
        AUDIO.Play();
    }
}

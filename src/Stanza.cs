/*
 * Builds a room: it copies the next-room trigger or a key onto its marker and fires the
 * next-generation animation. On Inizializza it keeps the difficulty, then spawns obstacles, each a
 * random prefab from ostacoli put on the next obstacle point and started.
 */
using UnityEngine;



public class Stanza : MonoBehaviour
{

    [SerializeField] public Transform puntoGenerazioneNext;
    [SerializeField] public Transform puntoGenerazioneTrigger;
    [Space]
    [SerializeField] public Animator animator;
    [Space]
    [SerializeField] public Ostacolo[] ostacoli;
    [SerializeField] public Transform[] puntiOstacoli;
    /// <summary>
    /// Written only by Inizializza, which sets it before CreaOstacoli reads it.
    /// </summary>
    private int difficolta;




    /// <summary>
    /// Places a copy of the trigger in the room with the marker's world position, rotation and
    /// local scale.
    /// </summary>
    public void AggiungiTriggerPerStanzaSuccessiva(GameObject trigger)
    {
        trigger = Instantiate(trigger);
        trigger.transform.SetParent(this.transform);
        trigger.transform.position = puntoGenerazioneTrigger.position;
        trigger.transform.rotation = puntoGenerazioneTrigger.rotation;
        trigger.transform.localScale = puntoGenerazioneTrigger.localScale;
    }

    public void AggiungiChiave(GameObject Chiave)
    {
        Chiave = Instantiate(Chiave);
        Chiave.transform.SetParent(this.transform);
        Chiave.transform.position = puntoGenerazioneTrigger.position;
        Chiave.transform.rotation = puntoGenerazioneTrigger.rotation;
        Chiave.transform.localScale = puntoGenerazioneTrigger.localScale;
        // Replaces the marker position copied above, leaving the key two units above the room
        // origin in local space.
        Chiave.transform.localPosition = new Vector3(0, 2, 0);

    }
    public void AnimazioneGenerazioneSuccessiva()
    {
        animator.SetTrigger("GenerazioneSuccessiva");
       
    }
    /// <summary>
    /// Keeps the difficulty, which sets how many obstacles CreaOstacoli places.
    /// </summary>
    public void Inizializza(int difficolta)
    {
        this.difficolta = difficolta;
        CreaPezziParkour();
        CreaOstacoli(); 
    }

    public void CreaPezziParkour()
    {
    }
    public void CreaOstacoli()
    {
        // Places difficulty plus one obstacles, capped by the points: difficulty 2 with five
        // points fills points 0 to 2, with two points only 0 and 1.
        for (int i = 0; i < difficolta + 1 && i < puntiOstacoli.Length; i++)
        {
            Ostacolo ostacolo = Instantiate(ostacoli[Random.Range(0, ostacoli.Length)], transform);
            ostacolo.Posiziona(puntiOstacoli[i].position);
            ostacolo.inizializza();
        }
    }




}

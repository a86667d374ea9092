using UnityEngine;



/// <summary>
/// Generated room with an exit point for the next room and a point for placing the trigger and key.
/// </summary>
public class Stanza : MonoBehaviour
{

    [SerializeField] public Transform puntoGenerazioneNext;
    [SerializeField] public Transform puntoGenerazioneTrigger;
    [Space]
    [SerializeField] public Animator animator;




    /// <summary>
    /// Reparents the trigger and copies the marker's world position, rotation and local scale.
    /// </summary>
    public void AggiungiTriggerPerStanzaSuccessiva(GameObject trigger)
    {
        trigger.transform.SetParent(this.transform);
        trigger.transform.position = puntoGenerazioneTrigger.position;
        trigger.transform.rotation = puntoGenerazioneTrigger.rotation;
        trigger.transform.localScale = puntoGenerazioneTrigger.localScale;
    }

    /// <summary>
    /// The key uses the trigger marker like the trigger does, then the last line moves it locally.
    /// </summary>
    public void AggiungiChiave(GameObject Chiave)
    {
        Chiave.transform.SetParent(this.transform);
        Chiave.transform.position = puntoGenerazioneTrigger.position;
        Chiave.transform.rotation = puntoGenerazioneTrigger.rotation;
        Chiave.transform.localScale = puntoGenerazioneTrigger.localScale;
        // Overrides the position above, leaving the key 2 units up at the room origin, scaled by
        // the room.
        Chiave.transform.localPosition = new Vector3(0, 2, 0);

    }
    public void AnimazioneGenerazioneSuccessiva()
    {
       
    }
    /// <summary>
    /// The difficulty value is accepted but not passed on.
    /// </summary>
    public void Inizializza(int difficolta)
    {
        CreaPezziParkour();
        CreaOstacoli(); 
    }

    public void CreaPezziParkour()
    {
    }
    public void CreaOstacoli()
    {
    }




}

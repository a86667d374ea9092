using UnityEngine;

public class Stanza : MonoBehaviour
{
    [SerializeField] public Transform puntoGenerazioneNext;
    [SerializeField] public Transform puntoGenerazioneTrigger;
    [Space]
    [SerializeField] public Animator animator;

    /// <summary>
    /// The room methods have empty bodies; the trigger, key and difficulty arguments are unused.
    /// </summary>
    public void AggiungiTriggerPerStanzaSuccessiva(GameObject trigger)
    {

    }

    public void AggiungiChiave(GameObject Chiave)
    {

    }

    public void AnimazioneGenerazioneSuccessiva()
    {
    }
    public void Inizializza(int difficolta)
    {

    }

    public void CreaPezziParkour()
    { 
    }
    public void CreaOstacoli()
    {
    }
}

/*
 * Any collider entering this trigger, not only the player's, deals the player a lethal 100 damage.
 */
using UnityEngine;

public class obt_Ombra : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        Giocatore.istance.Danneggiare(100);
    }
}

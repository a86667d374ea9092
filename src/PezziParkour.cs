/*
 * Component for parkour pieces, with an inizializza that takes a difficulty.
 */
using UnityEngine;

public class PezziParkour : MonoBehaviour
{
    public void inizializza(int difficolta)
    {
    }
}

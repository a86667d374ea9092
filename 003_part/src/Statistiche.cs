using UnityEngine;

/// <summary>
/// Plain data class filled when the player dies.
/// </summary>
public class Statistiche
{

    public int stanzeSuperate; //Numero Stanze Superate
    public int PowerUp_presi; //Numero PowerUp presi
    public int punteggio; //PUNTEGGIO PRESO
   


}

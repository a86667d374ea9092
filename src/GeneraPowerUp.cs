/*
 * On Start, each spawner rolls 0 to 4 and spawns only on a 4, one chance in five. Spawned
 * power-ups come from one rotation shared by all spawners and are placed at an offset from the
 * spawner.
 */
using UnityEngine;

public class GeneraPowerUp : MonoBehaviour
{
    [SerializeField]
    private GameObject[] powerUp;

    static private int indice;

    [SerializeField]
    private Vector3 posizioneInPiu;

    private void Start()
    {
        int numerorandome = Random.Range(0, 5);
        if(numerorandome > 3) //piu di 3 genero un powerUp
        {
            // Because indice is static and is increased before use, the first spawn in an array of
            // three uses element 1, then 2, then 0.
            indice++;
            if(indice >= powerUp.Length) { indice = 0; }
            GameObject x = Instantiate(powerUp[indice],transform);
            x.transform.position = transform.position + posizioneInPiu;
        }
        else //se non genero nulla disabilito lo script
        {
            this.enabled = false;
        }
    }
}

/// <summary>
/// Plain counters for rooms passed, power-ups taken and score.
/// </summary>
public class Statistiche
{
    public int stanzeSuperate = 0;
    public int PowerUp_presi = 0;
    public int punteggio = 0;
}

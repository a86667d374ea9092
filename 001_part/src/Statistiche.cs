/// <summary>
/// A plain class with no Unity serialization attribute, so Unity does not save or show its fields.
/// </summary>
public class Statistiche
{
    public int stanzeSuperate;
    public int PowerUp_presi;
    public int punteggio;

}

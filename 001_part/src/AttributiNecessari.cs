public enum MotivoStanzaCompletamento
{
    normale,
    chiave
}
public enum PowerUp
{
    /// <summary>
    /// The values start at 1, so default(PowerUp), which is 0, matches no named member.
    /// </summary>
    HealtUp = 1, 
    Speed = 2, 
    ancora = 3, 
    moltiplicatore = 4,
    timeFreeze = 5,
}
public enum Tema
{
    normale, 
    VIOLA, 
    giallo
}

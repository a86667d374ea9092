using UnityEngine;

/// <summary>
/// Reason a room counts as complete.
/// </summary>
public enum MotivoStanzaCompletamento
{
    normale, //Passaggio da una stanza ad un altra
    chiave


}

using UnityEngine;

/// <summary>
/// Themes; normale is first, so it is the default value.
/// </summary>
public enum Tema
{
    normale,
    VIOLA,
    giallo
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Esempio;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh, as a new run of the program, and plays it by commands.</summary>
static class Gioco
{
    static readonly List<(FieldInfo campo, object valore)> statici = typeof(Giocatore).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    public static void Avvia()
    {
        foreach (var (campo, valore) in statici) { campo.SetValue(null, valore); }
        Random.InitState(1);
        Scene.Avvia();
    }

    public static void InMenu() { Avvia(); Fai("attendi 27"); }

    public static void InPartita() { InMenu(); Fai("clicca playBTN", "clicca giocaMainBTN", "attendi 2"); }

    public static string Fai(params string[] comandi) => string.Concat(comandi.Select(Programma.Esegui));

    public static string Schermo => Programma.Schermo();

    public static GameObject Oggetto(string nome) => Motore.Oggetti.First(o => o.name == nome);

    public static T Trova<T>(string nome) => Oggetto(nome).GetComponent<T>();

    /// <summary>The newest room.</summary>
    public static Stanza Ultima { get { var area = Oggetto("AreaGenerazione").transform; return area.GetChild(area.childCount - 1).GetComponent<Stanza>(); } }

    /// <summary>Enters the trigger or the key that the screen asks for; true for the key.</summary>
    public static bool Avanti()
    {
        bool chiave = Trova<TMPro.TMP_Text>("TESTP_EVENTO").text == "Prendi la chiave";
        Assert.Equal("", Fai(chiave ? "entra TriggerChiave(Clone)" : "entra triggerCompletmamento(Clone)", "attendi 0.1"));
        return chiave;
    }
}

/*
 * Checks how a match ends and how the chasing "nemico" behaves. MorteTest has the player touch the
 * enemy, or take enough obstacle damage, and checks the result. The screen must lose its hearts
 * and music, and the "gameover" and then "gambling" triggers must fire on pannelloFinale. The
 * shown score must count up to the real score. OmbraTest checks that the enemy starts late and
 * stays still while paused or while the static Ostacolo.TimeFreeze flag is set.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

public class MorteTest
{
    /// <summary>
    /// Re-queried on every access, so after a new InPartita call it returns whatever obstacle is
    /// first in Motore.Oggetti then; First throws if no object has an Ostacolo.
    /// </summary>
    static Ostacolo Ostacolo => Motore.Oggetti.Select(o => o.GetComponent<Ostacolo>()).First(o => o != null);
    /// <summary>
    /// Triggers in the order they were set, so the sequence assertions below also check order.
    /// </summary>
    static System.Collections.Generic.List<string> Finale => Trova<Animator>("pannelloFinale").triggerImpostati;

    [Fact]
    public void MorendoSiVedonoIRisultatiCheContanoFinoAlPunteggio()
    {
        InPartita();
        Avanti();
        // Score taken before dying; it is the target the end-screen counter must reach.
        int punti = GestorePartita.istanza.punteggio;
        Fai("entra nemico", "tieni W", "attendi 0.5");
        // Holding W for half a second after the hit leaves z at 0, so movement is blocked once the
        // enemy touches the player.
        Assert.Equal(0, Giocatore.istance.transform.position.z);
        Assert.Equal(0, Oggetto("AreaGenerazione").transform.childCount);
        Assert.DoesNotContain("suono musicaPrincipale", Schermo);
        Assert.DoesNotContain("immagine cuore", Schermo);
        Assert.Equal(new[] { "gameover" }, Finale);
        Fai("attendi 2");
        Assert.Equal(new[] { "gameover", "gambling" }, Finale);
        // After one Avanti the reached-rooms line reads 2.
        Assert.Contains("testo testo_SanzeRaggiunte: -Stanze raggiunte:2", Schermo);
        Assert.Contains("testo testo_pOWERuPpRESI: -PowerUp presi:0", Schermo);
        // Parses the number that follows the "Punteggio:" prefix.
        int Mostrato() => int.Parse(Trova<TMPro.TMP_Text>("testo_punteggio").text.Replace("Punteggio:", ""));
        Fai("attendi 1");
        // One second in, the counter is still between 1 and punti - 1; this holds only if punti is
        // at least 2.
        Assert.InRange(Mostrato(), 1, punti - 1);
        Fai("attendi 2");
        Assert.Equal(punti, Mostrato());
        // BOTTONE leads back to scene 0.
        Fai("clicca BOTTONE", "attendi 0.1");
        Assert.StartsWith("scena 0", Schermo);
    }

    [Fact]
    public void OgniColpoToglieUnCuoreAlTerzoSiMuoreDaImmortaleNessuno()
    {
        InPartita();
        // While immortal a hit costs nothing and cuore3 stays.
        Giocatore.istance._immortale = true;
        Fai("entra " + Ostacolo.name);
        Assert.Contains("immagine cuore3", Schermo);
        Giocatore.istance._immortale = false;
        // Two real hits leave only cuore1 shown.
        Fai("entra " + Ostacolo.name, "entra " + Ostacolo.name);
        Assert.Contains("immagine cuore1", Schermo);
        Assert.DoesNotContain("immagine cuore2", Schermo);
        Assert.Empty(Finale);
        // The third hit removes every heart, fires only "gameover" and disables the
        // CharacterController.
        Fai("entra " + Ostacolo.name, "attendi 0.1");
        Assert.DoesNotContain("immagine cuore", Schermo);
        Assert.Equal(new[] { "gameover" }, Finale);
        Assert.False(Giocatore.istance.GetComponent<CharacterController>().enabled);

        InPartita();
        // In a fresh match a single hit of 150 damage ends the game from full hearts.
        Ostacolo.danno = 150;
        Fai("entra " + Ostacolo.name, "attendi 0.1");
        Assert.DoesNotContain("immagine cuore", Schermo);
        Assert.Equal(new[] { "gameover" }, Finale);
    }
}

public class OmbraTest
{
    [Fact]
    public void LOmbraRipercorreIlCamminoDopoCinqueSecondiEFermaConPausaEGelo()
    {
        InPartita();
        var nemico = Oggetto("nemico").transform;
        var partenza = nemico.position;
        // The 10 paused seconds must not count toward the enemy's delay: 4.5 s after W is held it
        // has still not moved, but by 6 s it has.
        Fai("premi Escape", "attendi 10", "premi Escape", "tieni W", "attendi 4.5");
        Assert.Equal(partenza, nemico.position);
        Fai("attendi 1.5");
        Assert.NotEqual(partenza, nemico.position);
        // The enemy stays on x = 0, y = 1 and between the start and the player along z.
        Assert.Equal(0, nemico.position.x, 3);
        Assert.Equal(1, nemico.position.y, 3);
        Assert.InRange(nemico.position.z, 0, Giocatore.istance.transform.position.z);

        var fermo = nemico.position;
        // During pause the enemy does not move.
        Fai("premi Escape", "attendi 1");
        Assert.Equal(fermo, nemico.position);
        Fai("premi Escape");
        // Set after unpausing, so the freeze flag alone must stop the enemy.
        Ostacolo.TimeFreeze = true;
        fermo = nemico.position;
        Fai("attendi 1");
        Assert.Equal(fermo, nemico.position);
        Ostacolo.TimeFreeze = false;
        Fai("attendi 1");
        // Once the flag is cleared, the enemy moves forward again.
        Assert.True(nemico.position.z > fermo.z);

        Fai("entra nemico", "attendi 0.1");
        Assert.Equal(new[] { "gameover" }, Trova<Animator>("pannelloFinale").triggerImpostati);
    }
}

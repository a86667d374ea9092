/*
 * Picks up power-ups in the order Speed, ancora, moltiplicatore, timeFreeze, HealtUp and checks
 * each effect, icon and duration. It ends by dying and reading the power-up count on the end
 * screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

public class PowerUpTest
{
    /// <summary>Goes on through the rooms until a power-up shows, and takes it.</summary>
    static PowerUp Prendi()
    {
        // Never returns if no active power-up ever appears.
        while (true)
        {
            var preso = Motore.Oggetti.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<OggettoPowerUp>() != null);
            if (preso != null)
            {
                Fai("entra " + preso.name);
                Assert.Equal("_clip_item_preso", Trova<AudioSource>("_audiosource_item_preso").ultimoColpo.name);
                // The enum member comes from the object name without "(Clone)"; Enum.Parse throws
                // if no member matches.
                return System.Enum.Parse<PowerUp>(preso.name.Replace("(Clone)", ""));
            }
            Avanti();
        }
    }

    static bool Icona(string nome) => Trova<UnityEngine.UI.Image>(nome).enabled;

    [Fact]
    public void OgniPowerUpHaIlSuoEffettoConIconaETimerEVieneContato()
    {
        InPartita();
        var g = Giocatore.istance;

        Assert.Equal(PowerUp.Speed, Prendi());
        Assert.True(g._moltiplicatore_velocita == 2 && Icona("IconaPowerUpVELOCITA"));
        // The 8 paused seconds don't count: Speed is still active 4 s into play and gone by 5.2 s.
        Fai("premi Escape", "attendi 8", "premi Escape", "attendi 4");
        Assert.True(g._moltiplicatore_velocita == 2 && Icona("IconaPowerUpVELOCITA"));
        Fai("attendi 1.2");
        Assert.False(g._moltiplicatore_velocita == 2 || Icona("IconaPowerUpVELOCITA"));

        Assert.Equal(PowerUp.ancora, Prendi());
        Assert.True(g._immortale && Icona("IconaPowerUpANCORA"));
        Assert.Contains("suono musicaPrincipale: musicaSTELLA", Schermo);
        // Immortality ends by 25.2 s and the music returns to musicaInGame.
        Fai("attendi 25.2");
        Assert.False(g._immortale || Icona("IconaPowerUpANCORA"));
        Assert.Contains("suono musicaPrincipale: musicaInGame", Schermo);

        Assert.Equal(PowerUp.moltiplicatore, Prendi());
        int punti = GestorePartita.istanza.punteggio;
        Avanti();
        // With the multiplier, one room gives 200 points instead of 100.
        Assert.Equal(punti + 200, GestorePartita.istanza.punteggio);
        Fai("attendi 30.2");
        Assert.False(g._moltiplicatore_punteggio == 2 || Icona("IconaPowerUpX2"));

        Assert.Equal(PowerUp.timeFreeze, Prendi());
        Assert.True(Ostacolo.TimeFreeze && Icona("IconaPowerUpTEMPO"));
        Fai("attendi 30.2");
        Assert.False(Ostacolo.TimeFreeze || Icona("IconaPowerUpTEMPO"));

        // Advances until any power-up object exists, then takes an obstacle hit so a lost heart
        // can be restored.
        while (Motore.Oggetti.All(o => o.GetComponent<OggettoPowerUp>() == null)) { Avanti(); }
        Fai("entra " + Motore.Oggetti.First(o => o.GetComponent<Ostacolo>() != null).name);
        Assert.DoesNotContain("immagine cuore3", Schermo);
        Assert.Equal(PowerUp.HealtUp, Prendi());
        Assert.Contains("immagine cuore3", Schermo);
        Assert.True(Trova<AudioSource>("audio_Vita").isPlaying);

        Fai("entra nemico", "attendi 2.5");
        // Five power-ups taken appear in the final count.
        Assert.Contains("testo testo_pOWERuPpRESI: -PowerUp presi:5", Schermo);
    }
}

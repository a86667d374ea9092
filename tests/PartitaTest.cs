/*
 * Checks how a match starts and how rooms chain. Leaving through the pause menu and replaying
 * gives 100 points, one room passed and the first room at the origin. Each Avanti adds 100 points
 * and places the new room at the last room's exit. Two rooms stay spawned.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

public class PartitaTest
{
    [Fact]
    public void LaPartitaParteDaZeroConLaPrimaStanzaAlPuntoDiGenerazione()
    {
        InPartita();
        Avanti();
        Fai("premi Escape", "clicca goBack", "attendi 1", "clicca playBTN", "clicca giocaMainBTN", "attendi 2");
        var schermo = Schermo;
        Assert.Contains("testo TESTO_PUNTEGGIO: Punti:100\n", schermo);
        Assert.Contains("pannello CARICA1", schermo);
        Assert.Contains("pannello CARICA2", schermo);
        Assert.Contains("suono musicaPrincipale: musicaInGame", schermo);
        Assert.Equal(1, GestorePartita.istanza.stanzeSuperate);
        Assert.Equal(Vector3.zero, Ultima.transform.position);
    }

    [Fact]
    public void TriggerEChiaveGeneranoLaStanzaSeguenteAllUltimaUscita()
    {
        InPartita();
        bool[] visti = new bool[2];
        // Runs at least 20 times and keeps going until both Avanti results have been seen, so it
        // never ends if one result never occurs.
        for (int i = 0; i < 20 || !visti.All(v => v); i++)
        {
            var stanza = Ultima;
            var uscita = stanza.puntoGenerazioneNext.position;
            int punti = GestorePartita.istanza.punteggio;
            bool chiave = Avanti();
            // Index 1 records a true result from Avanti, index 0 a false one.
            visti[chiave ? 1 : 0] = true;
            Assert.Equal(punti + 100, GestorePartita.istanza.punteggio);
            Assert.Equal(uscita, Ultima.transform.position);
            Assert.Contains("GenerazioneSuccessiva", stanza.animator.triggerImpostati);
            // Exactly two rooms stay under AreaGenerazione after each step.
            Assert.Equal(2, Oggetto("AreaGenerazione").transform.childCount);
            Assert.True(!chiave || Trova<AudioSource>("audio_chiave").isPlaying);
        }
    }
}

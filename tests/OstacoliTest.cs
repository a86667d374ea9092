/*
 * Checks how obstacles are placed in each room and how many there are. It then checks the rotating
 * laser and its damage. Over the first ten rooms it checks enemy speed, room themes and fog
 * colour.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

public class OstacoliTest
{
    /// <summary>
    /// Direct children with an Ostacolo, in child order; the index is later matched against
    /// puntiOstacoli.
    /// </summary>
    static Ostacolo[] Ostacoli(Stanza s) =>
        Enumerable.Range(0, s.transform.childCount).Select(i => s.transform.GetChild(i).GetComponent<Ostacolo>()).Where(o => o != null).ToArray();

    [Fact]
    public void OgniStanzaHaDifficoltaPiuUnoOstacoliPostiEAvviati()
    {
        InPartita();
        var tipi = new System.Collections.Generic.HashSet<System.Type>();
        for (int stanze = 1; stanze <= 20; stanze++)
        {
            var ostacoli = Ostacoli(Ultima);
            // Integer division: rooms 1–4 give 1 obstacle, 5–9 give 2, 10–14 give 3, 15–19 give 4,
            // and room 20 gives min(5, 4) = 4.
            Assert.Equal(System.Math.Min(stanze / 5 + 1, 4), ostacoli.Length);
            for (int i = 0; i < ostacoli.Length; i++)
            {
                var o = ostacoli[i];
                var alto = o.transform.position - Ultima.puntiOstacoli[i].position;
                tipi.Add(o.GetType());
                // The x and z offsets from the placement point must sum to zero.
                Assert.Equal(0, alto.x + alto.z, 3);
                // Arrows sit at the point, lasers 0.5–1.5 above it, every other type 4 above.
                if (o is Obt_FRECCE) { Assert.Equal(0, alto.y, 3); }
                else if (o is Obt_LASER) { Assert.InRange(alto.y, 0.5f, 1.5f); }
                else { Assert.Equal(4, alto.y, 3); }
            }
            Avanti();
        }
        // Twenty rooms must have shown four distinct obstacle types.
        Assert.Equal(4, tipi.Count);

        while (Ostacoli(Ultima).OfType<Obt_LASER>().FirstOrDefault() == null) { Avanti(); }
        var laser = Ostacoli(Ultima).OfType<Obt_LASER>().First().transform;
        var prima = laser.rotation;
        Fai("attendi 0.1");
        // Only the quaternion x component is compared: the laser turns within 0.1 s.
        Assert.NotEqual(prima.x, laser.rotation.x);
        Fai("premi Escape", "attendi 0.5");
        prima = laser.rotation;
        Fai("attendi 0.5");
        Assert.Equal(prima.x, laser.rotation.x);
        Fai("premi Escape");
        // Unpaused but frozen, the laser must still not turn.
        Ostacolo.TimeFreeze = true;
        prima = laser.rotation;
        Fai("attendi 0.5");
        Assert.Equal(prima.x, laser.rotation.x);

        // A laser hit costs one heart and plays audio_danni.
        Fai("entra " + laser.name);
        Assert.DoesNotContain("immagine cuore3", Schermo);
        Assert.Contains("immagine cuore2", Schermo);
        Assert.Equal("audio_danni", Trova<AudioSource>("risorsaaudio_danno").ultimoColpo.name);
    }

    [Fact]
    public void OgniQuintaStanzaSaleLaDifficoltaEITemiCambianoStanzaENebbia()
    {
        InPartita();
        var movimento = Giocatore.istance._giocatore_movimento;
        var grigio = RenderSettings.fogColor;
        for (int stanze = 1; stanze <= 10; stanze++)
        {
            // Integer division: speed is 1 in rooms 1–4, 11 in rooms 5–9 and 21 in room 10.
            Assert.Equal(1 + stanze / 5 * 10, movimento.moveSpeedEnemy);
            // Multiples of 3 are tested before multiples of 10, so within rooms 1–10 rooms 3, 6
            // and 9 are yellow and only room 10 is violet.
            var tema = stanze % 3 == 0 ? "gialla" : stanze % 10 == 0 ? "viola" : "normale";
            Assert.Equal("Stanza_" + tema + "(Clone)", Ultima.name);
            // Fog is checked after 2.1 s, so the colour change may take effect after a delay.
            Fai("attendi 2.1");
            Assert.Equal(tema == "gialla" ? Color.yellow : tema == "viola" ? Color.magenta : grigio, RenderSettings.fogColor);
            // No Avanti after room 10, so Ultima stays on it.
            if (stanze < 10) { Avanti(); }
        }
    }
}

using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Gioco;

public class GiocatoreTest
{
    /// <summary>
    /// Read afresh on every use, because each InPartita call creates a new player instance.
    /// </summary>
    static Movimento_Player M => Giocatore.istance._giocatore_movimento;
    static Vector3 Posizione => M.transform.position;

    [Fact]
    public void CamminaCorreSiAccovacciaScivolaSaltaEGuarda()
    {
        InPartita();
        Fai("tieni W", "attendi 2");
        Assert.Equal(Movimento_Player.stato_movimento.camminando, M._stato);
        Assert.True(Posizione.z > 0);
        // The tolerance is one decimal place. After 2 s of walking this is 7 * (0.3 + 0.7 * 0.2) =
        // 3.08, and after 4 s it is 7 * 0.58 = 4.06.
        Assert.Equal(7 * Mathf.Lerp(0.3f, 1, 0.2f), M.PERFOV, 1);
        Fai("attendi 2");
        Assert.Equal(7 * Mathf.Lerp(0.3f, 1, 0.4f), M.PERFOV, 1);
        Fai("tieni LeftShift", "attendi 0.1");
        Assert.Equal(Movimento_Player.stato_movimento.correndo, M._stato);
        // Running lifts the base to 10, giving 10 * 0.587 = 5.87.
        Assert.Equal(10 * Mathf.Lerp(0.3f, 1, 0.41f), M.PERFOV, 1);
        Fai("tieni C", "attendi 1");
        Assert.Equal(Movimento_Player.stato_movimento.scivolata, M._stato);
        // Sliding gives 15 * 0.34 = 5.1, and camera rotation is off for as long as it lasts.
        Assert.Equal(15 * (0.41f - 0.07f), M.PERFOV, 1);
        Assert.False(M._puoi_ruotare_camera);
        // Releasing W ends the slide and gives camera rotation back.
        Fai("lascia W", "attendi 0.1");
        Assert.Equal(Movimento_Player.stato_movimento.camminando, M._stato);
        Assert.True(M._puoi_ruotare_camera);
        Fai("tieni W", "lascia LeftShift", "attendi 0.1");
        Assert.Equal(Movimento_Player.stato_movimento.accovacciamento, M._stato);
        Assert.Equal(0.5f, M.transform.localScale.y);
        Assert.True(M.PERFOV < 3);
        Fai("lascia C", "attendi 0.1");
        Assert.Equal(1, M.transform.localScale.y);

        Fai("premi Space", "attendi 0.2");
        Assert.Equal(Movimento_Player.stato_movimento.inAria, M._stato);
        Assert.True(Posizione.y > 1);
        Fai("attendi 1.5");
        // After the jump the player lands at exactly y 0.
        Assert.Equal(0, Posizione.y);
        Assert.Equal(Movimento_Player.stato_movimento.camminando, M._stato);

        // A vertical move of 200 stops at a pitch of -90, as the camera check below shows.
        Fai("lascia W", "mouse 30 0", "mouse 0 200");
        Assert.Equal(Quaternion.Euler(0, 30, 0).y, M.transform.rotation.y, 3);
        Assert.Equal(Quaternion.Euler(-90, 30, 0).x, Oggetto("Camera").transform.rotation.x, 3);
    }

    [Fact]
    public void LaCameraOscillaConPassiAlterniIlFovSegueLaVelocitaEOndeggia()
    {
        InPartita();
        var testa = Oggetto("Testa").transform;
        var oscillazione = Oggetto("_transform_oscillazzione").transform;
        Fai("tieni W", "attendi 0.4");
        Assert.NotEqual(testa.localPosition, oscillazione.localPosition);
        // The field of view is always 60 plus PERFOV.
        Assert.Equal(60 + M.PERFOV, Trova<Camera>("Camera").fieldOfView, 3);
        Fai("attendi 1");
        // Both step sources have played, so steps alternate between them.
        Assert.NotNull(Trova<AudioSource>("_audiosoruce_passi").ultimoColpo);
        Assert.NotNull(Trova<AudioSource>("_audiosoruce_passi2").ultimoColpo);
        Fai("lascia W", "attendi 1");
        // One second after stopping, the bob point is back on the head.
        Assert.Equal(testa.localPosition, oscillazione.localPosition);

        var sway = Oggetto("_transform_sway").transform;
        Fai("mouse 100 0");
        Assert.True(sway.localRotation.z > 0.001f);
        Fai("attendi 3");
        Assert.True(sway.localRotation.z < 0.001f);
    }

    [Fact]
    public void EscMettePausaEBloccaIlGiocatoreEscRiprende()
    {
        InPartita();
        Fai("premi Escape", "tieni W", "attendi 1");
        Assert.True(GestorePartita.pausa);
        Assert.Equal(500, Trova<AudioLowPassFilter>("GestoreAudio").cutoffFrequency);
        Assert.True(Cursor.visible && Cursor.lockState == CursorLockMode.None);
        // This also matches names that start with "pannello", such as pannelloIniziale.
        Assert.Contains("pannello pannello", Schermo);
        // W is held throughout the pause, yet the player does not move.
        Assert.Equal(0, Posizione.z);
        Fai("premi Escape", "attendi 1");
        Assert.False(GestorePartita.pausa);
        Assert.Equal(22000, Trova<AudioLowPassFilter>("GestoreAudio").cutoffFrequency);
        Assert.False(Cursor.visible || Cursor.lockState == CursorLockMode.None);
        // The newline limits the check to the panel named exactly "pannello".
        Assert.DoesNotContain("pannello pannello\n", Schermo);
        Assert.True(Posizione.z > 0);
        Fai("premi Escape", "clicca goBack", "attendi 0.1");
        Assert.StartsWith("scena 0", Schermo);
    }

    [Fact]
    public void LaBollaFaSaltareDaPuntiSparisceETorna()
    {
        InPartita();
        Fai("premi Space", "attendi 0.3");
        float y = Posizione.y;
        Fai("entra BollaRimbalzante", "attendi 0.3");
        Assert.True(Posizione.y > y + 2);
        Assert.Contains("Punti:110\n", Schermo);
        // While the bubble is spent, the command is refused and echoed with a leading "?".
        Assert.Equal("? entra BollaRimbalzante\n", Fai("entra BollaRimbalzante"));
        Fai("attendi 2.5");
        // The bubble reappears between 2.8 s and 3.0 s after the touch.
        Assert.False(Oggetto("BollaRimbalzante").GetComponent<MeshRenderer>().enabled);
        Fai("attendi 0.2");
        Assert.True(Oggetto("BollaRimbalzante").GetComponent<MeshRenderer>().enabled);
        Assert.Equal("", Fai("entra BollaRimbalzante"));
    }

    [Fact]
    public void MSalvaLaSchermataConDataEOra()
    {
        InPartita();
        var prima = Directory.GetCurrentDirectory();
        var cartella = Directory.CreateTempSubdirectory().FullName;
        // The screenshot is written to the current directory. It is restored in finally so later
        // tests keep the old one.
        Directory.SetCurrentDirectory(cartella);
        try
        {
            var ora = System.DateTime.Now;
            Fai("premi M");
            var file = Directory.GetFiles(cartella).Single();
            // Day and month have no zero padding.
            Assert.StartsWith($"Screenshot_{ora.Day}-{ora.Month}-{ora.Year}---", Path.GetFileName(file));
            Assert.EndsWith(".png", file);
            // 0x89 is the first byte of the PNG signature.
            Assert.Equal(0x89, File.ReadAllBytes(file)[0]);
        }
        finally { Directory.SetCurrentDirectory(prima); }
    }

    [Fact]
    public void IlPannelloScorreDallInizioAllaFineAOgniApertura()
    {
        InPartita();
        var pannello = Oggetto("pannello").transform as RectTransform;
        // Two rounds check that the slide restarts from the bottom on every opening.
        for (int volta = 0; volta < 2; volta++)
        {
            Fai("premi Escape");
            Assert.InRange(pannello.anchoredPosition.y, -600, -400);
            Fai("attendi 0.3");
            Assert.InRange(pannello.anchoredPosition.y, -100, -1);
            Fai("attendi 1");
            Assert.InRange(pannello.anchoredPosition.y, -0.03f, 0);
            Fai("premi Escape");
        }
    }
}

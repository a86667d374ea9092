using UnityEngine;
using Xunit;
using static Gioco;

public class MenuTest
{
    [Fact]
    public void PrimoAvvioAttendeIlVideoPoiMostraIlPrimoPannello()
    {
        Avvia();
        // The video ends between 25.9 s and 26.1 s. Menu music starts at once, and the first panel
        // follows within 0.5 s.
        Fai("attendi 25.9");
        Assert.Contains("pannello video", Schermo);
        Assert.DoesNotContain("suono musicaPrincipale", Schermo);
        Fai("attendi 0.2");
        Assert.DoesNotContain("pannello video", Schermo);
        Assert.DoesNotContain("pannello pannelloIniziale", Schermo);
        Assert.Contains("suono musicaPrincipale: musicaMenu", Schermo);
        Fai("attendi 0.5");
        Assert.Contains("pannello pannelloIniziale", Schermo);
    }

    [Fact]
    public void IBottoniCambianoPannelloEITitoliRestanoSoloConPTenuto()
    {
        InMenu();
        Fai("clicca playBTN");
        Assert.Contains("pannello pannelloGioca", Schermo);
        Assert.DoesNotContain("pannello pannelloIniziale", Schermo);
        Fai("clicca gioca_goBackBTN", "clicca impostazioniBTN");
        Assert.Contains("pannello pannelloImpostazioni", Schermo);
        Assert.DoesNotContain("pannello pannelloGioca", Schermo);
        Fai("clicca impostazioni_goBackBTN");
        Assert.Contains("pannello pannelloIniziale", Schermo);
        Assert.DoesNotContain("pannello pannelloImpostazioni", Schermo);
        // The credits panel shows only while P is held.
        Fai("tieni P", "attendi 0.1");
        Assert.Contains("pannello titolidicoda", Schermo);
        Fai("lascia P", "attendi 0.1");
        Assert.DoesNotContain("pannello titolidicoda", Schermo);
    }

    [Fact]
    public void ITreSliderImpostanoEffettiMusicaEVolumeGenerale()
    {
        InMenu();
        Fai("clicca impostazioniBTN", "slider sliderSfx 0.3", "slider sliderMusicaPrincipale 0.5", "slider sliderVolumeGenerale 0.2");
        // The effects slider sets the "Button" source, and the general slider sets the global
        // listener volume.
        Assert.Equal(0.3f, Trova<AudioSource>("Button").volume);
        Assert.Equal(0.5f, Trova<AudioSource>("musicaPrincipale").volume);
        Assert.Equal(0.2f, AudioListener.volume);
    }
}

public class SuoniBottoniTest
{
    [Fact]
    public void PassareSuonaHoverECliccareSuonaClickNelMenuENellaPausa()
    {
        InMenu();
        var bottoni = Trova<AudioSource>("Button");
        Fai("passa playBTN");
        // Hovering and clicking pick different clips on the same source.
        Assert.Equal("ButtonInhOVE", bottoni.ultimoColpo.name);
        Fai("clicca playBTN");
        Assert.Equal("ButtoncLICK", bottoni.ultimoColpo.name);
        // The pause menu's goBack button uses the same hover and click sounds.
        Fai("clicca giocaMainBTN", "attendi 2", "premi Escape", "attendi 0.1", "passa goBack");
        Assert.Equal("ButtonInhOVE", bottoni.ultimoColpo.name);
        Fai("clicca goBack");
        Assert.Equal("ButtoncLICK", bottoni.ultimoColpo.name);
    }
}

public class UscitaDalMenuTest
{
    [Fact]
    public void GiocaLampeggiaPoiCaricaLaPartitaTutorialLaScenaDueEsciChiude()
    {
        InMenu();
        // The SFONDo image appears between 0.1 s and 0.3 s after the click. Scene 1 loads between
        // 1.5 s and 1.7 s.
        Fai("clicca playBTN", "clicca giocaMainBTN", "attendi 0.1");
        Assert.DoesNotContain("immagine SFONDo", Schermo);
        Fai("attendi 0.2");
        Assert.Contains("immagine SFONDo", Schermo);
        Fai("attendi 1.2");
        Assert.StartsWith("scena 0", Schermo);
        Fai("attendi 0.2");
        Assert.StartsWith("scena 1", Schermo);

        InMenu();
        // The tutorial loads scene 2 within 0.1 s, with no panel shown.
        Fai("clicca playBTN", "clicca giocaTutorialBTN", "attendi 0.1");
        Assert.StartsWith("scena 2", Schermo);
        Assert.DoesNotContain("pannello", Schermo);

        InMenu();
        Fai("clicca exitBTN");
        Assert.True(Application.chiusa);
    }
}

public class GestoreAudioTest
{
    [Fact]
    public void RestaTraLeScenePoiLaCopiaDelMenuRiavviaLaMusicaESiToglie()
    {
        InPartita();
        var audio = GestoreAudio.instance;
        Assert.Same(audio, Oggetto("GestoreAudio").GetComponent<GestoreAudio>());
        // The menu scene brings its own GestoreAudio, so for a moment there are two.
        Fai("premi Escape", "clicca goBack", "attendi 0.04");
        Assert.Equal(2, System.Linq.Enumerable.Count(Motore.Oggetti, o => o.name == "GestoreAudio"));
        // By 0.08 s the copy is gone, the original instance remains, and the menu music has
        // restarted from near its start.
        Fai("attendi 0.04");
        Assert.Same(audio, Oggetto("GestoreAudio").GetComponent<GestoreAudio>());
        Assert.Single(Motore.Oggetti, o => o.name == "GestoreAudio");
        Assert.Contains("suono musicaPrincipale: musicaMenu", Schermo);
        Assert.True(Trova<AudioSource>("musicaPrincipale").time < 0.2f);
        Fai("attendi 0.5");
        Assert.Contains("pannello pannelloIniziale", Schermo);
    }
}

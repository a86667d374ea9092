using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Esempio
{
    /// <summary>
    /// The start: loads the menu, then runs one typed command a line until end of input or until
    /// the game quits.
    /// </summary>
    public static class Programma
    {
        public static void Main()
        {
            Scene.Avvia();
            string riga;
            while (!Application.chiusa && (riga = Console.ReadLine()) != null) { Console.Write(Esegui(riga)); }
        }

        /// <summary>Runs one command; returns what it prints.</summary>
        public static string Esegui(string riga)
        {
            var p = riga.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0) { return ""; }
            float N(int i) => float.Parse(p[i], CultureInfo.InvariantCulture);
            KeyCode K() => Enum.Parse<KeyCode>(p[1], true);
            switch (p[0])
            {
                case "attendi": Motore.Attendi(N(1)); return "";
                case "tieni": Input.Tieni(K()); return "";
                case "lascia": Input.Lascia(K()); return "";
                case "premi": Input.Premi(K()); Motore.Fotogramma(); return "";
                case "mouse": Input.MuoviMouse(N(1), N(2)); Motore.Fotogramma(); return "";
                case "schermo": return Schermo();
            }
            var o = Motore.Oggetti.FirstOrDefault(x => x.activeInHierarchy && p.Length > 1 && x.name == p[1]);
            switch (p[0])
            {
                case "clicca" when o?.GetComponent<Button>() is Button b: b.onClick.Invoke(); return "";
                case "passa" when o?.GetComponent<Button>() != null: Scene.passaggi[p[1]](); return "";
                case "slider" when o?.GetComponent<Slider>() is Slider s: s.value = N(2); return "";
                case "entra" when o?.GetComponent<Collider>() is Collider c && c.enabled:
                    o.SendMessage("OnTriggerEnter", Motore.Oggetti.First(x => x.tag == "Player").GetComponent<Collider>());
                    return "";
            }
            return "? " + riga + "\n";
        }

        /// <summary>What the screen shows: scene, texts, images, panels, buttons, sounds, the player.</summary>
        public static string Schermo()
        {
            var s = new StringBuilder($"scena {SceneManager.GetActiveScene().buildIndex}\n");
            foreach (var o in Motore.Oggetti.Where(x => x.activeInHierarchy))
            {
                var testo = o.GetComponent<TMP_Text>();
                var audio = o.GetComponent<AudioSource>();
                var animatore = o.GetComponent<Animator>();
                if (testo != null) { s.Append($"testo {o.name}: {testo.text}\n"); }
                else if (o.GetComponent<Button>() != null) { s.Append($"bottone {o.name}\n"); }
                else if (o.GetComponent<Slider>() is Slider sl) { s.Append($"slider {o.name}: {sl.value}\n"); }
                else if (o.GetComponent<Image>() is Image im) { if (im.enabled) { s.Append($"immagine {o.name}\n"); } }
                else if (o.transform is RectTransform) { s.Append($"pannello {o.name}\n"); }
                if (audio != null && audio.isPlaying) { s.Append($"suono {o.name}: {(audio.clipInCorso ? audio.clip.name : audio.ultimoColpo.name)}\n"); }
                if (animatore != null && animatore.triggerImpostati.Count > 0) { s.Append($"animatore {o.name}: {string.Join(' ', animatore.triggerImpostati)}\n"); }
                if (o.GetComponent<Movimento_Player>() is Movimento_Player m) { s.Append($"giocatore: {o.transform.position} {m._stato}\n"); }
            }
            return s.ToString();
        }
    }
}

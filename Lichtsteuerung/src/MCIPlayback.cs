using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Lichtsteuerung
{
    /// <summary>
    ///     Spielt Musik und Video eines Ablaufs über das Media Control Interface (winmm.dll) ab. Jede Datei wird unter
    ///     einem Alias geöffnet; Aufrufe mit einem Alias, der nicht geöffnet ist, tun nichts.
    /// </summary>
    public class MCIPlayback
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", CharSet = CharSet.Ansi)]
        private static extern int mciSendString(string befehl, StringBuilder rueckgabe, int laenge, System.IntPtr callback);

        [DllImport("winmm.dll", EntryPoint = "mciGetErrorStringA", CharSet = CharSet.Ansi)]
        private static extern bool mciGetErrorString(int fehler, StringBuilder text, int laenge);

        /// <summary>
        ///     Die geöffneten Aliase.
        /// </summary>
        private readonly List<string> aliase = new List<string>();

        /// <summary>
        ///     Sendet einen Befehl und wirft bei einem Fehler eine MCIPlaybackException mit dem Fehlertext von MCI.
        /// </summary>
        private string senden(string befehl)
        {
            var rueckgabe = new StringBuilder(256);
            var fehler = mciSendString(befehl, rueckgabe, rueckgabe.Capacity, System.IntPtr.Zero);
            if (fehler != 0)
            {
                var text = new StringBuilder(256);
                mciGetErrorString(fehler, text, text.Capacity);
                throw new MCIPlaybackException(text.ToString());
            }
            return rueckgabe.ToString();
        }

        /// <summary>
        ///     Ist unter dem Alias eine Datei geöffnet?
        /// </summary>
        public bool enthalten(string alias)
        {
            return this.aliase.Contains(alias);
        }

        /// <summary>
        ///     Öffnet eine Datei unter dem Alias; das Video erscheint im Fenster. Ein leerer Dateiname heißt: keine Musik.
        /// </summary>
        public void Open(string datei, string geraetetyp, Control fenster, string alias)
        {
            if (datei == "")
            {
                return;
            }
            this.senden("open \"" + datei + "\" type " + geraetetyp + " alias " + alias + " parent " + fenster.Handle +
                        " style child");
            this.aliase.Add(alias);
        }

        public void Close(string alias)
        {
            if (!this.enthalten(alias))
            {
                return;
            }
            this.aliase.Remove(alias);
            this.senden("close " + alias);
        }

        /// <summary>
        ///     Spielt von bis (im gesetzten Zeitformat). Das Video läuft in dem beim Öffnen übergebenen Fenster.
        /// </summary>
        public void Play(int von, int bis, bool vollbild, Control fenster, string alias)
        {
            if (!this.enthalten(alias))
            {
                return;
            }
            this.senden("play " + alias + " from " + von + " to " + bis + (vollbild ? " fullscreen" : ""));
        }

        public void Pause(string alias)
        {
            if (this.enthalten(alias))
            {
                this.senden("pause " + alias);
            }
        }

        public void Resume(string alias)
        {
            if (this.enthalten(alias))
            {
                this.senden("resume " + alias);
            }
        }

        public void Stop(string alias)
        {
            if (this.enthalten(alias))
            {
                this.senden("stop " + alias);
            }
        }

        /// <summary>
        ///     Setzt das Zeitformat, z.B. "ms".
        /// </summary>
        public void SetTimeFormat(string format, string alias)
        {
            if (this.enthalten(alias))
            {
                this.senden("set " + alias + " time format " + format);
            }
        }

        /// <summary>
        ///     Länge der Datei im Zeitformat als Text; "" wenn der Alias nicht geöffnet ist.
        /// </summary>
        public string GetLength(string alias)
        {
            if (!this.enthalten(alias))
            {
                return "";
            }
            return this.senden("status " + alias + " length");
        }

        /// <summary>
        ///     Abspielposition im Zeitformat als Text; "0" wenn der Alias nicht geöffnet ist.
        /// </summary>
        public string GetCurrentPosition(string alias)
        {
            if (!this.enthalten(alias))
            {
                return "0";
            }
            return this.senden("status " + alias + " position");
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lichtsteuerung.Tests
{
    /// <summary>
    /// Starts the main window on the shipped configuration, as Program.Main does.
    /// </summary>
    static class TestUmgebung
    {
        static TestUmgebung()
        {
            // Mono's file dialog falls back to the desktop folder once its last folder is gone and
            // loops on a message where the home has none; the temp folder stands in for it.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
        }

        public static string Konfigdatei
        {
            get { return Path.Combine(Application.StartupPath, "Lichttroymekonfig.xml"); }
        }

        public static MainForm Hauptfenster()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vorlage", "Lichttroymekonfig.xml"), Konfigdatei, true);
            return Neustart();
        }

        /// <summary>
        /// Builds the main window on the configuration file as it is now.
        /// </summary>
        public static MainForm Neustart()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// The main window's menu item under the given path, e.g. ("Ansicht", "Szenen").
        /// </summary>
        public static ToolStripMenuItem Menue(MainForm main, params string[] pfad)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in pfad)
            {
                item = null;
                foreach (ToolStripItem i in items)
                    if (i.Text == text && i is ToolStripMenuItem) item = (ToolStripMenuItem)i;
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>
        /// Runs the action; each modal window it opens (a message box, a dialog) is handed to
        /// antwort, which fills it in and closes it. Gives the texts of the windows, with the texts
        /// of their controls.
        /// </summary>
        public static List<string> MitDialog(Action aktion, Action<Form> antwort)
        {
            List<string> texte = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible) continue;
                    string text = f.Text;
                    // Mono's message box draws its text itself and keeps it in this field.
                    var feld = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (feld != null) text += "\n" + feld.GetValue(f);
                    foreach (Control c in alleControls(f)) text += "\n" + c.Text;
                    texte.Add(text);
                    antwort(f);
                    break;
                }
            };
            timer.Start();
            try { aktion(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texte;
        }

        /// <summary>
        /// Closes every modal window the action opens with the given answer.
        /// </summary>
        public static List<string> MitDialog(Action aktion, DialogResult ergebnis = DialogResult.OK)
        {
            return MitDialog(aktion, f => { f.DialogResult = ergebnis; f.Close(); });
        }

        /// <summary>
        /// Lets the program's timers and queued calls run for the given time.
        /// </summary>
        public static void Warte(int ms)
        {
            DateTime ende = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The control of that name anywhere inside the window.
        /// </summary>
        public static Control Feld(Control fenster, string name)
        {
            return fenster.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Reads a private field (no arguments) or calls a private method, e.g. a menu handler.
        /// </summary>
        public static object Privat(object objekt, string name, params object[] argumente)
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            if (argumente.Length == 0 && objekt.GetType().GetField(name, flags) != null)
                return objekt.GetType().GetField(name, flags).GetValue(objekt);
            return objekt.GetType().GetMethod(name, flags).Invoke(objekt, argumente);
        }

        public static IEnumerable<Control> alleControls(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control u in alleControls(k)) yield return u;
            }
        }

        public static void Schliessen(MainForm main)
        {
            main.konfigChanged = false;
            main.projectChanged = false;
            main.Close();
            main.Dispose();
            Application.DoEvents();
            // Fonts of closed windows are freed here, while the UI thread waits: libgdiplus frees a
            // font's family without a lock, and a finalizer doing so while the UI thread makes a
            // font has aborted the test process ("double free" in GdipDeleteFont).
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}

// Test helpers: start the program's main form with its own folder (where it keeps its data files)
// pointed at a folder of the tests, call its handlers, and answer the modal windows it opens
// (message boxes and dialogs) as a user would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocLaunCS;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DocLaunCS.Tests
{
    internal static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The program's folder for the tests. Under the test host Application.StartupPath is the
        /// host's own folder, so Start points the program's folder fields here instead.
        /// </summary>
        public static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app");

        // The dialogs' sounds (SoundPlayer.PlaySync) never return under Mono on a machine without
        // a sound card; an ALSA null device lets them play to nothing.
        static Ui()
        {
            if (Environment.GetEnvironmentVariable("ALSA_CONFIG_PATH") != null) return;
            string conf = Path.Combine(Path.GetTempPath(), "doclaun-null-alsa.conf");
            File.WriteAllText(conf, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", conf);
        }

        /// <summary>Empties the program's folder so that the next start is a first start.</summary>
        public static void Clean()
        {
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// Makes a document in the folder docs of the program's folder and returns its path
        /// written with '\', as the program splits paths (MONO_IOMAP=all maps it to the file).
        /// </summary>
        public static string Doc(string name)
        {
            string dir = Path.Combine(Dir, "docs");
            Directory.CreateDirectory(dir);
            string p = Path.Combine(dir, name);
            File.WriteAllText(p, name);
            return p.Replace('/', '\\');
        }

        /// <summary>
        /// Writes an executable shell script with the given body in the program's folder and
        /// returns its path. Under Mono the standard program of an executable file is the file
        /// itself, so it serves as a document that can be opened, or as a tool.
        /// </summary>
        public static string Script(string name, string body)
        {
            string p = Path.Combine(Dir, name);
            File.WriteAllText(p, "#!/bin/sh\n" + body + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + p).WaitForExit();
            return p;
        }

        /// <summary>Waits up to 5 s for a file that a started program writes; its text, or null.</summary>
        public static string WaitRead(string path)
        {
            for (int i = 0; i < 100 && !File.Exists(path); i++) System.Threading.Thread.Sleep(50);
            System.Threading.Thread.Sleep(100);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        /// <summary>
        /// Starts the main form (Load, shareware notice, Shown) and returns it; before, if given,
        /// runs on the form just ahead of Show.
        /// </summary>
        public static DocLaun Start(List<string> seen = null, Action<DocLaun> before = null)
        {
            DocLaun f = new DocLaun();
            Set(f, "m_selfpath", Dir);
            object shc = Get<object>(f, "m_ShcMng");
            Set(shc, "m_ShcFileFolder", Dir);
            Call(shc, "ShortcutRead");
            object proj = Get<object>(f, "m_ProjMng");
            Set(proj, "m_ProjFileFolder", Dir);
            Call(proj, "ProjectRead");
            if (before != null) before(f);
            Run(() => { f.Show(); Application.DoEvents(); }, null, seen);
            return f;
        }

        /// <summary>Ends the program through 終了, which writes the data files.</summary>
        public static void Exit(DocLaun f)
        {
            Run(() => Call(f, "meExit_Click", f, EventArgs.Empty));
            f.Dispose();
        }

        public static object Call(object o, string method, params object[] args)
        {
            try { return o.GetType().GetMethod(method, All, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        /// <summary>The text of a message box, or the caption of any other window.</summary>
        public static string TextOf(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", All);
            return f.Text + "|" + (fi != null ? (string)fi.GetValue(f) : "");
        }

        /// <summary>
        /// Runs act; each modal window that opens meanwhile is noted in seen (caption|text) and
        /// handed to answer. Without an answer, or when answer returns false, the window is closed
        /// with its first button (OK / はい).
        /// </summary>
        public static void Run(Action act, Func<Form, bool> answer = null, List<string> seen = null)
        {
            HashSet<Form> done = new HashSet<Form>();
            Exception failed = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    if (seen != null) seen.Add(TextOf(f));
                    // Posted, so that this tick returns and the timer goes on answering the
                    // windows that the answer itself opens.
                    Form g = f;
                    g.BeginInvoke((Action)(() => {
                        try { if (answer == null || !answer(g)) Press(g, null); }
                        catch (Exception x) { failed = x; g.DialogResult = DialogResult.Cancel; }
                    }));
                }
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            // A fault in an answer closes its window and fails the test here, not in the message loop.
            if (failed != null) throw failed;
        }

        /// <summary>Clicks the button with the given text on f, or its first button when text is null.</summary>
        public static void Press(Form f, string text)
        {
            Button b = Controls(f).OfType<Button>().Where(x => x.Visible)
                .OrderBy(x => x.TabIndex).FirstOrDefault(x => text == null || x.Text.Contains(text));
            if (b != null) b.PerformClick();
            else f.DialogResult = DialogResult.OK;
        }

        public static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Controls(x)) yield return y;
            }
        }

        public static T Find<T>(Control c, string name) where T : Control
        {
            return Controls(c).OfType<T>().First(x => x.Name == name);
        }
    }
}

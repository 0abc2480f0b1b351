/*
 * Covers the user registration dialog, the 20-document limit that stays after a refused
 * registration, the start and end documents, and the ways of closing the window. Start and end
 * documents here are small scripts. Opening one leaves a mark file that the test waits for.
 * Closing is checked through DocLaunCS.cfg: the test deletes the file and expects the exit to
 * write it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>Help: user registration refused. Tray menu, start and end documents, exit confirmation.</summary>
    public class HelpAndTrayTests
    {
        static string Cfg { get { return Path.Combine(Ui.Dir, "DocLaunCS.cfg"); } }

        /// <summary>Registers an executable script (the host runs it as its own program) that writes mark; returns its number.</summary>
        static int RegisterScript(DocLaun f, string name, string mark)
        {
            // The script writes "run" into mark; single quotes keep the path as one shell word.
            string p = Ui.Script(name, "echo run > '" + mark + "'");
            Ui.Run(() => Ui.Call(f, "AddDocument", 0, 0, new[] { p.Replace('/', '\\') }));
            // AddDocument leaves the new entry selected. Its first column is the number that
            // StartDocNum and EndDocNum take.
            return int.Parse(Ui.Get<ListView>(f, "lvDocView").SelectedItems[0].Text);
        }

        /// <summary>
        /// Runs act once, after ms, on a WinForms timer. It ticks on the UI thread, so it can press
        /// a button in a dialog that is still open modally.
        /// </summary>
        static void Later(int ms, Action act)
        {
            var t = new System.Windows.Forms.Timer();
            t.Interval = ms;
            t.Tick += (s, e) => { t.Stop(); act(); };
            t.Start();
        }

        [Fact]
        public void RegistrationRefusesShortNameAndWrongPasswordAndKeepsTwentyLimit()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meUser_Click", f, EventArgs.Empty), d => {
                if (!(d is CUsrRgtDlg)) return false;
                // "ab" has two characters, which is under the three-character minimum.
                Ui.Find<TextBox>(d, "txUsr").Text = "ab";
                Ui.Find<TextBox>(d, "txPassword").Text = "1234-5678";
                Ui.Press(d, "登録");
                Ui.Find<TextBox>(d, "txUsr").Text = "山田太郎";
                Ui.Press(d, "登録");
                Ui.Press(d, "閉じる");
                return true;
            }, seen);
            // Exactly three windows, in this order: the dialog, the short-name warning, then the
            // name and password mismatch.
            Assert.Equal(new[] { "DocLaunCS ユーザー登録|", "操作警告メッセージ|ユーザー名は３文字以上です",
                "操作警告メッセージ|ユーザー名とパスワードが整合しません。\r\nもう一度ユーザ名とパスワードをご確認ください。" }, seen);
            Assert.False(f.flgDocLaunRgt);
            Assert.False(File.Exists(Path.Combine(Ui.Dir, "DocLaunCS.rgt")));

            // 21 files, one more than the limit.
            string[] paths = Enumerable.Range(1, 21).Select(i => Path.Combine(Ui.Dir, i + ".txt")).ToArray();
            foreach (string p in paths) File.WriteAllText(p, p);
            seen.Clear();
            Ui.Run(() => Ui.Call(f, "AddDocument", 0, 0, paths.Select(p => p.Replace('/', '\\')).ToArray()), null, seen);
            // The first 20 are registered; the 21st is refused with a message.
            Assert.Equal(20, Ui.Get<ListView>(f, "lvDocView").Items.Count);
            Assert.Contains(seen, s => s.StartsWith("エラー・確認|ドキュメントの登録可能件数をオーバーしました。"));
            Ui.Exit(f);
        }

        [Fact]
        public void SlashSStartsTheStartDocumentAndRightClickOnExitOpensTheEndDocument()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string startMark = Path.Combine(Ui.Dir, "start.txt"), endMark = Path.Combine(Ui.Dir, "end.txt");
            f.DocLaunCfgs.StartDocNum = RegisterScript(f, "start.sh", startMark);
            f.DocLaunCfgs.StartToolNum = 0;
            f.DocLaunCfgs.EndDocNum = RegisterScript(f, "end.sh", endMark);
            f.DocLaunCfgs.EndToolNum = 0;
            // The exit saves the config. On a plain start that follows, the start document must
            // not run.
            Ui.Exit(f);
            f = Ui.Start();
            // Leaves time for a start document to run before checking that none did.
            Thread.Sleep(300);
            Assert.False(File.Exists(startMark));
            Ui.Exit(f);

            // With the flag that /s or /g on the command line sets in Load.
            f = Ui.Start(null, x => Ui.Set(x, "m_CmdStartDocFlg", true));
            // With the flag set before Load through Ui.Start's second argument, the start document
            // runs.
            Assert.NotNull(Ui.WaitRead(startMark));
            Assert.False(File.Exists(endMark));

            // With the config deleted, its return proves that this exit wrote it.
            File.Delete(Cfg);
            // A right click on 終了 opens the end document and closes the window.
            Ui.Run(() => Ui.Call(f, "meExit_MouseDown", Ui.Get<ToolStripMenuItem>(f, "meExit"),
                new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Assert.NotNull(Ui.WaitRead(endMark));
            Assert.True(f.IsDisposed);
            Assert.True(File.Exists(Cfg));
        }

        [Fact]
        public void ClosingAsksNoKeepsRunningCountdownExitsTrayExitDoesNotAsk()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            f.DocLaunCfgs.cntExitTimer = 1;
            List<string> seen = new List<string>();
            // いいえ keeps the program running and writes no config.
            Ui.Run(() => f.Close(), d => { Ui.Press(d, "いいえ"); return true; }, seen);
            Assert.Equal(new[] { "終了確認|" }, seen);
            Assert.False(f.IsDisposed);
            Assert.False(File.Exists(Cfg));

            // Left to the countdown; キャンセル after 3 s if it never ends.
            Ui.Run(() => f.Close(), d => { Later(3000, () => { if (d.Visible) Ui.Press(d, "キャンセル"); }); return true; }, seen);
            // The countdown closed the window and saved the config.
            Assert.True(f.IsDisposed);
            Assert.True(File.Exists(Cfg));

            f = Ui.Start();
            File.Delete(Cfg);
            seen.Clear();
            ContextMenuStrip tray = Ui.Get<ContextMenuStrip>(f, "contextMenuStrip1");
            // The tray's 終了 closes without asking, so seen stays empty.
            Ui.Run(() => tray.Items.Cast<ToolStripItem>().First(x => x.Text == "終了").PerformClick(), null, seen);
            Assert.Empty(seen);
            Assert.True(f.IsDisposed);
            Assert.True(File.Exists(Cfg));
        }
    }
}

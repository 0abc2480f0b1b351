/*
 * Checks three ways of making shortcuts: into a chosen folder, onto the desktop, and into a
 * send-to folder. It also checks that a shortcut already there is kept when the overwrite is
 * refused. Each test starts from an empty temp folder with the file memo.txt and the folder box
 * registered and selected. The shortcuts are read back as key=value text lines and their target,
 * arguments and description compared. A folder shortcut runs explorer.exe with the folder as
 * argument; a file shortcut targets the file itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class LinkTests
    {
        // The program takes Windows paths apart at '\'; MONO_IOMAP=all lets them reach the files.
        static readonly string Tmp = Path.Combine(Path.GetTempPath(), "DocLaunLinkTests").Replace('/', '\\');

        // Starts the program with a file memo.txt and a folder box registered and selected, and an
        // empty folder out for the links.
        static DocLaun StartWithDocs(out string file, out string folder, out string outDir)
        {
            // Leftovers from an earlier run are removed, so out starts empty.
            if (Directory.Exists(Tmp)) Directory.Delete(Tmp, true);
            file = Tmp + "\\memo.txt";
            folder = Tmp + "\\box";
            outDir = Tmp + "\\out";
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(outDir);
            File.WriteAllText(file, "x");
            Ui.Clean();
            DocLaun f = Ui.Start();
            // Casting to object passes the array as a single argument instead of spreading it.
            Ui.Call(f, "AddDocumentGroups", (object)new string[] { file, folder });
            // Both registered entries are left selected, which the easy and send-to tests rely on.
            Assert.Equal(2, Ui.Get<ListView>(f, "lvDocView").SelectedIndices.Count);
            return f;
        }

        /// <summary>
        /// Each line is split at its first '='. Later '=' stay in the value, and a repeated key
        /// keeps the last value.
        /// </summary>
        static Dictionary<string, string> ReadLink(string path)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int k = line.IndexOf('=');
                d[line.Substring(0, k)] = line.Substring(k + 1);
            }
            return d;
        }

        static void Select(DocLaun f, string name)
        {
            // Column 3 holds the name without extension, e.g. "box".
            foreach (ListViewItem it in Ui.Get<ListView>(f, "lvDocView").Items) it.Selected = it.SubItems[3].Text == name;
        }

        [Fact]
        public void MakeLinkWritesShortcutInChosenFolder()
        {
            string file, folder, outDir;
            DocLaun f = StartWithDocs(out file, out folder, out outDir);
            Select(f, "box");
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meMakeShortcut_Click", f, EventArgs.Empty), d => {
                // Picks writing into a given folder instead of the default place.
                Ui.Find<RadioButton>(d, "rbMakeFolder").Checked = true;
                Ui.Find<TextBox>(d, "txMakeFolder").Text = outDir;
                Ui.Press(d, "OK");
                return true;
            }, seen);
            Ui.Exit(f);
            // Only the dialog itself is shown; no confirmation follows.
            Assert.Equal(new[] { "ショートカット作成画面|" }, seen);
            // The shortcut name is the document name plus へのショートカット.lnk.
            Dictionary<string, string> lnk = ReadLink(outDir + "\\boxへのショートカット.lnk");
            Assert.Equal("\"%windir%\\explorer.exe\"", lnk["TargetPath"]);
            // The folder reaches explorer.exe as a quoted argument.
            Assert.Equal("\"" + folder + "\"", lnk["Arguments"]);
            Assert.Equal("boxへのショートカット", lnk["Description"]);
        }

        [Fact]
        public void EasyLinkWritesShortcutsOnDesktop()
        {
            string file, folder, outDir;
            DocLaun f = StartWithDocs(out file, out folder, out outDir);
            string desk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Created in case the host has no desktop folder. The shortcuts are deleted in finally
            // because they lie outside Tmp.
            Directory.CreateDirectory(desk);
            string memo = Path.Combine(desk, "memoへのショートカット.lnk");
            string box = Path.Combine(desk, "boxへのショートカット.lnk");
            try
            {
                // Asks nothing and writes one shortcut for each selected entry.
                Ui.Call(f, "meMakeShortcutEasy_Click", f, EventArgs.Empty);
                Ui.Exit(f);
                Dictionary<string, string> lnk = ReadLink(memo);
                Assert.Equal("\"" + file + "\"", lnk["TargetPath"]);
                Assert.Equal("memoへのショートカット", lnk["Description"]);
                lnk = ReadLink(box);
                Assert.Equal("\"" + folder + "\"", lnk["Arguments"]);
            }
            finally
            {
                File.Delete(memo);
                File.Delete(box);
            }
        }

        [Fact]
        public void LinkSendToWritesShortcutsInSendToFolder()
        {
            string file, folder, outDir;
            DocLaun f = StartWithDocs(out file, out folder, out outDir);
            f.SendInfo[0] = "送り先|" + outDir;
            Ui.Call(f, "SetupSendInfo");
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meLinkSendTo_Click", f, EventArgs.Empty), d => {
                Ui.Find<ComboBox>(d, "cbSendTo").SelectedIndex = 1;
                // Picks an entry in the send-to list and presses 転送, which writes both selected
                // entries into outDir.
                Ui.Press(d, "転送");
                return true;
            }, seen);
            Ui.Exit(f);
            Assert.Equal(new[] { "リンク転送画面|", "リンク転送画面|" }, seen);
            Dictionary<string, string> lnk = ReadLink(outDir + "\\memoへのショートカット.lnk");
            Assert.Equal("\"" + file + "\"", lnk["TargetPath"]);
            Assert.Equal("memoへのショートカット", lnk["Description"]);
            lnk = ReadLink(outDir + "\\boxへのショートカット.lnk");
            Assert.Equal("\"" + folder + "\"", lnk["Arguments"]);
        }

        [Fact]
        public void MakeLinkOverCancelledKeepsExistingFile()
        {
            string file, folder, outDir;
            DocLaun f = StartWithDocs(out file, out folder, out outDir);
            Select(f, "box");
            // A file with the shortcut's name already exists, so making it must ask first.
            string old = outDir + "\\boxへのショートカット.lnk";
            File.WriteAllText(old, "old");
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meMakeShortcut_Click", f, EventArgs.Empty), d => {
                if (d is CMakeShotcutDlg)
                {
                    Ui.Find<RadioButton>(d, "rbMakeFolder").Checked = true;
                    Ui.Find<TextBox>(d, "txMakeFolder").Text = outDir;
                    Ui.Press(d, "OK");
                }
                else Ui.Press(d, "Cancel");
                return true;
            }, seen);
            Ui.Exit(f);
            Assert.Contains(seen, s => s.StartsWith("確認画面|同一名のショートカットファイルが存在します。"));
            // The content is unchanged, so Cancel kept the old file.
            Assert.Equal("old", File.ReadAllText(old));
        }
    }
}

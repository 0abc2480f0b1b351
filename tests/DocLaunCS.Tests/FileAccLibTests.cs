// 転送 (copy to a send-to folder) and 登録抹消 with the file or folder deleted, both resting on the
// stand-in NobFileAccLib.
// Paths are written with '\' as the program splits them (MONO_IOMAP=all maps them under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>
    /// Each test builds its own tree under the temp folder, so real copies and deletes run on data
    /// the test removes at the end.
    /// </summary>
    public class SendToAndDeleteTests
    {
        // A fresh folder with a file a.txt and a folder Proj holding b.txt and Sub\c.txt.
        static string MakeTree()
        {
            // A GUID name keeps runs and tests from sharing a folder.
            string root = Path.Combine(Path.GetTempPath(), "fileacc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Proj", "Sub"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "a");
            File.WriteAllText(Path.Combine(root, "Proj", "b.txt"), "b");
            File.WriteAllText(Path.Combine(root, "Proj", "Sub", "c.txt"), "c");
            return root;
        }

        static string W(string p) { return p.Replace('/', '\\'); }

        [Fact]
        public void SendToCopiesSelectedFileAndFolder()
        {
            Ui.Clean();
            string root = MakeTree();
            string outDir = Path.Combine(root, "out");
            Directory.CreateDirectory(outDir);
            DocLaun f = Ui.Start();
            // Wrapping the array in object[] passes it as one argument. A bare string[] would
            // convert to object[] and be spread into two arguments.
            Ui.Call(f, "AddDocumentGroups", new object[] { new[] { W(Path.Combine(root, "a.txt")), W(Path.Combine(root, "Proj")) } });
            f.SendInfo[1] = "出力|" + W(outDir);
            // Rebuilds the send-to combo so slot 1 shows as an item starting with "01:".
            f.SetupSendInfo();
            ToolStripComboBox cb = Ui.Get<ToolStripComboBox>(f, "cbToolSendTo");
            cb.SelectedItem = cb.Items.Cast<string>().First(s => s.StartsWith("01:"));
            ListView lv = Ui.Get<ListView>(f, "lvDocView");
            // Both rows are selected; the send copies each selected entry.
            foreach (ListViewItem it in lv.Items) it.Selected = true;
            Assert.Equal(2, lv.SelectedIndices.Count);

            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meSendTo_Click", f, EventArgs.Empty),
                w => { if (!(w is CNobYNCDlg)) return false; Ui.Find<Button>(w, "btYes").PerformClick(); return true; }, seen);

            Assert.Equal("a", File.ReadAllText(Path.Combine(outDir, "a.txt")));
            // A registered folder is copied as a whole tree under its own name, subfolders
            // included.
            Assert.Equal("b", File.ReadAllText(Path.Combine(outDir, "Proj", "b.txt")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(outDir, "Proj", "Sub", "c.txt")));
            string report = seen.Single(s => s.StartsWith("報告|"));
            // Only files are counted: a.txt, b.txt and c.txt make 3.
            Assert.Contains("転送されたファイル数: 3個", report);
            Assert.Contains("転送エラーはありませんでした", report);
            Ui.Exit(f);
            Directory.Delete(root, true);
        }

        [Fact]
        public void DeleteWithFileRemovesRegisteredFolderTree()
        {
            Ui.Clean();
            string root = MakeTree();
            DocLaun f = Ui.Start();
            Ui.Call(f, "AddDocumentGroups", new object[] { new[] { W(Path.Combine(root, "Proj")) } });
            ListView lv = Ui.Get<ListView>(f, "lvDocView");
            // The only entry is the Proj folder.
            lv.Items[0].Selected = true;

            // 確認 is answered はい (first button); the delete dialog with 削除実行, then 終了.
            Ui.Run(() => Ui.Call(f, "meDelItemDocument_Click", f, EventArgs.Empty),
                w => {
                    if (!(w is CDeleteDlg)) return false;
                    Ui.Press(w, "削除実行");
                    Ui.Press(w, "終了");
                    return true;
                });

            // The entry leaves the list as well as the disk.
            Assert.Empty(lv.Items);
            // The folder goes with everything below it.
            Assert.False(Directory.Exists(Path.Combine(root, "Proj")));
            // a.txt, next to Proj and not inside it, is left alone.
            Assert.True(File.Exists(Path.Combine(root, "a.txt")));
            Ui.Exit(f);
            Directory.Delete(root, true);
        }
    }
}

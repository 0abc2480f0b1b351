/*
 * Calls the form's export, refresh and editor handlers through Ui and answers each dialog they
 * open. Export saves every CSV to the same out.csv in Ui.Dir and hands back its rows, so each
 * export test checks the header and a few rows against what a clean start holds. The editor tests
 * type an entry, write it, save, and then check the form's check list twice: right away, and after
 * a restart, which shows the change reached disk. Every test starts with Ui.Clean and ends with
 * Ui.Exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>Job 13: the CSV exports and 強制更新; job 14: the group and extension editors and the 環境 toggles.</summary>
    public class ExportAndSettingsTests
    {
        /// <summary>
        /// Runs an export handler, types a file name into the save dialog (Mono's: the file-name box
        /// is the combo holding the proposed .csv name) and presses Save; any message box gets its
        /// first button. Returns the CSV's lines read as Shift-JIS.
        /// </summary>
        static string[] Export(DocLaun f, string handler, List<string> seen = null)
        {
            string path = Path.Combine(Ui.Dir, "out.csv");
            Ui.Run(() => Ui.Call(f, handler, f, EventArgs.Empty), d => {
                // The save dialog is found by its content, not its name: the first combo whose
                // text ends in .csv is taken as the file-name box. Any window without one returns
                // false and is left to Ui.Run.
                ComboBox name = Ui.Controls(d).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".csv"));
                if (name == null) return false;
                name.Text = path;
                Ui.Press(d, "Save");
                return true;
            }, seen);
            // Japanese headers compare equal only if the program wrote Shift-JIS.
            string text = File.ReadAllText(path, Encoding.GetEncoding("shift-jis"));
            // Every row, the last included, ends in CRLF. Dropping the final two characters before
            // the split avoids an empty last element, so the line count equals the number of rows
            // written.
            Assert.EndsWith("\r\n", text);
            return text.Substring(0, text.Length - 2).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>Registers a new file in group 000 and returns its folder as the list shows it.</summary>
        static string Register(DocLaun f, string name)
        {
            string p = Ui.Doc(name);
            Ui.Run(() => Ui.Call(f, "AddDocument", 0, 0, new[] { p }));
            // Refreshes the shown list, which the document export writes, so the new entry is
            // there before exporting.
            Ui.Call(f, "FilterView");
            // Cuts at the last backslash to give the folder column, e.g. X:\d\議事録.txt gives X:\d.
            return p.Substring(0, p.LastIndexOf('\\'));
        }

        static string[] Items(DocLaun f, string box)
        {
            return Ui.Get<CheckedListBox>(f, box).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void DocumentExportWritesTheShownListAndSaysDone()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string folder = Register(f, "議事録.txt");
            List<string> seen = new List<string>();

            string[] lines = Export(f, "meDocExport_Click", seen);

            // One header row and one row for the single registered document.
            Assert.Equal(2, lines.Length);
            Assert.Equal("\"No\",\"Group\",\"Ext\",\"Document\",\"Comment\",\"Folder Path\",\"Date\"", lines[0]);
            // The number is padded to four digits and the group shows number and name. The
            // document name has no extension and the comment is empty. The date column is left
            // open because it changes from run to run.
            Assert.StartsWith("\"0000\",\"000:未設定\",\"txt\",\"議事録\",\"\",\"" + folder + "\",\"", lines[1]);
            // The completion notice must name the file that was chosen.
            Assert.Contains(seen, s => s.StartsWith("エクスポート完了通知|") && s.Contains("out.csv"));
            Ui.Exit(f);
        }

        [Fact]
        public void AssociationExportWritesFourToolRowsPerExtension()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();

            string[] lines = Export(f, "meRefExport_Click");

            // Each extension gets four tool rows. Unused rows keep empty fields but still write 通常
            // for the window size.
            Assert.Equal(new[] {
                "\"◆拡張子\",\"No\",\"関連付名\",\"起動プログラムパス名\",\"パラメータ\",\"作業フォルダ\",\"アイコン\",\"窓サイズ\"",
                "\"txt\",1,\"メモ帳\",\"C:\\WINDOWS\\NOTEPAD.EXE\",\"\",\"\",\"\",通常",
                "\"txt\",2,\"\",\"\",\"\",\"\",\"\",通常",
                "\"txt\",3,\"\",\"\",\"\",\"\",\"\",通常",
                "\"txt\",4,\"\",\"\",\"\",\"\",\"\",通常" }, lines);
            Ui.Exit(f);
        }

        [Fact]
        public void SendToExportWritesNameAndFolderPerSlot()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            f.SendInfo[2] = "資料|C:\\共有\\資料";

            string[] lines = Export(f, "meSendExport_Click");

            // Header plus 100 slots numbered from 0, so slot 2 is lines[3]. An empty slot here is
            // written as bare commas, with no quotes.
            Assert.Equal(101, lines.Length);
            Assert.Equal("\"No\",\"転送先名\",\"転送先フォルダパス名\"", lines[0]);
            Assert.Equal("1,,", lines[2]);
            Assert.Equal("2,\"資料\",\"C:\\共有\\資料\"", lines[3]);
            Ui.Exit(f);
        }

        [Fact]
        public void ExtensionExportSplitsFamilyNameFromExtensions()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();

            string[] lines = Export(f, "meExtExport_Click");

            Assert.Equal(101, lines.Length);
            Assert.Equal("\"No\",\"拡張子ファミリー名\",\"拡張子 or 拡張子列\"", lines[0]);
            // ExtInfo keeps family name and extensions joined by '/'. The export splits off the
            // first part, so 静止画 and bmp/jpg/png/gif land in separate columns.
            Assert.Equal("2,\"静止画\",\"bmp/jpg/png/gif\"", lines[3]);
            // Unlike the send-to export, empty slots here are written as two empty quoted fields.
            Assert.Equal("4,\"\",\"\"", lines[5]);
            Ui.Exit(f);
        }

        [Fact]
        public void GroupExportWritesTheNamesOfTheShownPage()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            f.GroupInfo[5] = "議事録";
            List<string> seen = new List<string>();

            string[] lines = Export(f, "meGroupExport_Click", seen);

            // The first window names the page being exported; after a clean start that is 標準グループ.
            Assert.Equal("登録されているグループ【標準グループ】のエクスポート|", seen[0]);
            Assert.Equal(101, lines.Length);
            // Slots 0 and 1 hold the names a clean start sets up.
            Assert.Equal(new[] { "\"No\",\"グループ名\"", "0,\"未設定\"", "1,\"お気に入り\"" }, lines.Take(3));
            Assert.Equal("5,\"議事録\"", lines[6]);
            Ui.Exit(f);
        }

        [Fact]
        public void ForcedRefreshWritesIndexAndMapWithoutExit()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            Register(f, "memo.txt");

            // A second CDocFileIO on the same folder reads the files from disk. Its count of 1
            // shows the refresh wrote index and map while the form stayed open.
            Ui.Call(f, "meDocFilesUpdate_Click", f, EventArgs.Empty);

            CDocFileIO other = new CDocFileIO(Ui.Dir);
            Assert.Equal(0, other.SetupDocFileIO());
            Assert.Equal(1, other.GetTotalCount());
            Ui.Exit(f);
        }

        [Fact]
        public void GroupAddedInEditorShowsInListAndAfterRestart()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();

            Ui.Run(() => Ui.Call(f, "meGroupEdit_Click", f, EventArgs.Empty), d => {
                if (!(d is CGroupDlg)) return false;
                // 書出し puts slot 005 into the editor's list; 保存・終了 then saves and closes the
                // editor.
                Ui.Find<ComboBox>(d, "cbNo").Text = "005";
                Ui.Find<TextBox>(d, "txGroup").Text = "議事録";
                Ui.Press(d, "書出し");
                Ui.Press(d, "保存・終了");
                return true;
            });

            Assert.Contains("005:議事録", Items(f, "clGroupBox"));
            Ui.Exit(f);
            f = Ui.Start();
            // Still listed after a restart, so the group was saved to disk.
            Assert.Contains("005:議事録", Items(f, "clGroupBox"));
            Ui.Exit(f);
        }

        [Fact]
        public void GroupCutMovesItsDocumentsOnlyWherePastedAndTheListFollowsAfterTitleBarClose()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string p = Ui.Doc("a.txt");
            Ui.Run(() => Ui.Call(f, "AddDocument", 0, 1, new[] { p }));
            List<string> seen = new List<string>();

            // Cut 001, paste on 002 and decline its overwrite, paste on 005, close from the title bar.
            Ui.Run(() => Ui.Call(f, "meGroupEdit_Click", f, EventArgs.Empty), d => {
                // Windows whose text holds 上書き are the overwrite question. Cancel refuses it, and
                // the editor stays open for the next step.
                if (Ui.TextOf(d).Contains("上書き")) { Ui.Press(d, "Cancel"); return true; }
                if (!(d is CGroupDlg)) return false;
                ListView lv = Ui.Find<ListView>(d, "lvGroupList");
                // Row positions 0, 1 and 4 are groups 001, 002 and 005.
                foreach (var step in new[] { Tuple.Create(0, "cmGrpCut_Click"), Tuple.Create(1, "cmGrpPaste_Click"), Tuple.Create(4, "cmGrpPaste_Click") })
                {
                    // Clearing first leaves exactly one selected row for each handler.
                    lv.SelectedItems.Clear();
                    lv.Items[step.Item1].Selected = true;
                    Ui.Call(d, step.Item2, d, EventArgs.Empty);
                }
                d.Close();
                return true;
            }, seen);

            // Only one rewrite question appears, and it names 005, so the refused paste on 002
            // moved nothing.
            Assert.Single(seen, s => s.Contains("グループ番号を書き換えますか"));
            Assert.Contains(seen, s => s.Contains("001 を 005 へ書き換えます"));
            // The document registered in group 001 now shows 005 in the group column.
            Assert.Equal("005:", Ui.Get<ListView>(f, "lvDocView").Items[0].SubItems[1].Text);
            Ui.Exit(f);
        }

        [Fact]
        public void ExtensionFamilyAddedInEditorShowsInListAndAfterRestart()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();

            Ui.Run(() => Ui.Call(f, "meExtEdit_Click", f, EventArgs.Empty), d => {
                if (!(d is CExtDlg)) return false;
                // The spaces around '/' in txExtLine are dropped when saved, as ExtInfo[4] shows
                // after the restart.
                Ui.Find<ComboBox>(d, "cbNo").Text = "04";
                Ui.Find<TextBox>(d, "txExtLineName").Text = "文書";
                Ui.Find<TextBox>(d, "txExtLine").Text = "doc / docx";
                Ui.Press(d, "書出し");
                Ui.Press(d, "保存・終了");
                return true;
            });

            Assert.Contains("04:文書", Items(f, "clExtBox"));
            Ui.Exit(f);
            f = Ui.Start();
            Assert.Contains("04:文書", Items(f, "clExtBox"));
            Assert.Equal("文書/doc/docx", f.ExtInfo[4]);
            Ui.Exit(f);
        }

        [Fact]
        public void EnvironmentMenuTogglesAreKeptOverRestart()
        {
            // Five 環境 menu toggles, each clicked once.
            string[] names = { "staToMini", "staExitDisp", "staShowInTaskber", "staGroupOnlyOne", "staExtOnlyOne" };
            Ui.Clean();
            DocLaun f = Ui.Start();
            // The starting states are recorded, so the test holds whatever the defaults are.
            bool[] before = names.Select(n => Ui.Get<ToolStripMenuItem>(f, n).Checked).ToArray();

            // Under Mono the taskbar toggle recreates the window handle and that runs Load again
            // (shareware notice included); Run answers it. Windows runs Load once.
            foreach (string n in names) Ui.Run(() => Ui.Get<ToolStripMenuItem>(f, n).PerformClick());

            // The form's ShowInTaskbar follows the taskbar toggle at once.
            Assert.False(f.ShowInTaskbar);
            Ui.Exit(f);
            f = Ui.Start();
            // After a restart every toggle shows the opposite of its starting state, so each click
            // was saved.
            Assert.Equal(before.Select(b => !b), names.Select(n => Ui.Get<ToolStripMenuItem>(f, n).Checked));
            Assert.False(f.ShowInTaskbar);
            Ui.Exit(f);
        }
    }
}

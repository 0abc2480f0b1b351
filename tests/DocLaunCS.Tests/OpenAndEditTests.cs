// Opening an entry (standard program by double-click, a tool from the toolbar, the parent folder),
// 登録属性変更 and 登録抹消 of the registration only.
// Paths are registered with '\' as the program splits them (MONO_IOMAP=all maps them under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>
    /// Files are written into Ui.Dir and their paths are registered with '\'. Rows are read back by
    /// column: 3 holds the name without extension, 1 the group and 4 the comment.
    /// </summary>
    public class OpenAndEditTests
    {
        /// <summary>
        /// Turns every '/' into '\', so "/x/docs/a.txt" becomes "\x\docs\a.txt".
        /// </summary>
        static string W(string p) { return p.Replace('/', '\\'); }

        /// <summary>Makes a file in the program's folder and returns its path written with '\'.</summary>
        static string MakeFile(string name)
        {
            string p = Path.Combine(Ui.Dir, name);
            // The file's content is its own name. Only the file's presence matters to the tests.
            File.WriteAllText(p, name);
            return W(p);
        }

        /// <summary>An executable script that writes its arguments to outf.</summary>
        static string Script(string name, string outf)
        {
            // printf '%s' "$*" writes all arguments joined by single spaces with no newline. A run
            // with no arguments leaves an empty file, which the double-click test expects.
            return Ui.Script(name, "printf '%s' \"$*\" > '" + outf + "'");
        }

        static DocLaun StartWith(params string[] paths)
        {
            DocLaun f = Ui.Start();
            // The array is wrapped in an object array so that it reaches AddDocumentGroups as one
            // argument.
            Ui.Run(() => Ui.Call(f, "AddDocumentGroups", new object[] { paths }));
            return f;
        }

        static ListView List(DocLaun f) { return Ui.Get<ListView>(f, "lvDocView"); }

        static void Select(DocLaun f, params int[] rows)
        {
            ListView lv = List(f);
            // Clears the old selection first, so only the listed rows end up selected.
            lv.SelectedItems.Clear();
            foreach (int r in rows) lv.Items[r].Selected = true;
        }

        /// <summary>Rows as "document|group|comment".</summary>
        static string[] Rows(DocLaun f)
        {
            return List(f).Items.Cast<ListViewItem>()
                .Select(x => x.SubItems[3].Text + "|" + x.SubItems[1].Text + "|" + x.SubItems[4].Text).ToArray();
        }

        [Fact]
        public void DoubleClickStartsEntryWithStandardProgram()
        {
            Ui.Clean();
            string outf = Path.Combine(Ui.Dir, "out.txt");
            // Under Mono the standard program of an executable script is the script itself.
            DocLaun f = StartWith(W(Script("run.sh", outf)));
            Select(f, 0);

            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "lvDocView_DoubleClick", f, EventArgs.Empty), null, seen);

            Assert.Equal("", Ui.WaitRead(outf));
            Assert.Empty(seen);
            Ui.Exit(f);
        }

        [Fact]
        public void ToolbarButtonFollowsClickedEntryAndStartsItsTool()
        {
            Ui.Clean();
            string outf = Path.Combine(Ui.Dir, "out.txt");
            string memo = MakeFile("memo.rxt");
            DocLaun f = StartWith(memo, MakeFile("other.txt"));
            ToolStripButton bt2 = Ui.Get<ToolStripButton>(f, "btOpenItem2");
            // Looks the row up by name instead of assuming that memo.rxt stays at row 0.
            int rMemo = Rows(f).ToList().FindIndex(r => r.StartsWith("memo|"));
            Select(f, rMemo);
            Ui.Run(() => Ui.Call(f, "meRefEdit_Click", f, EventArgs.Empty), dlg => {
                if (!(dlg is CRefExtDlg)) return false;
                // Index 1 chooses the second tool slot, the one btOpenItem2 starts. "%" in the
                // parameters stands for the document and is quoted so that its '\' survives.
                Ui.Find<ComboBox>(dlg, "cbTool").SelectedIndex = 1;
                Ui.Find<TextBox>(dlg, "txName").Text = "編集";
                Ui.Find<TextBox>(dlg, "txPath").Text = Script("tool2.sh", outf);
                Ui.Find<TextBox>(dlg, "txPara").Text = "\"%\"";
                Ui.Press(dlg, "OK");
                return true;
            });

            // With two rows, 1 - rMemo is the other row, other.txt. That file has no tool set for
            // its extension, so the button must be disabled.
            Select(f, 1 - rMemo);
            Ui.Call(f, "lvDocView_Click", f, EventArgs.Empty);
            Assert.False(bt2.Enabled);
            Select(f, rMemo);
            Ui.Call(f, "lvDocView_Click", f, EventArgs.Empty);
            Assert.True(bt2.Enabled);
            // The tooltip takes the tool name entered in the dialog.
            Assert.Equal("編集", bt2.ToolTipText);

            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "btOpenItem2_MouseDown", bt2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)), null, seen);
            // The tool got exactly one argument, the memo path written with '\'.
            Assert.Equal(memo, Ui.WaitRead(outf));
            Assert.Empty(seen);
            Ui.Exit(f);
        }

        [Fact]
        public void ParentFolderOpensInFileManagerSetInSettings()
        {
            Ui.Clean();
            string outf = Path.Combine(Ui.Dir, "out.txt");
            Directory.CreateDirectory(Path.Combine(Ui.Dir, "docs"));
            DocLaun f = StartWith(MakeFile("docs/a.txt"));
            Ui.Run(() => Ui.Call(f, "meConfig_Click", f, EventArgs.Empty), dlg => {
                if (!(dlg is CCfgDlg)) return false;
                // Ticks the external file manager option and points it at a script, which records
                // the folder it is given.
                Ui.Find<CheckBox>(dlg, "ckExFileMg").Checked = true;
                Ui.Find<TextBox>(dlg, "txExPath").Text = Script("filer.sh", outf);
                Ui.Press(dlg, "OK");
                return true;
            });
            Select(f, 0);

            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meOpenFolder_Click", f, EventArgs.Empty), null, seen);

            // The parent of docs/a.txt is passed as the script's only argument, written with '\'.
            Assert.Equal(W(Path.Combine(Ui.Dir, "docs")), Ui.WaitRead(outf));
            Assert.Empty(seen);
            Ui.Exit(f);
        }

        [Fact]
        public void AttributeDialogChangesGroupAndCommentKeptAfterRestart()
        {
            Ui.Clean();
            DocLaun f = StartWith(MakeFile("a.txt"), MakeFile("b.txt"));
            // Row 1 is b, registration 0001, which the dialog's name combo must show as "0001:b".
            Select(f, 1);

            List<string> seen = new List<string>();
            string doc = null;
            Ui.Run(() => Ui.Call(f, "meAttEdit_Click", f, EventArgs.Empty), w => {
                if (!(w is CAttDlg)) return false;
                doc = Ui.Find<ComboBox>(w, "cbDocName").Text;
                Ui.Find<CheckBox>(w, "ckGroup").Checked = true;
                Ui.Find<ComboBox>(w, "cbGroup").Text = "002:その他";
                Ui.Find<CheckBox>(w, "ckComment").Checked = true;
                Ui.Find<ComboBox>(w, "cbComment").Text = "見積書";
                // 更新 applies the ticked fields to the selection and OK closes the dialog. Row a
                // must stay untouched.
                Ui.Press(w, "更新");
                Ui.Press(w, "OK");
                return true;
            }, seen);

            Assert.Equal("0001:b", doc);
            Assert.Equal(new[] { "登録属性の一括変更|" }, seen);
            string[] want = { "a|000:未設定|", "b|002:その他|見積書" };
            Assert.Equal(want, Rows(f));
            Ui.Exit(f);
            f = Ui.Start();
            Assert.Equal(want, Rows(f));
            // After the restart the comment is also first in the stored comment list.
            Assert.Equal("見積書", f.DocLaunCfgs.CommMsg[0]);
            Ui.Exit(f);
        }

        [Fact]
        public void DeleteRegistrationOnlyKeepsFilesAndEntryStaysGoneAfterRestart()
        {
            Ui.Clean();
            string[] p = { MakeFile("a.txt"), MakeFile("b.txt"), MakeFile("c.txt") };
            DocLaun f = StartWith(p);
            // Selects rows 2 and 0, out of order. The confirmation must count both.
            Select(f, 2, 0);

            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meDelItemOnly_Click", f, EventArgs.Empty),
                w => { Ui.Press(w, "Yes"); return true; }, seen);

            Assert.Equal(new[] { "確認|指示された 2個の登録を抹消します。よろしいですか?" }, seen);
            Assert.Equal(new[] { "b|000:未設定|" }, Rows(f));
            Assert.Equal("表示: 1件 / 1件中", Ui.Get<ToolStripStatusLabel>(f, "laStaCurrentStatus").Text);
            // Only the registrations go. All three files are still on disk.
            Assert.True(p.All(File.Exists));
            Ui.Exit(f);
            f = Ui.Start();
            // The entries deleted before the exit stay gone after the restart.
            Assert.Equal(new[] { "b|000:未設定|" }, Rows(f));
            Ui.Exit(f);
        }

        [Fact]
        public void DeleteDialogKeepsTheFileLeftUnticked()
        {
            Ui.Clean();
            string a = MakeFile("a.txt"), b = MakeFile("b.txt");
            DocLaun f = StartWith(a, b);
            Select(f, 0, 1);

            Ui.Run(() => Ui.Call(f, "meDelItemDocument_Click", f, EventArgs.Empty), w => {
                if (!(w is CDeleteDlg)) return false;
                CheckedListBox box = Ui.Find<CheckedListBox>(w, "clDelBox");
                // Unticks a in the delete dialog, so that only b is deleted from disk.
                box.SetItemChecked(box.Items.IndexOf(a), false);
                Ui.Press(w, "削除実行");
                Ui.Press(w, "終了");
                return true;
            });

            // Both registrations are removed, including a's, even though its file is kept.
            Assert.Empty(List(f).Items);
            Assert.True(File.Exists(a));
            Assert.False(File.Exists(b));
            Ui.Exit(f);
        }
    }
}

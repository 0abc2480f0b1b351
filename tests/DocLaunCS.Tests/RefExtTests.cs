/*
 * Drops memo.rxt onto the list, sets tool 1 for its extension in the editor and runs it. It then
 * runs the tool again after a restart, so the setting has to be read back from storage. seen must
 * end with the editor's single entry, which means neither the drop nor either run added one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class RefExtTests
    {
        [Fact]
        public void ToolSetInEditorStartsProgramOnDocumentAndIsReadBackAfterRestart()
        {
            Ui.Clean();
            // The program splits paths at '\' (its extension comes from there); MONO_IOMAP maps them.
            string doc = Ui.Dir + "\\memo.rxt";
            string outf = Path.Combine(Ui.Dir, "args.txt");
            File.WriteAllText(doc, "memo");
            // The script writes its arguments, joined by spaces, to args.txt.
            string tool = Ui.Script("tool.sh", "printf '%s' \"$*\" > '" + outf + "'");

            DocLaun f = Ui.Start();
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "lvDocView_DragDrop", f, new DragEventArgs(
                new DataObject(DataFormats.FileDrop, new[] { doc }), 0, 0, 0,
                DragDropEffects.Copy, DragDropEffects.Copy)), null, seen);
            Ui.Run(() => Ui.Call(f, "meRefEdit_Click", f, EventArgs.Empty), dlg => {
                if (!(dlg is CRefExtDlg)) return false;
                Ui.Find<TextBox>(dlg, "txName").Text = "表示";
                Ui.Find<TextBox>(dlg, "txPath").Text = tool;
                // % is the document; in quotes its '\' survives Mono's parsing of the arguments.
                Ui.Find<TextBox>(dlg, "txPara").Text = "-v \"%\"";
                Ui.Press(dlg, "OK");
                return true;
            }, seen);
            Assert.Equal(new[] { "拡張子関連付けの編集|" }, seen);

            Ui.Run(() => Ui.Call(f, "meOpenItem1_Click", f, EventArgs.Empty), null, seen);
            // The quotes around % are gone by the time the script runs, and the path keeps its
            // '\'.
            Assert.Equal("-v " + doc, Ui.WaitRead(outf));
            Ui.Exit(f);

            // Deleting the output makes the second WaitRead depend on the run after the restart.
            File.Delete(outf);
            f = Ui.Start();
            // The new form's row is selected again before the menu item is used.
            Ui.Get<ListView>(f, "lvDocView").Items[0].Selected = true;
            Ui.Run(() => Ui.Call(f, "meOpenItem1_Click", f, EventArgs.Empty), null, seen);
            Assert.Equal("-v " + doc, Ui.WaitRead(outf));
            Ui.Exit(f);
            // seen still holds only the editor's entry after both runs.
            Assert.Single(seen);
        }
    }
}

/*
 * Tests the 抽出 quick-launch menu and project presets across a restart. Each test changes things
 * through the form's dialogs, exits, starts a new form and checks the menu texts read back. The
 * restored entry or preset must then still act: a launch item runs its script, and a project
 * re-ticks its filter and narrows the list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>The 抽出 quick-launch menu and the プロジェクト filter presets.</summary>
    public class MenuListTests
    {
        static void Click(DocLaun f, string item)
        {
            Ui.Get<ToolStripMenuItem>(f, item).PerformClick();
        }

        /// <summary>
        /// Returns the drop-down texts in menu order, so the assertions compare both content and
        /// order.
        /// </summary>
        static string[] Texts(DocLaun f, string menu)
        {
            return Ui.Get<ToolStripMenuItem>(f, menu).DropDownItems.Cast<ToolStripItem>().Select(x => x.Text).ToArray();
        }

        [Fact]
        public void ExtractEntryAddedEditedAndLaunchedAfterRestart()
        {
            Ui.Clean();
            // Under Mono the "standard program" of an executable file is the file itself.
            string ran = Path.Combine(Ui.Dir, "ran.txt");
            // The script leaves ran.txt behind when it runs, so the launch can be seen from
            // outside the program.
            Ui.Script("run.sh", "echo ran > '" + ran + "'");
            DocLaun f = Ui.Start();
            // The path is joined with '\' because the program splits paths at that character.
            Ui.Call(f, "AddDocumentGroups", (object)new[] { Ui.Dir + "\\run.sh" });

            Ui.Run(() => Click(f, "cm2AddShortcut"), d => {
                Ui.Press(d, "追加");
                Ui.Press(d, "保存");
                return true;
            });
            // The entry text carries the number 0000, a bracketed [0] and the document name
            // without extension.
            Assert.Equal(new[] { "0000[0] run" }, Texts(f, "meToolShortcut"));
            Ui.Run(() => Click(f, "meShortcutEdit"), d => {
                Ui.Find<ListView>(d, "lvShortcut").Items[0].Selected = true;
                Ui.Press(d, "編集");
                // Renames the selected entry. 更新 writes the change into the list and 保存 keeps it.
                Ui.Find<TextBox>(d, "txRegName").Text = "起動";
                Ui.Press(d, "更新");
                Ui.Press(d, "保存");
                return true;
            });
            Ui.Exit(f);

            f = Ui.Start();
            // After the restart only the new name shows, so the edit replaced the entry instead of
            // adding a second one.
            Assert.Equal(new[] { "0000[0] 起動" }, Texts(f, "meToolShortcut"));
            Ui.Get<ToolStripMenuItem>(f, "meToolShortcut").DropDownItems[0].PerformClick();
            // The file written by the script shows that the restored entry still points at run.sh.
            Assert.NotNull(Ui.WaitRead(ran));
            Ui.Exit(f);
        }

        [Fact]
        public void ProjectSavedFromFilterIsAppliedAfterRestart()
        {
            Ui.Clean();
            string[] docs = new[] { "a.txt", "b.png", "c.txt" }.Select(n => Path.Combine(Ui.Dir, n)).ToArray();
            foreach (string p in docs) File.WriteAllText(p, "x");
            DocLaun f = Ui.Start();
            CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clGroupBox");
            CheckedListBox exts = Ui.Get<CheckedListBox>(f, "clExtBox");
            // Unticks list item 1 before ticking 001:お気に入り. Pinning this down decides which groups
            // the next two registrations land in.
            groups.SetItemChecked(1, false);
            groups.SetItemChecked(groups.Items.IndexOf("001:お気に入り"), true);
            // a.txt and b.png are registered while 001 is ticked. c.txt is registered after 001 is
            // unticked, so it stays outside group 001.
            Ui.Call(f, "AddDocumentGroups", (object)docs.Take(2).Select(p => p.Replace('/', '\\')).ToArray());
            groups.SetItemChecked(groups.Items.IndexOf("001:お気に入り"), false);
            Ui.Call(f, "AddDocumentGroups", (object)new[] { docs[2].Replace('/', '\\') });
            // The filter to keep: groups 001 and 002, type 03:txt.
            groups.SetItemChecked(groups.Items.IndexOf("001:お気に入り"), true);
            groups.SetItemChecked(groups.Items.IndexOf("002:その他"), true);
            // Unticks extension item 0 so that 03:txt is the only type in the filter.
            exts.SetItemChecked(0, false);
            exts.SetItemChecked(exts.Items.IndexOf("03:txt"), true);

            // A right click on the プロジェクト menu opens the editor with the filter ticked.
            Ui.Run(() => Ui.Call(f, "meToolProject_MouseDown", f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)), d => {
                Ui.Find<TextBox>(d, "txProjectName").Text = "仕事";
                Ui.Press(d, "追加");
                // 追加 puts the named preset in the list and 保存 writes it, which makes it survive
                // the exit below.
                Ui.Press(d, "保存");
                return true;
            });
            Ui.Exit(f);

            f = Ui.Start();
            // The preset is numbered 00 and is the only item in the menu.
            Assert.Equal(new[] { "00: 仕事" }, Texts(f, "meToolProject"));
            Ui.Get<ToolStripMenuItem>(f, "meToolProject").DropDownItems[0].PerformClick();
            groups = Ui.Get<CheckedListBox>(f, "clGroupBox");
            exts = Ui.Get<CheckedListBox>(f, "clExtBox");
            Assert.Equal(new[] { "001:お気に入り", "002:その他" }, groups.CheckedItems.Cast<string>().ToArray());
            Assert.Equal(new[] { "03:txt" }, exts.CheckedItems.Cast<string>().ToArray());
            // Only a remains after filtering: b.png fails the txt filter, and c.txt was registered
            // outside group 001.
            Assert.Equal(new[] { "a" }, Ui.Get<ListView>(f, "lvDocView").Items.Cast<ListViewItem>().Select(x => x.SubItems[3].Text).ToArray());
            Ui.Exit(f);
        }
    }
}

/*
 * Drives five features through the form's own handlers, mostly called by name: a project chosen
 * from the プロジェクト menu, the project editor, the broken-link view, the Enter key in the No box of
 * the extension and group editors, and the easy link. Every test calls Ui.Clean and Ui.Start first
 * and Ui.Exit last. Documents are added through AddDocument followed by FilterView. Projects are
 * stored through the form's m_ProjMng and need ProjectSetup before the menu lists them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>Jobs that hung on a wrong join or slip: projects, the project editor, the broken-link view, the editors' No box, the easy link.</summary>
    public class MendTests
    {
        /// <summary>
        /// AddDocument gets two zeros and the paths. FilterView runs afterwards, outside the
        /// wrapped call, so the list is refiltered before a test reads it.
        /// </summary>
        static void Register(DocLaun f, params string[] paths)
        {
            Ui.Run(() => Ui.Call(f, "AddDocument", 0, 0, paths));
            Ui.Call(f, "FilterView");
        }

        /// <summary>Saves a project in the program's project list, as 保存・終了 of its editor does.</summary>
        static void AddProject(DocLaun f, string name, string groups, string exts)
        {
            // Groups and extensions are comma lists of numbers. An empty extension list is stored
            // as given.
            CProjectMng.structPROJECT pj = new CProjectMng.structPROJECT();
            pj.ProjectName = name;
            pj.GroupList = groups;
            pj.ExtList = exts;
            // The menu is not rebuilt here. The first test calls ProjectSetup itself before it
            // looks for the item.
            Ui.Get<CProjectMng>(f, "m_ProjMng").AddProjData(pj);
        }

        [Fact]
        public void ProjectOnPageOneChecksExactlyItsGroups()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            AddProject(f, "頁1", "101,102", "");
            Ui.Call(f, "ProjectSetup");
            ToolStripMenuItem menu = Ui.Get<ToolStripMenuItem>(f, "meToolProject");
            // Matches the item by the end of its text, since the menu puts a prefix before the
            // project name (after a restart the other file sees "00: 仕事").
            ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().First(x => x.Text.EndsWith("頁1"));

            Ui.Run(() => item.PerformClick());

            // Groups 101 and 102 are not on the first page, so choosing the project must switch
            // the page combo to index 1 as well as tick the groups.
            Assert.Equal(1, Ui.Get<ComboBox>(f, "cbGrpPage").SelectedIndex);
            CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clGroupBox");
            Assert.Equal(new[] { "101:お気に入り", "102:その他" }, groups.CheckedItems.Cast<string>().ToArray());
            Ui.Exit(f);
        }

        [Fact]
        public void ProjectEditorLoadsOneProjectAfterAnother()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            AddProject(f, "仕事", "001,002", "03");
            // A group list of " -1" stands for all groups: once loaded, ckGroupAll is ticked and
            // no single group is.
            AddProject(f, "写真", " -1", "02");
            string name = null;
            string[] groups = null, exts = null;
            bool all = false;

            Ui.Run(() => Ui.Get<ToolStripMenuItem>(f, "meProjectEdit").PerformClick(), d => {
                ListView lv = Ui.Find<ListView>(d, "lvProject");
                // Loads row 0 and then row 1 into the same dialog. Each row is unselected again so
                // that only one row is selected at each press, and whatever row 0 left behind must
                // be replaced by row 1.
                foreach (int row in new[] { 0, 1 })
                {
                    lv.Items[row].Selected = true;
                    Ui.Find<Button>(d, "btListItemEdit").PerformClick();
                    lv.Items[row].Selected = false;
                }
                name = Ui.Find<TextBox>(d, "txProjectName").Text;
                all = Ui.Find<CheckBox>(d, "ckGroupAll").Checked;
                groups = Ui.Find<CheckedListBox>(d, "clGroupBox").CheckedItems.Cast<string>().ToArray();
                exts = Ui.Find<CheckedListBox>(d, "clExtBox").CheckedItems.Cast<string>().ToArray();
                // Cancel, so the editor saves nothing that was loaded.
                Ui.Press(d, "キャンセル");
                return true;
            });

            Assert.Equal("写真", name);
            Assert.True(all);
            Assert.Empty(groups);
            Assert.Equal(new[] { "02:静止画" }, exts);
            Ui.Exit(f);
        }

        [Fact]
        public void BrokenLinkViewListsOnlyBrokenEntries()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string good = Ui.Doc("good.txt"), gone = Ui.Doc("gone.txt");
            Register(f, good, gone);
            File.Delete(gone);
            // With this flag off, several groups may be ticked together. The assertion below still
            // expects item 1 to come unticked.
            f.DocLaunCfgs.flgGroupOnlyOne = false;
            CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clGroupBox");

            groups.SetItemChecked(0, true);
            Ui.Call(f, "FilterView");

            Assert.False(groups.GetItemChecked(1));
            ListView lv = Ui.Get<ListView>(f, "lvDocView");
            // Column 3 holds the document name without its extension, so "gone.txt" shows as
            // "gone". The good file must not be listed.
            Assert.Equal(new[] { "gone" }, lv.Items.Cast<ListViewItem>().Select(x => x.SubItems[3].Text).ToArray());
            Ui.Exit(f);
        }

        [Fact]
        public void EnterInNoBoxWritesTheRow()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string row = null;
            Func<Form, bool> answer = d => {
                if (d is CExtDlg || d is CGroupDlg)
                {
                    bool ext = d is CExtDlg;
                    // The extension editor takes a two-digit No and the group editor a three-digit
                    // one, so one handler serves both dialogs.
                    Ui.Find<ComboBox>(d, "cbNo").Text = ext ? "05" : "005";
                    Ui.Find<TextBox>(d, ext ? "txExtLineName" : "txGroup").Text = "文書";
                    if (ext) Ui.Find<TextBox>(d, "txExtLine").Text = "doc";
                    // Sends Enter straight to the No combo's OnKeyPress, with no button pressed.
                    // The row must be written by that key alone.
                    Ui.Call(Ui.Find<ComboBox>(d, "cbNo"), "OnKeyPress", new KeyPressEventArgs('\r'));
                    row = Ui.Find<ListView>(d, ext ? "lvExtList" : "lvGroupList").Items[4].SubItems[1].Text;
                }
                return false;
            };

            Ui.Run(() => Ui.Call(f, "meExtEdit_Click", f, EventArgs.Empty), answer);
            Assert.Equal("文書", row);
            // Cleared so that the group check cannot pass on the value left by the extension
            // check.
            row = null;
            Ui.Run(() => Ui.Call(f, "meGroupEdit_Click", f, EventArgs.Empty), answer);
            Assert.Equal("文書", row);
            Ui.Exit(f);
        }

        [Fact]
        public void EasyLinkToMissingDocumentTellsTheUser()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string gone = Ui.Doc("gone.txt");
            Register(f, gone);
            File.Delete(gone);
            // The link is made for the selected row, and that row points at the file deleted
            // above.
            Ui.Get<ListView>(f, "lvDocView").Items[0].Selected = true;
            List<string> seen = new List<string>();

            Ui.Run(() => Ui.Call(f, "meMakeShortcutEasy_Click", f, EventArgs.Empty), null, seen);

            Assert.Contains(seen, s => s.Contains("アクセスできません") && s.Contains("gone.txt"));
            Ui.Exit(f);
        }
    }
}

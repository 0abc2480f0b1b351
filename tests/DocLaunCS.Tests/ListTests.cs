/*
 * Drives the main form's document list by reflection through the Ui helpers. Each test empties the
 * program folder, starts the form, registers documents into pages and groups, rebuilds the list
 * with FilterView and reads the rows of lvDocView back. Message boxes that handlers open are
 * answered by Ui.Run, and their texts are collected for the assertions. Ui.Exit writes the data
 * files, so each test starts with Ui.Clean to begin from a first start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    /// <summary>The document list: 追加登録, filters, group pages, sort, select all, path to clipboard, the 20-document limit.</summary>
    public class ListTests
    {
        static string[] Register(DocLaun f, int page, int grp, params string[] names)
        {
            // Ui.Doc creates each file under docs and returns its path written with '\', which is
            // the form AddDocument is given.
            string[] paths = names.Select(Ui.Doc).ToArray();
            Ui.Run(() => Ui.Call(f, "AddDocument", page, grp, paths));
            return paths;
        }

        /// <summary>Group and document name of each row, as the list shows them.</summary>
        static string[] Rows(DocLaun f)
        {
            // Joins the first three characters of column 1 (the group number) with the texts of
            // columns 3 and 4; in the first test, document a with メモ becomes 000:aメモ.
            return Ui.Get<ListView>(f, "lvDocView").Items.Cast<ListViewItem>()
                .Select(x => x.SubItems[1].Text.Substring(0, 3) + ":" + x.SubItems[3].Text + x.SubItems[4].Text).ToArray();
        }

        /// <summary>A left click on item i of a check list, as the control passes it on.</summary>
        static void Click(DocLaun f, string box, int i)
        {
            CheckedListBox cl = Ui.Get<CheckedListBox>(f, box);
            // The handler gets the press first, and only then does the check flip and the
            // selection move, the order a real click produces.
            Ui.Call(f, box + "_MouseDown", cl, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            cl.SetItemChecked(i, !cl.GetItemChecked(i));
            cl.SelectedIndex = i;
        }

        [Fact]
        public void AddRegistCopiesSelectedEntriesIntoGroupZero()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            Register(f, 0, 1, "a.txt");
            Register(f, 0, 2, "b.txt");
            CDocFileIO df = Ui.Get<CDocFileIO>(f, "df");
            // The expected rows show メモ only after a, the first document registered.
            f.SptUpdateAttEX(0, false, 0, 0, true, "メモ", false, "");
            f.DocLaunCfgs.flgGroupOnlyOne = false;
            CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clGroupBox");
            // Each selected row in a group of its own: Mono's list sort does not keep the order of
            // equal rows, and the handler walks the selection by position while it adds rows.
            for (int i = 2; i <= 4; i++) groups.SetItemChecked(i, true);
            // With groups 2 to 4 checked, the list holds a from group 1 and b from group 2.
            Ui.Call(f, "FilterView");
            Ui.Call(f, "meAllSelect_Click", f, EventArgs.Empty);
            List<string> seen = new List<string>();

            // Copies both selected rows into group 0, and a's メモ goes with it; the originals stay,
            // so four rows result.
            Ui.Run(() => Ui.Call(f, "meAddRegist_Click", f, EventArgs.Empty), null, seen);

            Assert.Contains(seen, s => s.Contains("グループに 2 件の ドキュメントを追加登録しました"));
            string[] rows = { "000:aメモ", "000:b", "001:aメモ", "002:b" };
            Assert.Equal(rows, Rows(f).OrderBy(x => x).ToArray());
            Ui.Call(f, "FilterView");       // read back from the data files
            Assert.Equal(rows, Rows(f).OrderBy(x => x).ToArray());

            // Every row is now either in group 0 or already has a copy there, so none of the four
            // is added and the total stays 4.
            seen.Clear();
            Ui.Call(f, "meAllSelect_Click", f, EventArgs.Empty);
            Ui.Run(() => Ui.Call(f, "meAddRegist_Click", f, EventArgs.Empty), null, seen);
            Assert.Contains(seen, s => s.Contains("4 件の ドキュメントは見つからないか、すでに"));
            Assert.Equal(4, df.GetTotalCount());
            Ui.Exit(f);
        }

        [Fact]
        public void ChecksPagesSortAndSelectAllShapeTheList()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            Register(f, 0, 0, "z.txt", "b.png");
            Register(f, 0, 1, "c.txt");
            Register(f, 1, 0, "d.txt");
            Ui.Call(f, "FilterView");

            // Index 3 of the extension box keeps only txt rows, so b.png drops out.
            Click(f, "clExtBox", 3);        // 03:txt
            Assert.Equal(new[] { "000:z", "001:c" }, Rows(f));
            Click(f, "clGroupBox", 2);      // 000:未設定
            Assert.Equal(new[] { "000:z" }, Rows(f));

            ComboBox page = Ui.Get<ComboBox>(f, "cbGrpPage");
            // Page 1 renumbers the groups from 100 and shows only d; back on page 0, the txt
            // filter still holds but the group check does not.
            page.SelectedIndex = 1;
            Assert.Equal("100:未設定", Ui.Get<CheckedListBox>(f, "clGroupBox").Items[2]);
            Assert.Equal(new[] { "100:d" }, Rows(f));
            page.SelectedIndex = 0;
            Assert.Equal(new[] { "000:z", "001:c" }, Rows(f));

            ListView lv = Ui.Get<ListView>(f, "lvDocView");
            // Sorting by column 3 puts c ahead of z.
            Ui.Call(f, "lvDocView_ColumnClick", lv, new ColumnClickEventArgs(3));
            Assert.Equal(new[] { "001:c", "000:z" }, Rows(f));
            Ui.Call(f, "meAllSelect_Click", f, EventArgs.Empty);
            Assert.Equal(2, lv.SelectedIndices.Count);
            Ui.Exit(f);
        }

        [Fact]
        public void ClipboardCopyHandsOnePathPerLine()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string[] paths = Register(f, 0, 0, "a.txt", "b.txt");
            Ui.Call(f, "FilterView");
            // Selects the rows directly, without the select-all handler.
            foreach (ListViewItem it in Ui.Get<ListView>(f, "lvDocView").Items) it.Selected = true;

            Ui.Call(f, "meClipBoardCopy_Click", f, EventArgs.Empty);

            // Rows of one group come in no fixed order under Mono, so the lines are compared sorted.
            string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Each path ends with \r\n, so the split leaves one empty item, which sorts first.
            Assert.Equal(new[] { "", paths[0], paths[1] }, lines.OrderBy(x => x).ToArray());
            Ui.Exit(f);
        }

        [Fact]
        public void UnregisteredCopyStopsAtTwentyDocumentsAndSaysSo()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            string[] paths = Enumerable.Range(1, 21).Select(i => Ui.Doc("f" + i + ".txt")).ToArray();
            List<string> seen = new List<string>();

            // Twenty-one paths at once; registration stops at twenty and shows the over-limit
            // message, and both the data and the list hold twenty.
            Ui.Run(() => Ui.Call(f, "AddDocumentGroups", (object)paths), null, seen);

            Assert.Contains(seen, s => s.Contains("ドキュメントの登録可能件数をオーバーしました"));
            Assert.Equal(20, Ui.Get<CDocFileIO>(f, "df").GetTotalCount());
            Assert.Equal(20, Ui.Get<ListView>(f, "lvDocView").Items.Count);
            Ui.Exit(f);
        }
    }
}

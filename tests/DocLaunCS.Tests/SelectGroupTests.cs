/*
 * Registers one document while groups 003 and 005 are both ticked, which makes the program ask
 * which groups to use. Cancel in that dialog adds nothing. OK with both ticked adds one
 * registration in each group and none in 000. Counts are taken with PickupGpReg over a single
 * group.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class SelectGroupTests
    {
        static int CountIn(CDocFileIO df, int grp)
        {
            // A buffer of 4000 slots is passed by ref. The test uses only the returned count.
            int[] regs = new int[4000];
            return df.PickupGpReg(0, 1, new int[] { grp }, ref regs);
        }

        [Fact]
        public void TwoCheckedGroupsAskWhichAndRegisterIntoEachChosenOne()
        {
            Ui.Clean();
            string doc = Path.Combine(Ui.Dir, "memo.txt");
            File.WriteAllText(doc, "x");
            DocLaun f = Ui.Start();
            f.GroupInfo[3] = "資料";
            f.GroupInfo[5] = "議事録";
            // SetupGroup rebuilds the list after the two names are set, so it shows "003:資料" and
            // "005:議事録".
            f.SetupGroup();
            CheckedListBox box = Ui.Get<CheckedListBox>(f, "clGroupBox");
            box.SetItemChecked(box.Items.IndexOf("003:資料"), true);
            box.SetItemChecked(box.Items.IndexOf("005:議事録"), true);
            CDocFileIO df = Ui.Get<CDocFileIO>(f, "df");
            List<string> seen = new List<string>();

            Ui.Run(() => Ui.Call(f, "AddDocumentGroups", (object)new[] { doc }),
                form => {
                    CheckedListBox cl = Ui.Find<CheckedListBox>(form, "clGroup");
                    cl.SetItemChecked(1, true);
                    cl.SetItemChecked(2, true);
                    Ui.Press(form, "キャンセル");
                    return true;
                }, seen);
            Assert.Contains("登録グループの選択|", seen);
            // After Cancel the total stays zero.
            Assert.Equal(0, df.GetTotalCount());

            List<string> lines = new List<string>();
            Ui.Run(() => Ui.Call(f, "AddDocumentGroups", (object)new[] { doc }), form => {
                CheckedListBox cl = Ui.Find<CheckedListBox>(form, "clGroup");
                foreach (object o in cl.Items) lines.Add((string)o);
                cl.SetItemChecked(1, true);
                cl.SetItemChecked(2, true);
                Ui.Press(form, "OK");
                return true;
            });
            // The dialog lists group 000 first and then only the two ticked groups, so items 1 and
            // 2 are 003 and 005.
            Assert.Equal(new[] { "000:" + f.GroupInfo[0], "003:資料", "005:議事録" }, lines);
            Assert.Equal(1, CountIn(df, 3));
            Assert.Equal(1, CountIn(df, 5));
            // Group 000 gets nothing, because the document went only into the chosen groups.
            Assert.Equal(0, CountIn(df, 0));
            Ui.Exit(f);
        }
    }
}

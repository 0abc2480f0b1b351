/*
 * Drives the settings dialog from its menu handler and checks the result in the open window and
 * after a fresh start. OK renames page 1, hides empty group slots by unticking ckGroupBoxDisp, and
 * stores a title holding %port%. キャンセル leaves the first-start values. Each test begins with
 * Ui.Clean, so those values are what a first start writes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class CfgDlgTests
    {
        // 環境→環境設定 as the menu runs it; the dialog is answered by typing a page name and a
        // title and pressing the given button.
        static void Edit(DocLaun f, string button)
        {
            Ui.Run(() => Ui.Call(f, "meConfig_Click", f, EventArgs.Empty), dlg =>
            {
                // Any other window shown while the menu runs gets false here and is left to
                // Ui.Run.
                if (dlg.Name != "CCfgDlg") return false;
                Ui.Find<TextBox>(dlg, "txGrpName1").Text = "設計資料";
                Ui.Find<TextBox>(dlg, "txTitle").Text = "DocLaun %port%";
                Ui.Find<CheckBox>(dlg, "ckGroupBoxDisp").Checked = false;
                Ui.Press(dlg, button);
                return true;
            });
        }

        [Fact]
        public void OkChangesPageNameAndTitleKeptOverRestart()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clGroupBox");
            Assert.Contains("003:", groups.Items.Cast<string>());    // empty slots listed, as set at first start
            Edit(f, "OK");
            structCFG cfg = f.DocLaunCfgs;
            // With ckGroupBoxDisp unticked, empty slots such as 003 drop out of the list.
            Assert.DoesNotContain("003:", groups.Items.Cast<string>());
            Assert.Equal("設計資料", cfg.GrpName[1]);
            Assert.Equal("設計資料", Ui.Get<ComboBox>(f, "cbGrpPage").Items[1]);
            Ui.Exit(f);

            f = Ui.Start();
            Assert.Equal("設計資料", Ui.Get<ComboBox>(f, "cbGrpPage").Items[1]);
            // The typed %port% comes back replaced, so the window text is not the text that was
            // typed.
            Assert.Equal("DocLaun 9913", f.Text);
            Ui.Exit(f);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            Edit(f, "キャンセル");
            structCFG cfg = f.DocLaunCfgs;
            Assert.Equal("第１グループ", cfg.GrpName[1]);
            Assert.Equal("DocLaunCS ドック・ラン", cfg.TitleName);
            Ui.Exit(f);
        }
    }
}

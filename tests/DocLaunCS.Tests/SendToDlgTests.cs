using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class SendToDlgTests
    {
        /// <summary>
        /// Opens 転送先名の登録・編集 and, in the dialog, writes each (No, name, folder) into
        /// its row, then presses the button named by press.
        /// </summary>
        static void EditSendTo(DocLaun f, string press, List<string> seen, params string[][] rows)
        {
            Ui.Run(() => Ui.Call(f, "meSendToEdit_Click", f, EventArgs.Empty), d => {
                if (!(d is CSendToDlg)) return false;
                foreach (string[] r in rows)
                {
                    Ui.Find<ComboBox>(d, "cbNo").Text = r[0];
                    Ui.Find<TextBox>(d, "txSendName").Text = r[1];
                    Ui.Find<TextBox>(d, "txSendFolder").Text = r[2];
                    Ui.Press(d, "書出し");
                }
                Ui.Press(d, press);
                return true;
            }, seen);
        }

        static List<string> ComboItems(DocLaun f)
        {
            return Ui.Get<ToolStripComboBox>(f, "cbToolSendTo").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        [Fact]
        public void EntryAddedInDialogShowsInToolbarAndSurvivesRestart()
        {
            Ui.Clean();
            string dest = Path.Combine(Ui.Dir, "送り先");
            Directory.CreateDirectory(dest);
            DocLaun f = Ui.Start();

            // Cancel leaves the shared array alone.
            EditSendTo(f, "キャンセル", null, new[] { "00", "資料", dest });
            Assert.Equal("", f.SendInfo[0]);

            // A '|' in the name is refused (readers need exactly two parts); slot 0 is a real slot.
            List<string> seen = new List<string>();
            EditSendTo(f, "保存", seen, new[] { "01", "資|料", dest }, new[] { "00", "資料", dest });
            Assert.Contains(seen, s => s.Contains("は使えません"));
            Assert.Equal("", f.SendInfo[1]);
            Assert.Equal("資料|" + dest, f.SendInfo[0]);
            Assert.Contains("00:資料", ComboItems(f));
            Ui.Exit(f);

            f = Ui.Start();
            Assert.Contains("00:資料", ComboItems(f));
            Ui.Exit(f);
        }
    }
}

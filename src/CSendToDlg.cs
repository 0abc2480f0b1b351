/*
 * Loads the 100 slots into a list and a number box. Rows can be copied into the edit boxes by the
 * ↑ button or a double-click, and the ↓ button writes the boxes back to the row whose number is
 * given. The delete button blanks the selected rows. All changes live only in the list until OK
 * rebuilds every slot from it, row i going to slot i.
 */
using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    /// <summary>
    /// 転送先名の登録・編集. Edits pfm.SendInfo[0..99] ("name|folder" or "") in the list and
    /// writes the slots back only on OK; pfm.RetDlg is 0 after OK and -1 otherwise.
    /// </summary>
    public partial class CSendToDlg : Form
    {
        public DocLaun pfm;

        public CSendToDlg()
        {
            InitializeComponent();
        }

        private void CSendToDlg_Load(object sender, EventArgs e)
        {
            pfm.RetDlg = -1;
            // Row i of the list and item i of the No box both hold slot i (slot 0 included).
            for (int i = 0; i < 100; i++)
            {
                // Two-digit numbers give "00" to "99", e.g. 7 becomes "07", which int.TryParse
                // later reads back as 7.
                string sno = string.Format("{0:d2}", i);
                cbNo.Items.Add(sno);
                // An empty slot splits into one empty part, so both columns show empty. Every
                // SendInfo entry must be non-null, since Split is called on each.
                string[] parts = pfm.SendInfo[i].Split('|');
                ListViewItem li = new ListViewItem(sno);
                li.SubItems.Add(parts[0]);
                li.SubItems.Add(parts.Length > 1 ? parts[1] : "");
                lvSendList.Items.Add(li);
            }
            // The dialog opens at the main window's position, 32 pixels lower.
            this.Left = pfm.Left;
            this.Top = pfm.Top + 32;  //ずらす
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            if (lvSendList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("リストから選択がなされていません。", "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With several rows selected, only the first is copied.
            int i = lvSendList.SelectedIndices[0];
            cbNo.Text = lvSendList.Items[i].SubItems[0].Text;
            txSendName.Text = lvSendList.Items[i].SubItems[1].Text;
            txSendFolder.Text = lvSendList.Items[i].SubItems[2].Text;
        }

        /// <summary>
        /// Writes the boxes into the row chosen by No. Name and folder must both be given and
        /// hold no '|', because every reader splits the entry on '|' into exactly two parts.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            int iNo;
            string s;
            // The number box can be typed into, so its text is checked for a whole number from 0
            // to 99 before it is used as a row index.
            if (!int.TryParse(cbNo.Text, out iNo) || iNo < 0 || iNo >= 100)
            {
                s = "編集ボックスの No部は数字で、００～９９の範囲です";
                MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = txSendName.Text.Trim();
            string folder = txSendFolder.Text.Trim();
            if (name.Length == 0 || folder.Length == 0)
            {
                s = "転送先名と転送先フォルダの両方を指定してください";
                MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (name.Contains("|") || folder.Contains("|"))
            {
                s = "転送先名・転送先フォルダに | (縦棒) は使えません";
                MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Row iNo holds slot iNo because rows were added in slot order at load.
            lvSendList.Items[iNo].SubItems[1].Text = name;
            lvSendList.Items[iNo].SubItems[2].Text = folder;
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "転送先フォルダを指定してください。";
            if (System.IO.Directory.Exists(txSendFolder.Text))
            {
                folderBrowserDialog1.SelectedPath = txSendFolder.Text;
            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txSendFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            // Selected rows are blanked but stay in the list, keeping their numbers.
            foreach (int i in lvSendList.SelectedIndices)
            {
                lvSendList.Items[i].SubItems[1].Text = "";
                lvSendList.Items[i].SubItems[2].Text = "";
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 100; i++)
            {
                ListViewItem li = lvSendList.Items[i];
                // A row with an empty name becomes "" even if its folder column has text. Name "A"
                // with folder "D:\B" becomes "A|D:\B".
                pfm.SendInfo[i] = li.SubItems[1].Text.Length > 0 ? li.SubItems[1].Text + "|" + li.SubItems[2].Text : "";
            }
            pfm.RetDlg = 0;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

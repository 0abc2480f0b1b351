/*
 * Shows GroupCount group names as a checked list, each pre-checked from GroupCheck, and on OK
 * copies the checks back and returns DialogResult.OK. GroupMsg and GroupCheck must hold at least
 * GroupCount entries before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DocLaunCS
{
    /// <summary>
    /// 登録先グループの選択
    /// </summary>
    public partial class CSelectGroupDlg : Form
    {
        public int LeftPos = -1;
        public int TopPos = -1;
        public int GroupCount;
        public string[] GroupMsg;
        /// <summary>
        /// The caller's own array; OK writes the check of line i into GroupCheck[i].
        /// </summary>
        public bool[] GroupCheck;

        public CSelectGroupDlg()
        {
            InitializeComponent();
        }

        private void CSelectGroupDlg_Load(object sender, EventArgs e)
        {
            clGroup.Items.Clear();
            for (int i = 0; i < GroupCount; i++)
            {
                clGroup.Items.Add(GroupMsg[i], GroupCheck[i]);
            }
            // Without a saved position the dialog is centred on the primary screen, e.g. a
            // 1920-wide screen and a 392-wide form gives Left (1920 - 392) / 2 = 764.
            if (LeftPos >= 0 && TopPos >= 0)
            {
                this.Left = LeftPos;
                this.Top = TopPos;
            }
            else
            {
                Rectangle a = Screen.PrimaryScreen.Bounds;
                this.Left = (a.Width - this.Width) / 2;
                this.Top = (a.Height - this.Height) / 2;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GroupCount; i++)
            {
                GroupCheck[i] = clGroup.GetItemChecked(i);
            }
            // Cancel leaves GroupCheck as it was.
            DialogResult = DialogResult.OK;
        }
    }
}

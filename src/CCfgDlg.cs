/*
 * Edits the launcher's settings on a private copy. The caller sets pfm, SelfPath and Cfgs before
 * showing the form, because the Load handler reads all three to fill the controls. Stored numbers,
 * tool indexes and size indexes that fall out of range are pulled into range on the way in. OK
 * requires a non-blank name for each of the four group pages, then writes every control back into
 * the copy, stores it as pfm.DocLaunCfgs and sets pfm.RetDlg to 0 before closing. Cancel only
 * closes.
 */
using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CCfgDlg : Form
    {
        /// <summary>
        /// The DocLaun whose DocLaunCfgs and RetDlg this dialog writes; both Load and OK
        /// dereference it, so it must be set before the form is shown.
        /// </summary>
        public DocLaun pfm;
        /// <summary>
        /// Handed to CGroupIO so each page's group names can be read for the default-group lists.
        /// </summary>
        public string SelfPath = "";

        /// <summary>
        /// The struct is copied, but its arrays would still be the caller's own; they are copied
        /// too so that edits made before a Cancel never reach pfm.DocLaunCfgs.
        /// </summary>
        public structCFG Cfgs
        {
            set
            {
                m_Cfgs = value;
                // Clone is called on each array directly, so all three must be non-null in the
                // value being assigned.
                m_Cfgs.GrpName = (string[])value.GrpName.Clone();
                m_Cfgs.GrpDefnum = (int[])value.GrpDefnum.Clone();
                m_Cfgs.CommMsg = (string[])value.CommMsg.Clone();
            }
        }

        private structCFG m_Cfgs;
        private TextBox[] m_txGrpName;
        private ComboBox[] m_cbGrpDef;

        public CCfgDlg()
        {
            InitializeComponent();
            // Index i of both arrays is group page i. Load and OK loop to m_txGrpName.Length, so
            // GrpName and GrpDefnum need at least four entries.
            m_txGrpName = new TextBox[] { txGrpName0, txGrpName1, txGrpName2, txGrpName3 };
            m_cbGrpDef = new ComboBox[] { cbGrpDef0, cbGrpDef1, cbGrpDef2, cbGrpDef3 };
        }

        private void CCfgDlg_Load(object sender, EventArgs e)
        {
            // The caller reads its own RetDlg after the dialog closes; only OK sets it to 0.
            pfm.RetDlg = -1;
            // 表示
            txTitle.Text = m_Cfgs.TitleName;
            SetNum(nuCont1, m_Cfgs.Cont1Distance);
            SetNum(nuCont2, m_Cfgs.Cont2Distance);
            SetNum(nuWidthSendTo, m_Cfgs.widthSendTo);
            ckGroupBoxDisp.Checked = m_Cfgs.flgGroupBoxDisp;
            // グループページ
            for (int page = 0; page < m_txGrpName.Length; page++)
            {
                m_txGrpName[page].Text = m_Cfgs.GrpName[page];
                SetupGrpDef(page);
            }
            // 起動・終了
            SetNum(nuStartDoc, m_Cfgs.StartDocNum);
            SetTool(cbStartTool, m_Cfgs.StartToolNum);
            SetNum(nuEndDoc, m_Cfgs.EndDocNum);
            SetTool(cbEndTool, m_Cfgs.EndToolNum);
            SetNum(nuExitTimer, m_Cfgs.cntExitTimer);
            // 受信設備
            ckRxAcc.Checked = m_Cfgs.flgRxAccSw;
            SetNum(nuPort, m_Cfgs.PortNum);
            txAddr.Text = m_Cfgs.addrNetGroup;
            ckNetGroupEx.Checked = m_Cfgs.swNetGroupEx;
            txAddrEx.Text = m_Cfgs.addrNetGroupEx;
            ckMsgAcc.Checked = m_Cfgs.flgMsgAccSw;
            ckActionAcc.Checked = m_Cfgs.flgActionAccSw;
            ckMsgTop.Checked = m_Cfgs.flgMsgTopSw;
            ckMsgTimer.Checked = (m_Cfgs.MsgDlgTimerSw == 1);
            SetNum(nuMsgSecond, m_Cfgs.MsgDlgTimerSecond);
            // ファイル管理
            ckExFileMg.Checked = m_Cfgs.swExFileMg;
            txExName.Text = m_Cfgs.nameExFileMg;
            txExPath.Text = m_Cfgs.pathExFileMg;
            // Only 0 to 2 are used as an index; any other stored value selects item 0.
            cbExSize.SelectedIndex = (m_Cfgs.sizeExFileMg >= 0 && m_Cfgs.sizeExFileMg <= 2) ? m_Cfgs.sizeExFileMg : 0;
            // 転送・リンク
            SetNum(nuSendFile, m_Cfgs.sizeSendLevelFile);
            SetNum(nuSendFolder, m_Cfgs.sizeSendLevelFolder);
            ckDeleteReadonly.Checked = m_Cfgs.FlgDeleteReadonly;
            ckAddName.Checked = m_Cfgs.FlgAddName;
        }

        // A value outside the box's range would throw, so it is shown at the nearest end.
        private void SetNum(NumericUpDown nu, int val)
        {
            nu.Value = Math.Max(nu.Minimum, Math.Min(nu.Maximum, val));
        }

        // Items are tools -1 (なし) to 4, so item index = tool + 1.
        private void SetTool(ComboBox cb, int tool)
        {
            // For example, tool 2 selects item 3, while 9 or -5 selects item 0, the same item as
            // -1.
            cb.SelectedIndex = (tool >= -1 && tool <= 4) ? tool + 1 : 0;
        }

        /// <summary>
        /// Lists "-1" and the named groups of the page, numbered as the main list shows them
        /// (page * 100 + group); a default group whose name is now empty is kept as its own item.
        /// </summary>
        private void SetupGrpDef(int page)
        {
            ComboBox cb = m_cbGrpDef[page];
            int def = m_Cfgs.GrpDefnum[page];
            CGroupIO gr = new CGroupIO(SelfPath);
            // The loop below reads GrpInfo[0] to GrpInfo[99], one entry for each group number
            // within the page.
            gr.GrpFileRead(page);
            cb.Items.Clear();
            cb.Items.Add("-1:全グループ表示");
            // If def is -1 or outside 0 to 99, no group matches, and this -1 item stays selected.
            cb.SelectedIndex = 0;
            for (int i = 0; i < 100; i++)
            {
                if (gr.GrpInfo[i].Length > 0 || i == def)
                {
                    // For example, group 5 on page 2 named "A" is listed as "205:A".
                    cb.Items.Add(string.Format("{0:d3}:{1}", i + page * 100, gr.GrpInfo[i]));
                    if (i == def) { cb.SelectedIndex = cb.Items.Count - 1; }
                }
            }
        }

        private void btExPath_Click(object sender, EventArgs e)
        {
            // The chosen file replaces the path only if the user confirms the file dialog.
            openFileDialog1.FileName = txExPath.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txExPath.Text = openFileDialog1.FileName;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int page;
            for (page = 0; page < m_txGrpName.Length; page++)
            {
                // A name made only of spaces counts as empty; the dialog stays open and nothing is
                // saved.
                if (m_txGrpName[page].Text.Trim().Length == 0)
                {
                    tabControl1.SelectedTab = tpGroup;
                    MessageBox.Show(string.Format("ページ{0}の名前を入力してください。", page),
                        "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            m_Cfgs.TitleName = txTitle.Text;
            m_Cfgs.Cont1Distance = (int)nuCont1.Value;
            m_Cfgs.Cont2Distance = (int)nuCont2.Value;
            m_Cfgs.widthSendTo = (int)nuWidthSendTo.Value;
            m_Cfgs.flgGroupBoxDisp = ckGroupBoxDisp.Checked;
            for (page = 0; page < m_txGrpName.Length; page++)
            {
                m_Cfgs.GrpName[page] = m_txGrpName[page].Text;
                string item = (string)m_cbGrpDef[page].SelectedItem;
                // The number before the colon is parsed back, so "205:A" gives 205, which % 100
                // stores as group 5. "-1:..." stays -1.
                int num = Convert.ToInt32(item.Substring(0, item.IndexOf(':')));
                m_Cfgs.GrpDefnum[page] = (num < 0) ? -1 : num % 100;
            }
            m_Cfgs.StartDocNum = (int)nuStartDoc.Value;
            // This reverses SetTool: item 0 gives -1, and item 5 gives 4.
            m_Cfgs.StartToolNum = cbStartTool.SelectedIndex - 1;
            m_Cfgs.EndDocNum = (int)nuEndDoc.Value;
            m_Cfgs.EndToolNum = cbEndTool.SelectedIndex - 1;
            m_Cfgs.cntExitTimer = (int)nuExitTimer.Value;
            m_Cfgs.flgRxAccSw = ckRxAcc.Checked;
            m_Cfgs.PortNum = (int)nuPort.Value;
            m_Cfgs.addrNetGroup = txAddr.Text;
            m_Cfgs.swNetGroupEx = ckNetGroupEx.Checked;
            m_Cfgs.addrNetGroupEx = txAddrEx.Text;
            m_Cfgs.flgMsgAccSw = ckMsgAcc.Checked;
            m_Cfgs.flgActionAccSw = ckActionAcc.Checked;
            m_Cfgs.flgMsgTopSw = ckMsgTop.Checked;
            // Stored as 1 or 0 to match the == 1 test in Load.
            m_Cfgs.MsgDlgTimerSw = ckMsgTimer.Checked ? 1 : 0;
            m_Cfgs.MsgDlgTimerSecond = (int)nuMsgSecond.Value;
            m_Cfgs.swExFileMg = ckExFileMg.Checked;
            m_Cfgs.nameExFileMg = txExName.Text;
            m_Cfgs.pathExFileMg = txExPath.Text;
            m_Cfgs.sizeExFileMg = cbExSize.SelectedIndex;
            m_Cfgs.sizeSendLevelFile = (int)nuSendFile.Value;
            m_Cfgs.sizeSendLevelFolder = (int)nuSendFolder.Value;
            m_Cfgs.FlgDeleteReadonly = ckDeleteReadonly.Checked;
            m_Cfgs.FlgAddName = ckAddName.Checked;
            // The caller's settings are replaced only at this point, by the copy whose arrays were
            // cloned when Cfgs was set.
            pfm.DocLaunCfgs = m_Cfgs;
            pfm.RetDlg = 0;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // RetDlg keeps the -1 set in Load, and the edits held in m_Cfgs are not passed on.
            this.Close();
        }
    }
}

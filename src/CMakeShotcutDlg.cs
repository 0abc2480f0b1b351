/*
 * Collects the settings for one shortcut. The caller fills the setter properties before showing
 * the form, Load copies them into the controls, and the OK handler writes the controls back into
 * the same fields, which the caller then reads through ShotcutName, MakePos, MakeFolder and
 * ToolPos. The location is coded as MakePos 0 (desktop), 1 (typed or browsed folder) or 2 (a
 * send-to entry), and the tool as ToolPos 0 to 4. Send-to entries come from SendInfo as
 * "label|folder" strings indexed 0 to 99. The combo box shows each entry's index and label, and OK
 * turns the chosen index back into its folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CMakeShotcutDlg : Form
    {
        /// <summary>
        /// Load moves the form only when both this and m_TopPos are 0 or more; the default -1 keeps
        /// the designer's position.
        /// </summary>
        private int m_LeftPos = -1;
        private int m_TopPos = -1;
        private string m_DocumentName = "";
        private string m_ExtName = "";
        private string m_ShotcutName = "";
        private string m_MakeFolder = "";
        private string m_ToolName1 = "";
        private string m_ToolName2 = "";
        private string m_ToolName3 = "";
        private string m_ToolName4 = "";
        private bool m_FlgAddName = true;
        /// <summary>
        /// SetupSendTo reads the Length of every entry from 0 to 99, so the array needs 100
        /// non-null strings by the time the form loads.
        /// </summary>
        private string[] m_SendInfo = new string[100];
        private string m_AddName = "へのショートカット";
        private int m_MakePos = 0;
        private int m_ToolPos = 0;
        public CMakeShotcutDlg()
        {
            InitializeComponent();
        }

        private void CMakeShotcutDlg_Load(object sender, EventArgs e)
        {
            if (m_TopPos >= 0 && m_LeftPos >= 0)
            {
                this.Left = m_LeftPos;
                this.Top = m_TopPos;
            }
            txDocument.Text = m_DocumentName;
            txExt.Text = m_ExtName;
            // With the flag true and a document named memo, the name box starts as memo followed
            // by m_AddName; with it false, just memo.
            if (m_FlgAddName == true)
            {
                txShotcutName.Text = m_DocumentName + m_AddName;
            }
            else
            {
                txShotcutName.Text = m_DocumentName;
            }
            // Clears all three location buttons first, so only the one chosen below ends up
            // checked.
            ResetMakePos();
            if (m_MakePos == 1)
            {
                rbMakeFolder.Checked = true;
            }
            else if (m_MakePos == 2)//転送先で指定
            {
                // A send-to choice that already has a folder is shown as the folder option, with
                // that path in txMakeFolder. Only an empty folder leaves the send-to option
                // checked, and the combo box always starts at its prompt item.
                if (m_MakeFolder.Length > 0)
                {
                    rbMakeFolder.Checked = true;
                }else
                {
                    rbSendTo.Checked = true;
                }
            }
            else
            {
                rbDesktop.Checked = true;
            }
            txMakeFolder.Text = m_MakeFolder;
            // Any m_ToolPos outside 0 to 4 leaves every tool button unchecked.
            ResetToolPos();
            switch (m_ToolPos)
            {
                case 0:
                    rbZero.Checked = true;
                    break;
                case 1:
                    rbOne.Checked = true;
                    break;
                case 2:
                    rbTwo.Checked = true;
                    break;
                case 3:
                    rbThree.Checked = true;
                    break;
                case 4:
                    rbFour.Checked = true;
                    break;
                default:
                    break;
            }
            txOne.Text = m_ToolName1;
            txTwo.Text = m_ToolName2;
            txThree.Text = m_ToolName3;
            txFour.Text = m_ToolName4;
            SetupSendTo();
        }

        private void ResetMakePos()
        {
            rbDesktop.Checked = false;
            rbMakeFolder.Checked = false;
            rbSendTo.Checked = false;
        }
        private void ResetToolPos()
        {
            rbZero.Checked = false;
            rbOne.Checked = false;
            rbTwo.Checked = false;
            rbThree.Checked = false;
            rbFour.Checked = false;
        }

        /// <summary>
        /// Returns the folder part of send-to entry ItemNum. It returns an empty string when the
        /// index is outside 0 to 99 or the entry does not split into exactly two parts; for "A|B"
        /// it returns B.
        /// </summary>
        private string GetMakeFolder(
            int ItemNum)//IN
        {
            string Info = "";
            if (ItemNum >= 0 && ItemNum < 100)
            {
                string str = m_SendInfo[ItemNum];
                string[] EachItem = str.Split('|');
                if (EachItem.Length == 2)
                {
                    Info = EachItem[1];
                }
            }
            return Info;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            m_ShotcutName = txShotcutName.Text;
            if (rbMakeFolder.Checked == true)
            {
                m_MakePos = 1;
                m_MakeFolder = txMakeFolder.Text;
            }
            else if (rbSendTo.Checked == true)
            {
                m_MakePos = 2;
               // Items start with the two-digit index written by SetupSendTo, so "07:..." yields
               // 7. The prompt item starts with "-1", which GetMakeFolder rejects, giving an empty
               // folder.
               int iPos = Convert.ToInt32(cbSendTo.Text.Substring(0 , 2));
                m_MakeFolder = GetMakeFolder(iPos);//転送先
            }
            else
            {
                m_MakePos = 0;
                m_MakeFolder = "";
            }
            // These checks do not reset m_ToolPos, so when no tool button is checked the caller's
            // value stays; a caller value of 7 comes back as 7.
            if (rbZero.Checked == true)
            {
                m_ToolPos = 0;
            }
            if (rbOne.Checked == true)
            {
                m_ToolPos = 1;
            }
            if (rbTwo.Checked == true)
            {
                m_ToolPos = 2;
            }
            if (rbThree.Checked == true)
            {
                m_ToolPos = 3;
            }
            if (rbFour.Checked == true)
            {
                m_ToolPos = 4;
            }

            // Cancel leaves every field as the caller set it, so the result properties are only
            // meaningful after this OK path.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btMakeFolder_Click(object sender, EventArgs e)
        {
            // Reset clears settings left from an earlier browse. The current text is preselected
            // only if it names an existing folder.
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.Description = "ショートカット作成先フォルダを指定してください。";
            if (txMakeFolder.Text.Length > 0 && System.IO.Directory.Exists(txMakeFolder.Text) == true)
            {
                folderBrowserDialog1.SelectedPath = txMakeFolder.Text;
            }
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txMakeFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        //作成場所に、フォルダのドラッグを受けつける
        private void txMakeFolder_DragEnter(object sender, DragEventArgs e)
        {
            ProcDragEnter(e);
        }

        //作成場所に　フォルダをドロップで受け付け
        private void txMakeFolder_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped item is used, and only when it is an existing directory; a
            // dropped file leaves the text unchanged.
            string[] sAry = (string[])e.Data.GetData(DataFormats.FileDrop);
            int fCnt = sAry.GetLength(0);
            if (fCnt > 0 && System.IO.Directory.Exists(sAry[0]) == true)
            {
                txMakeFolder.Text = sAry[0];
            }
        }

        /// <summary>
        /// Shows a copy cursor for file-drop data and refuses anything else, so the drop handler
        /// only receives file lists.
        /// </summary>
        private void ProcDragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        //転送先からのファイル作成場所のセットアップ
        private void SetupSendTo()
        {
            // Rebuilds the list each time. Item 0 is the -1 prompt, followed by one item per
            // non-empty entry whose label part is not empty, written as a two-digit index and the
            // label; entry 3 holding "A|B" shows as "03:A".
            cbSendTo.Items.Clear();
            int i;
            string w_Str = "転送先を指定";
            cbSendTo.Items.Add(String.Format("{0:d}:{1}",-1 , w_Str));
            for (i = 0; i < 100; i++)
            {
                if (m_SendInfo[i].Length > 0)
                {
                    string str = m_SendInfo[i];
                    string[] EachItem = str.Split('|');
                    if (EachItem[0].Length > 0)
                    {
                        cbSendTo.Items.Add(String.Format("{0:d2}:{1}", i , EachItem[0]));
                    }
                }
            }
            cbSendTo.SelectedIndex = 0;
        }
        /// <summary>
        /// Setter-only inputs are read by Load, so they take effect only if set before the form is
        /// shown.
        /// </summary>
        public int LeftPos
        {
            set { m_LeftPos = value; }
        }

        public int TopPos
        {
            set { m_TopPos = value; }
        }
        public string DocumentName
        {
            set { m_DocumentName = value; }
        }

        public string ExtName
        {
            set { m_ExtName = value;}
        }

        /// <summary>
        /// This is read back after OK. Setting it changes nothing on screen, because Load builds
        /// the name from the document name instead.
        /// </summary>
        public string ShotcutName
        {
            get { return m_ShotcutName; }
            set { m_ShotcutName = value; }
        }
        /// <summary>
        /// Serves both as the input for which location button Load checks and as the result written
        /// by OK.
        /// </summary>
        public int MakePos
        {
            get { return m_MakePos; }
            set { m_MakePos = value; }
        }
        public string MakeFolder
        {
            get { return m_MakeFolder; }
            set { m_MakeFolder = value; }
        }
        public int ToolPos
        {
            get { return m_ToolPos; }
            set { m_ToolPos = value; }
        }
        public string ToolName1
        {
            set { m_ToolName1 = value; }
        }
        public string ToolName2
        {
            set { m_ToolName2 = value; }
        }
        public string ToolName3
        {
            set { m_ToolName3 = value; }
        }
        public string ToolName4
        {
            set { m_ToolName4 = value; }
        }
        public bool FlgAddName
        {
            set { m_FlgAddName = value; }
        }
        //転送先のリスト読み込み
        public string[] SendInfo
        {
            // Replaces the default array. SetupSendTo indexes every entry from 0 to 99, so the new
            // array needs at least 100 non-null entries.
            set { m_SendInfo = value; }
        }
    }
}

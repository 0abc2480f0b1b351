/*
 * Edits the tool settings linked to one extension, RefExt. On load, pfm fills m_Tool with four
 * tools of six settings each, and the combo box chooses which tool's column appears in the edit
 * boxes. Before another column is shown, the boxes are copied back into the current one, so edits
 * to every tool are kept until OK writes the whole table back through pfm. pfm and RefExt must be
 * set before the form loads.
 */
using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CRefExtDlg : Form
    {
        public string RefExt = "";
        public DocLaun pfm;
        public int LeftPos = -1;
        public int TopPos = -1;

        // 行: 関連付名, 起動プログラムパス名, パラメータ, 作業フォルダ, アイコン, 窓サイズ / 列: ツール1-4
        private string[,] m_Tool = new string[6, 4];
        private int m_CurTool = -1;     // 編集ボックスに出しているツール

        public CRefExtDlg()
        {
            InitializeComponent();
        }

        private void CRefExtDlg_Load(object sender, EventArgs e)
        {
            // RetDlg stays -1 unless OK sets it to 0, so Cancel or closing the window changes
            // nothing.
            pfm.RetDlg = -1;
            pfm.SptGetToolAll(RefExt, ref m_Tool);
            lbExt.Text = "[" + RefExt + "]";
            if (RefExt == "\\")
            {
                lbExt.Text += " (\\はフォルダーマークです)";
            }
            // m_CurTool is still -1 here, so the change handler's BoxToTool stores nothing, and
            // the empty boxes do not overwrite tool 1's loaded column.
            cbTool.SelectedIndex = 0;
            // A saved position is used only when both values are non-negative; otherwise the form
            // keeps its default place.
            if (LeftPos >= 0 && TopPos >= 0)
            {
                this.Left = LeftPos;
                this.Top = TopPos;
            }
        }

        // ツールを切り替える：編集中の内容を控えてから、選ばれたツールを出す
        private void cbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            BoxToTool();
            m_CurTool = cbTool.SelectedIndex;
            txName.Text = m_Tool[0, m_CurTool];
            txPath.Text = m_Tool[1, m_CurTool];
            txPara.Text = m_Tool[2, m_CurTool];
            txDir.Text = m_Tool[3, m_CurTool];
            txIcon.Text = m_Tool[4, m_CurTool];
            // IndexOf gives -1 when the stored size text is not one of the items, which leaves no
            // size selected.
            cbSize.SelectedIndex = cbSize.Items.IndexOf(m_Tool[5, m_CurTool]);
        }

        private void BoxToTool()
        {
            // With no tool shown yet there is no column to write into.
            if (m_CurTool < 0) return;
            m_Tool[0, m_CurTool] = txName.Text;
            m_Tool[1, m_CurTool] = txPath.Text;
            m_Tool[2, m_CurTool] = txPara.Text;
            m_Tool[3, m_CurTool] = txDir.Text;
            m_Tool[4, m_CurTool] = txIcon.Text;
            m_Tool[5, m_CurTool] = cbSize.Text;
        }

        private void btPath_Click(object sender, EventArgs e)
        {
            // Clearing FileName opens the dialog without the previously picked name.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txPath.Text = openFileDialog1.FileName;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The shown tool's boxes are saved first, or edits to it would be lost when the table
            // is handed to pfm.
            BoxToTool();
            pfm.SptSetToolAll(RefExt, m_Tool);
            pfm.RetDlg = 0;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

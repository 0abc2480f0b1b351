/*
 * Edits an ordered list of shortcut rows, each holding a document number, a tool number and a
 * registered name. On Load the list view is filled from the manager given through Mng, with a
 * fourth path column when df is set; the edit fields are prefilled from ReqData when ReqFlg is
 * set, and the form is positioned. The add, update, delete and move buttons change only the list
 * view rows. The manager is cleared, refilled from the rows and written only in the OK handler, so
 * closing any other way leaves it untouched. Mng must be set before the form is shown, because
 * Load reads it without a null check; pfm is needed only for test launching.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DocLaunCS
{
    /// <summary>
    /// リンクの追加／編集
    /// </summary>
    public partial class CShortcutDlg : Form
    {
        DocLaun m_pfm;
        CDocFileIO m_df;
        CShortcutMng m_Mng;
        /// <summary>
        /// A value of -1 means no position was given; Load uses LeftPos and TopPos only when both
        /// are 0 or greater, and otherwise centres the form.
        /// </summary>
        int m_LeftPos = -1;
        int m_TopPos = -1;
        /// <summary>
        /// When true, Load copies ReqData into the three edit fields so the user can add that entry
        /// with one click.
        /// </summary>
        Boolean m_ReqFlg;
        CShortcutMng.structSHORTCUT m_ReqData = new CShortcutMng.structSHORTCUT();

        internal DocLaun pfm { set { m_pfm = value; } }
        internal CDocFileIO df { set { m_df = value; } }
        internal CShortcutMng Mng { set { m_Mng = value; } }
        public int LeftPos { set { m_LeftPos = value; } }
        public int TopPos { set { m_TopPos = value; } }
        public Boolean ReqFlg { set { m_ReqFlg = value; } }
        internal CShortcutMng.structSHORTCUT ReqData { set { m_ReqData = value; } }


        /// <summary>
        /// Constructor
        /// </summary>
        public CShortcutDlg()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 表示開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CShortcutDlg_Load(object sender , EventArgs e)
        {
            lvShortcut.Items.Clear();

            // The document number is zero-padded to four digits, so 12 shows as "0012";
            // Convert.ToInt32 later parses it back to 12 when rows are saved or edited.
            int iEnd = m_Mng.ShcCount;
            for (int i = 0 ; i < iEnd ; i++)
            {
                CShortcutMng.structSHORTCUT dat = m_Mng.GetShcData(i);

                ListViewItem li = new ListViewItem(string.Format("{0:d4}" , dat.Dno));
                li.SubItems.Add(string.Format("{0:d}" , dat.Tno));
                li.SubItems.Add(dat.RegName);
                if (m_df != null)
                {
                    string opePath = "";
                    // The returned flag chooses the check: 0 needs opePath to be an existing
                    // directory, 1 an existing file. Any other flag, or a missing target, shows
                    // the broken-link text instead of a path.
                    int flg = m_df.ReadMasterFilrPath(dat.Dno , ref opePath);
                    if (flg == 0 && System.IO.Directory.Exists(opePath))
                    {
                        li.SubItems.Add(opePath);
                    }
                    else if (flg == 1 && System.IO.File.Exists(opePath))
                    {
                        li.SubItems.Add(opePath);
                    }
                    else
                    {
                        li.SubItems.Add("(リンク切れ)");
                    }
                }

                this.lvShortcut.Items.AddRange(new ListViewItem[] { li });
            }

            if (m_ReqFlg)
            {
                // NumericUpDown.Value throws if the number is outside its range (0 to 3999 and 0
                // to 4, as set in the designer), so ReqData must hold numbers in those ranges.
                this.nuDocumentNum.Value = m_ReqData.Dno;
                this.nuToolNum.Value = m_ReqData.Tno;
                this.txRegName.Text = m_ReqData.RegName;
            }

            // LeftPos/TopPosが指定された場合
            if (m_LeftPos >= 0 && m_TopPos >= 0)
            {
                this.Left = m_LeftPos;
                this.Top = m_TopPos;
            }
            else
            {
                // 中央表示
                Rectangle rect = Screen.PrimaryScreen.WorkingArea;

                // For a working area 1920 wide and a form 400 wide, x is (1920 - 400) / 2 = 760.
                // If the form is larger than the working area, x or y is negative and the form
                // keeps its default position.
                int x = (rect.Width - Size.Width) / 2;
                int y = (Screen.PrimaryScreen.WorkingArea.Height - Size.Height) / 2;

                if (x >= 0 && y >= 0)
                {
                    this.Left = x;
                    this.Top = y;
                }
            }
        }

        /// <summary>
        /// 項目を追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemAdd_Click(object sender , EventArgs e)
        {
            int dno = (int)nuDocumentNum.Value;
            int tno = (int)nuToolNum.Value;

            // 値の正当性判断（管理番号0-3999)
            if (dno >= 0 && dno < 4000 && tno >= 0 && tno <= 4)
            {
                ListViewItem li = new ListViewItem(string.Format("{0:d4}" , dno));
                li.SubItems.Add(string.Format("{0:d}" , tno));
                li.SubItems.Add(txRegName.Text);

                this.lvShortcut.Items.AddRange(new ListViewItem[] { li });
            }
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOk_Click(object sender , EventArgs e)
        {
            // The manager is rebuilt from scratch: cleared, refilled in list view order, then
            // written. The order of the rows on screen becomes the saved order.
            m_Mng.ShortcutClear();

            CShortcutMng.structSHORTCUT dat = new CShortcutMng.structSHORTCUT();
            int iEnd = this.lvShortcut.Items.Count;
            for (int i = 0 ; i < iEnd ; i++)
            {
                // Sub-items 0 and 1 hold numbers that this dialog formatted itself.
                // Convert.ToInt32 would throw on any other text.
                dat.Dno = System.Convert.ToInt32(this.lvShortcut.Items[i].SubItems[0].Text);
                dat.Tno = System.Convert.ToInt32(this.lvShortcut.Items[i].SubItems[1].Text);
                dat.RegName = this.lvShortcut.Items[i].SubItems[2].Text;

                m_Mng.AddShcData(dat);
            }

            m_Mng.ShortcutWrite();
            Close();
        }

        /// <summary>
        /// 選択項目を編集モードに
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemEdit_Click(object sender , EventArgs e)
        {
            int ic = this.lvShortcut.SelectedIndices.Count;
            if (ic > 0)
            {
                // MultiSelect is false, so at most one row is selected and index 0 is that row.
                int current = this.lvShortcut.SelectedIndices[0];

                this.nuDocumentNum.Value = System.Convert.ToInt32(this.lvShortcut.Items[current].SubItems[0].Text);
                this.nuToolNum.Value = System.Convert.ToInt32(this.lvShortcut.Items[current].SubItems[1].Text);
                this.txRegName.Text = this.lvShortcut.Items[current].SubItems[2].Text;
            }
        }

        /// <summary>
        /// キャンセル（Form Close)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender , EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 選択項目を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemUpdate_Click(object sender , EventArgs e)
        {
            string msgbuf = "";

            int dno = (int)nuDocumentNum.Value;
            int tno = (int)nuToolNum.Value;

            // 値の正当性判断（管理番号0-3999)
            if (dno >= 0 && dno < 4000 && tno >= 0 && tno <= 4)
            {
                int ic = this.lvShortcut.SelectedIndices.Count;
                if (ic > 0)
                {

                    int current = this.lvShortcut.SelectedIndices[0];

                    this.lvShortcut.Items[current].SubItems[0].Text = string.Format("{0:d4}" , dno);
                    this.lvShortcut.Items[current].SubItems[1].Text = string.Format("{0:d}" , tno);
                    this.lvShortcut.Items[current].SubItems[2].Text = this.txRegName.Text;
                }
                else
                {
                    // Error texts build up in msgbuf and are shown together in one warning box
                    // after the checks.
                    msgbuf += ("更新先が選択されていません。");
                }
            }
            else
            {
                msgbuf += ("登録ドキュメント番号、もしくはツール番号が不当です。");
            }
            if (msgbuf.Length > 0)
            {
                MessageBox.Show(msgbuf , "エラー・確認" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 選択項目を削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemDel_Click(object sender , EventArgs e)
        {
            string msgbuf = "";

            int ic = this.lvShortcut.SelectedIndices.Count;
            if (ic > 0)
            {
                // ic is reused to hold the row count from before the removal. For 3 rows, deleting
                // index 2 (the last) moves the selection to index 1, and deleting index 0 selects
                // the row that moves into index 0. When only one row was left, nothing remains to
                // select.
                ic = this.lvShortcut.Items.Count;
                int current = this.lvShortcut.SelectedIndices[0];

                this.lvShortcut.Items.RemoveAt(current);
                if (ic >= 2)
                {
                    if (current == ic - 1)
                    {
                        current--;
                    }
                    this.lvShortcut.Items[current].Selected = true;
                }
            }
            else
            {
                msgbuf += ("削除すべき項目が選択されていません。");
            }
            if (msgbuf.Length > 0)
            {
                MessageBox.Show(msgbuf , "エラー・確認" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 選択項目を上へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemUp_Click(object sender , EventArgs e)
        {
            int ic = this.lvShortcut.SelectedIndices.Count;
            if (ic > 0)
            {
                int current = this.lvShortcut.SelectedIndices[0];
                if (current > 0)
                {
                    // The row is cloned, removed and inserted one place earlier; for example,
                    // index 3 ends up at index 2. It is then selected again, so repeated presses
                    // keep moving the same row.
                    ListViewItem li = (ListViewItem)this.lvShortcut.Items[current].Clone();

                    this.lvShortcut.Items.RemoveAt(current);
                    current--;
                    this.lvShortcut.Items.Insert(current , li);
                    this.lvShortcut.Items[current].Selected = true;
                }
            }
        }

        /// <summary>
        /// 選択項目を下へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btListItemDown_Click(object sender , EventArgs e)
        {
            int ic = this.lvShortcut.SelectedIndices.Count;
            if (ic > 0)
            {
                ic = this.lvShortcut.Items.Count;
                int current = this.lvShortcut.SelectedIndices[0];
                // The last row cannot move down, so nothing happens when it is selected.
                if (current < ic - 1)
                {
                    ListViewItem li = (ListViewItem)this.lvShortcut.Items[current].Clone();

                    this.lvShortcut.Items.RemoveAt(current);
                    current++;
                    // After the removal the list has ic - 1 rows. If the target index equals that
                    // count, the row belongs at the end and is appended. For example, with 4 rows,
                    // moving index 2 gives current 3, which equals 3, so the row is appended at
                    // index 3.
                    if (current >= ic - 1)
                    {
                        this.lvShortcut.Items.AddRange(new ListViewItem[] { li });
                    }
                    else
                    {
                        this.lvShortcut.Items.Insert(current , li);
                    }
                    this.lvShortcut.Items[current].Selected = true;
                }
            }
        }

        /// <summary>
        /// ダブルクリックで選択項目を編集モード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvShortcut_DoubleClick(object sender , EventArgs e)
        {
            // A double-click goes through the edit button's handler, so both routes load the
            // selected row into the fields the same way.
            btListItemEdit.PerformClick();
        }

        /// <summary>
        /// 選択項目テスト起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btTestOpen_Click(object sender , EventArgs e)
        {
            int ic = this.lvShortcut.SelectedIndices.Count;
            if (ic > 0)
            {
                int current = this.lvShortcut.SelectedIndices[0];
                int dno = System.Convert.ToInt32(this.lvShortcut.Items[current].SubItems[0].Text);
                int tno = System.Convert.ToInt32(this.lvShortcut.Items[current].SubItems[1].Text);

                // The document is launched through the main form using the numbers stored in the
                // selected row, not the edit fields. This also works for rows that have not been
                // saved yet.
                m_pfm.DocStart(dno , tno);
            }
        }
    }
}

/*
 * Dialog for editing the 99 group names of one group page, kept as a working copy in the list view
 * and copied back to the owner's GroupInfo only on OK. The caller sets pfm, position, page and
 * name before showing it; Load fills the number combo and the list, and then the edit boxes, the
 * delete button and the cut/copy/paste menu change list rows. Three flags track unsaved list
 * changes, typed input not yet written to a row, and a close already confirmed by a button.
 * ReturnCodeDlg is -1 after cancel, 0 after save, and 1 once a cut-paste has rewritten registered
 * documents' group numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CGroupDlg : Form
    {
        /// <summary>
        /// Set by any change to a list row, and also when a row is copied up into the edit boxes;
        /// makes Cancel and the title-bar close ask before discarding.
        /// </summary>
        private bool m_flgUpdate = false;
        /// <summary>
        /// Set just before Close() from OK or Cancel so that FormClosing skips its own prompt,
        /// because those buttons have already confirmed.
        /// </summary>
        private bool m_flgClose = false;
        /// <summary>
        /// Set by any key in the number or name box and cleared when that input is written to a
        /// row, so OK can warn about typing that never reached the list.
        /// </summary>
        private bool m_flgDownBt = false;
        /// <summary>
        /// True when the pending entry came from Cut rather than Copy; only then does Paste offer
        /// to move documents to the new group.
        /// </summary>
        private bool m_flgCut = false;
        /// <summary>
        /// Group name held by Cut or Copy for Paste; an empty string means nothing is pending.
        /// </summary>
        private string m_GtextSor = "";
        /// <summary>
        /// Slot 1 to 99 of the source row, with the page offset removed; 0 means nothing is
        /// pending.
        /// </summary>
        private int m_GnoSor = 0;

        /// <summary>
        /// Must be set before the form loads, because SetupGroup and OK read and write its
        /// GroupInfo array at indices 1 to 99.
        /// </summary>
        public DocLaun pfm
        {
            set { m_pfm = value; }
        }
        public int LeftDlg
        {
            set { m_LeftDlg = value; }
        }
        public int TopDlg
        {
            set { m_TopDlg = value; }
        }
        /// <summary>
        /// Hundreds offset for displayed numbers: page 2 shows 201 to 299, while GroupInfo and the
        /// list still use slots 1 to 99.
        /// </summary>
        public int GrpPage
        {
            set { m_GrpPage = value; }
        }
        public string GrpName
        {
            set { m_GrpName = value; }
        }
        public int ReturnCodeDlg 
        {
            get { return m_ReturnCodeDlg; }
        }
        private int m_ReturnCodeDlg = -1;

        private DocLaun m_pfm;
        private int m_LeftDlg = 64;
        private int m_TopDlg = 64;
        private int m_GrpPage = 0;
        private string m_GrpName = "";

        public CGroupDlg()
        {
            InitializeComponent();
        }

        private void CGroupDlg_Load(object sender, EventArgs e)
        {
            // Form load_時..
            m_ReturnCodeDlg = -1;

            // cbFextが対応している グループ番号をコンボボックスに入れる。
            cbNo.Items.Clear();
            // Combo index i-1 holds slot i, so a list row index can be used directly as the
            // combo's SelectedIndex. Example: page 1 gives 101 to 199, with 105 at index 4.
            for (int ii = 1; ii < 100; ii++)
            {
                cbNo.Items.Add(string.Format("{0:d3}", ii + m_GrpPage * 100));
            }

            SetupGroup();    // 各グループ名をList Viewに

            // The position is applied after the list is filled, using the caller's values or 64,64
            // by default.
            this.Left = m_LeftDlg;
            this.Top = m_TopDlg;
        }

        private void SetupGroup()
        {
            // 現在のグループ名をリスト表示する..
            laGrpPage.Text = string.Format("ページ:{0} {1}", m_GrpPage, m_GrpName);
            int ii;
            string text1 = "";
            // Row ii-1 shows number ii+page*100 and GroupInfo[ii]; every other method relies on
            // this fixed 99-row layout.
            for (ii = 1; ii < 100; ii++)
            {
                text1 = string.Format("{0:d3}", ii + m_GrpPage*100);
                ListViewItem li1 = new ListViewItem(text1);
                li1.SubItems.Add(m_pfm.GroupInfo[ii]);
                lvGroupList.Items.AddRange(new ListViewItem[] { li1 });
            }
        }

        private void lvGroupList_DoubleClick(object sender, EventArgs e)
        {
            // ListViewアイテムをダブルクリック..
            ListToBox();
        }

        private int ListToBox()
        {
            // ListViewアイテムを、編集Boxに写す。
            int ii;
            // SelectedIndices[0] throws when nothing is selected. That case is reported and -1 is
            // returned, which cut and copy test for.
            try
            {
                ii = lvGroupList.SelectedIndices[0];  // 選択アイテム..
            }
            catch
            {
                string text1 = "リストから選択がなされていません。";
                MessageBox.Show(text1, "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ii = -1;
                return ii;
            }
            // The row index doubles as the combo index, because both lists hold the same 99 slots
            // in the same order.
            if ((ii >= 0) & (ii < 99 ))
            {
                cbNo.SelectedIndex = ii;
                txGroup.Text = lvGroupList.Items[ii].SubItems[1].Text;
                m_flgUpdate = true;
            }
            return ii;
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            // 編集Box データを、選択行またはN0; に書き込む..
            BoxToList();
        }

        private void BoxToList()
        {
            // 編集Box データを、選択行またはN0; に書き込む..
            int ii = 0;
            string text1 = "";
            try
            {
                // The input is the full displayed number, not the slot. Convert throws on text
                // that is not a number, and the catch below handles it.
                ii = Convert.ToInt32(cbNo.Text);  // 選択アイテム..
                // Example on page 2: 201 to 299 pass, while 200 or 300 are refused.
                if (ii < (1 + m_GrpPage * 100) || ii >= (100 + m_GrpPage * 100))
                {
                    text1 = string.Format("編集ボックスの No部は数字で、{0}～{1}の範囲です", 1 + m_GrpPage * 100, 99 + m_GrpPage * 100);
                    MessageBox.Show(text1, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch
            {
                text1 = "編集ボックスの No 部が数字ではありません";
                MessageBox.Show(text1, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Strips the page offset: 205 becomes slot 5, which is written to row 4.
            ii = ii%100;
            txGroup.Text = txGroup.Text.Trim();  // 両端のスペースを除く
            // An empty or all-space name is refused, so this method never blanks a row; only
            // delete and cut do that.
            if (txGroup.Text.Length > 0)
            {
                // Only a row that already has a name asks before being replaced. Declining leaves
                // m_flgDownBt set, so OK still warns.
                if (lvGroupList.Items[ii - 1].SubItems[1].Text.Length > 0)
                {
                    // すでに 同じグループ名が存在している
                    text1 = String.Format("登録番号 {0:d3} へ上書きしてもいいですか?", ii + m_GrpPage * 100);
                    DialogResult qq=MessageBox.Show(text1, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (qq == DialogResult.OK)
                    {
                        lvGroupList.Items[ii - 1].SubItems[1].Text = txGroup.Text;
                        m_flgUpdate = true;
                        m_flgDownBt = false;
                    }
                }
                else
                {
                    // まだ登録なし
                    lvGroupList.Items[ii - 1].SubItems[1].Text = txGroup.Text;
                    m_flgUpdate = true;
                    m_flgDownBt = false;
                }
            }
            else
            {
                text1 = "編集ボックスの拡張子列が実質指定されていません";
                MessageBox.Show(text1, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // OKボタン終了処理  --->親の処理へ
            if (m_flgDownBt)
            {
                DialogResult sno;
                string text1 = "リストへの書き出しボタンが押されていないようです。\r\n現在のまま保存・終了してよいですか?";
                sno = MessageBox.Show(text1, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (sno == DialogResult.Cancel)
                {
                    return;
                }
            }
            int ii;
            // Copies every row back into GroupInfo, with empty rows as empty strings, so names
            // deleted here are removed on save too.
            for (ii = 1; ii < 100; ii++)
            {
                if (lvGroupList.Items[ii-1].SubItems[1].Text.Length > 0)
                {
                    m_pfm.GroupInfo[ii] = lvGroupList.Items[ii-1].SubItems[1].Text;
                }
                else
                {
                    m_pfm.GroupInfo[ii] = "";
                }
            }
            // A code of 1 from a cut-paste is kept, so the caller still learns that documents were
            // rewritten.
            if (m_ReturnCodeDlg == -1)
            {
                m_ReturnCodeDlg = 0;
            }
            m_flgClose = true;
            Close();
        }

        /// <summary>
        /// Discards the list by not copying it back. It asks only when m_flgUpdate is set, and
        /// declining leaves the dialog open.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // キャンセルボタン終了処理  --->親の処理へ
            if (m_flgUpdate)
            {
                DialogResult sno;
                string text1 = "データ操作が行われましたが保存せずに終わろうとしています。\r\n終了しますか?";
                sno = MessageBox.Show(text1, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (sno == DialogResult.OK)
                {
                    m_ReturnCodeDlg = -1;
                    m_flgClose = true;
                    Close();
                }
            }
            else
            {
                m_ReturnCodeDlg = -1;
                m_flgClose = true;
                Close();
            }
        }

        /// <summary>
        /// Handles closes not started by OK or Cancel, such as the title bar; setting e.Cancel
        /// keeps the form open when the user declines.
        /// </summary>
        private void CGroupDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ウィンドウタイトルで閉じる。
            if (m_flgClose)
            {
                return;
            }
            if (m_flgUpdate)
            {
                DialogResult sno;
                string text1 = "データ操作が行われましたが保存せずに終わろうとしています。\r\n終了しますか?";
                sno = MessageBox.Show(text1, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (sno == DialogResult.OK)
                {
                    // Keeps 1 from an earlier cut-paste: those documents are already rewritten.
                    if (m_ReturnCodeDlg != 1)
                    {
                        m_ReturnCodeDlg = -1;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // With no changes, the close counts as a cancel.
                m_ReturnCodeDlg = -1;
            }
        }

        /// <summary>
        /// Any key, navigation keys included, marks the boxes as holding unwritten input.
        /// </summary>
        private void txNo_KeyDown(object sender, KeyEventArgs e)
        {
            // No Box の KeyDownイベント
            m_flgDownBt = true;
        }

        private void txGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // グループ名Box の KeyDownイベント
            m_flgDownBt = true;
        }

        /// <summary>
        /// Deleting only blanks names in the list; GroupInfo changes on OK. Example: rows 2 to 4
        /// selected on page 0 give a message naming 003 and 3 items.
        /// </summary>
        private void btDel_Click(object sender, EventArgs e)
        {
            // 抹消ボタン確認処理 では削除。
            int ii;
            string text1 = "";
            int kmax = lvGroupList.SelectedIndices.Count;
            if (kmax > 0)
            {
                ii = lvGroupList.SelectedIndices[0];  // 最小行一個目
                text1 = string.Format("{0:d3} の項目以下{1}個の内容を抹消します。よろしいですか?", ii + 1 + m_GrpPage * 100, kmax);
                DialogResult sno1 = MessageBox.Show(text1, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (sno1 == DialogResult.OK)
                {
                    for (int i2 = 0; i2 < kmax; i2++)
                    {
                        ii = lvGroupList.SelectedIndices[i2];
                        lvGroupList.Items[ii].SubItems[1].Text = "";
                    }
                    m_flgUpdate = true;
                }
            }
            else
            {
                text1 = "抹消する項目がリストから選択がなされていません。";
                MessageBox.Show(text1, "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Enter (character 13) in the name box writes the boxes to a row, as the [↓] button does;
        /// Handled stops the key from going further.
        /// </summary>
        private void txGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                BoxToList();
                e.Handled = true;
            }
        }

        private void txNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                BoxToList();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter on the list copies the selected row up into the boxes; clearing KeyChar as well as
        /// setting Handled keeps the key from acting further.
        /// </summary>
        private void lvGroupList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d')
            {
                ListToBox();
                e.Handled = true;
                e.KeyChar = '\x0';
            }
        }

        /// <summary>
        /// Copies the row up into the edit boxes through ListToBox, then blanks it in the list and
        /// remembers its slot and name for Paste.
        /// </summary>
        private void cmGrpCut_Click(object sender, EventArgs e)
        {
            // Listerのグループ番号（内容）を切り取る。
            int ii = ListToBox(); // 選択項目を編集Boxに写す。
            if (ii != -1)
            {
                lvGroupList.Items[ii].SubItems[1].Text = "";
                m_flgCut = true;
                // cbNo.Text now holds the row's full number, such as 205, so %100 leaves slot 5.
                m_GnoSor = Convert.ToInt32(cbNo.Text)%100;
                m_GtextSor = txGroup.Text.Trim();
            }
        }

        private void cmGrpCopy_Click(object sender, EventArgs e)
        {
            // Listerのグループ番号（内容）のコピー
            if (ListToBox() != -1)
            {
                // Copy leaves the row as it is, and clearing m_flgCut means Paste will not touch
                // any documents.
                m_flgCut = false;
                m_GnoSor = Convert.ToInt32(cbNo.Text) % 100;
                m_GtextSor = txGroup.Text.Trim();
            }
        }

        /// <summary>
        /// A paste ends with the cut or copy forgotten below, so each source pastes once; only a
        /// declined overwrite keeps it, so the name can still be pasted on another row.
        /// </summary>
        private void cmGrpPaste_Click(object sender, EventArgs e)
        {
            // グループ番号（内容）の貼りつけコマンド
            string text1 = "";
            int pno;
            try
            {
                // Throws when no row is selected; the paste target is the first selected row.
                pno = lvGroupList.SelectedIndices[0];  // 選択アイテム..
            }
            catch
            {
                text1 = "リストから貼り付け位置の選択がなされていません。";
                MessageBox.Show(text1, "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // m_GnoSor stays 0 and the name empty until Cut or Copy succeeds, and both are reset
            // after every paste.
            if (m_GtextSor.Length > 0 && m_GnoSor >= 1)
            {
                if (lvGroupList.Items[pno].SubItems[1].Text.Length > 0)
                {
                    // すでに グループ名が存在している
                    text1 = String.Format("登録番号 {0:d3} へ上書きしてもいいですか?", pno + 1 + m_GrpPage * 100);
                    DialogResult qq = MessageBox.Show(text1, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (qq == DialogResult.OK)
                    {
                        lvGroupList.Items[pno].SubItems[1].Text = m_GtextSor;
                        m_flgUpdate = true;
                        m_flgDownBt = false;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // まだ登録なし
                    lvGroupList.Items[pno].SubItems[1].Text = m_GtextSor;
                    m_flgUpdate = true;
                    m_flgDownBt = false;
                }
                // For a cut, the name has moved to a new slot, so the user is offered to give the
                // documents of the source group the target slot mno as their group.
                if (m_flgCut)
                {
                    // 切り取りをしたのでドキュメントのグループ変更を行う。
                    int mno = pno + 1;
                    text1 = "登録ドキュメントマスターファイルのグループ番号を書き換えますか。?\r\n";
                    text1 += "この処理は「グループ名登録編集」画面でのキャンセルボタンで戻れなくなります。\r\n";
                    text1 += string.Format("グループ番号 {0:d3} を {1:d3} へ書き換えます。 よろしいですか。?", m_GnoSor + m_GrpPage*100, mno + m_GrpPage*100);
                    DialogResult qq = MessageBox.Show(text1, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (qq == DialogResult.OK)
                    {
                        int i2, ret;
                        string comments = "";
                        // Buffer of 4000 entries that SptPickupRegEX fills with the numbers of
                        // documents found in source group m_GnoSor on this page.
                        int[] tmpRegs = new int[4000];
                        // i2 is the number of entries filled in tmpRegs.
                        i2 = m_pfm.SptPickupRegEX(m_GrpPage, m_GnoSor, ref tmpRegs);  // 対象任意のグループの有効なドキュメントの配列 をtmpRegsに入れる
                        int regs = 0;
                        // Each document is rewritten with target slot mno. A return of 0 counts as
                        // a success, 1 means the document is already in that group, and anything
                        // else is reported as a file access error; the loop carries on in every
                        // case.
                        for (int i1 = 0; i1<i2; i1++)
                        {
                            ret = m_pfm.SptUpdateAttEX(tmpRegs[i1], true, m_GrpPage, mno, false, comments, false, "");
                            switch (ret)
                            {
                                case 0:
                                    regs++;  // 成功回数
                                    break;
                                case 1:
                                    text1 = String.Format("登録番号 {0:d4} ドキュメントはすでに グループ番号 {1:d3} として登録されています。", tmpRegs[i1], mno + m_GrpPage * 100);
                                    MessageBox.Show(text1, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    text1 = String.Format("登録番号 {0:d4} ドキュメント書き換えでファイルアクセスエラーがありました。", tmpRegs[i1]);
                                    MessageBox.Show(text1, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                        }
                        text1 = String.Format("{0} 件の登録ドキュメントのグループ番号を {1:d3} に書き換えました。", regs, mno + m_GrpPage * 100);
                        MessageBox.Show(text1, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The document files are already changed and Cancel would not undo that,
                        // so Cancel is disabled and the code 1 tells the caller.
                        btCancel.Enabled = false;  // ドキュメントファイル書き換えでキャンセル不能
                        m_ReturnCodeDlg = 1;
                    }
                }
            }
            else
            {
                text1 = "事前に[切り取り][コピー]の操作がなされていません";
                MessageBox.Show(text1, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // フラグを下す。
            m_GnoSor = 0;
            m_GtextSor = "";
            m_flgCut = false;
        }

        /// <summary>
        /// Keeps the number combo in step with the clicked row without touching the name box or
        /// m_flgUpdate.
        /// </summary>
        private void lvGroupList_Click(object sender, EventArgs e)
        {
            // 選択項目の番号をコンボボックスに合わせる。
            if (lvGroupList.SelectedIndices.Count == 0)
            {
                return;
            }
            int ii = lvGroupList.SelectedIndices[0];  // 選択アイテム..
            if ((ii >= 0) & (ii < 99))
            {
                cbNo.SelectedIndex = ii;
            }
        }
    }
}

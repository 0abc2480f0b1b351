/*
 * Lets the user edit 99 numbered slots, each holding a family name and a slash-separated list of
 * extensions, and writes them back to the ExtInfo array of the DocLaun object passed in through
 * pfm. On load, SetupExt splits each ExtInfo[1..99] entry into a row of the list view. ListToBox
 * copies a row into the edit boxes, BoxToList writes the edit boxes back into a row, and
 * btDel_Click blanks the selected rows. Only btOK_Click copies the rows back to ExtInfo, joining
 * them in the same name/list form that ExtSplit takes apart. Three flags control closing:
 * m_flgUpdate records list changes, m_flgDownBt records typing not yet written to the list, and
 * m_flgClose lets FormClosing skip its own prompt after a button has already decided.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CExtDlg : Form
    {
        /// <summary>
        /// Must be set before the form loads, because CExtDlg_Load calls SetupExt, which reads
        /// ExtInfo through this object.
        /// </summary>
        public DocLaun pfm { set { m_pfm = value; } }
        /// <summary>
        /// The position is applied only in CExtDlg_Load, so it must be set before the form is
        /// shown; the default is 64 pixels.
        /// </summary>
        public int LeftDlg { set { m_LeftDlg = value; } }
        public int TopDlg { set { m_TopDlg = value; } }
        /// <summary>
        /// The value is 0 after the list has been saved through the OK button, and -1 after any
        /// other way of closing.
        /// </summary>
        public int ReturnCodeDlg { get { return m_ReturnCodeDlg; } }

        private bool m_flgUpdate;
        private bool m_flgClose;
        private bool m_flgDownBt;
        private DocLaun m_pfm;

        /// <summary>
        /// Set to true by any change to the list, so that Cancel or a plain close asks before
        /// changes are thrown away.
        /// </summary>
        private int m_ReturnCodeDlg = -1;
        private int m_LeftDlg = 64;
        private int m_TopDlg = 64;

        public CExtDlg()
        {
            InitializeComponent();
        }

        private void CExtDlg_Load(object sender, EventArgs e)
        {
            // This resets on every load, so a value left over from an earlier showing of the same
            // instance cannot look like a save.
            m_ReturnCodeDlg = -1;
            cbNo.Items.Clear();
            // Adds 99 entries, "01" to "99". Combo entry k matches list row k, which
            // lvExtList_Click relies on.
            for (int i = 1; i < 100; i++)
            {
                cbNo.Items.Add( string.Format("{0:d2}",i));
            }
            SetupExt();
            this.Left = m_LeftDlg;
            this.Top = m_TopDlg;
        }

        /// <summary>
        /// Builds one list row per slot 1..99, with ExtInfo[0] never read. Row i-1 holds slot i,
        /// and every later index calculation in this class depends on that offset. The existing
        /// rows are not cleared first.
        /// </summary>
        public void SetupExt()
        {
            int i;
            string sno = "";
            string extfly = "";
            string extline = "";
            for (i = 1; i < 100; i++)
            {
                sno = string.Format("{0:d2}", i);
                ExtSplit(m_pfm.ExtInfo[i], ref extfly, ref extline);
                ListViewItem li = new ListViewItem(sno);
                li.SubItems.Add(extfly);
                li.SubItems.Add(extline);
                lvExtList.Items.AddRange(new ListViewItem[] {li });
            }
        }

        /// <summary>
        /// The up button is wired to this same handler, so it also runs ListToBox.
        /// </summary>
        private void lvExtList_DoubleClick(object sender, EventArgs e)
        {
            ListToBox();
        }

        private void ListToBox()
        {
            int i;
            try
            {
                // SelectedIndices[0] throws when no row is selected; the catch turns that into a
                // warning instead of reading an index.
                i = lvExtList.SelectedIndices[0];
            }
            catch
            {
                string s = "リストから選択がなされていません。";
                MessageBox.Show(s, "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (i >= 0 && i < 99)
            {
                cbNo.Text = lvExtList.Items[i].SubItems[0].Text;
                txExtLineName.Text = lvExtList.Items[i].SubItems[1].Text;
                txExtLine.Text = lvExtList.Items[i].SubItems[2].Text;
                // Copying a row into the boxes also sets m_flgUpdate, so a later Cancel will ask
                // for confirmation even if nothing was written.
                m_flgUpdate = true;
            }
        }

        /// <summary>
        /// Treats the first segment before '/' as the family name and joins the remaining
        /// non-empty, trimmed segments with '/'. For example, "pics/ bmp//jpg " gives the name
        /// "pics" and the list "bmp/jpg". A text with no '/' becomes the name alone with an empty
        /// list, and btOK_Click later saves such a slot as "".
        /// </summary>
        public void ExtSplit(string Ext, ref string ExtLineName, ref string ExtLine)
        {
            int  ll;
            string[] s2;

            s2 = Ext.Split('/');
            ll = s2.Length;
            if ( ll >= 2 )
            {
                s2[0] = s2[0].Trim();
                ExtLineName = s2[0];
                ExtLine = "";
                for (int i = 1; i < ll; i++)
                {
                    s2[i] = s2[i].Trim();
                    if( s2[i] != "" )
                    {
                        if(ExtLine.Length != 0)
                        {
                            ExtLine = ExtLine + "/";
                        }
                        ExtLine = ExtLine + s2[i];
                    }

                }
                return;
            }
            else if (ll == 1)
            {
                s2[0] = s2[0].Trim();
                ExtLineName = s2[0];
                ExtLine = "";
                return;
            }
            ExtLineName = "";
            ExtLine = "";
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            BoxToList();
        }

        /// <summary>
        /// Checks that the number box holds an integer from 1 to 99, and a non-numeric or empty
        /// value lands in the catch. It then trims the name, normalises the extension list in
        /// place, and stores both into row iNo-1, asking before it overwrites a row that already
        /// has a name. A successful store clears m_flgDownBt, so OK no longer warns about unsaved
        /// typing.
        /// </summary>
        private void BoxToList()
        {
            int i,jj,ll;
            int iNo = 0;
            string s;

            try
            {
                iNo = Convert.ToInt32(cbNo.Text);
                if (iNo < 1 || iNo >= 100)
                {
                    s = "編集ボックスの No部は数字で、１～９９の範囲です";
                    MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch
            {
                s = "編集ボックスの No 部が数字ではありません";
                MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            txExtLineName.Text = txExtLineName.Text.Trim();
            if (txExtLineName.Text.Length > 0)
            {
                txExtLine.Text = txExtLine.Text.Trim();
                if (txExtLine.Text.Length > 0)
                {
                    string[] get1;
                    // Normalises the list: " bmp / /jpg" is split into " bmp ", " ", "jpg",
                    // trimmed, stripped of empty pieces and rejoined as "bmp/jpg". The cleaned
                    // text is written back into the box.
                    get1 = txExtLine.Text.Split('/');
                    txExtLine.Text = "";
                    ll = get1.Length;
                    for (jj = 0; jj < ll; jj++)
                    {
                        get1[jj] = get1[jj].Trim();
                        if (get1[jj].Length > 0)
                        {
                            if (txExtLine.Text.Length > 0)
                            {
                                txExtLine.Text += "/";
                            }
                            txExtLine.Text += get1[jj];
                        }
                    }
                    // A list made only of slashes and spaces is empty after cleaning and gets its
                    // own warning here.
                    if (txExtLine.Text.Length > 0)
                    {
                        if (lvExtList.Items[iNo - 1].SubItems[1].Text.Length > 0)
                        {
                            s = string.Format("登録番号 {0:d2} へ上書きしてもいいですか?",iNo);
                            DialogResult dret = MessageBox.Show(s, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (dret == DialogResult.OK)
                            {
                                lvExtList.Items[iNo - 1].SubItems[1].Text = txExtLineName.Text;
                                lvExtList.Items[iNo - 1].SubItems[2].Text = txExtLine.Text;
                                m_flgUpdate = true;
                                m_flgDownBt = false;
                            }
                        }
                        else
                        {
                            lvExtList.Items[iNo - 1].SubItems[1].Text = txExtLineName.Text;
                            lvExtList.Items[iNo - 1].SubItems[2].Text = txExtLine.Text;
                            m_flgUpdate = true;
                            m_flgDownBt = false;
                        }
                    }
                    else
                    {
                        s = "編集ボックスの拡張子列が実質指定されていません\r\n";
                        s += "拡張子なしの指定は .(半角ピリオド 1字)で指定します。";
                        MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    s = "編集ボックスの拡張子列が指定されていません\r\n"; 
                    s += "拡張子なしの指定は .(半角ピリオド 1字)で指定します。";
                    MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                s = "編集ボックスの拡張子列名が指定されていません";
                MessageBox.Show(s, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int i;
            string s = "";
            // m_flgDownBt is still true when the edit boxes have been typed in since the last
            // successful BoxToList, so the user is asked whether to save without those edits.
            if (m_flgDownBt)
            {
                DialogResult dret;
                s = "リストへの書き出しボタンが押されていないようです。\r\n";
                s += "現在のまま保存・終了してよいですか?";
                dret = MessageBox.Show(s, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dret == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Writes back all 99 slots. A row is saved as "name/list" only when both columns are
            // non-empty, and any other row clears its slot to "", so deleted rows are removed from
            // ExtInfo.
            for (i = 1; i < 100; i++)
            {
                if (lvExtList.Items[i - 1].SubItems[1].Text.Length > 0
                    && lvExtList.Items[i - 1].SubItems[2].Text.Length > 0)
                {
                    s = lvExtList.Items[i - 1].SubItems[1].Text + "/"
                        + lvExtList.Items[i - 1].SubItems[2].Text;
                    m_pfm.ExtInfo[i] = s;
                }
                else
                {
                    m_pfm.ExtInfo[i] = "";
                }
            }
            m_ReturnCodeDlg = 0;
            // The flag is set before Close, so CExtDlg_FormClosing returns at once and does not
            // ask a second time.
            m_flgClose = true;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Without list changes the form closes with no question; choosing Cancel in the prompt
            // leaves it open.
            if (m_flgUpdate)
            {
                DialogResult dret;
                string s = "データ操作が行われましたが保存せずに終わろうとしています。\r\n";
                s += "終了しますか?";
                dret = MessageBox.Show(s, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dret == DialogResult.OK)
                {
                    m_ReturnCodeDlg = -1;
                    m_flgClose = true;
                    this.Close();
                }
            }
            else
            {
                m_ReturnCodeDlg = -1;
                m_flgClose = true;
                this.Close();
            }
        }

        /// <summary>
        /// Handles closes that did not go through OK or Cancel, such as the title-bar button. It
        /// asks only if the list was changed, keeps the form open by setting e.Cancel, and
        /// otherwise leaves the return code at -1.
        /// </summary>
        private void CExtDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_flgClose)
            {
                return;
            }
            if (m_flgUpdate)
            {
                DialogResult dret;
                string s = "データ操作が行われましたが保存せずに終わろうとしています。\r\n";
                s += "終了しますか?";
                dret = MessageBox.Show(s, "確認メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dret != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            m_ReturnCodeDlg = -1;
        }

        /// <summary>
        /// KeyDown fires before KeyPress, so when Enter is pressed this sets the flag and the
        /// following BoxToList clears it again if the store succeeds.
        /// </summary>
        private void txNo_KeyDown(object sender, KeyEventArgs e)
        {
            m_flgDownBt = true;
        }

        private void txExtLineName_KeyDown(object sender, KeyEventArgs e)
        {
            m_flgDownBt = true;
        }

        private void txExtLine_KeyDown(object sender, KeyEventArgs e)
        {
            m_flgDownBt = true;
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            int i;
            string s = "";
            // Every selected row is cleared, but the message names only the first selected slot
            // together with the number of selected rows. The No column stays, so each slot keeps
            // its place.
            int ll = lvExtList.SelectedIndices.Count;
            if (ll > 0)
            {
                i = lvExtList.SelectedIndices[0];
                s = string.Format("{0:d2} の項目以下", i + 1);
                s = s + string.Format("{0}個の内容を抹消します。よろしいですか?", ll);
                DialogResult dret = MessageBox.Show(s, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dret == DialogResult.OK)
                {
                    for (int ii = 0; ii < ll; ii++)
                    {
                        i = lvExtList.SelectedIndices[ii];
                        lvExtList.Items[i].SubItems[1].Text = "";
                        lvExtList.Items[i].SubItems[2].Text = "";
                    }
                    m_flgUpdate = true;
                }
            }
            else
            {
                s = "抹消する項目がリストから選択がなされていません。";
                MessageBox.Show(s, "エラー警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the number box runs the same store as the down button.
            if (e.KeyChar == '\r')
            {
                BoxToList();
                e.Handled = true;   //キーイベントをシステムへ送らない
                e.KeyChar = (char)0;
            }
        }

        private void txExtLineName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box also stores the edit boxes into the list.
            if (e.KeyChar == '\r')
            {
                BoxToList();
                e.Handled = true;   //キーイベントをシステムへ送らない
                e.KeyChar = (char)0;
            }
        }

        private void txExtLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the extension box also stores the edit boxes into the list.
            if (e.KeyChar == '\r')
            {
                BoxToList();
                e.Handled = true;   //キーイベントをシステムへ送らない
                e.KeyChar = (char)0;
            }
        }

        private void lvExtList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the list loads the selected row into the boxes, like a double click.
            if (e.KeyChar == '\r')
            {
                ListToBox();
                e.Handled = true;   //キーイベントをシステムへ送らない
                e.KeyChar = (char)0;
            }

        }

        /// <summary>
        /// A single click only moves the number box to the clicked slot, leaving the name and
        /// extension boxes as they are. That lets the user pick a target slot for the down button.
        /// </summary>
        private void lvExtList_Click(object sender, EventArgs e)
        {
            if (lvExtList.SelectedIndices.Count == 0)
            {
                return;
            }
            int i = lvExtList.SelectedIndices[0];
            if (i >= 0 && i < 99)
            {
                cbNo.SelectedIndex = i;
            }
        }
    }
}

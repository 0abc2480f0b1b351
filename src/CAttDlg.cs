/*
 * Lets the user change the group, comment and folder attributes of one or more registered
 * documents, either one document at a time or for all of them at once, and writes the changes back
 * through the parent form only when OK is pressed. On Load, each document's record is fetched with
 * pfm.SptPickupMaster into infs, and a snapshot is kept in m_OrgAtt; the combo boxes and list view
 * are then filled from that data. Edits applied with the ↓更新 button (SetAttdata) change only the
 * in-memory infs entries. ExitOK later compares infs with the snapshot and calls
 * pfm.SptUpdateAttEX for each document, with flags saying what changed. The caller must set pfm,
 * docNums, docNumLen, docGrpPag, docGrpNames, docFolder and the comment list before the form
 * loads, and reads the outcome from pfm.RetDlg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace DocLaunCS
{
    public partial class CAttDlg : Form
    {
        //	Public Properties
        public DocLaun pfm;     // parent from
        /// <summary>
        /// Registration numbers of the documents to edit; only the first docNumLen entries are
        /// read, and each becomes one infs entry and one cbDocName item.
        /// </summary>
        public int[] docNums;   // 対象ドキュメントNOの配列
        public int docNumLen;   //  同配列の要素数
        /// <summary>
        /// Group page the documents are loaded with; it also picks the initial cbGroupPage item, so
        /// it must be 0 to 3.
        /// </summary>
        public int docGrpPag;   //  グループのページ番号
        /// <summary>
        /// Names for the four group pages; Load shows them as "page:name" in cbGroupPage.
        /// </summary>
        public string[] docGrpNames=new string[4];    // グループ名
        /// <summary>
        /// Passed to CGroupIO so that SetupGroup(int) can read the group names of a page.
        /// </summary>
        public string docFolder = ""; // グループファイルのあるフォルダ
        /// <summary>
        /// Shared with the caller: UpdateCommMsg and btClearList_Click write the edited comment
        /// history back into the elements of this array, keeping its length CommMsgLen.
        /// </summary>
        public string[] CommMsg; // 登録コメント群（*.txtのリスト）
        public int CommMsgLen;  // 同リストの要素数
        /// <summary>
        /// Working copy of each document's record; SetAttdata edits it and ExitOK writes it back.
        /// Index i matches docNums[i] and m_OrgAtt[i].
        /// </summary>
        private structLISTINF[] infs;           // ドキュメント登録情報
        /// <summary>
        /// Snapshot taken on Load, used by ExitOK to decide which attributes changed.
        /// </summary>
        private  structORGATT[] m_OrgAtt;       // 登録情報の初期値
        /// <summary>
        /// Stays false until the form is shown, so handlers fired while Load fills the controls do
        /// not react to that setup.
        /// </summary>
        private bool m_FlgLoaded = false;       // ロード時Flag
        //  Private Properties
        private int m_LeftPos = -1;           // 表示位置/左
        /// <summary>
        /// Both stay -1 unless the caller sets LeftPos and TopPos; Load centres the form when
        /// either is negative.
        /// </summary>
        private int m_TopPos = -1;            // 表示位置/上
        /// <summary>
        /// Group names of the page last read by SetupGroup(int), indexed by group number 0 to 99.
        /// </summary>
        private string[] m_GrpInfo = new string[100];

        /// <summary>
        /// Original attributes of one document; Folder holds Media and Folder joined, the same form
        /// ExitOK builds for its comparison.
        /// </summary>
        private struct structORGATT
        {
            public int GrpPag;
            public int GrpNum;
            public string Comment;
            public string Folder;
        }

        public CAttDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; must be set before the form loads to have any effect on its position.
        /// </summary>
        public int LeftPos
        { set { m_LeftPos = value; } }
        public int TopPos
        { set { m_TopPos = value; } }

        // dialog form の Load event
        private void CAttDlg_Load(object sender, EventArgs e)
        {
            // Stays -1 unless ExitOK runs, so the caller can tell OK apart from cancelling or
            // closing the window.
            pfm.RetDlg = -1;
            // Both arrays are sized by docNumLen, so docNums must hold at least that many numbers.
            infs = new structLISTINF[docNumLen];
            m_OrgAtt = new structORGATT[docNumLen];
            int i, rc;
            for (i = 0; i < docNumLen; i++)
            {
                infs[i].RegNum = docNums[i];
                infs[i].GrpPag = docGrpPag;
                // On success (rc 0) the fetched record is copied into the snapshot; otherwise the
                // snapshot gets page 0, group -1 and empty comment and folder.
                rc = pfm.SptPickupMaster(ref infs[i]);
                if (rc == 0)
                {
                    m_OrgAtt[i].GrpNum = infs[i].GrpNum;
                    m_OrgAtt[i].GrpPag = infs[i].GrpPag;
                    m_OrgAtt[i].Comment = infs[i].Comment;
                    m_OrgAtt[i].Folder = infs[i].Media + infs[i].Folder;
                }
                else
                {
                    m_OrgAtt[i].GrpPag = 0;
                    m_OrgAtt[i].GrpNum = -1;
                    m_OrgAtt[i].Comment = "";
                    m_OrgAtt[i].Folder = "";
                }
            }
            // group pages
            int j;
            for (j = 0; j < 4; j++)
            {
                // Replaces the designer's placeholder items "0" to "3" with "page:name"; the first
                // character stays the page digit that cbGroupPage_TextChanged parses.
                cbGroupPage.Items[j] = String.Format("{0}:{1}", j, docGrpNames[j]);
            }
            // The TextChanged this raises is ignored because m_FlgLoaded is still false, so
            // SetupGroup is called explicitly next.
            cbGroupPage.Text = (string)cbGroupPage.Items[docGrpPag];
            // pages
            SetupGroup(docGrpPag); 
            SetupComment();    
            // SetupDocNames must run after infs is filled, since it reads RegNum and FileShi from
            // it.
            SetupDocNames();
            // List view
            if (cbDocName.Items.Count == 2)
            {
                cbDocName.Text = (string)cbDocName.Items[1];
            }
            else
            {
                cbDocName.Text = (string)cbDocName.Items[0];
            }
            // The first four characters hold the number: "0012:..." gives 12, and the bulk entry
            // "-001" gives -1.
            int reg = Convert.ToInt32(cbDocName.Text.Substring(0, 4));
            if (reg >= 0 && reg < 4000)
            {
                SetupMaster(reg);
            }
            else
            {
                // For the bulk entry the edit fields are blanked, and SetupMaster(-1) finds no
                // matching infs entry, so it lists all documents.
                cbComment.Text = "";
                cbGroup.Text = "";
                txFolder.Text = "";
                SetupMaster(reg);
            }
            // Check box
            ckFolder.CheckState = CheckState.Unchecked;
            txFolder.Enabled = false;
            btFolder.Enabled = false;
            ckGroup.CheckState = CheckState.Unchecked;
            cbGroup.Enabled = false;
            cbGroupPage.Enabled = false;
            ckComment.CheckState = CheckState.Unchecked;
            cbComment.Enabled = false;
            btSetData.Enabled = false;
            // Form
            if (m_LeftPos >= 0 && m_TopPos >= 0)
            {
                this.Left = m_LeftPos;
                this.Top = m_TopPos;
            }
            else
            {
                // Centres on the primary screen; for example, a screen width of 1920 and a form
                // width of 424 give Left = (1920 - 424) / 2 = 748.
                int w, h;
                Rectangle a = Screen.PrimaryScreen.Bounds;
                w = a.Width;
                h = Screen.PrimaryScreen.Bounds.Height;
                this.Left = (w - this.Width) / 2;
                this.Top = (h - this.Height) / 2;
            }
        }

        // Update list view (single)
        private void SetupMaster(int reg)
        {
            // Searches infs for reg. When found, the list view shows that document's attributes as
            // name/value rows (single mode); when not found, as for -1, it lists every document's
            // number and name.
            structLISTINF inf = new structLISTINF();
            int i;
            int m = this.infs.Length;
            for (i = 0; i < m; i++)
            {
                if (reg == this.infs[i].RegNum)
                { break; }
            }
            ListViewItem tmp;
            if (i < m)
            {
                // single mode
                lvDocdata.Enabled = true;
                inf = this.infs[i];
                cbComment.Text = inf.Comment;
                txFolder.Text = inf.Media + inf.Folder;
                // Group numbers outside 0 to 99, such as -1 for no group, leave cbGroup's text
                // unchanged.
                if (inf.GrpNum >= 0 && inf.GrpNum < 100)
                {
                    // The shown number is page*100 + group, so page 2 group 7 gives "207", which
                    // SetAttdata splits back into page 2 and group 07.
                    cbGroup.Text = String.Format("{0:d3}:{1}",
                        inf.GrpNum + inf.GrpPag * 100, this.m_GrpInfo[inf.GrpNum]);
                }
                lvDocdata.Columns[0].Text = "属性名";
                lvDocdata.Columns[1].Text = "属性内容";
                lvDocdata.Items.Clear();
                tmp = new ListViewItem("登録番号(No)");
                tmp.SubItems.Add(reg.ToString());
                tmp.BackColor = Color.LightCyan;
                this.lvDocdata.Items.AddRange(new ListViewItem[]{tmp});
                tmp = new ListViewItem("Document");
                tmp.SubItems.Add(inf.FileShi);
                tmp.BackColor = Color.LightCyan;
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("Group");
                tmp.SubItems.Add(String.Format("{0:d3}:{1}", 
                    inf.GrpNum + inf.GrpPag * 100, (inf.GrpNum >= 0 && inf.GrpNum < 100) ? this.m_GrpInfo[inf.GrpNum] : ""));
                tmp.BackColor = Color.LemonChiffon;
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("Comment");
                tmp.SubItems.Add(inf.Comment);
                tmp.BackColor = Color.LemonChiffon;
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("拡張子(Ext)");
                // A trailing backslash in Ext marks a folder entry, and the appended note tells
                // the user so.
                if (inf.Ext.EndsWith("\\"))
                {
                    tmp.SubItems.Add(inf.Ext + " (\\はフォルダーマークです)");
                }
                else
                {
                    tmp.SubItems.Add(inf.Ext);
                }
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("Folder Path");
                tmp.SubItems.Add(inf.Media + inf.Folder);
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("Date");
                tmp.SubItems.Add(inf.Date);    
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
                tmp = new ListViewItem("Full Path");
                if (inf.Ext.EndsWith("\\"))
                {
                    // For a folder entry, the text before the first backslash is used as the
                    // extension: "abc\" gives ".abc", while a lone "\" gives an empty first part
                    // and the path ends at FileShi.
                    string[] wkstr = inf.Ext.Split('\\');
                    if (wkstr[0].Length > 0)
                    {
                        tmp.SubItems.Add(inf.Media + inf.Folder + "\\" + inf.FileShi + "." + wkstr[0]);
                    }
                    else
                    {
                        tmp.SubItems.Add(inf.Media + inf.Folder + "\\" + inf.FileShi);
                    }
                }
                else
                {
                    if (inf.Ext.Length > 0)
                    {
                        tmp.SubItems.Add(inf.Media + inf.Folder + "\\" + inf.FileShi + "." + inf.Ext);
                    }
                    else
                    {
                        tmp.SubItems.Add(inf.Media + inf.Folder + "\\" + inf.FileShi);
                    }

                }
                this.lvDocdata.Items.AddRange(new ListViewItem[] { tmp });
            }
            else
            {
                // List mode: the columns are relabelled, and rows carry four-digit numbers so that
                // lvDocdata_DoubleClick can parse them back.
                lvDocdata.Enabled = true;
                lvDocdata.Columns[0].Text = "登録番号(No)";
                lvDocdata.Columns[1].Text = "登録ドキュメント名(Document)";
                lvDocdata.Items.Clear(); 
                string strNum;
                ListViewItem lvi;
                for (i = 0; i < m; i++)
                {
                    strNum = String.Format("{0:d4}", this.infs[i].RegNum);
                    lvi = new ListViewItem(strNum);
                    lvi.SubItems.Add(this.infs[i].FileShi);
                    this.lvDocdata.Items.AddRange(new ListViewItem[] { lvi });
                }
            }
        }

       // Setup combobox : Document Name
        private void SetupDocNames()
        {
            // Item 0 is the bulk entry, whose "-001" prefix parses to -1; each document follows as
            // "dddd:name", so the document at infs index k sits at item k+1.
            this.cbDocName.Items.Clear();
            this.cbDocName.Items.Add("-001:選択ドキュメントに一括で同一属性セット");
            for (int i = 0; i < this.docNumLen; i++)
            {
                this.cbDocName.Items.Add(
                    String.Format("{0:d4}:{1}",
                    this.infs[i].RegNum, this.infs[i].FileShi));
            }
        }

        // Setup combobox : Group
        private void SetupGroup()
        {
            // Fills cbGroup from pfm.GroupInfo for the load-time page docGrpPag, and puts the
            // first non-empty group into the text.
            this.cbGroup.Items.Clear();
            cbGroup.Text = "";
            for (int i = 0; i < 100; i++)
            {
                if (pfm.GroupInfo[i].Length > 0)
                {
                    this.cbGroup.Items.Add(
                        String.Format("{0:d3}:{1}", 
                            i + this.docGrpPag * 100, pfm.GroupInfo[i]));
                    if (cbGroup.Text.Length == 0)
                    {
                        cbGroup.Text = String.Format("{0:d3}:{1}",
                            i + this.docGrpPag * 100, pfm.GroupInfo[i]);
                    }
                }
            }
        }

        // Setup combobox : Group
        private void SetupGroup(int page)
        {
            int i;
            // Reads the group file for this page from docFolder and keeps its names in m_GrpInfo
            // for SetupMaster. The text starts at the first non-empty group, or stays empty if
            // there is none; changing it raises cbGroup_TextChanged, which enables btSetData.
            CGroupIO gr = new CGroupIO(this.docFolder);
            gr.GrpFileRead(page);
            this.m_GrpInfo = gr.GrpInfo;
            this.cbGroup.Items.Clear();
            cbGroup.Text = "";
            for (i = 0; i < 100; i++)
            {
                if (gr.GrpInfo[i].Length > 0)
                {
                    this.cbGroup.Items.Add(
                        String.Format("{0:d3}:{1}",
                            i + page * 100, this.m_GrpInfo[i]));
                    if (cbGroup.Text.Length == 0)
                    {
                        cbGroup.Text = String.Format("{0:d3}:{1}",
                            i + page * 100, this.m_GrpInfo[i]);
                    }
                }
            }
        }
        // Setup combobox : Comment
        private void SetupComment()
        {
            // Only non-empty entries of CommMsg are listed, so blank slots in the fixed-length
            // array are skipped.
            this.cbComment.Items.Clear(); 
            for (int i = 0; i < this.CommMsgLen; i++)
            {
                if (CommMsg[i] != "") { this.cbComment.Items.Add(CommMsg[i]); }
            }

        }

        private void ckGroup_CheckStateChanged(object sender, EventArgs e)
        {
            // cbGroupPage follows cbGroup, so the page can be switched only while group editing is
            // on.
            if (ckGroup.CheckState == CheckState.Checked)
            {
                cbGroup.Enabled = true;
                cbGroupPage.Enabled = true;
            }
            else
            {
                cbGroup.Enabled = false;
                cbGroupPage.Enabled = false;
            }
        }

        private void ckComment_CheckStateChanged(object sender, EventArgs e)
        {
            // The clear button is enabled only with comment editing, since clearing also empties
            // the shared CommMsg.
            if (ckComment.CheckState == CheckState.Checked)
            {
                cbComment.Enabled = true;
                btClearList.Enabled = true;
            }
            else
            {
                cbComment.Enabled = false;
                btClearList.Enabled = false;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Edits are pending while btSetData is still enabled. Yes applies them with a 1500 ms
            // pause so the confirmation sound can play before closing, No discards them, and
            // Cancel keeps the dialog open.
            if (m_FlgLoaded && btSetData.Enabled)
            {
                string msg = "現リストアイテムの反映がなされていません。\r\n反映して終了しますか?\r\n";
                DialogResult dlgRC= MessageBox.Show(msg, "確認", 
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dlgRC == System.Windows.Forms.DialogResult.Yes)
                { SetAttdata(1500); }
                if (dlgRC == System.Windows.Forms.DialogResult.Cancel)
                { return; }
            }
            ExitOK();
        }

        private void ExitOK()
        {
            // Walks every document and sets one flag each for a group (page or number), comment or
            // folder change against the snapshot. It passes all values with the flags to
            // pfm.SptUpdateAttEX, including documents whose three flags are all false.
            int i;
            bool flg1, flg2, flg3;
            bool retmsg = false;
            string msg = "";
            string wk = "";
            int m = infs.Length;
            for (i = 0; i < m; i++)
            {
                if (m_OrgAtt[i].GrpNum != infs[i].GrpNum ||
                    m_OrgAtt[i].GrpPag != infs[i].GrpPag)
                {
                    flg1 = true;
                }
                else
                {
                    flg1 = false;
                }
                if (m_OrgAtt[i].Comment != infs[i].Comment)
                {
                    flg2 = true;
                }
                else
                {
                    flg2 = false;
                }
                wk = infs[i].Media + infs[i].Folder;
                if (m_OrgAtt[i].Folder != wk)
                {
                    flg3 = true;
                }
                else
                {
                    flg3 = false;
                }
                int rc=pfm.SptUpdateAttEX(infs[i].RegNum,
                    flg1,infs[i].GrpPag,infs[i].GrpNum,flg2,
                    infs[i].Comment,flg3,wk);
                // A return of 1 is collected and reported once after the loop as a duplicate
                // registration; the loop still goes on for the remaining documents.
                if (rc == 1) { retmsg = true; }
            }
            if (retmsg)
            {
                msg = "クループの変更/フォルダ変更時に重複登録エラーが検出されました";
                MessageBox.Show(
                    msg, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // RetDlg 0 tells the caller that OK completed.
            this.pfm.RetDlg = 0;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Closing without ExitOK leaves pfm.RetDlg at -1 and discards all edits held in infs.
            this.Close();
        }

        // (double click:list view) copy (attribute>document/single) item to the clipboard
        private void lvDocdata_DoubleClick(object sender, EventArgs e)
        {
            int reg;
            // A number of 0 or more means single mode, where rows hold attribute values; the bulk
            // entry's -1 means list mode.
            reg = Convert.ToInt32(cbDocName.Text.Substring(0, 4));
            if (reg >= 0)
            {
                if (lvDocdata.Items.Count >= 1)
                {
                    int recidx = lvDocdata.SelectedIndices[0];
                    try
                    {
                        // Copies the value column of the chosen row; clipboard failures are
                        // ignored.
                        Clipboard.SetDataObject(this.lvDocdata.Items[recidx].SubItems[1].Text, true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else 
            {
                if (lvDocdata.Items.Count >= 1)
                {
                    int recidx = lvDocdata.SelectedIndices[0];
                    try
                    {
                        // List row r corresponds to cbDocName item r+1 because item 0 is the bulk
                        // entry. Setting the text selects that document and also raises
                        // cbDocName_SelectedValueChanged.
                        cbDocName.Text = (string)(this.cbDocName.Items[recidx + 1]);
                        reg = Convert.ToInt32(lvDocdata.Items[recidx].SubItems[0].Text);
                        if (reg >= 0 && reg < 4000)
                        {
                            SetupMaster(reg);
                        }
                    }
                    catch (Exception)
                    {
                    }
               }
            }
        }

        // コメントリストを更新し、新規コメントを先頭に挿入
        //  さらに配列へ反映する
        private void UpdateCommMsg()
        {
            int i, j;
            string newMsg = "";
            // An empty text leaves both the list and CommMsg untouched.
            if (cbComment.Text != "")
            {
                newMsg = cbComment.Text;
                for (i = 0; i < cbComment.Items.Count; i++)
                {
                    if ((string)(cbComment.Items[i]) == newMsg)
                    { break; } // 以前からのリストにあるコメントを検出したとき
                }
                // A comment already in the list is moved to the top unless it is already first,
                // and a new one is inserted at the top; for example, [A, B, C] with text C becomes
                // [C, A, B].
                if (i != cbComment.Items.Count)
                {
                    if (i > 0)
                    {
                        cbComment.Items.RemoveAt(i); // 検出されたコメントを除去
                        cbComment.Items.Insert(0, newMsg); // 新規コメントを挿入
                    }
                }
                else
                {
                    cbComment.Items.Insert(0, newMsg);
                }
                // Copies the list into CommMsg in order and fills the slots beyond the list with
                // empty strings; list entries past CommMsgLen are not stored, so the oldest ones
                // drop off.
                i = 0; j = 0;
                while (i < this.CommMsgLen)
                {
                    if (j < cbComment.Items.Count)
                    {
                        if ((string)(cbComment.Items[j]) != "")
                        {
                            CommMsg[i] = (string)(cbComment.Items[j]);
                        }
                        j++;
                    }
                    else
                    {
                        CommMsg[i] = "";
                    }
                    i++;
                }

            }
        }

        private void btClearList_Click(object sender, EventArgs e)
        {
            // Clears both the combo box list and the shared array.
            cbComment.Items.Clear();
            for (int i = 0; i < this.CommMsgLen; i++)
            { CommMsg[i] = ""; }
        }

        // hook the "return" code from the keyboard
        private void cbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the edit through btSetData; marking the key handled and zeroing the
            // character stops the combo box from processing it further.
            if (e.KeyChar == '\r')
            {
                this.btSetData.PerformClick();
                e.Handled = true;
                e.KeyChar = '\0';
            }
        }

        // Document Name combobox : Selected 変更時
        private void cbDocName_SelectedValueChanged(object sender, EventArgs e)
        {
            int reg = 0;
            // Skipped during Load, which handles its own initial display.
            if (this.m_FlgLoaded)
            {
                reg = Convert.ToInt32(cbDocName.Text.Substring(0, 4));
                if (reg >= 0 && reg < 4000)
                {
                    SetupMaster(reg);
                }
                else
                {
                    cbComment.Text = "";
                    cbGroup.Text = "";
                    txFolder.Text = "";
                    // Switching to the bulk entry also unchecks group and comment editing, so
                    // nothing is applied to all documents until the user checks them again.
                    ckComment.Checked = false;
                    ckGroup.Checked = false;
                    SetupMaster(reg);
                }
                // Filling the fields from the new document raises TextChanged handlers that enable
                // btSetData; disabling it afterwards means only user edits count as pending.
                this.btSetData.Enabled = false;
            }
        }


        // dialog form の Shown event
        private void CAttDlg_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so from here on control events are treated as user actions.
            this.m_FlgLoaded = true;
        }

        // modify caption and card record
        private void SetAttdata(int sleeptime)
        {
            System.Media.SoundPlayer snd;
            string strMsg = "";
            // -10 marks a selector text too short to hold a number; it skips both branches below
            // and leads to the error message at the end.
            int reg = -10;
            if (cbDocName.Text.Length >= 4) { reg = Convert.ToInt32(cbDocName.Text.Substring(0, 4)); }
            if (reg >= 0 && reg < 4000)
            {
                int i;
                int m = this.infs.Length;
                for (i = 0; i < m; i++)
                {
                    if (reg == this.infs[i].RegNum)
                    {
                        break;
                    }
                }
                if (i < m)
                {
                    // A cbGroup text such as "207:name" gives page 2 from the first digit and
                    // group 7 from the next two; values outside page 0 to 3 or group 0 to 99 are
                    // ignored.
                    if (ckGroup.Checked && cbGroup.Text.Length >= 3)
                    {
                        int grpPag = Convert.ToInt32(cbGroup.Text.Substring(0, 1));
                        int grpNum = Convert.ToInt32(cbGroup.Text.Substring(1, 2));
                        if (grpNum >= 0 && grpNum < 100 && grpPag >= 0 && grpPag < 4)
                        {
                            this.infs[i].GrpNum = grpNum;
                            this.infs[i].GrpPag = grpPag;
                        }

                    }
                    if (ckComment.Checked)
                    {
                        this.infs[i].Comment = cbComment.Text;
                        UpdateCommMsg();
                    }
                    if (ckFolder.Checked)
                    {
                        string[] MdFlp = new string[4];
                        // The new folder is taken only if it exists: pfm.SptSplitPath splits it,
                        // element 0 becomes Media, and the rest of the path after that prefix
                        // becomes Folder. Otherwise the record keeps its old folder and the user
                        // is told.
                        if (System.IO.Directory.Exists(txFolder.Text))
                        {
                            pfm.SptSplitPath(txFolder.Text, ref MdFlp);
                            this.infs[i].Media = MdFlp[0];
                            this.infs[i].Folder = txFolder.Text.Substring(MdFlp[0].Length);
                        }
                        else
                        {
                            strMsg = String.Format("[フォルダ変更]\r\n\r\n指定されたフォルダにアクセスできません。\r\n>> {0}\r\n",
                                txFolder.Text);
                            strMsg = strMsg + "... 確認後、元のフォルダに戻します。\r\n";
                            MessageBox.Show(strMsg, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // Redraws the single-mode rows so that the changed values are visible.
                    this.SetupMaster(reg);
                }
            }
            else if (reg == -1)
            {
                // Bulk entry: each checked attribute is set to the same value in every infs entry,
                // and the list view stays in list mode without a redraw.
                int j;
                int m = this.infs.Length;
                if (ckGroup.Checked && cbGroup.Text.Length >= 3)
                {
                    int grpPag = Convert.ToInt32(cbGroup.Text.Substring(0, 1));
                    int grpNum = Convert.ToInt32(cbGroup.Text.Substring(1, 2));
                    if (grpNum >= 0 && grpNum < 100 && grpPag >= 0 && grpPag < 4)
                    {
                        for (j = 0; j < m; j++)
                        {
                            this.infs[j].GrpNum = grpNum;
                            this.infs[j].GrpPag = grpPag;
                        }
                    }
                }
                if (ckComment.Checked)
                {
                    for (j = 0; j < m; j++)
                    { this.infs[j].Comment = cbComment.Text; }
                    // The comment history is updated once, not once per document.
                    UpdateCommMsg();
                }
                if (ckFolder.Checked)
                {
                    string[] MdFlp = new string[4];
                    if (System.IO.Directory.Exists(txFolder.Text))
                    {
                        for (j = 0; j < m; j++)
                        {
                            pfm.SptSplitPath(txFolder.Text, ref MdFlp);
                            this.infs[j].Media = MdFlp[0];
                            this.infs[j].Folder = txFolder.Text.Substring(MdFlp[0].Length);
                        }
                    }
                    else
                    {
                        strMsg = String.Format("[フォルダ変更]\r\n\r\n指定されたフォルダにアクセスできません。\r\n>> {0}\r\n",
                            txFolder.Text);
                        strMsg = strMsg + "... 確認後、元のフォルダに戻します。\r\n";
                        MessageBox.Show(strMsg, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            // Clears the pending state after any attempt, including one whose folder was rejected.
            btSetData.Enabled = false;
            if (reg != -10)
            {
                // The sound plays asynchronously, which is why btOK_Click passes a sleep time
                // before the dialog closes.
                snd = new System.Media.SoundPlayer(DocLaunCS.Properties.Resources.SE03);
                snd.Play();
            }
            else
            {
                strMsg = "「選択されたドキュメント」のテキストボックスからドキュメント番号が取得できません。\r\n";
                strMsg = strMsg + "... 更新は無視されました。\r\n";
                MessageBox.Show(strMsg, "エラー確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (sleeptime > 0) { System.Threading.Thread.Sleep(sleeptime); } // wait until audio end
        }

        // ↓更新
        private void btSetData_Click(object sender, EventArgs e)
        {
            // Applies without waiting, then moves focus to OK.
            SetAttdata(0);
            btOK.Focus();
        }

        private void cbGroup_TextChanged(object sender, EventArgs e)
        {
            // Any text change in the editors marks an edit as pending, which btOK_Click,
            // btNext_Click and cbDocName_SelectionChangeCommitted check before moving on.
            this.btSetData.Enabled = true;
        }

        private void cbComment_TextChanged(object sender, EventArgs e)
        {
            this.btSetData.Enabled = true;
        }

        private void cbDocName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Offers to apply pending edits when the user picks another document; No leaves them
            // unapplied.
            if (m_FlgLoaded && btSetData.Enabled)
            {
                string msg = "現リストアイテムの反映がなされていません。\r\n反映しますか?\r\n";
                DialogResult dlgRC = MessageBox.Show(msg, "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRC == System.Windows.Forms.DialogResult.Yes) { SetAttdata(0); }
            }
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            string msg;
            DialogResult dlgRC;
            if (m_FlgLoaded && btSetData.Enabled)
            {
                msg = "現リストアイテムの反映がなされていません。\r\n反映しますか?\r\n";
                dlgRC = MessageBox.Show(msg, "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRC == System.Windows.Forms.DialogResult.Yes) { SetAttdata(0); }
            }
            // Moves to the next cbDocName item, wrapping from the last document back to the bulk
            // entry at index 0; the selection change reloads the display through
            // cbDocName_SelectedValueChanged.
            int index = this.cbDocName.SelectedIndex;
            index++;
            if (index >= this.cbDocName.Items.Count) { index = 0; }
            cbDocName.SelectedIndex = index;
        }

        private void ckFolder_Click(object sender, EventArgs e)
        {
            // Folder editing is possible only while this box is checked, and SetAttdata also
            // checks ckFolder before touching any folder.
            if (ckFolder.CheckState == CheckState.Checked)
            {
                txFolder.Enabled = true;
                btFolder.Enabled = true;
            }
            else
            {
                txFolder.Enabled = false;
                btFolder.Enabled = false;
            }
        }

        private void btFolder_Click(object sender, EventArgs e)
        {
            folderDialog1.Description = "変更先のフォルダを指定してください。";
            // Browsing starts at the current folder when it exists; choosing OK marks an edit as
            // pending.
            if (System.IO.Directory.Exists(txFolder.Text))
            {
                folderDialog1.SelectedPath = txFolder.Text;
            }
            DialogResult dlgRC = folderDialog1.ShowDialog();
            if (dlgRC == System.Windows.Forms.DialogResult.OK)
            {
                txFolder.Text = folderDialog1.SelectedPath;
                this.btSetData.Enabled = true;
            }
        }

        private void txFolder_TextChanged(object sender, EventArgs e)
        {
            this.btSetData.Enabled = true;
        }

        // Group Page combobox
        private void cbGroupPage_TextChanged(object sender, EventArgs e)
        {
            if (this.m_FlgLoaded)
            {
                // Reads the page digit before the colon, so "2:..." gives 2, and reloads cbGroup
                // with that page's groups; this is skipped during Load, which calls SetupGroup
                // itself.
                int selected_page = Convert.ToInt32(cbGroupPage.Text.Substring(0, 1));
                SetupGroup(selected_page);
            }
        }

        // 指定フォルダのテキストボックスへのドロップイベント
        private void txFolder_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-system drops are accepted, shown with the copy effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // 指定フォルダのテキストボックスへのドロップイベント
        private void txFolder_DragDrop(object sender, DragEventArgs e)
        {
            string msg = "";
            string[] filenames;
            // Only the first dropped path is used, and it must be an existing folder; a file
            // produces the message below and leaves the text unchanged.
            filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (filenames.GetLength(0) > 0)
            {
                if (System.IO.Directory.Exists(filenames[0]))
                {
                    txFolder.Text = filenames[0];
                    this.btSetData.Enabled = true;
                }
                else
                {
                    msg = String.Format("指定されたパス名はフォルダではありません。\r\n{0}", filenames[0]);
                }
            }
            if (msg.Length > 0)
            {
                MessageBox.Show(msg, "エラー情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

/*
 * A Windows Forms dialog for editing a list of projects, where each project has a name, a set of
 * group codes and a set of extension codes, and the result is saved through a CProjectMng. The
 * caller sets the write-only properties before showing the form. Load builds the two checklists
 * from ExtInfo and GroupInfo, pre-checks entries named by CuGroup and CuExt, and fills the list
 * view from the manager. The edit area is the name box, the two checklists and the two "all"
 * boxes. Add and Update copy it into list rows, and Edit copies a row back into it. OK replaces
 * the manager's projects with the rows, in list order, and writes them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace DocLaunCS
{
	/// <summary>
	/// Inputs arrive only through write-only properties, and Load reads them. At least Mng must be
	/// set before the form is shown, because Load dereferences it without a null check.
	/// </summary>
	public class CProjectDlg : Form
	{
        // --------------------------------
        // インスタンス取得の property
        //
        internal DocLaun pfm {
            set { m_pfm = value; }
        }
        public string CuExt {
            set { m_CuExt = value; }
        }
        public string CuGroup {
            set { m_CuGroup = value; }
        }
        public int GrpPag {
            set { m_GrpPag = value; }
        }
        public int LeftPos {
            set { m_LeftPos = value; }
        }
        public int TopPos {
            set { m_TopPos = value; }
        }
        public string[] ExtInfo {
            set { m_ExtInfo = value; }
        }
        public string[] GroupInfo {
            set { m_GroupInfo = value; }
        }
        internal CProjectMng Mng {
            set { m_Mng = value; }
        }
        public bool ReqFlg {
            set { m_ReqFlg = value; }
        }
        internal CProjectMng.structPROJECT ReqData {
            set { m_ReqData = value; }
        }
        private DocLaun m_pfm;
        /// <summary>
        /// A value of -1 in either coordinate makes Load centre the form on the primary screen
        /// instead of using a stored position.
        /// </summary>
        int m_LeftPos = -1, m_TopPos = -1;
        private string m_CuExt = "";
        /// <summary>
        /// Page offset for group numbers: SetupGroup adds 100 times this value to each array index
        /// it lists.
        /// </summary>
        private int m_GrpPag;
        private string m_CuGroup = "";
        private string[] m_ExtInfo;
        private string[] m_GroupInfo;
        private CProjectMng m_Mng;
        private bool m_ReqFlg;
        private CProjectMng.structPROJECT m_ReqData = new CProjectMng.structPROJECT();

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txProjectName;
        private System.Windows.Forms.ListView lvProject;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckedListBox clGroupBox;
        private System.Windows.Forms.CheckedListBox clExtBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btListItemEdit;
        private System.Windows.Forms.Button btListItemUpdate;
        private System.Windows.Forms.Button btListItemAdd;
        private System.Windows.Forms.Button btListItemDel;
        private System.Windows.Forms.Button btListItemUp;
        private System.Windows.Forms.Button btListItemDown;
        private System.Windows.Forms.CheckBox ckGroupAll;
        private System.Windows.Forms.CheckBox ckExtAll;
        private System.Windows.Forms.Button btClearEditArea;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CProjectDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
//------------------------

		/// <summary>
		/// 使用しているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows フォーム デザイナにより生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.txProjectName = new System.Windows.Forms.TextBox();
            this.lvProject = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.clGroupBox = new System.Windows.Forms.CheckedListBox();
            this.clExtBox = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btListItemEdit = new System.Windows.Forms.Button();
            this.btListItemUpdate = new System.Windows.Forms.Button();
            this.btListItemAdd = new System.Windows.Forms.Button();
            this.btListItemDel = new System.Windows.Forms.Button();
            this.btListItemUp = new System.Windows.Forms.Button();
            this.btListItemDown = new System.Windows.Forms.Button();
            this.ckGroupAll = new System.Windows.Forms.CheckBox();
            this.ckExtAll = new System.Windows.Forms.CheckBox();
            this.btClearEditArea = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "プロジェクト名";
            // 
            // txProjectName
            // 
            this.txProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txProjectName.Location = new System.Drawing.Point(12, 35);
            this.txProjectName.Name = "txProjectName";
            this.txProjectName.Size = new System.Drawing.Size(228, 19);
            this.txProjectName.TabIndex = 1;
            // 
            // lvProject
            // 
            this.lvProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvProject.FullRowSelect = true;
            this.lvProject.GridLines = true;
            this.lvProject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProject.HideSelection = false;
            this.lvProject.Location = new System.Drawing.Point(12, 240);
            this.lvProject.MultiSelect = false;
            this.lvProject.Name = "lvProject";
            this.lvProject.Size = new System.Drawing.Size(372, 128);
            this.lvProject.TabIndex = 8;
            this.lvProject.UseCompatibleStateImageBehavior = false;
            this.lvProject.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "プロジェクト名";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "登録グループ番号";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "登録拡張子番号";
            this.columnHeader3.Width = 120;
            // 
            // clGroupBox
            // 
            this.clGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clGroupBox.CheckOnClick = true;
            this.clGroupBox.FormattingEnabled = true;
            this.clGroupBox.Location = new System.Drawing.Point(12, 80);
            this.clGroupBox.Name = "clGroupBox";
            this.clGroupBox.Size = new System.Drawing.Size(228, 116);
            this.clGroupBox.TabIndex = 3;
            // 
            // clExtBox
            // 
            this.clExtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clExtBox.CheckOnClick = true;
            this.clExtBox.FormattingEnabled = true;
            this.clExtBox.Location = new System.Drawing.Point(252, 80);
            this.clExtBox.Name = "clExtBox";
            this.clExtBox.Size = new System.Drawing.Size(192, 116);
            this.clExtBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "登録グループ";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(264, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "登録拡張子";
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(347, 16);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(92, 36);
            this.btOk.TabIndex = 13;
            this.btOk.Text = "保存・終了";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(266, 16);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 36);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btListItemEdit
            // 
            this.btListItemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btListItemEdit.Location = new System.Drawing.Point(16, 208);
            this.btListItemEdit.Name = "btListItemEdit";
            this.btListItemEdit.Size = new System.Drawing.Size(75, 23);
            this.btListItemEdit.TabIndex = 7;
            this.btListItemEdit.Text = "↑編集";
            this.btListItemEdit.UseVisualStyleBackColor = true;
            this.btListItemEdit.Click += new System.EventHandler(this.btListItemEdit_Click);
            // 
            // btListItemUpdate
            // 
            this.btListItemUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btListItemUpdate.Location = new System.Drawing.Point(108, 208);
            this.btListItemUpdate.Name = "btListItemUpdate";
            this.btListItemUpdate.Size = new System.Drawing.Size(75, 23);
            this.btListItemUpdate.TabIndex = 6;
            this.btListItemUpdate.Text = "↓更新";
            this.btListItemUpdate.UseVisualStyleBackColor = true;
            this.btListItemUpdate.Click += new System.EventHandler(this.btListItemUpdate_Click);
            // 
            // btListItemAdd
            // 
            this.btListItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btListItemAdd.Location = new System.Drawing.Point(208, 208);
            this.btListItemAdd.Name = "btListItemAdd";
            this.btListItemAdd.Size = new System.Drawing.Size(75, 23);
            this.btListItemAdd.TabIndex = 5;
            this.btListItemAdd.Text = "↓追加";
            this.btListItemAdd.UseVisualStyleBackColor = true;
            this.btListItemAdd.Click += new System.EventHandler(this.btListItemAdd_Click);
            // 
            // btListItemDel
            // 
            this.btListItemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemDel.Location = new System.Drawing.Point(392, 240);
            this.btListItemDel.Name = "btListItemDel";
            this.btListItemDel.Size = new System.Drawing.Size(52, 23);
            this.btListItemDel.TabIndex = 9;
            this.btListItemDel.Text = "削除";
            this.btListItemDel.UseVisualStyleBackColor = true;
            this.btListItemDel.Click += new System.EventHandler(this.btListItemDel_Click);
            // 
            // btListItemUp
            // 
            this.btListItemUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemUp.Location = new System.Drawing.Point(392, 308);
            this.btListItemUp.Name = "btListItemUp";
            this.btListItemUp.Size = new System.Drawing.Size(52, 23);
            this.btListItemUp.TabIndex = 10;
            this.btListItemUp.Text = "上へ";
            this.btListItemUp.UseVisualStyleBackColor = true;
            this.btListItemUp.Click += new System.EventHandler(this.btListItemUp_Click);
            // 
            // btListItemDown
            // 
            this.btListItemDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemDown.Location = new System.Drawing.Point(392, 340);
            this.btListItemDown.Name = "btListItemDown";
            this.btListItemDown.Size = new System.Drawing.Size(52, 23);
            this.btListItemDown.TabIndex = 11;
            this.btListItemDown.Text = "下へ";
            this.btListItemDown.UseVisualStyleBackColor = true;
            this.btListItemDown.Click += new System.EventHandler(this.btListItemDown_Click);
            // 
            // ckGroupAll
            // 
            this.ckGroupAll.AutoSize = true;
            this.ckGroupAll.Location = new System.Drawing.Point(108, 60);
            this.ckGroupAll.Name = "ckGroupAll";
            this.ckGroupAll.Size = new System.Drawing.Size(88, 16);
            this.ckGroupAll.TabIndex = 2;
            this.ckGroupAll.Text = "-1:全グループ";
            this.ckGroupAll.UseVisualStyleBackColor = true;
            this.ckGroupAll.Click += new System.EventHandler(this.ckGroupAll_Click);
            // 
            // ckExtAll
            // 
            this.ckExtAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckExtAll.AutoSize = true;
            this.ckExtAll.Location = new System.Drawing.Point(344, 60);
            this.ckExtAll.Name = "ckExtAll";
            this.ckExtAll.Size = new System.Drawing.Size(73, 16);
            this.ckExtAll.TabIndex = 4;
            this.ckExtAll.Text = "00:全て(*)";
            this.ckExtAll.UseVisualStyleBackColor = true;
            this.ckExtAll.Click += new System.EventHandler(this.ckExtAll_Click);
            // 
            // btClearEditArea
            // 
            this.btClearEditArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClearEditArea.Location = new System.Drawing.Point(328, 208);
            this.btClearEditArea.Name = "btClearEditArea";
            this.btClearEditArea.Size = new System.Drawing.Size(115, 23);
            this.btClearEditArea.TabIndex = 14;
            this.btClearEditArea.Text = "↑編集領域クリア";
            this.btClearEditArea.UseVisualStyleBackColor = true;
            this.btClearEditArea.Click += new System.EventHandler(this.btClearEditArea_Click);
            // 
            // CProjectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 375);
            this.Controls.Add(this.btClearEditArea);
            this.Controls.Add(this.ckExtAll);
            this.Controls.Add(this.ckGroupAll);
            this.Controls.Add(this.btListItemDown);
            this.Controls.Add(this.btListItemUp);
            this.Controls.Add(this.btListItemDel);
            this.Controls.Add(this.btListItemAdd);
            this.Controls.Add(this.btListItemUpdate);
            this.Controls.Add(this.btListItemEdit);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clExtBox);
            this.Controls.Add(this.clGroupBox);
            this.Controls.Add(this.lvProject);
            this.Controls.Add(this.txProjectName);
            this.Controls.Add(this.label1);
            this.Name = "CProjectDlg";
            this.Text = "プロジェクトの登録編集";
            this.Load += new System.EventHandler(this.CProjectDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds the checklists, restores the checks named by the current selection strings, and
        /// loads every stored project as a list row, in that order. The checklists must already
        /// hold their items before the code strings can be matched against them.
        /// </summary>
        private void CProjectDlg_Load(object sender, System.EventArgs e)
        {
            string newExt, newGroup, tempItem;
            newExt = newGroup = tempItem = "";
            // The checklists are rebuilt only when both info arrays were supplied. Otherwise they
            // stay empty, and the matching loops below find nothing to check.
            if(m_ExtInfo != null && m_GroupInfo != null) {
                SetupExt();
                SetupGroup();
                ClearProjectData();
                lvProject.Items.Clear();     // リストの内容消去して再登録
            }
            int itemCnt, iLoc, iCnt, i;
            // m_CuGroup is read as 3-character codes on a 4-character stride, that is, a code plus
            // one separator. For example, "005,012" yields "005" at offset 0 and "012" at offset
            // 4, and the loop stops at 8. Every code must be complete, or Substring throws.
            if((iCnt = m_CuGroup.Length) > 0) {
                itemCnt = clGroupBox.Items.Count;
                iLoc = 0;
                while(iLoc < iCnt) {
                    // " -1" is the "all groups" code. It ticks the all box instead of any list
                    // entry.
                    if(m_CuGroup.Substring(iLoc, 3) == " -1") {
                        ckGroupAll.Checked = true;
                    } else {
                        for(i = 0; i < itemCnt; i++) {
                            tempItem = (string)clGroupBox.Items[i];
                            // Checklist items begin with the 3-digit number written by SetupGroup,
                            // so comparing the first three characters finds the matching entry.
                            if(m_CuGroup.Substring(iLoc, 3) == tempItem.Substring(0, 3)) {
                                clGroupBox.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                    iLoc += 4;
                }
            }
            // Extension codes are 2 characters on a 3-character stride. For example, "03,12"
            // yields "03" at offset 0 and "12" at offset 3. "00" stands for all extensions.
            if((iCnt = m_CuExt.Length) > 0) {
                itemCnt = clExtBox.Items.Count;
                iLoc = 0;
                while(iLoc < iCnt) {
                    if(m_CuExt.Substring(iLoc, 2) == "00") {
                        ckExtAll.Checked = true;
                    } else {
                        for(i = 0; i < itemCnt; i++) {
                            tempItem = (string)clExtBox.Items[i];
                            if(m_CuExt.Substring(iLoc, 2) == tempItem.Substring(0, 2)) {
                                clExtBox.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                    iLoc += 3;
                }
            }
            // Each stored project becomes a row with name, group cell and extension cell. An all
            // flag replaces the stored list with " -1" or "00", which is the same encoding that
            // Add and Update produce.
            iCnt = m_Mng.ProjCount;
            iLoc = 0;
            CProjectMng.structPROJECT sCuProject = new CProjectMng.structPROJECT();
            ListViewItem li;
            while(iLoc < iCnt) {
                sCuProject = m_Mng.GetProjData(iLoc);
                li = new ListViewItem(sCuProject.ProjectName);
                if(sCuProject.GroupAll == true) {
                    newGroup = " -1";
                } else {
                    newGroup = sCuProject.GroupList;
                }
                li.SubItems.Add(newGroup);
                if(sCuProject.ExtAll == true) {
                    newExt = "00";
                } else {
                    newExt = sCuProject.ExtList;
                }
                li.SubItems.Add(newExt);
                lvProject.Items.AddRange(new ListViewItem[] {li});
                iLoc++;
            }
            // Both stored coordinates must be non-negative to be used. The centring fallback below
            // is applied only when the form fits inside the working area; otherwise the default
            // position is kept.
            if(m_LeftPos >= 0 && m_TopPos >= 0) {
                this.Left = m_LeftPos;
                this.Top = m_TopPos;
            } else {
                int myLeftPos, myTopPos;
                Rectangle rect = Screen.PrimaryScreen.WorkingArea;
                myLeftPos = (rect.Width - this.Size.Width) / 2;
                myTopPos = (Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2;
                if(myLeftPos >= 0 && myTopPos >= 0) {
                    this.Left = myLeftPos;
                    this.Top = myTopPos;
                }
            }
        }

        /// <summary>
        /// Lists extension slots 1 to 99, so m_ExtInfo needs at least 100 entries. Slot 0 is
        /// skipped because "00" is the all code. A slot appears only if it contains a '/', and its
        /// label is the text before the first '/'. For example, slot 7 holding "abc/xyz" becomes
        /// "07:abc".
        /// </summary>
        public void SetupExt() {
            string tempVal;
            char[] sp = new char[] {'/'};
            string[] sArray;
            clExtBox.Items.Clear();
            for(int i = 1; i < 100; i++) {
                tempVal = m_ExtInfo[i];
                sArray = tempVal.Split(sp);
                if(sArray.Length >= 2) {
                    clExtBox.Items.Add(string.Format("{0:d2}:", i) + sArray[0]);
                }
            }
        }

        /// <summary>
        /// Lists group slots 0 to 99 that have non-empty text, so every entry must be non-null.
        /// Each slot is shown as a 3-digit number with the page offset added. For example, page 1
        /// with slot 5 named "A" gives "105:A".
        /// </summary>
        public void SetupGroup() {
            clGroupBox.Items.Clear();
            for(int i = 0; i < 100; i++) {
                if(m_GroupInfo[i].Length > 0)  {
                    clGroupBox.Items.Add(string.Format("{0:d3}:{1}", i + m_GrpPag * 100, m_GroupInfo[i]));  //zero origin
                }
            }
        }


        private void btCancel_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Appends a new row from the edit area without checking for duplicate names. The all box
        /// takes precedence over any checks in its list. Otherwise, the checked codes are joined
        /// with commas: "005:A" and "012:B" become "005,012". When nothing is checked, the cell is
        /// left empty.
        /// </summary>
        private void btListItemAdd_Click(object sender, System.EventArgs e) {
            char[] sp = new char[] {',', '\0'};
            string cbExt, cbGroup;
            cbExt = cbGroup = "";
            if(txProjectName.Text.Length > 0) {
                if(ckGroupAll.Checked == true) {
                    cbGroup = " -1";
                } else if(clGroupBox.CheckedItems.Count > 0) {
                    foreach(string chekitem in clGroupBox.CheckedItems) {
                        cbGroup = cbGroup + chekitem.Substring(0,3) + ",";
                    }
                    // Removes the trailing comma left by the join loop.
                    cbGroup = cbGroup.TrimEnd(sp);
                }
                if(ckExtAll.Checked == true) {
                    cbExt = "00";
                } else if(clExtBox.CheckedItems.Count > 0) {
                    foreach(string chekitem in clExtBox.CheckedItems) {
                        cbExt = cbExt + chekitem.Substring(0,2) + ",";
                    }
                    cbExt = cbExt.TrimEnd(sp);
                }
                ListViewItem li = new ListViewItem(txProjectName.Text);
                li.SubItems.Add(cbGroup);
                li.SubItems.Add(cbExt);
                lvProject.Items.AddRange(new ListViewItem[] {li});
            } else {
                MessageBox.Show("プロジェクト名がありません。" + "\r\n" + "... 編集領域のプロジェクト名を記述してください。");
            }
        }

        /// <summary>
        /// Loads the selected row into the edit area so it can be changed and written back with
        /// Update. The edit area is cleared first so that checks from a previous edit do not carry
        /// over.
        /// </summary>
        private void btListItemEdit_Click(object sender, System.EventArgs e) {
            if(lvProject.SelectedIndices.Count > 0 ) {
                int itemCnt, iCnt, iLoc;
                ClearProjectData();
                int idx = lvProject.SelectedIndices[0];
                itemCnt = clGroupBox.Items.Count;
                iCnt = clExtBox.Items.Count;
                txProjectName.Text = lvProject.Items[idx].SubItems[0].Text;
                string tempVal = lvProject.Items[idx].SubItems[1].Text;
                int cuLength = tempVal.Length;
                iLoc = 0;
                string cuVal;
                while(iLoc < cuLength) {
                    // Parses the cells with the same strides as Load: 4 for group codes and 3 for
                    // extension codes.
                    if(tempVal.Substring(iLoc,3) == " -1") {
                        ckGroupAll.Checked = true;
                    } else {
                        for(int i = 0; i < itemCnt; i++) {
                            cuVal = (string)clGroupBox.Items[i];
                            if(tempVal.Substring(iLoc,3) == cuVal.Substring(0,3)) {
                                clGroupBox.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                    iLoc += 4;
                }
                tempVal = lvProject.Items[idx].SubItems[2].Text;
                cuLength = tempVal.Length;
                iLoc = 0;
                while(iLoc < cuLength) {
                    if(tempVal.Substring(iLoc,2) == "00") {
                        ckExtAll.Checked = true;
                    } else {
                        for(int i = 0; i < iCnt; i++) {
                            cuVal = (string)clExtBox.Items[i];
                            if(tempVal.Substring(iLoc,2) == cuVal.Substring(0,2)) {
                                clExtBox.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                    iLoc += 3;
                }
                // Setting Checked from code does not raise the Click handlers, so the checklists
                // are enabled or disabled here to match the all boxes.
                if(ckGroupAll.Checked == true) {
                    clGroupBox.Enabled = false;
                } else {
                    clGroupBox.Enabled = true;
                }
                if(ckExtAll.Checked == true) {
                    clExtBox.Enabled = false;
                } else {
                    clExtBox.Enabled = true;
                }
            } else {
                MessageBox.Show("編集するプロジェクトが選択されていません。" + "\r\n" + "下段のプロジェクト一覧表から選択してください。");
            }
        }

        /// <summary>
        /// Resets the edit area to an empty name, no ticks and both checklists enabled. Load, Edit
        /// and the clear button all use it.
        /// </summary>
        private void ClearProjectData() {
            txProjectName.Text = "";
            ckExtAll.Checked = false;
            ckGroupAll.Checked = false;
            clGroupBox.Enabled = true;
            clExtBox.Enabled = true;
            int itemCnt;
            itemCnt = clExtBox.Items.Count;
            if(itemCnt > 0) {
                for(int cbIdx = 0; cbIdx < itemCnt; cbIdx++) {
                    clExtBox.SetItemChecked(cbIdx, false);
                }
            }
            itemCnt = clGroupBox.Items.Count;
            if(itemCnt > 0) {
                for(int cbIdx = 0; cbIdx < itemCnt; cbIdx++) {
                    clGroupBox.SetItemChecked(cbIdx, false);
                }
            }
        }

        /// <summary>
        /// Overwrites the selected row in place with the edit area's contents. Both
        /// missing-selection and missing-name problems are collected into one message, and nothing
        /// changes unless neither occurred. The encoding of the group and extension cells matches
        /// Add.
        /// </summary>
        private void btListItemUpdate_Click(object sender, System.EventArgs e) {
            string sErrMsg = "";
            char[] sp = new char[] {',', '\0'};
            string cbExt, cbGroup;
            cbExt = cbGroup = "";
            if(lvProject.SelectedIndices.Count == 0) {
                sErrMsg += "更新先のプロジェクトが選択されていません。" + "\r\n" + "... 下段のプロジェクト一覧表から選択してください。" + "\r\n";
            }
            if(txProjectName.Text.Length == 0) {
                    sErrMsg += "プロジェクト名がありません。" + "\r\n" + "... 編集領域のプロジェクト名を記述してください。";
            }
            if(sErrMsg.Length == 0) {
                if(ckGroupAll.Checked == true) {
                    cbGroup = " -1";
                } else if(clGroupBox.CheckedItems.Count > 0) {
                    foreach(string chekitem in clGroupBox.CheckedItems) {
                        cbGroup = cbGroup + chekitem.Substring(0,3) + ",";
                    }
                    cbGroup = cbGroup.TrimEnd(sp);
                }
                if(ckExtAll.Checked == true) {
                    cbExt = "00";
                } else if(clExtBox.CheckedItems.Count > 0) {
                    foreach(string chekitem in clExtBox.CheckedItems) {
                        cbExt = cbExt + chekitem.Substring(0,2) + ",";
                    }
                    cbExt = cbExt.TrimEnd(sp);
                }
                int idx = lvProject.SelectedIndices[0];
                lvProject.Items[idx].SubItems[0].Text = txProjectName.Text;
                lvProject.Items[idx].SubItems[1].Text = cbGroup;
                lvProject.Items[idx].SubItems[2].Text = cbExt;
            } else {
                MessageBox.Show(sErrMsg);
            }
        }

        /// <summary>
        /// The row count is taken before removal. After removal, the row that moved into the
        /// deleted slot is selected; if the last row was deleted, the new last row is selected
        /// instead. For example, deleting index 2 of 3 rows selects index 1. Deleting the only row
        /// leaves nothing selected.
        /// </summary>
        private void btListItemDel_Click(object sender, System.EventArgs e) {
            string sErrMsg = "";
            int cuCnt = lvProject.SelectedIndices.Count;
            if(cuCnt > 0) {
                cuCnt = lvProject.Items.Count;
                int idx = lvProject.SelectedIndices[0];
                lvProject.Items.RemoveAt(idx);
                if(cuCnt >= 2) {
                    if(idx == cuCnt -1) {
                        idx--;
                    }
                    lvProject.Items[idx].Selected = true;
                }
            } else {
                sErrMsg += "削除すべき項目が選択されていません。";
            }
            if(sErrMsg.Length > 0) {
                MessageBox.Show(sErrMsg, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moves the selected row up one place by removing a clone of it and reinserting at idx-1,
        /// then reselects it so repeated clicks keep moving the same row. The first row is left
        /// where it is.
        /// </summary>
        private void btListItemUp_Click(object sender, System.EventArgs e) {
            int cuCnt = lvProject.SelectedIndices.Count;
            if(cuCnt > 0) {
                int idx = lvProject.SelectedIndices[0];
                if(idx > 0) {
                    ListViewItem cuItem = (ListViewItem)lvProject.Items[idx].Clone();
                    lvProject.Items.RemoveAt(idx);
                    idx--;
                    lvProject.Items.Insert(idx, cuItem);
                    lvProject.Items[idx].Selected = true;
                }
            }
        }

        /// <summary>
        /// cuCnt holds the count before removal, so the shortened list has cuCnt-1 rows. If the new
        /// index reaches that length, the row is appended rather than inserted. For example, with 4
        /// rows, moving index 2 removes it, leaving 3 rows, and then appends it at index 3.
        /// </summary>
        private void btListItemDown_Click(object sender, System.EventArgs e) {
            int cuCnt = lvProject.SelectedIndices.Count;
            if(cuCnt > 0) {
                cuCnt = lvProject.Items.Count;
                int idx = lvProject.SelectedIndices[0];
                if(idx < cuCnt -1) {
                    ListViewItem cuItem = (ListViewItem)lvProject.Items[idx].Clone();
                    lvProject.Items.RemoveAt(idx);
                    idx++;
                    if(idx >= cuCnt -1) {
                        lvProject.Items.AddRange(new ListViewItem[] {cuItem});
                    } else {
                        lvProject.Items.Insert(idx, cuItem);
                    }
                    lvProject.Items[idx].Selected = true;
                }
            }
        }

        /// <summary>
        /// The Click event fires after the checkbox has toggled, so Checked already shows the new
        /// state. Disabling the list keeps its ticks, but Add and Update ignore them while the all
        /// box is checked.
        /// </summary>
        private void ckGroupAll_Click(object sender, System.EventArgs e) {
            if(ckGroupAll.Checked == true) {
                clGroupBox.Enabled = false;
            } else {
                clGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Works the same way as the group handler, for the extension list and the "00" all box.
        /// </summary>
        private void ckExtAll_Click(object sender, System.EventArgs e) {
            if(ckExtAll.Checked == true) {
                clExtBox.Enabled = false;
            } else {
                clExtBox.Enabled = true;
            }
        }

        private void btClearEditArea_Click(object sender, System.EventArgs e) {
            ClearProjectData();
        }

        /// <summary>
        /// Replaces every project held by the manager with the current rows, in display order, then
        /// writes them and closes. Cancel skips all of this, so list edits are kept only through
        /// this button.
        /// </summary>
        private void btOk_Click(object sender, System.EventArgs e) {
            string sData;
            int cuCnt, iLoc, iLen;
            m_Mng.ProjectClear();
            CProjectMng.structPROJECT sPrj = new CProjectMng.structPROJECT();
            cuCnt = lvProject.Items.Count;
            iLoc = 0;
            while(iLoc < cuCnt) {
                // All four fields of sPrj are assigned on each pass, so nothing from the previous
                // row leaks into the next.
                sPrj.ProjectName = lvProject.Items[iLoc].SubItems[0].Text;
                sData = lvProject.Items[iLoc].SubItems[1].Text;
                iLen = sData.Length;
                if(iLen >= 2) {
                    // A group cell starting with " -1" sets GroupAll with an empty list. Any other
                    // non-empty cell is stored verbatim as the comma-separated code list.
                    if(sData.Substring(0, 3) == " -1") {
                        sPrj.GroupAll = true;
                        sPrj.GroupList = "";
                    } else {
                        sPrj.GroupAll = false;
                        sPrj.GroupList = sData;
                    }
                } else {
                    sPrj.GroupAll = false;
                    sPrj.GroupList = "";
                }
                sData = lvProject.Items[iLoc].SubItems[2].Text;
                iLen = sData.Length;
                if(iLen >= 2) {
                    // The "00" prefix sets ExtAll with an empty list. Otherwise the cell is kept
                    // as the extension code list, and an empty cell clears both fields.
                    if(sData.Substring(0, 2) == "00") {
                        sPrj.ExtAll = true;
                        sPrj.ExtList = "";
                    } else {
                        sPrj.ExtAll = false;
                        sPrj.ExtList = sData;
                    }
                } else {
                    sPrj.ExtAll = false;
                    sPrj.ExtList = "";
                }
                m_Mng.AddProjData(sPrj);
                iLoc++;
            }
            m_Mng.ProjectWrite();
            Close();
        }
    }
}

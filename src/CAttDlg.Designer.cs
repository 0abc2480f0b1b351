namespace DocLaunCS
{
    partial class CAttDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckGroup = new System.Windows.Forms.CheckBox();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.ckComment = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lvDocdata = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.cbComment = new System.Windows.Forms.ComboBox();
            this.btClearList = new System.Windows.Forms.Button();
            this.cbDocName = new System.Windows.Forms.ComboBox();
            this.btSetData = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.ckFolder = new System.Windows.Forms.CheckBox();
            this.txFolder = new System.Windows.Forms.TextBox();
            this.btFolder = new System.Windows.Forms.Button();
            this.folderDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cbGroupPage = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ckGroup
            // 
            this.ckGroup.AutoSize = true;
            this.ckGroup.Location = new System.Drawing.Point(12, 100);
            this.ckGroup.Name = "ckGroup";
            this.ckGroup.Size = new System.Drawing.Size(86, 16);
            this.ckGroup.TabIndex = 5;
            this.ckGroup.Text = "グループ変更";
            this.ckGroup.UseVisualStyleBackColor = true;
            this.ckGroup.CheckStateChanged += new System.EventHandler(this.ckGroup_CheckStateChanged);
            // 
            // cbGroup
            // 
            this.cbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroup.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Location = new System.Drawing.Point(104, 96);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(188, 20);
            this.cbGroup.TabIndex = 6;
            this.cbGroup.TextChanged += new System.EventHandler(this.cbGroup_TextChanged);
            // 
            // ckComment
            // 
            this.ckComment.AutoSize = true;
            this.ckComment.Location = new System.Drawing.Point(12, 128);
            this.ckComment.Name = "ckComment";
            this.ckComment.Size = new System.Drawing.Size(81, 16);
            this.ckComment.TabIndex = 7;
            this.ckComment.Text = "コメント変更";
            this.ckComment.UseVisualStyleBackColor = true;
            this.ckComment.CheckStateChanged += new System.EventHandler(this.ckComment_CheckStateChanged);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(304, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 23);
            this.btOK.TabIndex = 10;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(304, 36);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lvDocdata
            // 
            this.lvDocdata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDocdata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvDocdata.FullRowSelect = true;
            this.lvDocdata.GridLines = true;
            this.lvDocdata.Location = new System.Drawing.Point(12, 184);
            this.lvDocdata.MultiSelect = false;
            this.lvDocdata.Name = "lvDocdata";
            this.lvDocdata.Size = new System.Drawing.Size(393, 148);
            this.lvDocdata.TabIndex = 13;
            this.lvDocdata.UseCompatibleStateImageBehavior = false;
            this.lvDocdata.View = System.Windows.Forms.View.Details;
            this.lvDocdata.DoubleClick += new System.EventHandler(this.lvDocdata_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "属性名";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "属性内容";
            this.columnHeader2.Width = 1024;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "選択されたドキュメント";
            // 
            // cbComment
            // 
            this.cbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbComment.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbComment.FormattingEnabled = true;
            this.cbComment.Location = new System.Drawing.Point(104, 124);
            this.cbComment.Name = "cbComment";
            this.cbComment.Size = new System.Drawing.Size(301, 20);
            this.cbComment.TabIndex = 8;
            this.cbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbComment_KeyPress);
            this.cbComment.TextChanged += new System.EventHandler(this.cbComment_TextChanged);
            // 
            // btClearList
            // 
            this.btClearList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btClearList.Enabled = false;
            this.btClearList.Location = new System.Drawing.Point(224, 152);
            this.btClearList.Name = "btClearList";
            this.btClearList.Size = new System.Drawing.Size(184, 23);
            this.btClearList.TabIndex = 12;
            this.btClearList.Text = "登録されてるコメントリストのクリア";
            this.btClearList.UseVisualStyleBackColor = true;
            this.btClearList.Click += new System.EventHandler(this.btClearList_Click);
            // 
            // cbDocName
            // 
            this.cbDocName.BackColor = System.Drawing.Color.LightCyan;
            this.cbDocName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocName.FormattingEnabled = true;
            this.cbDocName.Location = new System.Drawing.Point(12, 40);
            this.cbDocName.Name = "cbDocName";
            this.cbDocName.Size = new System.Drawing.Size(280, 20);
            this.cbDocName.TabIndex = 1;
            this.cbDocName.SelectionChangeCommitted += new System.EventHandler(this.cbDocName_SelectionChangeCommitted);
            this.cbDocName.SelectedValueChanged += new System.EventHandler(this.cbDocName_SelectedValueChanged);
            // 
            // btSetData
            // 
            this.btSetData.Location = new System.Drawing.Point(12, 152);
            this.btSetData.Name = "btSetData";
            this.btSetData.Size = new System.Drawing.Size(116, 23);
            this.btSetData.TabIndex = 9;
            this.btSetData.Text = "↓更新";
            this.btSetData.UseVisualStyleBackColor = true;
            this.btSetData.Click += new System.EventHandler(this.btSetData_Click);
            // 
            // btNext
            // 
            this.btNext.Location = new System.Drawing.Point(180, 12);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(112, 23);
            this.btNext.TabIndex = 0;
            this.btNext.Text = "次のドキュメント";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // ckFolder
            // 
            this.ckFolder.AutoSize = true;
            this.ckFolder.Location = new System.Drawing.Point(12, 72);
            this.ckFolder.Name = "ckFolder";
            this.ckFolder.Size = new System.Drawing.Size(83, 16);
            this.ckFolder.TabIndex = 2;
            this.ckFolder.Text = "フォルダ変更";
            this.ckFolder.UseVisualStyleBackColor = true;
            this.ckFolder.Click += new System.EventHandler(this.ckFolder_Click);
            // 
            // txFolder
            // 
            this.txFolder.AllowDrop = true;
            this.txFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txFolder.BackColor = System.Drawing.Color.LemonChiffon;
            this.txFolder.Location = new System.Drawing.Point(104, 68);
            this.txFolder.Name = "txFolder";
            this.txFolder.Size = new System.Drawing.Size(188, 19);
            this.txFolder.TabIndex = 3;
            this.txFolder.TextChanged += new System.EventHandler(this.txFolder_TextChanged);
            this.txFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.txFolder_DragDrop);
            this.txFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.txFolder_DragEnter);
            // 
            // btFolder
            // 
            this.btFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFolder.Location = new System.Drawing.Point(304, 64);
            this.btFolder.Name = "btFolder";
            this.btFolder.Size = new System.Drawing.Size(100, 23);
            this.btFolder.TabIndex = 4;
            this.btFolder.Text = "参照";
            this.btFolder.UseVisualStyleBackColor = true;
            this.btFolder.Click += new System.EventHandler(this.btFolder_Click);
            // 
            // cbGroupPage
            // 
            this.cbGroupPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroupPage.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbGroupPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupPage.FormattingEnabled = true;
            this.cbGroupPage.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbGroupPage.Location = new System.Drawing.Point(304, 96);
            this.cbGroupPage.Name = "cbGroupPage";
            this.cbGroupPage.Size = new System.Drawing.Size(100, 20);
            this.cbGroupPage.TabIndex = 15;
            this.cbGroupPage.TextChanged += new System.EventHandler(this.cbGroupPage_TextChanged);
            // 
            // CAttDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 343);
            this.Controls.Add(this.cbGroupPage);
            this.Controls.Add(this.btFolder);
            this.Controls.Add(this.txFolder);
            this.Controls.Add(this.ckFolder);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btSetData);
            this.Controls.Add(this.cbDocName);
            this.Controls.Add(this.btClearList);
            this.Controls.Add(this.cbComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lvDocdata);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.ckComment);
            this.Controls.Add(this.cbGroup);
            this.Controls.Add(this.ckGroup);
            this.MinimumSize = new System.Drawing.Size(424, 340);
            this.Name = "CAttDlg";
            this.Text = "登録属性の一括変更";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CAttDlg_Load);
            this.Shown += new System.EventHandler(this.CAttDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckGroup;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.CheckBox ckComment;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.ListView lvDocdata;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbComment;
        private System.Windows.Forms.Button btClearList;
        private System.Windows.Forms.ComboBox cbDocName;
        private System.Windows.Forms.Button btSetData;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.CheckBox ckFolder;
        private System.Windows.Forms.TextBox txFolder;
        private System.Windows.Forms.Button btFolder;
        private System.Windows.Forms.FolderBrowserDialog folderDialog1;
        private System.Windows.Forms.ComboBox cbGroupPage;
    }
}

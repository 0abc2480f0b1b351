namespace DocLaunCS
{
    partial class CSendToDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbNo = new System.Windows.Forms.ComboBox();
            this.txSendName = new System.Windows.Forms.TextBox();
            this.txSendFolder = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.lvSendList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btDel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // cbNo
            // 
            this.cbNo.FormattingEnabled = true;
            this.cbNo.Location = new System.Drawing.Point(16, 12);
            this.cbNo.Name = "cbNo";
            this.cbNo.Size = new System.Drawing.Size(44, 20);
            this.cbNo.TabIndex = 1;
            // 
            // txSendName
            // 
            this.txSendName.Location = new System.Drawing.Point(64, 12);
            this.txSendName.Name = "txSendName";
            this.txSendName.Size = new System.Drawing.Size(116, 19);
            this.txSendName.TabIndex = 2;
            // 
            // txSendFolder
            // 
            this.txSendFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSendFolder.Location = new System.Drawing.Point(184, 12);
            this.txSendFolder.Name = "txSendFolder";
            this.txSendFolder.Size = new System.Drawing.Size(240, 19);
            this.txSendFolder.TabIndex = 3;
            // 
            // btBrowse
            // 
            this.btBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBrowse.Location = new System.Drawing.Point(440, 10);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(75, 23);
            this.btBrowse.TabIndex = 10;
            this.btBrowse.TabStop = false;
            this.btBrowse.Text = "参照...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(16, 44);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(256, 23);
            this.btUp.TabIndex = 7;
            this.btUp.TabStop = false;
            this.btUp.Text = "[↑] リストで選択したものを編集ボックスへ取込む";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.Location = new System.Drawing.Point(280, 44);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(144, 23);
            this.btDown.TabIndex = 8;
            this.btDown.TabStop = false;
            this.btDown.Text = "[↓] 指定No位置へ書出し";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // lvSendList
            // 
            this.lvSendList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSendList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvSendList.FullRowSelect = true;
            this.lvSendList.HideSelection = false;
            this.lvSendList.Location = new System.Drawing.Point(16, 80);
            this.lvSendList.Name = "lvSendList";
            this.lvSendList.Size = new System.Drawing.Size(408, 156);
            this.lvSendList.TabIndex = 0;
            this.lvSendList.UseCompatibleStateImageBehavior = false;
            this.lvSendList.View = System.Windows.Forms.View.Details;
            this.lvSendList.DoubleClick += new System.EventHandler(this.btUp_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "転送先名";
            this.columnHeader2.Width = 118;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "転送先フォルダ";
            this.columnHeader3.Width = 226;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(440, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 36);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "ファイルへの\r\n保存・終了";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(440, 124);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btDel
            // 
            this.btDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDel.Location = new System.Drawing.Point(440, 165);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(75, 50);
            this.btDel.TabIndex = 9;
            this.btDel.TabStop = false;
            this.btDel.Text = "項目内容\r\n抹消\r\n(複数可)";
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "登録例:    転送先名 [ 共有資料 ]   転送先フォルダ [ D:\\共有\\資料 ]   | は使えません";
            // 
            // CSendToDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 265);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btDel);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lvSendList);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.txSendFolder);
            this.Controls.Add(this.txSendName);
            this.Controls.Add(this.cbNo);
            this.Name = "CSendToDlg";
            this.Text = "転送先名の登録・編集";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CSendToDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbNo;
        private System.Windows.Forms.TextBox txSendName;
        private System.Windows.Forms.TextBox txSendFolder;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.ListView lvSendList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}

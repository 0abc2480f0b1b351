namespace DocLaunCS
{
    partial class CExtDlg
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
            this.txExtLineName = new System.Windows.Forms.TextBox();
            this.txExtLine = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lvExtList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btDel = new System.Windows.Forms.Button();
            this.cbNo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txExtLineName
            // 
            this.txExtLineName.Location = new System.Drawing.Point(64, 12);
            this.txExtLineName.Name = "txExtLineName";
            this.txExtLineName.Size = new System.Drawing.Size(116, 19);
            this.txExtLineName.TabIndex = 2;
            this.txExtLineName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txExtLineName_KeyDown);
            this.txExtLineName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txExtLineName_KeyPress);
            // 
            // txExtLine
            // 
            this.txExtLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txExtLine.Location = new System.Drawing.Point(184, 12);
            this.txExtLine.Name = "txExtLine";
            this.txExtLine.Size = new System.Drawing.Size(240, 19);
            this.txExtLine.TabIndex = 3;
            this.txExtLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txExtLine_KeyDown);
            this.txExtLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txExtLine_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(440, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 36);
            this.btOK.TabIndex = 4;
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
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 228);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(318, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "単一登録例:    拡張子ファミリー名 [ txt ]  \u3000\u3000\u3000拡張子列 [ txt ]";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 244);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(479, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "複合登録例:    拡張子ファミリー名 [ 静止画 ]   拡張子列 [ bmp/jpg/gif/png ]   / は区切り文字";
            // 
            // lvExtList
            // 
            this.lvExtList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvExtList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvExtList.FullRowSelect = true;
            this.lvExtList.HideSelection = false;
            this.lvExtList.Location = new System.Drawing.Point(16, 80);
            this.lvExtList.Name = "lvExtList";
            this.lvExtList.Size = new System.Drawing.Size(408, 140);
            this.lvExtList.TabIndex = 0;
            this.lvExtList.UseCompatibleStateImageBehavior = false;
            this.lvExtList.View = System.Windows.Forms.View.Details;
            this.lvExtList.DoubleClick += new System.EventHandler(this.lvExtList_DoubleClick);
            this.lvExtList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvExtList_KeyPress);
            this.lvExtList.Click += new System.EventHandler(this.lvExtList_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "拡張子ファミリー名";
            this.columnHeader2.Width = 118;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "拡張子 or 拡張子列";
            this.columnHeader3.Width = 206;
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
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(16, 44);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(256, 23);
            this.btUp.TabIndex = 7;
            this.btUp.TabStop = false;
            this.btUp.Text = "[↑] リストで選択したものを編集ボックスへ取込む";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.lvExtList_DoubleClick);
            // 
            // btDel
            // 
            this.btDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDel.Location = new System.Drawing.Point(440, 165);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(75, 50);
            this.btDel.TabIndex = 6;
            this.btDel.TabStop = false;
            this.btDel.Text = "項目内容\r\n抹消\r\n(複数可)";
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // cbNo
            // 
            this.cbNo.FormattingEnabled = true;
            this.cbNo.Location = new System.Drawing.Point(16, 12);
            this.cbNo.Name = "cbNo";
            this.cbNo.Size = new System.Drawing.Size(44, 20);
            this.cbNo.TabIndex = 9;
            this.cbNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txNo_KeyDown);
            this.cbNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txNo_KeyPress);
            // 
            // CExtDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 265);
            this.Controls.Add(this.cbNo);
            this.Controls.Add(this.btDel);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.lvExtList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txExtLine);
            this.Controls.Add(this.txExtLineName);
            this.Name = "CExtDlg";
            this.Text = "拡張子列の登録編集";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CExtDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CExtDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txExtLineName;
        private System.Windows.Forms.TextBox txExtLine;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView lvExtList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.ComboBox cbNo;
    }
}

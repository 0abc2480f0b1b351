namespace DocLaunCS
{
    partial class CGroupDlg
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
            this.components = new System.ComponentModel.Container();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btDel = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.txGroup = new System.Windows.Forms.TextBox();
            this.lvGroupList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGrpCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGrpCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmGrpPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cbNo = new System.Windows.Forms.ComboBox();
            this.laGrpPage = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(305, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 24);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "保存・終了";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(305, 44);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btDel
            // 
            this.btDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDel.Location = new System.Drawing.Point(305, 92);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(75, 49);
            this.btDel.TabIndex = 5;
            this.btDel.TabStop = false;
            this.btDel.Text = "項目内容\r\n抹消\r\n(複数可)";
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(20, 44);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(104, 23);
            this.btUp.TabIndex = 6;
            this.btUp.TabStop = false;
            this.btUp.Text = "[↑]取込み";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.lvGroupList_DoubleClick);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(136, 44);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(104, 23);
            this.btDown.TabIndex = 7;
            this.btDown.TabStop = false;
            this.btDown.Text = "[↓]書出し";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // txGroup
            // 
            this.txGroup.AcceptsReturn = true;
            this.txGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txGroup.Location = new System.Drawing.Point(68, 12);
            this.txGroup.Name = "txGroup";
            this.txGroup.Size = new System.Drawing.Size(225, 19);
            this.txGroup.TabIndex = 2;
            this.txGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txGroup_KeyDown);
            this.txGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txGroup_KeyPress);
            // 
            // lvGroupList
            // 
            this.lvGroupList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvGroupList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvGroupList.FullRowSelect = true;
            this.lvGroupList.HideSelection = false;
            this.lvGroupList.Location = new System.Drawing.Point(20, 92);
            this.lvGroupList.Name = "lvGroupList";
            this.lvGroupList.Size = new System.Drawing.Size(273, 331);
            this.lvGroupList.TabIndex = 0;
            this.lvGroupList.UseCompatibleStateImageBehavior = false;
            this.lvGroupList.View = System.Windows.Forms.View.Details;
            this.lvGroupList.DoubleClick += new System.EventHandler(this.lvGroupList_DoubleClick);
            this.lvGroupList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvGroupList_KeyPress);
            this.lvGroupList.Click += new System.EventHandler(this.lvGroupList_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "グループ名";
            this.columnHeader2.Width = 159;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmGrpCut,
            this.cmGrpCopy,
            this.cmGrpPaste});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            // 
            // cmGrpCut
            // 
            this.cmGrpCut.Name = "cmGrpCut";
            this.cmGrpCut.Size = new System.Drawing.Size(152, 22);
            this.cmGrpCut.Text = "切り取り(&T)";
            this.cmGrpCut.Click += new System.EventHandler(this.cmGrpCut_Click);
            // 
            // cmGrpCopy
            // 
            this.cmGrpCopy.Name = "cmGrpCopy";
            this.cmGrpCopy.Size = new System.Drawing.Size(152, 22);
            this.cmGrpCopy.Text = "コピー(&C)";
            this.cmGrpCopy.Click += new System.EventHandler(this.cmGrpCopy_Click);
            // 
            // cmGrpPaste
            // 
            this.cmGrpPaste.Name = "cmGrpPaste";
            this.cmGrpPaste.Size = new System.Drawing.Size(152, 22);
            this.cmGrpPaste.Text = "貼り付け(&P)";
            this.cmGrpPaste.Click += new System.EventHandler(this.cmGrpPaste_Click);
            // 
            // cbNo
            // 
            this.cbNo.FormattingEnabled = true;
            this.cbNo.Location = new System.Drawing.Point(20, 12);
            this.cbNo.Name = "cbNo";
            this.cbNo.Size = new System.Drawing.Size(44, 20);
            this.cbNo.TabIndex = 8;
            this.cbNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txNo_KeyDown);
            this.cbNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txNo_KeyPress);
            // 
            // laGrpPage
            // 
            this.laGrpPage.AutoSize = true;
            this.laGrpPage.BackColor = System.Drawing.Color.YellowGreen;
            this.laGrpPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.laGrpPage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laGrpPage.Location = new System.Drawing.Point(20, 72);
            this.laGrpPage.Name = "laGrpPage";
            this.laGrpPage.Size = new System.Drawing.Size(91, 15);
            this.laGrpPage.TabIndex = 9;
            this.laGrpPage.Text = "グループページ";
            // 
            // CGroupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 436);
            this.Controls.Add(this.laGrpPage);
            this.Controls.Add(this.cbNo);
            this.Controls.Add(this.lvGroupList);
            this.Controls.Add(this.txGroup);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btDel);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.MinimumSize = new System.Drawing.Size(350, 275);
            this.Name = "CGroupDlg";
            this.Text = "グループ名登録編集";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CGroupDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CGroupDlg_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.TextBox txGroup;
        private System.Windows.Forms.ListView lvGroupList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox cbNo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmGrpCut;
        private System.Windows.Forms.ToolStripMenuItem cmGrpCopy;
        private System.Windows.Forms.ToolStripMenuItem cmGrpPaste;
        private System.Windows.Forms.Label laGrpPage;
    }
}

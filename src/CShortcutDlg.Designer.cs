namespace DocLaunCS
{
    partial class CShortcutDlg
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
            this.lvShortcut = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nuDocumentNum = new System.Windows.Forms.NumericUpDown();
            this.nuToolNum = new System.Windows.Forms.NumericUpDown();
            this.txRegName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btListItemEdit = new System.Windows.Forms.Button();
            this.btListItemUpdate = new System.Windows.Forms.Button();
            this.btListItemAdd = new System.Windows.Forms.Button();
            this.btListItemDel = new System.Windows.Forms.Button();
            this.btListItemDown = new System.Windows.Forms.Button();
            this.btListItemUp = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btTestOpen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nuDocumentNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuToolNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lvShortcut
            // 
            this.lvShortcut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvShortcut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvShortcut.FullRowSelect = true;
            this.lvShortcut.GridLines = true;
            this.lvShortcut.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvShortcut.HideSelection = false;
            this.lvShortcut.Location = new System.Drawing.Point(8, 120);
            this.lvShortcut.MultiSelect = false;
            this.lvShortcut.Name = "lvShortcut";
            this.lvShortcut.Size = new System.Drawing.Size(296, 96);
            this.lvShortcut.TabIndex = 0;
            this.lvShortcut.UseCompatibleStateImageBehavior = false;
            this.lvShortcut.View = System.Windows.Forms.View.Details;
            this.lvShortcut.DoubleClick += new System.EventHandler(this.lvShortcut_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "D.no";
            this.columnHeader1.TextAlign = global::DocLaunCS.Properties.Settings.Default.Dno;
            this.columnHeader1.Width = 55;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "T.no";
            this.columnHeader2.Width = 36;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "登録名";
            this.columnHeader3.Width = 171;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Full Path";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ドキュメント登録番号(D.no)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "ツール番号(T.no)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "抽出登録名";
            // 
            // nuDocumentNum
            // 
            this.nuDocumentNum.Location = new System.Drawing.Point(172, 8);
            this.nuDocumentNum.Maximum = new decimal(new int[] {
            3999,
            0,
            0,
            0});
            this.nuDocumentNum.Name = "nuDocumentNum";
            this.nuDocumentNum.Size = new System.Drawing.Size(72, 19);
            this.nuDocumentNum.TabIndex = 4;
            this.nuDocumentNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nuToolNum
            // 
            this.nuToolNum.Location = new System.Drawing.Point(105, 32);
            this.nuToolNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nuToolNum.Name = "nuToolNum";
            this.nuToolNum.Size = new System.Drawing.Size(52, 19);
            this.nuToolNum.TabIndex = 5;
            this.nuToolNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txRegName
            // 
            this.txRegName.Location = new System.Drawing.Point(105, 56);
            this.txRegName.Name = "txRegName";
            this.txRegName.Size = new System.Drawing.Size(180, 19);
            this.txRegName.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(161, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "(0:標準 1～4:登録ツール)";
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(312, 8);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 40);
            this.btOk.TabIndex = 8;
            this.btOk.Text = "保存・終了";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btListItemEdit
            // 
            this.btListItemEdit.Location = new System.Drawing.Point(12, 88);
            this.btListItemEdit.Name = "btListItemEdit";
            this.btListItemEdit.Size = new System.Drawing.Size(75, 23);
            this.btListItemEdit.TabIndex = 9;
            this.btListItemEdit.Text = "↑編集";
            this.btListItemEdit.UseVisualStyleBackColor = true;
            this.btListItemEdit.Click += new System.EventHandler(this.btListItemEdit_Click);
            // 
            // btListItemUpdate
            // 
            this.btListItemUpdate.Location = new System.Drawing.Point(96, 88);
            this.btListItemUpdate.Name = "btListItemUpdate";
            this.btListItemUpdate.Size = new System.Drawing.Size(75, 23);
            this.btListItemUpdate.TabIndex = 10;
            this.btListItemUpdate.Text = "↓更新";
            this.btListItemUpdate.UseVisualStyleBackColor = true;
            this.btListItemUpdate.Click += new System.EventHandler(this.btListItemUpdate_Click);
            // 
            // btListItemAdd
            // 
            this.btListItemAdd.Location = new System.Drawing.Point(220, 88);
            this.btListItemAdd.Name = "btListItemAdd";
            this.btListItemAdd.Size = new System.Drawing.Size(75, 23);
            this.btListItemAdd.TabIndex = 11;
            this.btListItemAdd.Text = "↓追加";
            this.btListItemAdd.UseVisualStyleBackColor = true;
            this.btListItemAdd.Click += new System.EventHandler(this.btListItemAdd_Click);
            // 
            // btListItemDel
            // 
            this.btListItemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemDel.Location = new System.Drawing.Point(312, 120);
            this.btListItemDel.Name = "btListItemDel";
            this.btListItemDel.Size = new System.Drawing.Size(75, 23);
            this.btListItemDel.TabIndex = 12;
            this.btListItemDel.Text = "削除";
            this.btListItemDel.UseVisualStyleBackColor = true;
            this.btListItemDel.Click += new System.EventHandler(this.btListItemDel_Click);
            // 
            // btListItemDown
            // 
            this.btListItemDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemDown.Location = new System.Drawing.Point(312, 192);
            this.btListItemDown.Name = "btListItemDown";
            this.btListItemDown.Size = new System.Drawing.Size(75, 23);
            this.btListItemDown.TabIndex = 13;
            this.btListItemDown.Text = "下へ";
            this.btListItemDown.UseVisualStyleBackColor = true;
            this.btListItemDown.Click += new System.EventHandler(this.btListItemDown_Click);
            // 
            // btListItemUp
            // 
            this.btListItemUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btListItemUp.Location = new System.Drawing.Point(312, 164);
            this.btListItemUp.Name = "btListItemUp";
            this.btListItemUp.Size = new System.Drawing.Size(75, 23);
            this.btListItemUp.TabIndex = 14;
            this.btListItemUp.Text = "上へ";
            this.btListItemUp.UseVisualStyleBackColor = true;
            this.btListItemUp.Click += new System.EventHandler(this.btListItemUp_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(312, 52);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btTestOpen
            // 
            this.btTestOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTestOpen.Location = new System.Drawing.Point(312, 88);
            this.btTestOpen.Name = "btTestOpen";
            this.btTestOpen.Size = new System.Drawing.Size(75, 23);
            this.btTestOpen.TabIndex = 16;
            this.btTestOpen.Text = "テスト起動";
            this.btTestOpen.UseVisualStyleBackColor = true;
            this.btTestOpen.Click += new System.EventHandler(this.btTestOpen_Click);
            // 
            // CShortcutDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 222);
            this.Controls.Add(this.btTestOpen);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btListItemUp);
            this.Controls.Add(this.btListItemDown);
            this.Controls.Add(this.btListItemDel);
            this.Controls.Add(this.btListItemAdd);
            this.Controls.Add(this.btListItemUpdate);
            this.Controls.Add(this.btListItemEdit);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txRegName);
            this.Controls.Add(this.nuToolNum);
            this.Controls.Add(this.nuDocumentNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvShortcut);
            this.MinimumSize = new System.Drawing.Size(400, 256);
            this.Name = "CShortcutDlg";
            this.Text = "メニュー[抽出]編集";
            this.Load += new System.EventHandler(this.CShortcutDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuDocumentNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuToolNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvShortcut;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nuDocumentNum;
        private System.Windows.Forms.NumericUpDown nuToolNum;
        private System.Windows.Forms.TextBox txRegName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btListItemEdit;
        private System.Windows.Forms.Button btListItemUpdate;
        private System.Windows.Forms.Button btListItemAdd;
        private System.Windows.Forms.Button btListItemDel;
        private System.Windows.Forms.Button btListItemDown;
        private System.Windows.Forms.Button btListItemUp;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btTestOpen;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}

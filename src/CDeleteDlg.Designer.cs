namespace DocLaunCS
{
    public partial class CDeleteDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.clDelBox = new System.Windows.Forms.CheckedListBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btDelExe = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btAllSelect = new System.Windows.Forms.Button();
            this.btAllNon = new System.Windows.Forms.Button();
            this.ckDeleteReadonly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // clDelBox
            // 
            this.clDelBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clDelBox.CheckOnClick = true;
            this.clDelBox.FormattingEnabled = true;
            this.clDelBox.Location = new System.Drawing.Point(8, 96);
            this.clDelBox.Name = "clDelBox";
            this.clDelBox.ScrollAlwaysVisible = true;
            this.clDelBox.Size = new System.Drawing.Size(320, 88);
            this.clDelBox.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(252, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "終了";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btDelExe
            // 
            this.btDelExe.Location = new System.Drawing.Point(172, 8);
            this.btDelExe.Name = "btDelExe";
            this.btDelExe.Size = new System.Drawing.Size(75, 23);
            this.btDelExe.TabIndex = 3;
            this.btDelExe.Text = "削除実行";
            this.btDelExe.UseVisualStyleBackColor = true;
            this.btDelExe.Click += new System.EventHandler(this.btDelExe_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "登録は抹消されました。オリジナルドキュメントを削除しますか?\r\nチェックされてるドキュメントのみ削除します";
            // 
            // btAllSelect
            // 
            this.btAllSelect.Location = new System.Drawing.Point(12, 68);
            this.btAllSelect.Name = "btAllSelect";
            this.btAllSelect.Size = new System.Drawing.Size(75, 23);
            this.btAllSelect.TabIndex = 1;
            this.btAllSelect.Text = "全選択";
            this.btAllSelect.UseVisualStyleBackColor = true;
            this.btAllSelect.Click += new System.EventHandler(this.btAllSelect_Click);
            // 
            // btAllNon
            // 
            this.btAllNon.Location = new System.Drawing.Point(92, 68);
            this.btAllNon.Name = "btAllNon";
            this.btAllNon.Size = new System.Drawing.Size(75, 23);
            this.btAllNon.TabIndex = 2;
            this.btAllNon.Text = "全解除";
            this.btAllNon.UseVisualStyleBackColor = true;
            this.btAllNon.Click += new System.EventHandler(this.btAllNon_Click);
            // 
            // ckDeleteReadonly
            // 
            this.ckDeleteReadonly.AutoSize = true;
            this.ckDeleteReadonly.Location = new System.Drawing.Point(184, 76);
            this.ckDeleteReadonly.Name = "ckDeleteReadonly";
            this.ckDeleteReadonly.Size = new System.Drawing.Size(147, 16);
            this.ckDeleteReadonly.TabIndex = 6;
            this.ckDeleteReadonly.Text = "読取り専用ファイルも削除";
            this.ckDeleteReadonly.UseVisualStyleBackColor = true;
            // 
            // CDeleteDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 191);
            this.Controls.Add(this.ckDeleteReadonly);
            this.Controls.Add(this.btAllNon);
            this.Controls.Add(this.btAllSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btDelExe);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.clDelBox);
            this.MinimumSize = new System.Drawing.Size(345, 225);
            this.Name = "CDeleteDlg";
            this.Text = "ドキュメント(ファイル・フォルダ)の削除";
            this.Load += new System.EventHandler(this.CDeleteDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckedListBox clDelBox;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btDelExe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btAllSelect;
        private System.Windows.Forms.Button btAllNon;
        private System.Windows.Forms.CheckBox ckDeleteReadonly;

    }
}

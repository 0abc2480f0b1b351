namespace DocLaunCS
{
    partial class CNobYNCDlg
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
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.txMsgBox = new System.Windows.Forms.TextBox();
            this.btYes = new System.Windows.Forms.Button();
            this.btNo = new System.Windows.Forms.Button();
            this.btAllYes = new System.Windows.Forms.Button();
            this.btAllNo = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(12, 128);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            // 
            // txMsgBox
            // 
            this.txMsgBox.AcceptsReturn = true;
            this.txMsgBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txMsgBox.BackColor = System.Drawing.SystemColors.Control;
            this.txMsgBox.Location = new System.Drawing.Point(12, 8);
            this.txMsgBox.Multiline = true;
            this.txMsgBox.Name = "txMsgBox";
            this.txMsgBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txMsgBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txMsgBox.Size = new System.Drawing.Size(352, 112);
            this.txMsgBox.TabIndex = 1;
            this.txMsgBox.TabStop = false;
            // 
            // btYes
            // 
            this.btYes.Location = new System.Drawing.Point(56, 128);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(75, 23);
            this.btYes.TabIndex = 1;
            this.btYes.Text = "はい";
            this.btYes.UseVisualStyleBackColor = true;
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // btNo
            // 
            this.btNo.Location = new System.Drawing.Point(56, 156);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(75, 23);
            this.btNo.TabIndex = 2;
            this.btNo.Text = "いいえ";
            this.btNo.UseVisualStyleBackColor = true;
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // btAllYes
            // 
            this.btAllYes.Location = new System.Drawing.Point(148, 128);
            this.btAllYes.Name = "btAllYes";
            this.btAllYes.Size = new System.Drawing.Size(172, 23);
            this.btAllYes.TabIndex = 3;
            this.btAllYes.Text = "はい・以後すべて「はい」";
            this.btAllYes.UseVisualStyleBackColor = true;
            this.btAllYes.Click += new System.EventHandler(this.btAllYes_Click);
            // 
            // btAllNo
            // 
            this.btAllNo.Location = new System.Drawing.Point(148, 156);
            this.btAllNo.Name = "btAllNo";
            this.btAllNo.Size = new System.Drawing.Size(172, 23);
            this.btAllNo.TabIndex = 4;
            this.btAllNo.Text = "いいえ・以後すべて「いいえ」";
            this.btAllNo.UseVisualStyleBackColor = true;
            this.btAllNo.Click += new System.EventHandler(this.btAllNo_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(56, 184);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(264, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // CNobYNCDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 216);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btAllNo);
            this.Controls.Add(this.btAllYes);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.txMsgBox);
            this.Controls.Add(this.pbIcon);
            this.Name = "CNobYNCDlg";
            this.Text = "オペレータ選択・確認";
            this.Load += new System.EventHandler(this.CNobYNCDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.TextBox txMsgBox;
        private System.Windows.Forms.Button btYes;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btAllYes;
        private System.Windows.Forms.Button btAllNo;
        private System.Windows.Forms.Button btCancel;
    }
}

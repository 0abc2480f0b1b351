namespace DocLaunCS
{
    partial class CVersionDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.laTitle = new System.Windows.Forms.Label();
            this.laLibNeed = new System.Windows.Forms.Label();
            this.laLibFound = new System.Windows.Forms.Label();
            this.laRgt = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.Image = global::DocLaunCS.Properties.Resources.DocLaun_c1;
            this.pbIcon.Location = new System.Drawing.Point(16, 16);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;
            // 
            // laTitle
            // 
            this.laTitle.AutoSize = true;
            this.laTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laTitle.Location = new System.Drawing.Point(64, 24);
            this.laTitle.Name = "laTitle";
            this.laTitle.Size = new System.Drawing.Size(160, 13);
            this.laTitle.TabIndex = 2;
            this.laTitle.Text = "DocLaunCS ドック・ラン";
            // 
            // laLibNeed
            // 
            this.laLibNeed.AutoSize = true;
            this.laLibNeed.Location = new System.Drawing.Point(16, 64);
            this.laLibNeed.Name = "laLibNeed";
            this.laLibNeed.Size = new System.Drawing.Size(0, 12);
            this.laLibNeed.TabIndex = 3;
            // 
            // laLibFound
            // 
            this.laLibFound.AutoSize = true;
            this.laLibFound.Location = new System.Drawing.Point(16, 84);
            this.laLibFound.Name = "laLibFound";
            this.laLibFound.Size = new System.Drawing.Size(0, 12);
            this.laLibFound.TabIndex = 4;
            // 
            // laRgt
            // 
            this.laRgt.AutoSize = true;
            this.laRgt.Location = new System.Drawing.Point(16, 112);
            this.laRgt.Name = "laRgt";
            this.laRgt.Size = new System.Drawing.Size(0, 12);
            this.laRgt.TabIndex = 5;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(336, 16);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "閉じる";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // CVersionDlg
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(424, 176);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.laRgt);
            this.Controls.Add(this.laLibFound);
            this.Controls.Add(this.laLibNeed);
            this.Controls.Add(this.laTitle);
            this.Controls.Add(this.pbIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVersionDlg";
            this.Text = "バージョン情報";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CVersionDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label laTitle;
        private System.Windows.Forms.Label laLibNeed;
        private System.Windows.Forms.Label laLibFound;
        private System.Windows.Forms.Label laRgt;
        private System.Windows.Forms.Button btClose;
    }
}

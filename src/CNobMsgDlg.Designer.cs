namespace DocLaunCS
{
    partial class CNobMsgDlg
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
            this.btOk = new System.Windows.Forms.Button();
            this.btNo = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.txMsgBox = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(12, 128);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "はい(&Y)";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.btOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOk_MouseDown);
            // 
            // btNo
            // 
            this.btNo.Location = new System.Drawing.Point(128, 128);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(100, 23);
            this.btNo.TabIndex = 1;
            this.btNo.Text = "いいえ(&N)";
            this.btNo.UseVisualStyleBackColor = true;
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(240, 128);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "キャンセル\r\n";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // txMsgBox
            // 
            this.txMsgBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txMsgBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txMsgBox.Location = new System.Drawing.Point(68, 12);
            this.txMsgBox.Multiline = true;
            this.txMsgBox.Name = "txMsgBox";
            this.txMsgBox.ReadOnly = true;
            this.txMsgBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txMsgBox.Size = new System.Drawing.Size(272, 104);
            this.txMsgBox.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(12, 12);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 4;
            this.pbIcon.TabStop = false;
            // 
            // CNobMsgDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 164);
            this.ControlBox = false;
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.txMsgBox);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "CNobMsgDlg";
            this.Text = "お知らせメッセージ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CNobMsgDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TextBox txMsgBox;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pbIcon;
    }
}

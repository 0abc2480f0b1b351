namespace DocLaunCS
{
    partial class CRefExtDlg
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
            this.cbTool = new System.Windows.Forms.ComboBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.txPath = new System.Windows.Forms.TextBox();
            this.txPara = new System.Windows.Forms.TextBox();
            this.txDir = new System.Windows.Forms.TextBox();
            this.txIcon = new System.Windows.Forms.TextBox();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbExt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // cbTool
            // 
            this.cbTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTool.FormattingEnabled = true;
            this.cbTool.Items.AddRange(new object[] {
            "① 閲覧",
            "② 編集",
            "③ 拡張",
            "④ 予備"});
            this.cbTool.Location = new System.Drawing.Point(104, 40);
            this.cbTool.Name = "cbTool";
            this.cbTool.Size = new System.Drawing.Size(120, 20);
            this.cbTool.TabIndex = 0;
            this.cbTool.SelectedIndexChanged += new System.EventHandler(this.cbTool_SelectedIndexChanged);
            // 
            // txName
            // 
            this.txName.Location = new System.Drawing.Point(104, 68);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(260, 19);
            this.txName.TabIndex = 1;
            // 
            // txPath
            // 
            this.txPath.Location = new System.Drawing.Point(104, 96);
            this.txPath.Name = "txPath";
            this.txPath.Size = new System.Drawing.Size(260, 19);
            this.txPath.TabIndex = 2;
            // 
            // txPara
            // 
            this.txPara.Location = new System.Drawing.Point(104, 124);
            this.txPara.Name = "txPara";
            this.txPara.Size = new System.Drawing.Size(260, 19);
            this.txPara.TabIndex = 3;
            // 
            // txDir
            // 
            this.txDir.Location = new System.Drawing.Point(104, 152);
            this.txDir.Name = "txDir";
            this.txDir.Size = new System.Drawing.Size(260, 19);
            this.txDir.TabIndex = 4;
            // 
            // txIcon
            // 
            this.txIcon.Location = new System.Drawing.Point(104, 180);
            this.txIcon.Name = "txIcon";
            this.txIcon.Size = new System.Drawing.Size(260, 19);
            this.txIcon.TabIndex = 5;
            // 
            // cbSize
            // 
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.FormattingEnabled = true;
            this.cbSize.Items.AddRange(new object[] {
            "通常画面",
            "最小化",
            "最大化"});
            this.cbSize.Location = new System.Drawing.Point(104, 208);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(120, 20);
            this.cbSize.TabIndex = 6;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(372, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(372, 40);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btPath
            // 
            this.btPath.Location = new System.Drawing.Point(372, 94);
            this.btPath.Name = "btPath";
            this.btPath.Size = new System.Drawing.Size(75, 23);
            this.btPath.TabIndex = 9;
            this.btPath.Text = "参照";
            this.btPath.UseVisualStyleBackColor = true;
            this.btPath.Click += new System.EventHandler(this.btPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 10;
            this.label1.Text = "拡張子";
            // 
            // lbExt
            // 
            this.lbExt.AutoSize = true;
            this.lbExt.Location = new System.Drawing.Point(104, 16);
            this.lbExt.Name = "lbExt";
            this.lbExt.TabIndex = 11;
            this.lbExt.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 12;
            this.label2.Text = "ツール";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.TabIndex = 13;
            this.label3.Text = "関連付名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Name = "label4";
            this.label4.TabIndex = 14;
            this.label4.Text = "起動プログラム";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 128);
            this.label5.Name = "label5";
            this.label5.TabIndex = 15;
            this.label5.Text = "パラメータ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 156);
            this.label6.Name = "label6";
            this.label6.TabIndex = 16;
            this.label6.Text = "作業フォルダ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 184);
            this.label7.Name = "label7";
            this.label7.TabIndex = 17;
            this.label7.Text = "アイコン";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 212);
            this.label8.Name = "label8";
            this.label8.TabIndex = 18;
            this.label8.Text = "窓サイズ";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "プログラム(*.exe)|*.exe|すべてのファイル(*.*)|*.*";
            this.openFileDialog1.Title = "起動プログラムの選択";
            // 
            // CRefExtDlg
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(460, 240);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbExt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btPath);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbSize);
            this.Controls.Add(this.txIcon);
            this.Controls.Add(this.txDir);
            this.Controls.Add(this.txPara);
            this.Controls.Add(this.txPath);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.cbTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRefExtDlg";
            this.Text = "拡張子関連付けの編集";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CRefExtDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbTool;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.TextBox txPath;
        private System.Windows.Forms.TextBox txPara;
        private System.Windows.Forms.TextBox txDir;
        private System.Windows.Forms.TextBox txIcon;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbExt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

namespace DocLaunCS
{
    partial class CMakeShotcutDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.txShotcutName = new System.Windows.Forms.TextBox();
            this.rbDesktop = new System.Windows.Forms.RadioButton();
            this.rbMakeFolder = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btMakeFolder = new System.Windows.Forms.Button();
            this.txMakeFolder = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txFour = new System.Windows.Forms.TextBox();
            this.txThree = new System.Windows.Forms.TextBox();
            this.txTwo = new System.Windows.Forms.TextBox();
            this.txOne = new System.Windows.Forms.TextBox();
            this.rbFour = new System.Windows.Forms.RadioButton();
            this.rbThree = new System.Windows.Forms.RadioButton();
            this.rbTwo = new System.Windows.Forms.RadioButton();
            this.rbOne = new System.Windows.Forms.RadioButton();
            this.rbZero = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txDocument = new System.Windows.Forms.TextBox();
            this.txExt = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.rbSendTo = new System.Windows.Forms.RadioButton();
            this.cbSendTo = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作成するショートカット名 (拡張子不要)";
            // 
            // txShotcutName
            // 
            this.txShotcutName.Location = new System.Drawing.Point(13, 94);
            this.txShotcutName.Name = "txShotcutName";
            this.txShotcutName.Size = new System.Drawing.Size(325, 19);
            this.txShotcutName.TabIndex = 1;
            // 
            // rbDesktop
            // 
            this.rbDesktop.AutoSize = true;
            this.rbDesktop.Location = new System.Drawing.Point(15, 18);
            this.rbDesktop.Name = "rbDesktop";
            this.rbDesktop.Size = new System.Drawing.Size(74, 16);
            this.rbDesktop.TabIndex = 3;
            this.rbDesktop.TabStop = true;
            this.rbDesktop.Text = "デスクトップ";
            this.rbDesktop.UseVisualStyleBackColor = true;
            // 
            // rbMakeFolder
            // 
            this.rbMakeFolder.AutoSize = true;
            this.rbMakeFolder.Location = new System.Drawing.Point(15, 41);
            this.rbMakeFolder.Name = "rbMakeFolder";
            this.rbMakeFolder.Size = new System.Drawing.Size(195, 16);
            this.rbMakeFolder.TabIndex = 4;
            this.rbMakeFolder.TabStop = true;
            this.rbMakeFolder.Text = "任意フォルダパス名(最後の\\は不要)";
            this.rbMakeFolder.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbSendTo);
            this.groupBox1.Controls.Add(this.rbSendTo);
            this.groupBox1.Controls.Add(this.btMakeFolder);
            this.groupBox1.Controls.Add(this.txMakeFolder);
            this.groupBox1.Controls.Add(this.rbDesktop);
            this.groupBox1.Controls.Add(this.rbMakeFolder);
            this.groupBox1.Location = new System.Drawing.Point(13, 119);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 143);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "作成場所";
            // 
            // btMakeFolder
            // 
            this.btMakeFolder.Location = new System.Drawing.Point(244, 34);
            this.btMakeFolder.Name = "btMakeFolder";
            this.btMakeFolder.Size = new System.Drawing.Size(75, 23);
            this.btMakeFolder.TabIndex = 6;
            this.btMakeFolder.Text = "参照";
            this.btMakeFolder.UseVisualStyleBackColor = true;
            this.btMakeFolder.Click += new System.EventHandler(this.btMakeFolder_Click);
            // 
            // txMakeFolder
            // 
            this.txMakeFolder.AllowDrop = true;
            this.txMakeFolder.Location = new System.Drawing.Point(34, 63);
            this.txMakeFolder.Name = "txMakeFolder";
            this.txMakeFolder.Size = new System.Drawing.Size(285, 19);
            this.txMakeFolder.TabIndex = 5;
            this.txMakeFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.txMakeFolder_DragDrop);
            this.txMakeFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.txMakeFolder_DragEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txFour);
            this.groupBox2.Controls.Add(this.txThree);
            this.groupBox2.Controls.Add(this.txTwo);
            this.groupBox2.Controls.Add(this.txOne);
            this.groupBox2.Controls.Add(this.rbFour);
            this.groupBox2.Controls.Add(this.rbThree);
            this.groupBox2.Controls.Add(this.rbTwo);
            this.groupBox2.Controls.Add(this.rbOne);
            this.groupBox2.Controls.Add(this.rbZero);
            this.groupBox2.Location = new System.Drawing.Point(12, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 154);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "使用するツール";
            // 
            // txFour
            // 
            this.txFour.Location = new System.Drawing.Point(76, 119);
            this.txFour.Name = "txFour";
            this.txFour.ReadOnly = true;
            this.txFour.Size = new System.Drawing.Size(138, 19);
            this.txFour.TabIndex = 8;
            // 
            // txThree
            // 
            this.txThree.Location = new System.Drawing.Point(77, 94);
            this.txThree.Name = "txThree";
            this.txThree.ReadOnly = true;
            this.txThree.Size = new System.Drawing.Size(137, 19);
            this.txThree.TabIndex = 7;
            // 
            // txTwo
            // 
            this.txTwo.Location = new System.Drawing.Point(77, 68);
            this.txTwo.Name = "txTwo";
            this.txTwo.ReadOnly = true;
            this.txTwo.Size = new System.Drawing.Size(137, 19);
            this.txTwo.TabIndex = 6;
            // 
            // txOne
            // 
            this.txOne.Location = new System.Drawing.Point(75, 40);
            this.txOne.Name = "txOne";
            this.txOne.ReadOnly = true;
            this.txOne.Size = new System.Drawing.Size(138, 19);
            this.txOne.TabIndex = 5;
            // 
            // rbFour
            // 
            this.rbFour.AutoSize = true;
            this.rbFour.Location = new System.Drawing.Point(7, 120);
            this.rbFour.Name = "rbFour";
            this.rbFour.Size = new System.Drawing.Size(63, 16);
            this.rbFour.TabIndex = 4;
            this.rbFour.TabStop = true;
            this.rbFour.Text = "④ 予備";
            this.rbFour.UseVisualStyleBackColor = true;
            // 
            // rbThree
            // 
            this.rbThree.AutoSize = true;
            this.rbThree.Location = new System.Drawing.Point(7, 95);
            this.rbThree.Name = "rbThree";
            this.rbThree.Size = new System.Drawing.Size(63, 16);
            this.rbThree.TabIndex = 3;
            this.rbThree.TabStop = true;
            this.rbThree.Text = "③ 拡張";
            this.rbThree.UseVisualStyleBackColor = true;
            // 
            // rbTwo
            // 
            this.rbTwo.AutoSize = true;
            this.rbTwo.Location = new System.Drawing.Point(7, 69);
            this.rbTwo.Name = "rbTwo";
            this.rbTwo.Size = new System.Drawing.Size(63, 16);
            this.rbTwo.TabIndex = 2;
            this.rbTwo.TabStop = true;
            this.rbTwo.Text = "② 編集";
            this.rbTwo.UseVisualStyleBackColor = true;
            // 
            // rbOne
            // 
            this.rbOne.AutoSize = true;
            this.rbOne.Location = new System.Drawing.Point(6, 43);
            this.rbOne.Name = "rbOne";
            this.rbOne.Size = new System.Drawing.Size(63, 16);
            this.rbOne.TabIndex = 1;
            this.rbOne.TabStop = true;
            this.rbOne.Text = "① 閲覧";
            this.rbOne.UseVisualStyleBackColor = true;
            // 
            // rbZero
            // 
            this.rbZero.AutoSize = true;
            this.rbZero.Location = new System.Drawing.Point(6, 18);
            this.rbZero.Name = "rbZero";
            this.rbZero.Size = new System.Drawing.Size(95, 16);
            this.rbZero.TabIndex = 0;
            this.rbZero.TabStop = true;
            this.rbZero.Text = "Windows 標準";
            this.rbZero.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "指定されたドキュメントと拡張子";
            // 
            // txDocument
            // 
            this.txDocument.Location = new System.Drawing.Point(13, 29);
            this.txDocument.Name = "txDocument";
            this.txDocument.ReadOnly = true;
            this.txDocument.Size = new System.Drawing.Size(248, 19);
            this.txDocument.TabIndex = 8;
            // 
            // txExt
            // 
            this.txExt.Location = new System.Drawing.Point(269, 28);
            this.txExt.Name = "txExt";
            this.txExt.ReadOnly = true;
            this.txExt.Size = new System.Drawing.Size(71, 19);
            this.txExt.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(12, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 10);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(266, 278);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 11;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(266, 311);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // rbSendTo
            // 
            this.rbSendTo.AutoSize = true;
            this.rbSendTo.Location = new System.Drawing.Point(15, 89);
            this.rbSendTo.Name = "rbSendTo";
            this.rbSendTo.Size = new System.Drawing.Size(93, 16);
            this.rbSendTo.TabIndex = 7;
            this.rbSendTo.TabStop = true;
            this.rbSendTo.Text = "転送先で指定";
            this.rbSendTo.UseVisualStyleBackColor = true;
            // 
            // cbSendTo
            // 
            this.cbSendTo.FormattingEnabled = true;
            this.cbSendTo.Location = new System.Drawing.Point(34, 112);
            this.cbSendTo.Name = "cbSendTo";
            this.cbSendTo.Size = new System.Drawing.Size(285, 20);
            this.cbSendTo.TabIndex = 8;
            // 
            // CMakeShotcutDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 430);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txExt);
            this.Controls.Add(this.txDocument);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txShotcutName);
            this.Controls.Add(this.label1);
            this.Name = "CMakeShotcutDlg";
            this.Text = "ショートカット作成画面";
            this.Load += new System.EventHandler(this.CMakeShotcutDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txShotcutName;
        private System.Windows.Forms.RadioButton rbDesktop;
        private System.Windows.Forms.RadioButton rbMakeFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btMakeFolder;
        private System.Windows.Forms.TextBox txMakeFolder;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbFour;
        private System.Windows.Forms.RadioButton rbThree;
        private System.Windows.Forms.RadioButton rbTwo;
        private System.Windows.Forms.RadioButton rbOne;
        private System.Windows.Forms.RadioButton rbZero;
        private System.Windows.Forms.TextBox txFour;
        private System.Windows.Forms.TextBox txThree;
        private System.Windows.Forms.TextBox txTwo;
        private System.Windows.Forms.TextBox txOne;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txDocument;
        private System.Windows.Forms.TextBox txExt;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ComboBox cbSendTo;
        private System.Windows.Forms.RadioButton rbSendTo;
    }
}

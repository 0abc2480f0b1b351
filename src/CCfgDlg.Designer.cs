namespace DocLaunCS
{
    partial class CCfgDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDisp = new System.Windows.Forms.TabPage();
            this.tpGroup = new System.Windows.Forms.TabPage();
            this.tpStartEnd = new System.Windows.Forms.TabPage();
            this.tpRx = new System.Windows.Forms.TabPage();
            this.tpFileMg = new System.Windows.Forms.TabPage();
            this.tpSend = new System.Windows.Forms.TabPage();
            this.laTitle = new System.Windows.Forms.Label();
            this.txTitle = new System.Windows.Forms.TextBox();
            this.laTitleNote = new System.Windows.Forms.Label();
            this.laCont1 = new System.Windows.Forms.Label();
            this.nuCont1 = new System.Windows.Forms.NumericUpDown();
            this.laCont2 = new System.Windows.Forms.Label();
            this.nuCont2 = new System.Windows.Forms.NumericUpDown();
            this.laWidthSendTo = new System.Windows.Forms.Label();
            this.nuWidthSendTo = new System.Windows.Forms.NumericUpDown();
            this.ckGroupBoxDisp = new System.Windows.Forms.CheckBox();
            this.laGrpName = new System.Windows.Forms.Label();
            this.laGrpDef = new System.Windows.Forms.Label();
            this.laPage0 = new System.Windows.Forms.Label();
            this.txGrpName0 = new System.Windows.Forms.TextBox();
            this.cbGrpDef0 = new System.Windows.Forms.ComboBox();
            this.laPage1 = new System.Windows.Forms.Label();
            this.txGrpName1 = new System.Windows.Forms.TextBox();
            this.cbGrpDef1 = new System.Windows.Forms.ComboBox();
            this.laPage2 = new System.Windows.Forms.Label();
            this.txGrpName2 = new System.Windows.Forms.TextBox();
            this.cbGrpDef2 = new System.Windows.Forms.ComboBox();
            this.laPage3 = new System.Windows.Forms.Label();
            this.txGrpName3 = new System.Windows.Forms.TextBox();
            this.cbGrpDef3 = new System.Windows.Forms.ComboBox();
            this.laStart = new System.Windows.Forms.Label();
            this.laStartDoc = new System.Windows.Forms.Label();
            this.nuStartDoc = new System.Windows.Forms.NumericUpDown();
            this.laStartTool = new System.Windows.Forms.Label();
            this.cbStartTool = new System.Windows.Forms.ComboBox();
            this.laEnd = new System.Windows.Forms.Label();
            this.laEndDoc = new System.Windows.Forms.Label();
            this.nuEndDoc = new System.Windows.Forms.NumericUpDown();
            this.laEndTool = new System.Windows.Forms.Label();
            this.cbEndTool = new System.Windows.Forms.ComboBox();
            this.laExitTimer = new System.Windows.Forms.Label();
            this.nuExitTimer = new System.Windows.Forms.NumericUpDown();
            this.ckRxAcc = new System.Windows.Forms.CheckBox();
            this.laPort = new System.Windows.Forms.Label();
            this.nuPort = new System.Windows.Forms.NumericUpDown();
            this.laAddr = new System.Windows.Forms.Label();
            this.txAddr = new System.Windows.Forms.TextBox();
            this.ckNetGroupEx = new System.Windows.Forms.CheckBox();
            this.txAddrEx = new System.Windows.Forms.TextBox();
            this.ckMsgAcc = new System.Windows.Forms.CheckBox();
            this.ckActionAcc = new System.Windows.Forms.CheckBox();
            this.ckMsgTop = new System.Windows.Forms.CheckBox();
            this.ckMsgTimer = new System.Windows.Forms.CheckBox();
            this.nuMsgSecond = new System.Windows.Forms.NumericUpDown();
            this.laMsgSecond = new System.Windows.Forms.Label();
            this.laRxNote = new System.Windows.Forms.Label();
            this.ckExFileMg = new System.Windows.Forms.CheckBox();
            this.laExName = new System.Windows.Forms.Label();
            this.txExName = new System.Windows.Forms.TextBox();
            this.laExPath = new System.Windows.Forms.Label();
            this.txExPath = new System.Windows.Forms.TextBox();
            this.btExPath = new System.Windows.Forms.Button();
            this.laExSize = new System.Windows.Forms.Label();
            this.cbExSize = new System.Windows.Forms.ComboBox();
            this.laSendLevel = new System.Windows.Forms.Label();
            this.laSendFile = new System.Windows.Forms.Label();
            this.nuSendFile = new System.Windows.Forms.NumericUpDown();
            this.laSendFileUnit = new System.Windows.Forms.Label();
            this.laSendFolder = new System.Windows.Forms.Label();
            this.nuSendFolder = new System.Windows.Forms.NumericUpDown();
            this.laSendFolderUnit = new System.Windows.Forms.Label();
            this.ckDeleteReadonly = new System.Windows.Forms.CheckBox();
            this.ckAddName = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tpDisp.SuspendLayout();
            this.tpGroup.SuspendLayout();
            this.tpStartEnd.SuspendLayout();
            this.tpRx.SuspendLayout();
            this.tpFileMg.SuspendLayout();
            this.tpSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuCont1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCont2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidthSendTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuStartDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuEndDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuExitTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMsgSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSendFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSendFolder)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDisp);
            this.tabControl1.Controls.Add(this.tpGroup);
            this.tabControl1.Controls.Add(this.tpStartEnd);
            this.tabControl1.Controls.Add(this.tpRx);
            this.tabControl1.Controls.Add(this.tpFileMg);
            this.tabControl1.Controls.Add(this.tpSend);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(456, 280);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDisp
            // 
            this.tpDisp.Controls.Add(this.laTitle);
            this.tpDisp.Controls.Add(this.txTitle);
            this.tpDisp.Controls.Add(this.laTitleNote);
            this.tpDisp.Controls.Add(this.laCont1);
            this.tpDisp.Controls.Add(this.nuCont1);
            this.tpDisp.Controls.Add(this.laCont2);
            this.tpDisp.Controls.Add(this.nuCont2);
            this.tpDisp.Controls.Add(this.laWidthSendTo);
            this.tpDisp.Controls.Add(this.nuWidthSendTo);
            this.tpDisp.Controls.Add(this.ckGroupBoxDisp);
            this.tpDisp.Location = new System.Drawing.Point(4, 22);
            this.tpDisp.Name = "tpDisp";
            this.tpDisp.Padding = new System.Windows.Forms.Padding(3);
            this.tpDisp.Size = new System.Drawing.Size(448, 254);
            this.tpDisp.TabIndex = 0;
            this.tpDisp.Text = "表示";
            this.tpDisp.UseVisualStyleBackColor = true;
            // 
            // laTitle
            // 
            this.laTitle.AutoSize = true;
            this.laTitle.Location = new System.Drawing.Point(12, 18);
            this.laTitle.Name = "laTitle";
            this.laTitle.TabIndex = 0;
            this.laTitle.Text = "タイトル";
            // 
            // txTitle
            // 
            this.txTitle.Location = new System.Drawing.Point(96, 15);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new System.Drawing.Size(336, 19);
            this.txTitle.TabIndex = 1;
            // 
            // laTitleNote
            // 
            this.laTitleNote.AutoSize = true;
            this.laTitleNote.Location = new System.Drawing.Point(12, 42);
            this.laTitleNote.Name = "laTitleNote";
            this.laTitleNote.TabIndex = 2;
            this.laTitleNote.Text = "%port% %hostname% %hostaddress% %hostaddress2nd% は置き換えて表示します。\r\nタイトルの変更は次回の起動から有効になります。";
            // 
            // laCont1
            // 
            this.laCont1.AutoSize = true;
            this.laCont1.Location = new System.Drawing.Point(12, 90);
            this.laCont1.Name = "laCont1";
            this.laCont1.TabIndex = 3;
            this.laCont1.Text = "左右の分割位置 (%)";
            // 
            // nuCont1
            // 
            this.nuCont1.Location = new System.Drawing.Point(200, 88);
            this.nuCont1.Maximum = new decimal(new int[] {90, 0, 0, 0});
            this.nuCont1.Minimum = new decimal(new int[] {10, 0, 0, 0});
            this.nuCont1.Name = "nuCont1";
            this.nuCont1.Size = new System.Drawing.Size(70, 19);
            this.nuCont1.TabIndex = 4;
            // 
            // laCont2
            // 
            this.laCont2.AutoSize = true;
            this.laCont2.Location = new System.Drawing.Point(12, 118);
            this.laCont2.Name = "laCont2";
            this.laCont2.TabIndex = 5;
            this.laCont2.Text = "上下の分割位置 (%)";
            // 
            // nuCont2
            // 
            this.nuCont2.Location = new System.Drawing.Point(200, 116);
            this.nuCont2.Maximum = new decimal(new int[] {90, 0, 0, 0});
            this.nuCont2.Minimum = new decimal(new int[] {10, 0, 0, 0});
            this.nuCont2.Name = "nuCont2";
            this.nuCont2.Size = new System.Drawing.Size(70, 19);
            this.nuCont2.TabIndex = 6;
            // 
            // laWidthSendTo
            // 
            this.laWidthSendTo.AutoSize = true;
            this.laWidthSendTo.Location = new System.Drawing.Point(12, 146);
            this.laWidthSendTo.Name = "laWidthSendTo";
            this.laWidthSendTo.TabIndex = 7;
            this.laWidthSendTo.Text = "転送先欄の幅";
            // 
            // nuWidthSendTo
            // 
            this.nuWidthSendTo.Location = new System.Drawing.Point(200, 144);
            this.nuWidthSendTo.Maximum = new decimal(new int[] {600, 0, 0, 0});
            this.nuWidthSendTo.Minimum = new decimal(new int[] {50, 0, 0, 0});
            this.nuWidthSendTo.Name = "nuWidthSendTo";
            this.nuWidthSendTo.Size = new System.Drawing.Size(70, 19);
            this.nuWidthSendTo.TabIndex = 8;
            // 
            // ckGroupBoxDisp
            // 
            this.ckGroupBoxDisp.AutoSize = true;
            this.ckGroupBoxDisp.Location = new System.Drawing.Point(12, 174);
            this.ckGroupBoxDisp.Name = "ckGroupBoxDisp";
            this.ckGroupBoxDisp.TabIndex = 9;
            this.ckGroupBoxDisp.Text = "グループ一覧に名前のない空欄のグループも表示する";
            this.ckGroupBoxDisp.UseVisualStyleBackColor = true;
            // 
            // tpGroup
            // 
            this.tpGroup.Controls.Add(this.laGrpName);
            this.tpGroup.Controls.Add(this.laGrpDef);
            this.tpGroup.Controls.Add(this.laPage0);
            this.tpGroup.Controls.Add(this.txGrpName0);
            this.tpGroup.Controls.Add(this.cbGrpDef0);
            this.tpGroup.Controls.Add(this.laPage1);
            this.tpGroup.Controls.Add(this.txGrpName1);
            this.tpGroup.Controls.Add(this.cbGrpDef1);
            this.tpGroup.Controls.Add(this.laPage2);
            this.tpGroup.Controls.Add(this.txGrpName2);
            this.tpGroup.Controls.Add(this.cbGrpDef2);
            this.tpGroup.Controls.Add(this.laPage3);
            this.tpGroup.Controls.Add(this.txGrpName3);
            this.tpGroup.Controls.Add(this.cbGrpDef3);
            this.tpGroup.Location = new System.Drawing.Point(4, 22);
            this.tpGroup.Name = "tpGroup";
            this.tpGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tpGroup.Size = new System.Drawing.Size(448, 254);
            this.tpGroup.TabIndex = 1;
            this.tpGroup.Text = "グループページ";
            this.tpGroup.UseVisualStyleBackColor = true;
            // 
            // laGrpName
            // 
            this.laGrpName.AutoSize = true;
            this.laGrpName.Location = new System.Drawing.Point(80, 14);
            this.laGrpName.Name = "laGrpName";
            this.laGrpName.TabIndex = 0;
            this.laGrpName.Text = "ページ名";
            // 
            // laGrpDef
            // 
            this.laGrpDef.AutoSize = true;
            this.laGrpDef.Location = new System.Drawing.Point(232, 14);
            this.laGrpDef.Name = "laGrpDef";
            this.laGrpDef.TabIndex = 1;
            this.laGrpDef.Text = "最初にチェックするグループ";
            // 
            // laPage0
            // 
            this.laPage0.AutoSize = true;
            this.laPage0.Location = new System.Drawing.Point(12, 41);
            this.laPage0.Name = "laPage0";
            this.laPage0.TabIndex = 2;
            this.laPage0.Text = "ページ0";
            // 
            // txGrpName0
            // 
            this.txGrpName0.Location = new System.Drawing.Point(80, 38);
            this.txGrpName0.Name = "txGrpName0";
            this.txGrpName0.Size = new System.Drawing.Size(140, 19);
            this.txGrpName0.TabIndex = 3;
            // 
            // cbGrpDef0
            // 
            this.cbGrpDef0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrpDef0.FormattingEnabled = true;
            this.cbGrpDef0.Location = new System.Drawing.Point(232, 38);
            this.cbGrpDef0.Name = "cbGrpDef0";
            this.cbGrpDef0.Size = new System.Drawing.Size(200, 20);
            this.cbGrpDef0.TabIndex = 4;
            // 
            // laPage1
            // 
            this.laPage1.AutoSize = true;
            this.laPage1.Location = new System.Drawing.Point(12, 71);
            this.laPage1.Name = "laPage1";
            this.laPage1.TabIndex = 5;
            this.laPage1.Text = "ページ1";
            // 
            // txGrpName1
            // 
            this.txGrpName1.Location = new System.Drawing.Point(80, 68);
            this.txGrpName1.Name = "txGrpName1";
            this.txGrpName1.Size = new System.Drawing.Size(140, 19);
            this.txGrpName1.TabIndex = 6;
            // 
            // cbGrpDef1
            // 
            this.cbGrpDef1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrpDef1.FormattingEnabled = true;
            this.cbGrpDef1.Location = new System.Drawing.Point(232, 68);
            this.cbGrpDef1.Name = "cbGrpDef1";
            this.cbGrpDef1.Size = new System.Drawing.Size(200, 20);
            this.cbGrpDef1.TabIndex = 7;
            // 
            // laPage2
            // 
            this.laPage2.AutoSize = true;
            this.laPage2.Location = new System.Drawing.Point(12, 101);
            this.laPage2.Name = "laPage2";
            this.laPage2.TabIndex = 8;
            this.laPage2.Text = "ページ2";
            // 
            // txGrpName2
            // 
            this.txGrpName2.Location = new System.Drawing.Point(80, 98);
            this.txGrpName2.Name = "txGrpName2";
            this.txGrpName2.Size = new System.Drawing.Size(140, 19);
            this.txGrpName2.TabIndex = 9;
            // 
            // cbGrpDef2
            // 
            this.cbGrpDef2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrpDef2.FormattingEnabled = true;
            this.cbGrpDef2.Location = new System.Drawing.Point(232, 98);
            this.cbGrpDef2.Name = "cbGrpDef2";
            this.cbGrpDef2.Size = new System.Drawing.Size(200, 20);
            this.cbGrpDef2.TabIndex = 10;
            // 
            // laPage3
            // 
            this.laPage3.AutoSize = true;
            this.laPage3.Location = new System.Drawing.Point(12, 131);
            this.laPage3.Name = "laPage3";
            this.laPage3.TabIndex = 11;
            this.laPage3.Text = "ページ3";
            // 
            // txGrpName3
            // 
            this.txGrpName3.Location = new System.Drawing.Point(80, 128);
            this.txGrpName3.Name = "txGrpName3";
            this.txGrpName3.Size = new System.Drawing.Size(140, 19);
            this.txGrpName3.TabIndex = 12;
            // 
            // cbGrpDef3
            // 
            this.cbGrpDef3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrpDef3.FormattingEnabled = true;
            this.cbGrpDef3.Location = new System.Drawing.Point(232, 128);
            this.cbGrpDef3.Name = "cbGrpDef3";
            this.cbGrpDef3.Size = new System.Drawing.Size(200, 20);
            this.cbGrpDef3.TabIndex = 13;
            // 
            // tpStartEnd
            // 
            this.tpStartEnd.Controls.Add(this.laStart);
            this.tpStartEnd.Controls.Add(this.laStartDoc);
            this.tpStartEnd.Controls.Add(this.nuStartDoc);
            this.tpStartEnd.Controls.Add(this.laStartTool);
            this.tpStartEnd.Controls.Add(this.cbStartTool);
            this.tpStartEnd.Controls.Add(this.laEnd);
            this.tpStartEnd.Controls.Add(this.laEndDoc);
            this.tpStartEnd.Controls.Add(this.nuEndDoc);
            this.tpStartEnd.Controls.Add(this.laEndTool);
            this.tpStartEnd.Controls.Add(this.cbEndTool);
            this.tpStartEnd.Controls.Add(this.laExitTimer);
            this.tpStartEnd.Controls.Add(this.nuExitTimer);
            this.tpStartEnd.Location = new System.Drawing.Point(4, 22);
            this.tpStartEnd.Name = "tpStartEnd";
            this.tpStartEnd.Padding = new System.Windows.Forms.Padding(3);
            this.tpStartEnd.Size = new System.Drawing.Size(448, 254);
            this.tpStartEnd.TabIndex = 2;
            this.tpStartEnd.Text = "起動・終了";
            this.tpStartEnd.UseVisualStyleBackColor = true;
            // 
            // laStart
            // 
            this.laStart.AutoSize = true;
            this.laStart.Location = new System.Drawing.Point(12, 14);
            this.laStart.Name = "laStart";
            this.laStart.TabIndex = 0;
            this.laStart.Text = "起動ドキュメント（s ボタン、/s・/g での起動）";
            // 
            // laStartDoc
            // 
            this.laStartDoc.AutoSize = true;
            this.laStartDoc.Location = new System.Drawing.Point(24, 42);
            this.laStartDoc.Name = "laStartDoc";
            this.laStartDoc.TabIndex = 1;
            this.laStartDoc.Text = "登録番号";
            // 
            // nuStartDoc
            // 
            this.nuStartDoc.Location = new System.Drawing.Point(96, 40);
            this.nuStartDoc.Maximum = new decimal(new int[] {3999, 0, 0, 0});
            this.nuStartDoc.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.nuStartDoc.Name = "nuStartDoc";
            this.nuStartDoc.Size = new System.Drawing.Size(70, 19);
            this.nuStartDoc.TabIndex = 2;
            // 
            // laStartTool
            // 
            this.laStartTool.AutoSize = true;
            this.laStartTool.Location = new System.Drawing.Point(188, 42);
            this.laStartTool.Name = "laStartTool";
            this.laStartTool.TabIndex = 3;
            this.laStartTool.Text = "ツール";
            // 
            // cbStartTool
            // 
            this.cbStartTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartTool.FormattingEnabled = true;
            this.cbStartTool.Items.AddRange(new object[] {
            "-1:なし",
            "0:標準のプログラム",
            "1:ツール1",
            "2:ツール2",
            "3:ツール3",
            "4:ツール4"});
            this.cbStartTool.Location = new System.Drawing.Point(240, 40);
            this.cbStartTool.Name = "cbStartTool";
            this.cbStartTool.Size = new System.Drawing.Size(160, 20);
            this.cbStartTool.TabIndex = 4;
            // 
            // laEnd
            // 
            this.laEnd.AutoSize = true;
            this.laEnd.Location = new System.Drawing.Point(12, 80);
            this.laEnd.Name = "laEnd";
            this.laEnd.TabIndex = 5;
            this.laEnd.Text = "終了ドキュメント（終了ボタンの右クリック）";
            // 
            // laEndDoc
            // 
            this.laEndDoc.AutoSize = true;
            this.laEndDoc.Location = new System.Drawing.Point(24, 108);
            this.laEndDoc.Name = "laEndDoc";
            this.laEndDoc.TabIndex = 6;
            this.laEndDoc.Text = "登録番号";
            // 
            // nuEndDoc
            // 
            this.nuEndDoc.Location = new System.Drawing.Point(96, 106);
            this.nuEndDoc.Maximum = new decimal(new int[] {3999, 0, 0, 0});
            this.nuEndDoc.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.nuEndDoc.Name = "nuEndDoc";
            this.nuEndDoc.Size = new System.Drawing.Size(70, 19);
            this.nuEndDoc.TabIndex = 7;
            // 
            // laEndTool
            // 
            this.laEndTool.AutoSize = true;
            this.laEndTool.Location = new System.Drawing.Point(188, 108);
            this.laEndTool.Name = "laEndTool";
            this.laEndTool.TabIndex = 8;
            this.laEndTool.Text = "ツール";
            // 
            // cbEndTool
            // 
            this.cbEndTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndTool.FormattingEnabled = true;
            this.cbEndTool.Items.AddRange(new object[] {
            "-1:なし",
            "0:標準のプログラム",
            "1:ツール1",
            "2:ツール2",
            "3:ツール3",
            "4:ツール4"});
            this.cbEndTool.Location = new System.Drawing.Point(240, 106);
            this.cbEndTool.Name = "cbEndTool";
            this.cbEndTool.Size = new System.Drawing.Size(160, 20);
            this.cbEndTool.TabIndex = 9;
            // 
            // laExitTimer
            // 
            this.laExitTimer.AutoSize = true;
            this.laExitTimer.Location = new System.Drawing.Point(12, 150);
            this.laExitTimer.Name = "laExitTimer";
            this.laExitTimer.TabIndex = 10;
            this.laExitTimer.Text = "終了確認を自動で閉じるまでの秒数（0:しない）";
            // 
            // nuExitTimer
            // 
            this.nuExitTimer.Location = new System.Drawing.Point(300, 148);
            this.nuExitTimer.Maximum = new decimal(new int[] {999, 0, 0, 0});
            this.nuExitTimer.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.nuExitTimer.Name = "nuExitTimer";
            this.nuExitTimer.Size = new System.Drawing.Size(70, 19);
            this.nuExitTimer.TabIndex = 11;
            // 
            // tpRx
            // 
            this.tpRx.Controls.Add(this.ckRxAcc);
            this.tpRx.Controls.Add(this.laPort);
            this.tpRx.Controls.Add(this.nuPort);
            this.tpRx.Controls.Add(this.laAddr);
            this.tpRx.Controls.Add(this.txAddr);
            this.tpRx.Controls.Add(this.ckNetGroupEx);
            this.tpRx.Controls.Add(this.txAddrEx);
            this.tpRx.Controls.Add(this.ckMsgAcc);
            this.tpRx.Controls.Add(this.ckActionAcc);
            this.tpRx.Controls.Add(this.ckMsgTop);
            this.tpRx.Controls.Add(this.ckMsgTimer);
            this.tpRx.Controls.Add(this.nuMsgSecond);
            this.tpRx.Controls.Add(this.laMsgSecond);
            this.tpRx.Controls.Add(this.laRxNote);
            this.tpRx.Location = new System.Drawing.Point(4, 22);
            this.tpRx.Name = "tpRx";
            this.tpRx.Padding = new System.Windows.Forms.Padding(3);
            this.tpRx.Size = new System.Drawing.Size(448, 254);
            this.tpRx.TabIndex = 3;
            this.tpRx.Text = "受信設備";
            this.tpRx.UseVisualStyleBackColor = true;
            // 
            // ckRxAcc
            // 
            this.ckRxAcc.AutoSize = true;
            this.ckRxAcc.Location = new System.Drawing.Point(12, 12);
            this.ckRxAcc.Name = "ckRxAcc";
            this.ckRxAcc.TabIndex = 0;
            this.ckRxAcc.Text = "ネットワークからの通知を受信する";
            this.ckRxAcc.UseVisualStyleBackColor = true;
            // 
            // laPort
            // 
            this.laPort.AutoSize = true;
            this.laPort.Location = new System.Drawing.Point(28, 40);
            this.laPort.Name = "laPort";
            this.laPort.TabIndex = 1;
            this.laPort.Text = "ポート番号";
            // 
            // nuPort
            // 
            this.nuPort.Location = new System.Drawing.Point(200, 38);
            this.nuPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nuPort.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nuPort.Name = "nuPort";
            this.nuPort.Size = new System.Drawing.Size(80, 19);
            this.nuPort.TabIndex = 2;
            // 
            // laAddr
            // 
            this.laAddr.AutoSize = true;
            this.laAddr.Location = new System.Drawing.Point(28, 66);
            this.laAddr.Name = "laAddr";
            this.laAddr.TabIndex = 3;
            this.laAddr.Text = "受信アドレス（先頭部分）";
            // 
            // txAddr
            // 
            this.txAddr.Location = new System.Drawing.Point(200, 63);
            this.txAddr.Name = "txAddr";
            this.txAddr.Size = new System.Drawing.Size(120, 19);
            this.txAddr.TabIndex = 4;
            // 
            // ckNetGroupEx
            // 
            this.ckNetGroupEx.AutoSize = true;
            this.ckNetGroupEx.Location = new System.Drawing.Point(28, 90);
            this.ckNetGroupEx.Name = "ckNetGroupEx";
            this.ckNetGroupEx.TabIndex = 5;
            this.ckNetGroupEx.Text = "第２の受信アドレス";
            this.ckNetGroupEx.UseVisualStyleBackColor = true;
            // 
            // txAddrEx
            // 
            this.txAddrEx.Location = new System.Drawing.Point(200, 89);
            this.txAddrEx.Name = "txAddrEx";
            this.txAddrEx.Size = new System.Drawing.Size(120, 19);
            this.txAddrEx.TabIndex = 6;
            // 
            // ckMsgAcc
            // 
            this.ckMsgAcc.AutoSize = true;
            this.ckMsgAcc.Location = new System.Drawing.Point(12, 118);
            this.ckMsgAcc.Name = "ckMsgAcc";
            this.ckMsgAcc.TabIndex = 7;
            this.ckMsgAcc.Text = "通知メッセージを表示する";
            this.ckMsgAcc.UseVisualStyleBackColor = true;
            // 
            // ckActionAcc
            // 
            this.ckActionAcc.AutoSize = true;
            this.ckActionAcc.Location = new System.Drawing.Point(12, 142);
            this.ckActionAcc.Name = "ckActionAcc";
            this.ckActionAcc.TabIndex = 8;
            this.ckActionAcc.Text = "通知によるドキュメントの起動を受け付ける";
            this.ckActionAcc.UseVisualStyleBackColor = true;
            // 
            // ckMsgTop
            // 
            this.ckMsgTop.AutoSize = true;
            this.ckMsgTop.Location = new System.Drawing.Point(12, 166);
            this.ckMsgTop.Name = "ckMsgTop";
            this.ckMsgTop.TabIndex = 9;
            this.ckMsgTop.Text = "通知ダイアログを常に手前に表示する";
            this.ckMsgTop.UseVisualStyleBackColor = true;
            // 
            // ckMsgTimer
            // 
            this.ckMsgTimer.AutoSize = true;
            this.ckMsgTimer.Location = new System.Drawing.Point(12, 190);
            this.ckMsgTimer.Name = "ckMsgTimer";
            this.ckMsgTimer.TabIndex = 10;
            this.ckMsgTimer.Text = "通知ダイアログを自動で閉じる";
            this.ckMsgTimer.UseVisualStyleBackColor = true;
            // 
            // nuMsgSecond
            // 
            this.nuMsgSecond.Location = new System.Drawing.Point(260, 189);
            this.nuMsgSecond.Maximum = new decimal(new int[] {9999, 0, 0, 0});
            this.nuMsgSecond.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nuMsgSecond.Name = "nuMsgSecond";
            this.nuMsgSecond.Size = new System.Drawing.Size(70, 19);
            this.nuMsgSecond.TabIndex = 11;
            // 
            // laMsgSecond
            // 
            this.laMsgSecond.AutoSize = true;
            this.laMsgSecond.Location = new System.Drawing.Point(334, 192);
            this.laMsgSecond.Name = "laMsgSecond";
            this.laMsgSecond.TabIndex = 12;
            this.laMsgSecond.Text = "秒後";
            // 
            // laRxNote
            // 
            this.laRxNote.AutoSize = true;
            this.laRxNote.Location = new System.Drawing.Point(12, 222);
            this.laRxNote.Name = "laRxNote";
            this.laRxNote.TabIndex = 13;
            this.laRxNote.Text = "受信・ポート番号・アドレスの設定は次回の起動から有効になります。";
            // 
            // tpFileMg
            // 
            this.tpFileMg.Controls.Add(this.ckExFileMg);
            this.tpFileMg.Controls.Add(this.laExName);
            this.tpFileMg.Controls.Add(this.txExName);
            this.tpFileMg.Controls.Add(this.laExPath);
            this.tpFileMg.Controls.Add(this.txExPath);
            this.tpFileMg.Controls.Add(this.btExPath);
            this.tpFileMg.Controls.Add(this.laExSize);
            this.tpFileMg.Controls.Add(this.cbExSize);
            this.tpFileMg.Location = new System.Drawing.Point(4, 22);
            this.tpFileMg.Name = "tpFileMg";
            this.tpFileMg.Padding = new System.Windows.Forms.Padding(3);
            this.tpFileMg.Size = new System.Drawing.Size(448, 254);
            this.tpFileMg.TabIndex = 4;
            this.tpFileMg.Text = "ファイル管理";
            this.tpFileMg.UseVisualStyleBackColor = true;
            // 
            // ckExFileMg
            // 
            this.ckExFileMg.AutoSize = true;
            this.ckExFileMg.Location = new System.Drawing.Point(12, 12);
            this.ckExFileMg.Name = "ckExFileMg";
            this.ckExFileMg.TabIndex = 0;
            this.ckExFileMg.Text = "フォルダを開くとき外部のファイル管理ソフトを使う";
            this.ckExFileMg.UseVisualStyleBackColor = true;
            // 
            // laExName
            // 
            this.laExName.AutoSize = true;
            this.laExName.Location = new System.Drawing.Point(28, 44);
            this.laExName.Name = "laExName";
            this.laExName.TabIndex = 1;
            this.laExName.Text = "名前";
            // 
            // txExName
            // 
            this.txExName.Location = new System.Drawing.Point(110, 41);
            this.txExName.Name = "txExName";
            this.txExName.Size = new System.Drawing.Size(200, 19);
            this.txExName.TabIndex = 2;
            // 
            // laExPath
            // 
            this.laExPath.AutoSize = true;
            this.laExPath.Location = new System.Drawing.Point(28, 72);
            this.laExPath.Name = "laExPath";
            this.laExPath.TabIndex = 3;
            this.laExPath.Text = "プログラム";
            // 
            // txExPath
            // 
            this.txExPath.Location = new System.Drawing.Point(110, 69);
            this.txExPath.Name = "txExPath";
            this.txExPath.Size = new System.Drawing.Size(250, 19);
            this.txExPath.TabIndex = 4;
            // 
            // btExPath
            // 
            this.btExPath.Location = new System.Drawing.Point(368, 67);
            this.btExPath.Name = "btExPath";
            this.btExPath.Size = new System.Drawing.Size(64, 23);
            this.btExPath.TabIndex = 5;
            this.btExPath.Text = "参照";
            this.btExPath.UseVisualStyleBackColor = true;
            this.btExPath.Click += new System.EventHandler(this.btExPath_Click);
            // 
            // laExSize
            // 
            this.laExSize.AutoSize = true;
            this.laExSize.Location = new System.Drawing.Point(28, 102);
            this.laExSize.Name = "laExSize";
            this.laExSize.TabIndex = 6;
            this.laExSize.Text = "画面サイズ";
            // 
            // cbExSize
            // 
            this.cbExSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExSize.FormattingEnabled = true;
            this.cbExSize.Items.AddRange(new object[] {
            "通常画面",
            "最小化",
            "最大化"});
            this.cbExSize.Location = new System.Drawing.Point(110, 99);
            this.cbExSize.Name = "cbExSize";
            this.cbExSize.Size = new System.Drawing.Size(120, 20);
            this.cbExSize.TabIndex = 7;
            // 
            // tpSend
            // 
            this.tpSend.Controls.Add(this.laSendLevel);
            this.tpSend.Controls.Add(this.laSendFile);
            this.tpSend.Controls.Add(this.nuSendFile);
            this.tpSend.Controls.Add(this.laSendFileUnit);
            this.tpSend.Controls.Add(this.laSendFolder);
            this.tpSend.Controls.Add(this.nuSendFolder);
            this.tpSend.Controls.Add(this.laSendFolderUnit);
            this.tpSend.Controls.Add(this.ckDeleteReadonly);
            this.tpSend.Controls.Add(this.ckAddName);
            this.tpSend.Location = new System.Drawing.Point(4, 22);
            this.tpSend.Name = "tpSend";
            this.tpSend.Padding = new System.Windows.Forms.Padding(3);
            this.tpSend.Size = new System.Drawing.Size(448, 254);
            this.tpSend.TabIndex = 5;
            this.tpSend.Text = "転送・リンク";
            this.tpSend.UseVisualStyleBackColor = true;
            // 
            // laSendLevel
            // 
            this.laSendLevel.AutoSize = true;
            this.laSendLevel.Location = new System.Drawing.Point(12, 14);
            this.laSendLevel.Name = "laSendLevel";
            this.laSendLevel.TabIndex = 0;
            this.laSendLevel.Text = "一括転送のサイズレベル";
            // 
            // laSendFile
            // 
            this.laSendFile.AutoSize = true;
            this.laSendFile.Location = new System.Drawing.Point(28, 42);
            this.laSendFile.Name = "laSendFile";
            this.laSendFile.TabIndex = 1;
            this.laSendFile.Text = "ファイル";
            // 
            // nuSendFile
            // 
            this.nuSendFile.Location = new System.Drawing.Point(110, 40);
            this.nuSendFile.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.nuSendFile.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nuSendFile.Name = "nuSendFile";
            this.nuSendFile.Size = new System.Drawing.Size(80, 19);
            this.nuSendFile.TabIndex = 2;
            // 
            // laSendFileUnit
            // 
            this.laSendFileUnit.AutoSize = true;
            this.laSendFileUnit.Location = new System.Drawing.Point(196, 42);
            this.laSendFileUnit.Name = "laSendFileUnit";
            this.laSendFileUnit.TabIndex = 3;
            this.laSendFileUnit.Text = "MB";
            // 
            // laSendFolder
            // 
            this.laSendFolder.AutoSize = true;
            this.laSendFolder.Location = new System.Drawing.Point(28, 70);
            this.laSendFolder.Name = "laSendFolder";
            this.laSendFolder.TabIndex = 4;
            this.laSendFolder.Text = "フォルダ";
            // 
            // nuSendFolder
            // 
            this.nuSendFolder.Location = new System.Drawing.Point(110, 68);
            this.nuSendFolder.Maximum = new decimal(new int[] {999, 0, 0, 0});
            this.nuSendFolder.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nuSendFolder.Name = "nuSendFolder";
            this.nuSendFolder.Size = new System.Drawing.Size(80, 19);
            this.nuSendFolder.TabIndex = 5;
            // 
            // laSendFolderUnit
            // 
            this.laSendFolderUnit.AutoSize = true;
            this.laSendFolderUnit.Location = new System.Drawing.Point(196, 70);
            this.laSendFolderUnit.Name = "laSendFolderUnit";
            this.laSendFolderUnit.TabIndex = 6;
            this.laSendFolderUnit.Text = "GB";
            // 
            // ckDeleteReadonly
            // 
            this.ckDeleteReadonly.AutoSize = true;
            this.ckDeleteReadonly.Location = new System.Drawing.Point(12, 106);
            this.ckDeleteReadonly.Name = "ckDeleteReadonly";
            this.ckDeleteReadonly.TabIndex = 7;
            this.ckDeleteReadonly.Text = "登録抹消で読取り専用ファイルも削除する（初期状態）";
            this.ckDeleteReadonly.UseVisualStyleBackColor = true;
            // 
            // ckAddName
            // 
            this.ckAddName.AutoSize = true;
            this.ckAddName.Location = new System.Drawing.Point(12, 132);
            this.ckAddName.Name = "ckAddName";
            this.ckAddName.TabIndex = 8;
            this.ckAddName.Text = "作成するリンクの名前に「へのショートカット」を付ける";
            this.ckAddName.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(264, 296);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(96, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(364, 296);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(96, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "実行ファイル (*.exe)|*.exe|すべてのファイル (*.*)|*.*";
            // 
            // CCfgDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 328);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCfgDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "環境設定";
            this.Load += new System.EventHandler(this.CCfgDlg_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpDisp.ResumeLayout(false);
            this.tpDisp.PerformLayout();
            this.tpGroup.ResumeLayout(false);
            this.tpGroup.PerformLayout();
            this.tpStartEnd.ResumeLayout(false);
            this.tpStartEnd.PerformLayout();
            this.tpRx.ResumeLayout(false);
            this.tpRx.PerformLayout();
            this.tpFileMg.ResumeLayout(false);
            this.tpFileMg.PerformLayout();
            this.tpSend.ResumeLayout(false);
            this.tpSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuCont1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuCont2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidthSendTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuStartDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuEndDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuExitTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMsgSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSendFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSendFolder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDisp;
        private System.Windows.Forms.TabPage tpGroup;
        private System.Windows.Forms.TabPage tpStartEnd;
        private System.Windows.Forms.TabPage tpRx;
        private System.Windows.Forms.TabPage tpFileMg;
        private System.Windows.Forms.TabPage tpSend;
        private System.Windows.Forms.Label laTitle;
        private System.Windows.Forms.TextBox txTitle;
        private System.Windows.Forms.Label laTitleNote;
        private System.Windows.Forms.Label laCont1;
        private System.Windows.Forms.NumericUpDown nuCont1;
        private System.Windows.Forms.Label laCont2;
        private System.Windows.Forms.NumericUpDown nuCont2;
        private System.Windows.Forms.Label laWidthSendTo;
        private System.Windows.Forms.NumericUpDown nuWidthSendTo;
        private System.Windows.Forms.CheckBox ckGroupBoxDisp;
        private System.Windows.Forms.Label laGrpName;
        private System.Windows.Forms.Label laGrpDef;
        private System.Windows.Forms.Label laPage0;
        private System.Windows.Forms.TextBox txGrpName0;
        private System.Windows.Forms.ComboBox cbGrpDef0;
        private System.Windows.Forms.Label laPage1;
        private System.Windows.Forms.TextBox txGrpName1;
        private System.Windows.Forms.ComboBox cbGrpDef1;
        private System.Windows.Forms.Label laPage2;
        private System.Windows.Forms.TextBox txGrpName2;
        private System.Windows.Forms.ComboBox cbGrpDef2;
        private System.Windows.Forms.Label laPage3;
        private System.Windows.Forms.TextBox txGrpName3;
        private System.Windows.Forms.ComboBox cbGrpDef3;
        private System.Windows.Forms.Label laStart;
        private System.Windows.Forms.Label laStartDoc;
        private System.Windows.Forms.NumericUpDown nuStartDoc;
        private System.Windows.Forms.Label laStartTool;
        private System.Windows.Forms.ComboBox cbStartTool;
        private System.Windows.Forms.Label laEnd;
        private System.Windows.Forms.Label laEndDoc;
        private System.Windows.Forms.NumericUpDown nuEndDoc;
        private System.Windows.Forms.Label laEndTool;
        private System.Windows.Forms.ComboBox cbEndTool;
        private System.Windows.Forms.Label laExitTimer;
        private System.Windows.Forms.NumericUpDown nuExitTimer;
        private System.Windows.Forms.CheckBox ckRxAcc;
        private System.Windows.Forms.Label laPort;
        private System.Windows.Forms.NumericUpDown nuPort;
        private System.Windows.Forms.Label laAddr;
        private System.Windows.Forms.TextBox txAddr;
        private System.Windows.Forms.CheckBox ckNetGroupEx;
        private System.Windows.Forms.TextBox txAddrEx;
        private System.Windows.Forms.CheckBox ckMsgAcc;
        private System.Windows.Forms.CheckBox ckActionAcc;
        private System.Windows.Forms.CheckBox ckMsgTop;
        private System.Windows.Forms.CheckBox ckMsgTimer;
        private System.Windows.Forms.NumericUpDown nuMsgSecond;
        private System.Windows.Forms.Label laMsgSecond;
        private System.Windows.Forms.Label laRxNote;
        private System.Windows.Forms.CheckBox ckExFileMg;
        private System.Windows.Forms.Label laExName;
        private System.Windows.Forms.TextBox txExName;
        private System.Windows.Forms.Label laExPath;
        private System.Windows.Forms.TextBox txExPath;
        private System.Windows.Forms.Button btExPath;
        private System.Windows.Forms.Label laExSize;
        private System.Windows.Forms.ComboBox cbExSize;
        private System.Windows.Forms.Label laSendLevel;
        private System.Windows.Forms.Label laSendFile;
        private System.Windows.Forms.NumericUpDown nuSendFile;
        private System.Windows.Forms.Label laSendFileUnit;
        private System.Windows.Forms.Label laSendFolder;
        private System.Windows.Forms.NumericUpDown nuSendFolder;
        private System.Windows.Forms.Label laSendFolderUnit;
        private System.Windows.Forms.CheckBox ckDeleteReadonly;
        private System.Windows.Forms.CheckBox ckAddName;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

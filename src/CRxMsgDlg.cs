/*
 * Shows a topmost dialog for a received message, a receive error or log contents, chosen in Load
 * by RxErrorCode. For received messages it cuts the sender and body out of RxDataMessage with one
 * of two marker schemes, selected by LogicNum. An optional countdown, run by the one-second timer,
 * ends the dialog the same way as OK. Closing appends the shown text once to a Shift-JIS log file
 * unless RxErrorCode is 2, and saves the window position. The caller sets the public fields before
 * showing the form, and can read the position back through DlgTop and DlgLeft.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Diagnostics;   // Process, ProcessStartInfo
using System.Runtime.InteropServices; // DllImport
using System.IO;            // Directory
using System.Text.RegularExpressions;   // Regex

using NobFileAccLib;        // NFaPath, NFaFile, NFaCsvStr
using IWshRuntimeLibrary;   // WshShellClass, WshShortcut

namespace DocLaunCS {
	/////////////////////////////////////////////////////// CRxMsgDlg
	public class CRxMsgDlg : System.Windows.Forms.Form {
		/////////////////////////////////////////////////////// ここから デザイナが生成したコード 
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TextBox txTitle;
		private TextBox txMsg;
		private TextBox txLevel;
		private System.Windows.Forms.Timer timer1;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.txTitle = new System.Windows.Forms.TextBox();
            this.txMsg = new System.Windows.Forms.TextBox();
            this.txLevel = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btOK = new System.Windows.Forms.Button();
            this.btClip = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txTitle
            // 
            this.txTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txTitle.Location = new System.Drawing.Point(4, 4);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new System.Drawing.Size(279, 19);
            this.txTitle.TabIndex = 1;
            this.txTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txMsg
            // 
            this.txMsg.AcceptsReturn = true;
            this.txMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMsg.Location = new System.Drawing.Point(4, 28);
            this.txMsg.Multiline = true;
            this.txMsg.Name = "txMsg";
            this.txMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txMsg.Size = new System.Drawing.Size(363, 66);
            this.txMsg.TabIndex = 2;
            // 
            // txLevel
            // 
            this.txLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txLevel.Location = new System.Drawing.Point(4, 99);
            this.txLevel.Name = "txLevel";
            this.txLevel.Size = new System.Drawing.Size(279, 19);
            this.txLevel.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.SystemColors.Control;
            this.btOK.Location = new System.Drawing.Point(287, 0);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(80, 24);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOK_MouseDown);
            // 
            // btClip
            // 
            this.btClip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClip.Location = new System.Drawing.Point(287, 95);
            this.btClip.Name = "btClip";
            this.btClip.Size = new System.Drawing.Size(80, 23);
            this.btClip.TabIndex = 4;
            this.btClip.Text = "to ClipBoard";
            this.btClip.UseVisualStyleBackColor = true;
            this.btClip.Click += new System.EventHandler(this.btClip_Click);
            // 
            // CRxMsgDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 116);
            this.Controls.Add(this.btClip);
            this.Controls.Add(this.txLevel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txMsg);
            this.Controls.Add(this.txTitle);
            this.Name = "CRxMsgDlg";
            this.Text = "受信メッセージ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CRxMsgDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/////////////////////////////////////////////////////// ここまでが デザイナが生成したコード 


		public DocLaun pfm;
		 
		/// <summary>
		/// Load treats 0 as a received message, 1 as a receive error and any other value as the log
		/// viewer; the timer and EndProcOK skip logging only when it is 2.
		/// </summary>
		public int RxErrorCode;		// 0:通信起動/通常　.1:Bell等/通常　　.2:対話Logic	.8:LogViewer
		public string RxDataMessage = "";
		public string LevelMsg = "";
 		public int LogicNum = 1;

		public string LogPathname = "";

		private string m_RxTime = "";

		/// <summary>
		/// Swapped with the OK button's background on each right-click pause or resume, so the two
		/// colours alternate.
		/// </summary>
		private System.Drawing.Color m_CBack = Color.FromArgb(192,255,192);
		public bool flgMsgTopSw;
		public int CloseSecond;

		/// <summary>
		/// Becomes true once the log entry is written, so the timer and OK do not append the same
		/// entry twice.
		/// </summary>
		private bool m_flgLogWrite = false;

		/// <summary>
		/// -1 means no saved position; Load moves the form only when both values are non-negative.
		/// </summary>
		private int m_DlgLeft = -1;
		private int m_DlgTop = -1;

		private Button btOK;
		private Button btClip;
		public int DlgTop { get { return m_DlgTop;   } set { m_DlgTop = value; } }
		public int DlgLeft{ get { return m_DlgLeft;  } set { m_DlgLeft = value; } }

		///////////////////////////////////////////////////////
		public CRxMsgDlg() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}


		private void CRxMsgDlg_Load(object sender, System.EventArgs e) {
			if( ( m_DlgLeft >= 0 )&&( m_DlgTop >= 0 ) ) {
				this.Top	= m_DlgTop;
				this.Left	= m_DlgLeft;
			}
			timer1.Enabled = false;
			timer1.Interval = 1000;

			// Captured at load, so the log entry records when the message was shown, not when the
			// dialog closed.
			m_RxTime = String.Format("  {0:G}", System.DateTime.Now);

			if( RxErrorCode == 0 ) {	// 受信

				switch( LogicNum ) {
					case 1:	MessageLogic1();	break;
					case 2:	MessageLogic2();	break;
					default:	// 未知
						txTitle.Text = "通信エラー";
						txMsg.Text = "通知仕様番号が不当です";
						break;
				}

			}else if( RxErrorCode == 1 ) {

				txTitle.Text	= "受信エラー";
				txMsg.Text		= RxDataMessage;
				txLevel.Text	= "";		

			}else{			// 8: LogViewer

				txTitle.Text	= "通知ログ 閲覧";
				txMsg.Text		= RxDataMessage;
				txLevel.Text	= "";

				// Zeroing CloseSecond keeps the timer from starting below, so the viewer never
				// closes by itself.
				CloseSecond		= 0;
			}
			
			Activate();
			TopMost = flgMsgTopSw;
			if( CloseSecond > 0 ) {
				timer1.Enabled = true;
			}
		} // private void CRxMsgDlg_Load(object sender, System.EventArgs e)




		////////////////////////////////////////////////  MessageLogic2
		private void MessageLogic2() {

			string A_Sender = "#sENDER=";
			string A_sENDER = "$sENDER";
			string A_Message= "#mESSAGE=";
			string A_mESSAGE= "$mESSAGE";
			int po;
			int po2;

			// Takes the text from just after the opening marker to the next closing marker after
			// it; for example "#sENDER=abc$sENDER#mESSAGE=hi$mESSAGE" gives the title "abc" and
			// the message "hi".
			po = RxDataMessage.IndexOf(A_Sender,0);
			if( po != -1 ) {
				po2 = RxDataMessage.IndexOf(A_sENDER,po);
				if( po2 != -1 ) {
					txTitle.Text = RxDataMessage.Substring( po+A_Sender.Length,po2 - (po+A_Sender.Length) );
				}else{
					txTitle.Text = "通信エラー";
				}
			}else{
				txTitle.Text = "送り手情報はありません。";
			}

			po = RxDataMessage.IndexOf(A_Message,0);
			if( po != -1 ) {
				po2 = RxDataMessage.IndexOf(A_mESSAGE,po);
				if( po2 != -1 ) {
					txMsg.Text = RxDataMessage.Substring( po+A_Message.Length,po2 - (po+A_Message.Length) );
				}else{
					txMsg.Text = "通信エラー";
				}
			}else{
				txMsg.Text = "本文はありません。";
			}

			txLevel.Text = LevelMsg;

		}

		////////////////////////////////////////////////  MessageLogic1
		private void MessageLogic1() {

			string A_Sender = "#Sender=";
			string A_Message= "#Message=";
			string CRLF_Sharp = "\n#";

			try {
				// Relies on exceptions: a missing "#Sender=" makes bp -1, and IndexOf then throws
				// for the negative start. A missing "\n#" after it makes the Substring length
				// negative. For example, "#Sender=abc\n#Message=hi\n#" yields "abc" and "hi".
				int bp = RxDataMessage.IndexOf(A_Sender,0);
				int ep = RxDataMessage.IndexOf(CRLF_Sharp,bp);
				txTitle.Text = RxDataMessage.Substring( bp+A_Sender.Length, ep-(bp +A_Sender.Length ) );
			}catch(System.Exception){
				txTitle.Text = "通信エラー";
			}

			try {
				int bp = RxDataMessage.IndexOf(A_Message,0);
				int ep = RxDataMessage.IndexOf(CRLF_Sharp,bp);
				txMsg.Text = RxDataMessage.Substring( bp+A_Message.Length,ep-(bp +A_Message.Length )  );
			}catch(System.Exception){
				txMsg.Text = "通信エラー で文字列が復旧できません";
			}

			txLevel.Text = LevelMsg;


		}


		private void timer1_Tick(object sender, System.EventArgs e) {
			CloseSecond--;

			// The flag is set before writing and cleared again on any nonzero result, including an
			// empty path, so a failed write is retried on the next tick.
			if( ( RxErrorCode != 2 )&&( m_flgLogWrite == false ) ) {
				m_flgLogWrite = true;
				if( LogWrite( LogPathname ) != 0 ) {
					m_flgLogWrite = false;	// エラー終了時でリトライする
				}
			}

			if( CloseSecond > 0 ) {
				btOK.Text = String.Format( "OK/ {0}" , CloseSecond );
			} else {				// OK ボタン と 同一処理
				// EndProcOK logs only if no earlier tick has already written the entry.
				EndProcOK();
			}
		}


		//////////////////////////////////////////////////// OK.Click
		private void btOK_Click(object sender, System.EventArgs e) {
			EndProcOK();
		}


		//////////////////////////////// btOK
		private void btOK_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

			if( e.Button == MouseButtons.Left) {
				EndProcOK();
			}else{					// カウンタ (Pause/Re-Start)
				if( CloseSecond > 0 ) {

					// カウンタ. Pause/Re-Start
					timer1.Enabled = !timer1.Enabled;

					// btOk と m_cBack の 色交換
					Color col = btOK.BackColor;
					btOK.BackColor = m_CBack;
					m_CBack		   = col;
				}
			}
		}


		//////////////////////////////////////////////////// OK処理
		private void EndProcOK() {

			if( ( RxErrorCode != 2 )&&( m_flgLogWrite == false ) ) {
				if( LogWrite( LogPathname ) == 0 ) {
					m_flgLogWrite = true;
				}
			}
				 
			// Saved so the caller can read DlgTop and DlgLeft and place the next dialog at the
			// same spot.
			m_DlgTop	= this.Top;
			m_DlgLeft	= this.Left;
			timer1.Enabled = false;
			this.Close();
		}


		//////////////////////////////////////////////////// LogWrite
		private int LogWrite( string pathname ) {

			// Returns -1 when no path is given, 0 on success, and 1 after warning the user about
			// any exception.
			int RC = (-1);
			if( pathname.Length == 0 ) {
				return RC;
			}

			string txStr = "";
			byte[] str;
			
			FileStream fs = null;
			BinaryWriter bw = null;
			try {
				// Append mode creates the file if it is missing and otherwise adds to its end.
				fs = new FileStream(pathname, FileMode.Append);
				bw = new BinaryWriter(fs);

				txStr	= "▼" + this.Text + m_RxTime + "\r\n";
				txStr += "【 " + txTitle.Text + " 】\r\n";
				txStr += txMsg.Text + "\r\n";
				txStr += ">> " + txLevel.Text + " <<\r\n\r\n"; 

				str = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(txStr);

				bw.Write(str);

				RC = 0;
			}catch( System.Exception ){
				string msg = "Logファイル書き込み時でアクセスエラーが発生しました。";
				MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				RC = 1;
			}

			// Both objects are closed on the success path and on the exception path; the writer is
			// closed first.
			if( bw != null) {
				bw.Close();
			}
			if( fs != null ) {
				fs.Close();
			}

			return RC;
		} // private int LogWrite( string pathname )

		////////////////////////////////////////////////////  BtClip.Click
		private void btClip_Click(object sender, System.EventArgs e) {

			if( txMsg.Text.Length > 0 ) {
				pfm.CopyTextToClipBoard( txMsg.Text );
			}
			// Closes through the OK path so that logging and saving the position still happen.
			btOK.PerformClick();
		}
	} // CRxMsgDlg
}

/*
 * A dialog that lets the user pick a destination folder and one of five tool choices for a
 * shortcut to a document, then closes with OK or Cancel. The caller sets the write-only properties
 * before showing it. Load positions the window, builds ShotcutName, checks the radio button for
 * ToolPos, fills the read-only tool boxes and fills the destination list from SendInfo. Each
 * SendInfo entry is read as label|folder: the label goes into the combo box, and the folder comes
 * back through MakeFolder when Send is pressed. If neither LeftPos nor TopPos was set, Shown
 * presses Send at once, so the dialog returns OK with the preset values without any input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DocLaunCS
{
	// ダイアログ
	public class CSendShotcutDlg : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;

		private Label label1;
		private ComboBox cbSendTo;
		private GroupBox groupBox1;
		private TextBox txOne;
		private RadioButton rbThree;
		private RadioButton rbTwo;
		private RadioButton rbOne;
		private RadioButton rbZero;
		private TextBox txThree;
		private TextBox txTwo;
		private Button btSend;
		private Button btCancel;
		private RadioButton rbFour;
		private TextBox txFour;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbSendTo = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txFour = new System.Windows.Forms.TextBox();
			this.rbFour = new System.Windows.Forms.RadioButton();
			this.txThree = new System.Windows.Forms.TextBox();
			this.txTwo = new System.Windows.Forms.TextBox();
			this.txOne = new System.Windows.Forms.TextBox();
			this.rbThree = new System.Windows.Forms.RadioButton();
			this.rbTwo = new System.Windows.Forms.RadioButton();
			this.rbOne = new System.Windows.Forms.RadioButton();
			this.rbZero = new System.Windows.Forms.RadioButton();
			this.btSend = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "転送先";
			//
			//cbSendTo
			//
			this.cbSendTo.FormattingEnabled = true;
			this.cbSendTo.Location = new System.Drawing.Point(15, 46);
			this.cbSendTo.Name = "cbSendTo";
			this.cbSendTo.Size = new System.Drawing.Size(269, 20);
			this.cbSendTo.TabIndex = 1;
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.txFour);
			this.groupBox1.Controls.Add(this.rbFour);
			this.groupBox1.Controls.Add(this.txThree);
			this.groupBox1.Controls.Add(this.txTwo);
			this.groupBox1.Controls.Add(this.txOne);
			this.groupBox1.Controls.Add(this.rbThree);
			this.groupBox1.Controls.Add(this.rbTwo);
			this.groupBox1.Controls.Add(this.rbOne);
			this.groupBox1.Controls.Add(this.rbZero);
			this.groupBox1.Location = new System.Drawing.Point(15, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(269, 143);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "使用するツール";
			//
			//txFour
			//
			this.txFour.Location = new System.Drawing.Point(88, 112);
			this.txFour.Name = "txFour";
			this.txFour.ReadOnly = true;
			this.txFour.Size = new System.Drawing.Size(163, 19);
			this.txFour.TabIndex = 8;
			//
			//rbFour
			//
			this.rbFour.AutoSize = true;
			this.rbFour.Location = new System.Drawing.Point(6, 113);
			this.rbFour.Name = "rbFour";
			this.rbFour.Size = new System.Drawing.Size(63, 16);
			this.rbFour.TabIndex = 7;
			this.rbFour.TabStop = true;
			this.rbFour.Text = "④ 予備";
			this.rbFour.UseVisualStyleBackColor = true;
			//
			//txThree
			//
			this.txThree.Location = new System.Drawing.Point(88, 87);
			this.txThree.Name = "txThree";
			this.txThree.ReadOnly = true;
			this.txThree.Size = new System.Drawing.Size(163, 19);
			this.txThree.TabIndex = 6;
			//
			//txTwo
			//
			this.txTwo.Location = new System.Drawing.Point(88, 62);
			this.txTwo.Name = "txTwo";
			this.txTwo.ReadOnly = true;
			this.txTwo.Size = new System.Drawing.Size(163, 19);
			this.txTwo.TabIndex = 5;
			//
			//txOne
			//
			this.txOne.Location = new System.Drawing.Point(88, 37);
			this.txOne.Name = "txOne";
			this.txOne.ReadOnly = true;
			this.txOne.Size = new System.Drawing.Size(163, 19);
			this.txOne.TabIndex = 4;
			//
			//rbThree
			//
			this.rbThree.AutoSize = true;
			this.rbThree.Location = new System.Drawing.Point(6, 88);
			this.rbThree.Name = "rbThree";
			this.rbThree.Size = new System.Drawing.Size(63, 16);
			this.rbThree.TabIndex = 3;
			this.rbThree.TabStop = true;
			this.rbThree.Text = "③ 拡張";
			this.rbThree.UseVisualStyleBackColor = true;
			//
			//rbTwo
			//
			this.rbTwo.AutoSize = true;
			this.rbTwo.Location = new System.Drawing.Point(6, 63);
			this.rbTwo.Name = "rbTwo";
			this.rbTwo.Size = new System.Drawing.Size(59, 16);
			this.rbTwo.TabIndex = 2;
			this.rbTwo.TabStop = true;
			this.rbTwo.Text = "②編集";
			this.rbTwo.UseVisualStyleBackColor = true;
			//
			//rbOne
			//
			this.rbOne.AutoSize = true;
			this.rbOne.Location = new System.Drawing.Point(6, 40);
			this.rbOne.Name = "rbOne";
			this.rbOne.Size = new System.Drawing.Size(63, 16);
			this.rbOne.TabIndex = 1;
			this.rbOne.TabStop = true;
			this.rbOne.Text = "① 閲覧";
			this.rbOne.UseVisualStyleBackColor = true;
			//
			//rbZero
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
			//btSend
			//
			this.btSend.Location = new System.Drawing.Point(128, 8);
			this.btSend.Name = "btSend";
			this.btSend.Size = new System.Drawing.Size(75, 23);
			this.btSend.TabIndex = 3;
			this.btSend.Text = "転送";
			this.btSend.UseVisualStyleBackColor = true;
			this.btSend.Click += new System.EventHandler(this.btSend_Click);
			//
			//btCancel
			//
			this.btCancel.Location = new System.Drawing.Point(209, 8);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 4;
			this.btCancel.Text = "キャンセル";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			//
			//CSendShotcutDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(296, 229);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSend);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbSendTo);
			this.Controls.Add(this.label1);
			this.Name = "CSendShotcutDlg";
			this.Text = "リンク転送画面";
			this.Load += new System.EventHandler(this.CSendShotcutDlg_Load);
			this.Shown += new System.EventHandler(this.CSendShotcutDlg_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		// ダイアログの表示位置の左端を設定する。
		public int LeftPos {
			set { m_LeftPos = value; }
		}

		// ダイアログの表示位置の上端を設定する。
		public int TopPos {
			set { m_TopPos = value; }
		}

		// ドキュメント名を設定する。
		public string DocumentName {
			set { m_DocumentName = value; }
		}

		// 拡張子
		public string ExtName {
			set { m_ExtName = value; }
		}

		// 作成される ショートカット名
		public string ShotcutName {
			get { return m_ShotcutName; }
		}

		// 作成先フォルダ
		public string MakeFolder {
			get { return m_MakeFolder; }
		}

		// 使用するツールの位置
		public int ToolPos {
			get { return m_ToolPos; }
			set { m_ToolPos = value; }
		}

		// ツール１のコマンドライン
		public string ToolName1 {
			set { m_ToolName1 = value; }
		}

		// ツール２のコマンドライン
		public string ToolName2 {
			set { m_ToolName2 = value; }
		}

		// ツール３のコマンドライン
		public string ToolName3 {
			set { m_ToolName3 = value; }
		}

		// ツール４のコマンドライン
		public string ToolName4 {
			set { m_ToolName4 = value; }
		}

		// ドキュメント名に追加文字列を付加する [trueで付加]
		public bool FlgAddName {
			set { m_FlgAddName = value; }
		}

		// 転送先情報
		public string[] SendInfo {
			set { m_SendInfo = value; }
		}

		// 転送先番号
		public int SendToNum {
			set { m_SendToNum = value; }
		}


		/// <summary>
		/// -1 for both positions means unset: Load keeps the default window position and Shown
		/// sends at once. Load applies the position only when both values are zero or more.
		/// </summary>
		private int m_LeftPos = -1;
		private int m_TopPos = -1;
		private string m_DocumentName = "";
		private string m_ExtName = "";
		private string m_ShotcutName = "";
		// 作成先フォルダ
		private string m_MakeFolder = "";
		// ショートカットで使用するツール
		private string m_ToolName1 = "";
		private string m_ToolName2 = "";
		private string m_ToolName3 = "";
		private string m_ToolName4 = "";
		// true：付加文字列を付ける
		private bool m_FlgAddName = true;

		/// <summary>
		/// SetupSendTo reads all 100 slots and takes the Length of each one, so the array given
		/// through SendInfo must have 100 non-null entries.
		/// </summary>
		private string[] m_SendInfo = new string[100];
		/// <summary>
		/// The m_SendInfo slot to preselect in the combo box; a slot that is empty or missing
		/// leaves the placeholder selected.
		/// </summary>
		private int m_SendToNum = -1;
		private int m_ToolPos = 0;

		// 付加する文字列
		private string m_AddName = "へのショートカット";

		// コンストラクタ
		public CSendShotcutDlg()
		{
			// デザイナ管理のフォーム初期化メソッドなので触れないように。
			InitializeComponent();
		}

		// フォームロード時の処理
		private void CSendShotcutDlg_Load(System.Object sender, System.EventArgs e)
		{

			if ((m_TopPos >= 0) & (m_LeftPos >= 0)) {
				// ダイアログ位置設定
				this.Left = m_LeftPos;
				this.Top = m_TopPos;
			}

			if (m_FlgAddName) {
				// For example, a DocumentName of Memo gives Memo followed by m_AddName; with
				// FlgAddName false it stays Memo.
				m_ShotcutName = m_DocumentName + m_AddName;
			} else {
				m_ShotcutName = m_DocumentName;
			}

			// All five buttons are cleared first, so a ToolPos outside 0 to 4 leaves none checked.
			ResetToolPos();
			switch (m_ToolPos) {
				case 0:
					rbZero.Checked = true;
					break;

				case 1:
					rbOne.Checked = true;
					break;

				case 2:
					rbTwo.Checked = true;
					break;

				case 3:
					rbThree.Checked = true;
					break;

				case 4:
					rbFour.Checked = true;
					break;
			}

			txOne.Text = m_ToolName1;
			txTwo.Text = m_ToolName2;
			txThree.Text = m_ToolName3;
			txFour.Text = m_ToolName4;

			SetupSendTo();

		}


		// ツールの指定を外す。
		private void ResetToolPos()
		{
			rbZero.Checked = false;
			rbOne.Checked = false;
			rbTwo.Checked = false;
			rbThree.Checked = false;
			rbFour.Checked = false;
		}

		// 転送先のコンボボックスに設定する。
		private void SetupSendTo()
		{
			cbSendTo.Items.Clear();

			String sNoSendTo = "転送先を指定";
			// The placeholder is always the first item and starts selected.
			cbSendTo.Items.Add(string.Format("{0:d}:{1}", -1, sNoSendTo));
			int newpos = 0;
			cbSendTo.SelectedIndex = newpos;
			for (int i = 0; i < 100; i++) {
				string sendinfo = m_SendInfo[i];

				// Empty slots, and entries whose label part is empty, are skipped, so list
				// positions differ from slot numbers; newpos counts the items actually added so
				// the right one can be selected.
				if (sendinfo.Length > 0) {
					string[] wk_send = sendinfo.Split('|');
					if (wk_send[0].Length > 0) {
						newpos += 1;
						// The slot number is written as two digits, for example slot 7 becomes
						// 07:label, so btSend_Click can parse it back from the first two
						// characters.
						cbSendTo.Items.Add(string.Format("{0:d2}:{1}", i, wk_send[0]));
						// 転送先フォルダを見つけたら。
						if (m_SendToNum == i) {
							cbSendTo.SelectedIndex = newpos;
						}
					}
				}
			}
		}

		// キャンセルボタンの処理
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// キャンセル
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		// 転送処理
		private void btSend_Click(object sender, System.EventArgs e)
		{
			// 転送
			int num = Convert.ToInt32(cbSendTo.Text.Substring(0, 2));
			// Parsing the first two characters turns 07:label into 7 and the placeholder -1:...
			// into -1, and GetMakeFolder turns -1 into an empty folder.
			m_MakeFolder = GetMakeFolder(num);

			// If no button is checked, m_ToolPos keeps the value it had before the dialog loaded.
			if (rbZero.Checked) {
				m_ToolPos = 0;
			}
			if (rbOne.Checked) {
				m_ToolPos = 1;
			}
			if (rbTwo.Checked) {
				m_ToolPos = 2;
			}
			if (rbThree.Checked) {
				m_ToolPos = 3;
			}
			if (rbFour.Checked) {
				m_ToolPos = 4;
			}

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		// sendto 情報から作成先のフォルダを取得する。
		// そうした方が早いだろうから。
		private string GetMakeFolder(int ItemNum)
		{
			string Info = "";
			// Only slots 0 to 99 are looked up, and only an entry that splits into exactly two
			// parts yields a folder; any other shape returns an empty string.
			if (ItemNum >= 0 && ItemNum < 100) {
				string sendinfo = m_SendInfo[ItemNum];
				string[] EachItem = sendinfo.Split('|');
				if (EachItem.Length == 2) {
					Info = EachItem[1];
				}
			}
			return Info;
		}

		// Shownイベント
		private void CSendShotcutDlg_Shown(System.Object sender, System.EventArgs e)
		{
			// 位置指定が、共に -1の場合。
			if ((m_LeftPos == -1) && (m_TopPos == -1)) {
				// Closes the dialog with OK right after it appears, using the preselected
				// destination and tool.
				this.btSend.PerformClick();
			}
		}

	}
}

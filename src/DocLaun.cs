/*
 * The form is a document launcher, and this part of it covers loading, saving and the network
 * receivers. The constructor fills default extension, send-to and group tables and one preset
 * reference tool. DocLaun_Load restores the binary settings and window layout and reads the
 * extension, reference, send-to and registration files from the startup folder. It then optionally
 * starts one or two CNetUtil receivers and opens the document registry, falling back to its
 * backup. ExitProc reverses this: it flushes the registry, copies the window geometry and column
 * widths into DocLaunCfgs, writes them through CfgWrite and stops any running receiver.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using selnoFen;

namespace DocLaunCS
{
	/// <summary>
	/// DocLaun の概要の説明です。
	/// </summary>
	public partial class DocLaun : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必 要 / ﾕ ｰ ｻ 情 報
		/// ---------------------
		/// 呼び出し元でパスワード形式を指定します。
		/// </summary>
		public int[] PassMask = {0x00, 0x00, 0x00};
		/// <summary>
		/// Set in DocLaun_Load from the registration file; it stays empty when reading that file
		/// does not return 0.
		/// </summary>
		public string DocLaunUsrName = "";

		/// <summary>
		/// 機 能 / ﾌ ｧ ｲ ﾙ 情 報
		/// ---------------------
		/// </summary>
		public string[] ExtInfo = new string[100];
		public string ExtInfoHead = "DocExt_001";
		public string[] GroupInfo = new string[100];
		public string GroupInfoHead = "DocGroup_001";
		public string RefInfoHead = "DocRef_001";
		public string[] SendInfo = new string[100];
		public string SendInfoHead = "DocSend_001";
		/// <summary>
		/// Holds every persisted setting. DocLaun_Load fills it from the cfg file when one exists,
		/// otherwise the constructor's defaults apply, and ExitProc refreshes the geometry fields
		/// before CfgWrite saves it.
		/// </summary>
		public structCFG DocLaunCfgs = new structCFG(100, 100);
		/// <summary>
		/// An empty HostAddr or HostAddrEx means that receiver is not running; ExitProc checks
		/// their length before stopping a receiver.
		/// </summary>
		public string HostName = "";
		public string HostAddr = "";
		public string HostAddrEx = "";
		public string RxDataMessage = "";
		public string RxErrorMessage = "";
		/// <summary>
		/// The file names are relative and are always joined to m_selfpath with a backslash.
		/// </summary>
		private string m_filecfg = "DocLaunCS.cfg";
		private string m_filergt = "DocLaunCS.rgt";
		private string m_fileext = "DocExt.lau";
		private string m_fileref = "DocRef.lau";
		private string m_filesend = "DocSend.lau";
		private string m_filelog = "DocLaunLog.txt";
		/// <summary>
		/// Indexed by the group page number 0 to 3, so it holds four entries.
		/// </summary>
		private string[] m_CurGrpFile = {
			"DocGrp.lau",	// cbGrpPage = 0
			"DocGrp1.lau",	// cbGrpPage = 1
			"DocGrp2.lau",	// cbGrpPage = 2
			"DocGrp3.lau"	// cbGrpPage = 3
		};
		/// <summary>
		/// In the shown code this value is passed only to the version dialog.
		/// </summary>
		private int m_FileAccLibVersion = 1020600;

		/// <summary>
		/// フ ォ ー ム 、 コ ン ト ロ ー ル の 宣 言
		/// -------------------------------------
		/// </summary>
		public bool flgDocLaunRgt;
		public int RetDlg = 0;
		/// <summary>
		/// Created only when flgRxAccSw is set, and NobnetEx only when swNetGroupEx is also set;
		/// otherwise they stay null.
		/// </summary>
		private CNetUtil Nobnet;
		private CNetUtil NobnetEx;
		public bool RxDataFlg = false;
		/// <summary>
		/// The application's startup folder; every configuration, registry and log file is resolved
		/// against it.
		/// </summary>
		private string m_selfpath;
		private bool m_CtrlKey = false;
		private bool m_ShiftKey = false;
		private bool m_AltKey = false;
		/// <summary>
		/// Becomes true once CfgSetup has applied both stored splitter percentages.
		/// </summary>
		private bool m_flgDistance = false;
		/// <summary>
		/// Set when any command-line argument is /s or /g, compared case-insensitively.
		/// </summary>
		private bool m_CmdStartDocFlg = false;
		/// <summary>
		/// Set by the exit menu after ExitProc has saved the state and before Close runs.
		/// </summary>
		private bool m_flgClose = false;
		/// <summary>
		/// Set as the last step of DocLaun_Load, so it is true only after the whole startup
		/// sequence has finished.
		/// </summary>
		private bool m_flgLoad = false;
		/// <summary>
		/// Created in DocLaun_Load; ExitProc calls it without a null check, so it requires that
		/// loading has run.
		/// </summary>
		private CDocFileIO df;
		private CRefList m_Refdata;
		private CRefItem m_RefItem;
		private CShortcutMng m_ShcMng = new CShortcutMng();
		private CProjectMng m_ProjMng = new CProjectMng();
		private int m_NewRegCount;
		private int[] m_NewRegNums;
		private int m_CurGrpPage = 0;
		private int mm_ShotcutPos = 0;
		private int mm_ForeToolPos = 0;
		private string mm_ShotcutFolder = "";
		private string mm_ForeExt = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem meFile;
		private System.Windows.Forms.ToolStripMenuItem meHelp;
		private System.Windows.Forms.ToolStripMenuItem meVersion;
		private System.Windows.Forms.ToolStripMenuItem meUser;
		private System.Windows.Forms.ToolStripMenuItem meInsFolderOpen;
		private System.Windows.Forms.ToolStripMenuItem meInsFolderOpenExit;
		private System.Windows.Forms.ToolStripMenuItem meExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem cmResize;
		private System.Windows.Forms.ToolStripMenuItem cmExit;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.CheckedListBox clExtBox;
		private System.Windows.Forms.ListView lvDocView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ToolStripMenuItem meOperation;
		private System.Windows.Forms.ToolStripMenuItem meDelItem;
		private System.Windows.Forms.ToolStripMenuItem meSetup;
		private System.Windows.Forms.ToolStripMenuItem meExtEdit;
		private System.Windows.Forms.ToolStripMenuItem meFilterOn;
		private System.Windows.Forms.ToolStripMenuItem meAttEdit;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem cm2AttEdit;
		private System.Windows.Forms.ToolStripButton btOpenItem1;
		private System.Windows.Forms.ToolStripButton btOpenItem2;
		private System.Windows.Forms.ToolStripButton btOpenItem3;
		private System.Windows.Forms.ToolStripButton btOpenItem4;
		private System.Windows.Forms.ToolStripMenuItem meRefEdit;
		private System.Windows.Forms.ToolStripMenuItem mc2RefEdit;
		private System.Windows.Forms.ToolStripMenuItem mc2OpenFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem meKankyou;
		private System.Windows.Forms.ToolStripMenuItem staToMini;
		private System.Windows.Forms.ToolStripComboBox cbToolSendTo;
		private System.Windows.Forms.ToolStripButton btSendToEdit;
		private System.Windows.Forms.ToolStripButton btSendTo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem meSendToEdit;
		private System.Windows.Forms.ToolStripMenuItem meSendTo;
		private System.Windows.Forms.FolderBrowserDialog folderDialog1;
		private System.Windows.Forms.ToolStripMenuItem staExitDisp;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel laStaCurrentStatus;
		private System.Windows.Forms.ToolStripMenuItem meSupportWebPage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mc2DelItem;
		private System.Windows.Forms.ToolStripMenuItem meAllSelect;
		private System.Windows.Forms.ToolStripMenuItem mc2AllSelect;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem cmMini;
		private System.Windows.Forms.ToolStripMenuItem cmMax;
		private System.Windows.Forms.ToolStripMenuItem staShowInTaskber;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Button btExtEdit2;
		private System.Windows.Forms.CheckedListBox clGroupBox;
		private System.Windows.Forms.Button btGroupEdit2;
		private System.Windows.Forms.ToolStripMenuItem meGroupCkClear;
		private System.Windows.Forms.ToolStripMenuItem meExtCkClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton btOpenFolder;
		private System.Windows.Forms.ToolStripMenuItem meConfig;
		private System.Windows.Forms.ToolStripMenuItem staGroupOnlyOne;
		private System.Windows.Forms.ToolStripMenuItem staExtOnlyOne;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem meDocFilesUpdate;
		private System.Windows.Forms.ToolStripMenuItem エクスポートOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem meDocExport;
		private System.Windows.Forms.ToolStripMenuItem meRefExport;
		private System.Windows.Forms.ToolStripMenuItem meSendExport;
		private System.Windows.Forms.ToolStripMenuItem meExtExport;
		private System.Windows.Forms.ToolStripMenuItem meGroupExport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton btOpenSendFolder;
		private System.Windows.Forms.ToolStripMenuItem meNoticeLog;
		private System.Windows.Forms.ToolStripMenuItem meAddRegist;
		private System.Windows.Forms.ToolStripMenuItem 選択項目を追加登録するToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem meDocAddNew;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem 選択項目を標準で開くToolStripMenuItem;
		private System.Windows.Forms.Button btStartDoc;
		private System.Windows.Forms.ToolStripMenuItem meToolShortcut;
		private System.Windows.Forms.ToolStripMenuItem meAddShortcut;
		private System.Windows.Forms.ToolStripMenuItem meGroupEdit;
		private System.Windows.Forms.ToolStripMenuItem meShortcutEdit;
		private System.Windows.Forms.ToolStripMenuItem cm2AddShortcut;
		private ToolStripMenuItem meDelItemDocument;
		private ToolStripMenuItem meDelItemOnly;
		private ToolStripMenuItem mcDelItemOnly;
		private ToolStripMenuItem mcDelItemDocument;
		private ToolStripMenuItem meToolProject;
		private ToolStripMenuItem meProjectEdit;
		private ToolStripMenuItem meOpeOpen;
		private ToolStripMenuItem meOpenFolder;
		private ToolStripMenuItem meOpenSendFolder;
		private ToolStripMenuItem meOpenItem;
		private ToolStripMenuItem meOpenItem1;
		private ToolStripMenuItem meOpenItem2;
		private ToolStripMenuItem meOpenItem3;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem meOpenItem4;
		private ToolStripMenuItem meClipBoardCopy;
		private ToolStripMenuItem mc2ClipBoardCopy;
		private ToolStripMenuItem meAction;
		private Timer TimingTimer;
		private ComboBox cbGrpPage;
		private ToolStripButton btAttEdit;
		private ToolStripSeparator toolStripSeparator13;
		private Panel panel1;
		private Panel panel2;
		private Panel panel4;
		private Panel panel3;
		private ToolStripMenuItem meMakeShortcut;
		private ToolStripMenuItem cm2MakeShortcut;
		private ToolStripMenuItem meMakeShortcutEasy;
		private ToolStripMenuItem cm2MakeShortcutEasy;
		private ToolStripMenuItem meLinkSendTo;
		private ToolStripButton btLinkSendTo;

		/// <summary>
		/// メ ソ ッ ド の 宣 言
		/// ------------------
		/// </summary>
		public DocLaun()
		{
			// 
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 自分のコンピュータ上でのパスを取得する
			m_selfpath = System.Windows.Forms.Application.StartupPath;

			// 既定の拡張子を作成する
			ExtInfo[0] = "全て(*)/*";
			// Each entry is a label followed by slash-separated extensions; for example, the
			// still-image entry groups bmp, jpg, png and gif under one label.
			ExtInfo[1] = "拡張子なし/.";
			ExtInfo[2] = "静止画/bmp/jpg/png/gif";
			ExtInfo[3] = "txt/txt";
			// Slots 4 to 99 are set to empty strings, as are all 100 send-to and group slots, so
			// no slot in the three tables is null.
			for (int i = 4; i < 100; i++) {
				ExtInfo[i] = "";
			}
			for (int i = 0; i < 100; i++) {
				SendInfo[i] = "";
			}
			for (int i = 0; i < 100; i++) {
				GroupInfo[i] = "";
			}

			// This preset maps txt to Notepad. DocLaun_Load clears m_Refdata when DocRef.lau
			// exists, so the preset remains only while that file is absent.
			m_Refdata = new CRefList();
			CRefItem presetItem = new CRefItem();
			presetItem.m_ext = "txt";
			// Fills the first tool slot of the item; toolsize is set to 0.
			presetItem.m_refitem[0].refname = "メモ帳";
			presetItem.m_refitem[0].toolpath = "C:\\WINDOWS\\NOTEPAD.EXE";
			presetItem.m_refitem[0].toolsize = 0;
			m_Refdata.Add(presetItem);
		}

		private void meExit_Click(object sender, EventArgs e)
		{
			// 環境ファイルへ自ウィンドウの位置を書き出す
			ExitProc();
			m_flgClose = true;
			Close();
		}

		private void ExitProc()
		{
			// インデックスとマップを更新する
			df.WriteIndex();
			df.WriteMap();

			// 自フォルダの環境ファイルへ自ウィンドウの位置を書き出す
			string strCfgPath = m_selfpath + "\\" + m_filecfg;
			// The window is restored to Normal first, so the saved Left, Top, Width and Height are
			// its normal bounds and not those of a minimized or maximized window.
			if (WindowState != FormWindowState.Normal) {
				WindowState = FormWindowState.Normal;
			}
			DocLaunCfgs.left = this.Left;
			DocLaunCfgs.top = this.Top;
			DocLaunCfgs.width = this.Width;
			DocLaunCfgs.height = this.Height;
			// Columns 0 to 6 are captured in the same order in which DocLaun_Load reapplies them.
			DocLaunCfgs.no = lvDocView.Columns[0].Width;
			DocLaunCfgs.group = lvDocView.Columns[1].Width;
			DocLaunCfgs.ext = lvDocView.Columns[2].Width;
			DocLaunCfgs.file = lvDocView.Columns[3].Width;
			DocLaunCfgs.comment = lvDocView.Columns[4].Width;
			DocLaunCfgs.folder = lvDocView.Columns[5].Width;
			DocLaunCfgs.date = lvDocView.Columns[6].Width;
			CfgWrite(strCfgPath);

			// ネットワークのサーバを停止する
			if (HostAddr.Length > 0 && this.Nobnet.GetSetupOK() == 0) {
				this.Nobnet.StopServer();
			}
			if (HostAddrEx.Length > 0 && this.NobnetEx.GetSetupOK() == 0) {
				this.NobnetEx.StopServer();
			}
		}

		private void meVersion_Click(object sender, EventArgs e)
		{
			CVersionDlg dlgVersion = new CVersionDlg();
			dlgVersion.pfm = this;
			dlgVersion.LeftDlg = this.Left;
			// Places the dialog level with the form's left edge and 32 pixels below its top.
			dlgVersion.TopDlg = this.Top + 32;
			dlgVersion.FileAccLibVersion = m_FileAccLibVersion;
			dlgVersion.ShowDialog();
		}

		private void CfgSetup()
		{
			// 送信先リストボックスのとき幅
			cbToolSendTo.Width = DocLaunCfgs.widthSendTo;

			// 設定オプションメニュー ON-OFF
			staToMini.Checked = DocLaunCfgs.flgToMini;
			staExitDisp.Checked = DocLaunCfgs.flgExitDisp;
			staShowInTaskber.Checked = DocLaunCfgs.flgShowInTaskber;
			staGroupOnlyOne.Checked = DocLaunCfgs.flgGroupOnlyOne;
			staExtOnlyOne.Checked = DocLaunCfgs.flgExtOnlyOne;
			// ShowInTaskbar is applied directly, and the menu check above only mirrors it.
			this.ShowInTaskbar = DocLaunCfgs.flgShowInTaskber;

			Size s1 = splitContainer1.Size;
			// Splitter positions are stored as percentages and are applied only when both
			// containers have a size. For example, a width of 800 and a Cont1Distance of 25 give
			// (800*25)/100 = 200 pixels.
			if (s1.Width > 0) {
				Size s2 = splitContainer2.Size;
				if (s2.Height > 0) {
					splitContainer1.SplitterDistance = (splitContainer1.Size.Width * DocLaunCfgs.Cont1Distance) / 100;
					splitContainer2.SplitterDistance = (splitContainer2.Size.Height * DocLaunCfgs.Cont2Distance) / 100;
					m_flgDistance = true;
				}
			}
		}

		private void DocLaun_Load(object sender, EventArgs e)
		{
			// スタートパラメータを解析する
			string[] cmds = System.Environment.GetCommandLineArgs();
			// Index 0 (the program path) is scanned too, and a single /s or /g anywhere in the
			// list is enough to set the flag.
			int cmdCount = cmds.GetLength(0);
			for (int i = 0; i < cmdCount; i++) {
				string ss = System.Environment.GetCommandLineArgs()[i];
				if (ss.ToLower() == "/s" || ss.ToLower() == "/g")
					m_CmdStartDocFlg = true;
			}
			string strErr = "";

            // 自分のフォルダの環境ーファイルを読む
            int err;
            string strCfgPath = m_selfpath + "\\" + m_filecfg;
            // Without a cfg file the structCFG defaults stay in place, and CfgSetup still runs on
            // them.
            if (System.IO.File.Exists(strCfgPath)) {
				CfgRead(strCfgPath);
			}
			CfgSetup();

            // 環境ファイルに基づいて自フォームの位置・サイズを調整する
            this.Left = DocLaunCfgs.left;
            // The saved bounds are applied after CfgSetup, and before any file and receiver setup.
            this.Top = DocLaunCfgs.top;
            this.Width = DocLaunCfgs.width;
            this.Height = DocLaunCfgs.height;

        // *** *** *** 拡張子ファイルを読み取り設定する
			strCfgPath = m_selfpath + "\\" + m_fileext;
			if (System.IO.File.Exists(strCfgPath)) {
				err = ExtRead(strCfgPath);
			}
			// グループページを出す
			for (int i = 0; i < DocLaunCfgs.GrpNameLength; i++) {
				cbGrpPage.Items[i] = DocLaunCfgs.GrpName[i];
			}
			cbGrpPage.SelectedIndex = 0;

			//***
			strCfgPath = m_selfpath + "\\" + m_fileref;
			if (System.IO.File.Exists(strCfgPath)) {
				// The list is cleared only when the file exists, so the Notepad preset survives a
				// missing reference file.
				m_Refdata.Clear();
				err = RefRead(strCfgPath);
			}
			strCfgPath = m_selfpath + "\\" + m_filesend;
			if (System.IO.File.Exists(strCfgPath)) {
				err = SendToRead(strCfgPath);
			}

        // *** *** *** ライセンス登録状態を取得しておく
			CPassWord cpsw = new CPassWord(PassMask[0], PassMask[1], PassMask[2]);
			strCfgPath = m_selfpath + "\\" + m_filergt;
			string usrName = "";
			string usrSerial = "";
			err = cpsw.ReadRgt(strCfgPath, ref usrName, ref usrSerial);
			if (err == 0) {
				DocLaunUsrName = usrName;
				flgDocLaunRgt = true;
			}
			else {
				DocLaunUsrName = "";
				flgDocLaunRgt = false;
			}

            // *** 通知受信サーバの立ち上がり
			HostName = "";
			HostAddr = "";
			HostAddrEx = "";

			string mesNetErr;
			if (DocLaunCfgs.flgRxAccSw) {
				mesNetErr = "ネットワーク間受信設備の初期設定に失敗しました。\r\n";
				mesNetErr += "ローカルネットワークに異常が無いか確認してください。\r\n";
				mesNetErr += " ... 他の受信機器・ソフトとポート番号が重複していることも考えられます。\r\n\r\n";
				mesNetErr += "「環境」「環境設定」「受信設備」でポート番号の確認と必要なら変更を試みてください。";

				Nobnet = new CNetUtil();
				// When Setup returns 0, GetSetupOK is polled while it reports -1, which the loop
				// treats as still starting. DoEvents keeps the window pumping during the wait. A
				// final 0 means ready and any other value shows the error. If Setup itself fails,
				// nothing is shown.
				err = Nobnet.Setup(this, DocLaunCfgs.PortNum, DocLaunCfgs.addrNetGroup);
				if (err == 0) {
					do {
						err = Nobnet.GetSetupOK();
						Application.DoEvents();
					} while (err == (-1));
					if (err == 0) {
						this.HostName = Nobnet.GetHostname();
						this.HostAddr = Nobnet.GetHostAddress();
					}
					else {
						strErr = string.Format("第１(優先){0}", mesNetErr);
						MessageBox.Show(strErr, "ネットワークエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				//***
				if (DocLaunCfgs.swNetGroupEx) {
					NobnetEx = new CNetUtil();
					err = NobnetEx.Setup(this, DocLaunCfgs.PortNum, DocLaunCfgs.addrNetGroupEx);
					if (err == 0) {
						do {
							err = NobnetEx.GetSetupOK();
							Application.DoEvents();
						} while (err == (-1));
						if (err == 0) {
							this.HostName = Nobnet.GetHostname();
							this.HostAddrEx = NobnetEx.GetHostAddress();
							// When both receivers resolve to the same address, the second is
							// stopped and HostAddrEx is cleared, so ExitProc does not stop it
							// again.
							if (HostAddr == HostAddrEx) {
								NobnetEx.StopServer();
								HostAddrEx = "";
							}
						}
						else {
							strErr = string.Format("第２{0}", mesNetErr);
							MessageBox.Show(strErr, "ネットワークエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}

			// ウィンドウのタイトルを設定する
			TitleSetup();

		// *** *** *** ドキュメント登録ファイル体制設定
			df = new CDocFileIO(m_selfpath);
			if (df.SerchDocFile() == 0) {
				err = df.SetupDocFileIO();
				if (err == 0) {
					// The backup is refreshed only when the registry holds entries, so an empty
					// registry never overwrites it.
					if (df.GetTotalCount() > 0) {
						df.CopyDocToBack();
					}
				}
				else {
					if (df.SerchBackFile() == 0) {
						df.CopyBackToDoc();
						err = df.SetupDocFileIO();
						if (err == 0) {
							strErr = "ドキュメント登録ファイルのアクセスエラーが発生しましたので\r\n";
							strErr += "バックアップファイルを使用して初期設定を行いました。";
							MessageBox.Show(strErr, "ドキュメント登録ファイル設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else {
							err = df.SetupDocFileNew();
							strErr = "ドキュメント登録ファイル及びバックアップファイルでもアクセスエラーが発生しましたので\r\n";
							strErr += "ドキュメント登録をリセットしました。\r\n\r\n";
							strErr += "必要ならばパソコンを再立ち上げした後、現在のドキュメント登録ファイルを一旦削除して\r\n";
							strErr += "DocLaunCSを起動してください。...バックアップファイルでもう一度トライします。";
							MessageBox.Show(strErr, "ドキュメント登録ファイル設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else {
						err = df.SetupDocFileNew();
						strErr = "ドキュメント登録ファイルのアクセスエラーが発生しましたので\r\n";
						strErr += "ドキュメント登録をリセットしました。";
						MessageBox.Show(strErr, "ドキュメント登録ファイル設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			else {
				// With no registry file but an existing backup, the backup is restored and opened.
				// If that fails, the registry is reset.
				if (df.SerchBackFile() == 0) {
					df.CopyBackToDoc();
					err = df.SetupDocFileIO();
					if (err == 0) {
						strErr = "ドキュメント登録ファイルがありませんでしたが\r\n";
						strErr += "バックアップファイルを使用して初期設定を行いました。";
						MessageBox.Show(strErr, "ドキュメント登録ファイル設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else {
						err = df.SetupDocFileNew();
						strErr = "ドキュメント登録ファイルがありません。バックアップファイルでアクセスエラーが発生しましたので\r\n";
						strErr += "ドキュメント登録をリセットしました。";
						MessageBox.Show(strErr, "ドキュメント登録ファイル設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else {
					// With neither a file nor a backup, a new registry is created silently, as on
					// a first run.
					err = df.SetupDocFileNew();
				}
			}

			//***
			if (flgDocLaunRgt) {
				// Unregistered users instead see a notice that states a 20-entry limit, against
				// 4000 for registered users.
				df.SetUsrRegist();
			}
			else {
				strErr = "ご試用ありがとうございます。\r\n";
				strErr += "ドック・ラン (DocLaunCS) はシェアウェアソフトです。\r\n\r\n";
				strErr += "ユーザ未登録の場合はドキュメントの登録件数が 20件までに制限されています。(制限事項)\r\n";
				strErr += "ユーザ登録されますと4000件までのドキュメント登録が可能になります。\r\n\r\n";
				strErr += "ユーザ登録の詳細は同梱の doclauncs.txt もしくはメニューツールよりヘルプをご覧ください。\r\n";
				strErr += "動作ご確認のうえぜひともユーザ登録をお願いいたします。";
				MessageBox.Show(strErr, "ユーザ未登録ダイアログ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		// *** *** *** ドキュメントオープンが出来る準備から終わり
			SetupExt();
			SetupSendInfo();
			ShortcutSetup();

			// ドキュメントリストの列幅調整
			lvDocView.Columns[0].Width = DocLaunCfgs.no;
			lvDocView.Columns[1].Width = DocLaunCfgs.group;
			lvDocView.Columns[2].Width = DocLaunCfgs.ext;
			lvDocView.Columns[3].Width = DocLaunCfgs.file;
			lvDocView.Columns[4].Width = DocLaunCfgs.comment;
			lvDocView.Columns[5].Width = DocLaunCfgs.folder;
			lvDocView.Columns[6].Width = DocLaunCfgs.date;

			ProjectSetup();	// m_ProjMng は次の行の FilterView() より先に用意しておく
			FilterView();
			lvDocView.Focus();

			// DocLaunLog.txt を削除しておく
			strCfgPath = m_selfpath + "\\" + m_filelog;
			// The log is deleted at every start, and a failed delete is ignored.
			if (System.IO.File.Exists(strCfgPath)) {
				try { System.IO.File.Delete(strCfgPath); }
				catch (Exception) { /* なにもしない＠ログファイルの消去不良くらいはリフレッシュ機能で／または放置で */ }
			}

			// 旧版 DocRef.lau の拡張子「なし」のデータを「\」種類拡張子に移し替えておく
			CRefItem refItemFolder = m_Refdata.Select("\\");
			if (refItemFolder == null) {
				refItemFolder = m_Refdata.Select("");
				if (refItemFolder != null) {
					refItemFolder.m_ext = "\\";
					m_Refdata.Update("\\", refItemFolder);
					strCfgPath = m_selfpath + "\\" + m_fileref;
					err = RefWrite(strCfgPath);
				}
			}

			// 通知受信合図用の表示
			if (DocLaunCfgs.flgRxAccSw) {
				// The 500 ms timer runs only while receiving is enabled.
				TimingTimer.Interval = 500;
				TimingTimer.Enabled = true;
			}

			// Set last, after the window, files, receivers and list are all in place.
			m_flgLoad = true;
		}

		private void Shoutcut_Handler(object sender, System.EventArgs e)
		{
			// The sender's text must begin with four digits for the position, then one separator
			// character, then one digit for the kind. For example, a text starting with "0012 3"
			// gives pos 12 and kind 3; other text makes Convert throw.
			string name = sender.ToString();
			int pos = System.Convert.ToInt32(name.Substring(0, 4));
			int kind = System.Convert.ToInt32(name.Substring(5, 1));
			int rc = DocStart(pos, kind);
			// A non-negative result from DocStart counts as a successful start, and only then does
			// flgToMini minimize the form.
			if (rc >= 0) {
				if (DocLaunCfgs.flgToMini) {
					WindowState = FormWindowState.Minimized;
				}
			}
		}

		public void GetRxString()
		{
			// Starts backgroundWorker1. BackgroundWorker throws InvalidOperationException if it is
			// called while the worker is still busy.
			backgroundWorker1.RunWorkerAsync();
		}

		public void GetSetupError()
		{
			// Shows whatever text is currently in RxErrorMessage.
			MessageBox.Show(RxErrorMessage, "受信設備準備エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		internal void GetRxError(CNetUtil net)
		{
			int err;
			// The dialog text starts with RxErrorMessage, and the restart outcome is appended to
			// it.
			string strMess = RxErrorMessage;
			// The receiver that failed (net) is stopped and set up again on the same port and its
			// own group. The dialog text depends on whether that restart reached the ready state.
			if (net.GetSetupOK() == 0) {
				net.StopServer();
			}
			if (DocLaunCfgs.flgRxAccSw) {
				// 通知受信設備の立ち上がり
				net.Setup(this, DocLaunCfgs.PortNum, net == NobnetEx ? DocLaunCfgs.addrNetGroupEx : DocLaunCfgs.addrNetGroup);
				// Same wait as at startup: poll while the result is -1, pumping messages each
				// time.
				do {
					err = net.GetSetupOK();
					Application.DoEvents();
				} while (err == (-1));
				if (err == 0) {
					strMess += "通知の受信エラーが発生しました。\r\n";
					strMess += "通知受付は一旦停止しましたが、復旧しました。\r\n\r\n";
					strMess += "すぐに、通知メッセージと指定アクションの再取得を試みますが、";
					strMess += " -- すでに破棄された可能性もあります。--";
				}
				else {
					strMess += "通知の受信エラーが発生しました。\r\n";
					strMess += "通知メッセージと指定アクションは破棄されました。\r\n\r\n";
					strMess += "通知受付は停止し、復旧を試みましたが失敗しました。";
					strMess += "アラーム信号の受付を再開するには DocLaunCS を一旦終了して再起動してください。";
				}
				// The dialog's final position is copied back into the settings, so the next one
				// reopens there and CfgWrite saves it on exit.
				CRxMsgDlg rxDlg = new CRxMsgDlg();
				rxDlg.pfm = this;
				rxDlg.RxErrorCode = 1;
				rxDlg.flgMsgTopSw = DocLaunCfgs.flgMsgTopSw;
				rxDlg.RxDataMessage = strMess;
				rxDlg.LogPathname = m_selfpath + "\\" + m_filelog;
				rxDlg.LevelMsg = "";
				rxDlg.DlgTop = DocLaunCfgs.CRxMsgDlgTop;
				rxDlg.DlgLeft = DocLaunCfgs.CRxMsgDlgLeft;
				rxDlg.ShowDialog();
				DocLaunCfgs.CRxMsgDlgTop = rxDlg.DlgTop;
				DocLaunCfgs.CRxMsgDlgLeft = rxDlg.DlgLeft;
			}
		}

		private void CfgWrite(string pathname)
		{
			// BinaryWriter writes no field names, so the file format is exactly this sequence of
			// values and types. Any reader must consume them in the same order.
			System.IO.FileStream fst = null;
			System.IO.BinaryWriter bw = null;
			try {
				// FileMode.Create replaces any existing file, so the settings are rewritten in
				// full each time.
				fst = new System.IO.FileStream(pathname, System.IO.FileMode.Create);
				bw = new System.IO.BinaryWriter(fst);
				bw.Write(DocLaunCfgs.head);

				bw.Write(DocLaunCfgs.left);
				bw.Write(DocLaunCfgs.top);
				bw.Write(DocLaunCfgs.width);
				bw.Write(DocLaunCfgs.height);
				bw.Write(DocLaunCfgs.no);
				bw.Write(DocLaunCfgs.group);
				bw.Write(DocLaunCfgs.ext);
				bw.Write(DocLaunCfgs.file);
				bw.Write(DocLaunCfgs.comment);
				bw.Write(DocLaunCfgs.folder);
				bw.Write(DocLaunCfgs.date);

				bw.Write(DocLaunCfgs.flgToMini);
				bw.Write(DocLaunCfgs.flgExitDisp);
				bw.Write(DocLaunCfgs.flgShowInTaskber);
				// BinaryWriter writes strings with a length prefix, so string fields need no
				// terminator.
				bw.Write(DocLaunCfgs.TitleName);
				bw.Write(DocLaunCfgs.Cont1Distance);
				bw.Write(DocLaunCfgs.Cont2Distance);
				bw.Write(DocLaunCfgs.flgGroupBoxDisp);
				bw.Write(DocLaunCfgs.flgGroupOnlyOne);
				bw.Write(DocLaunCfgs.flgExtOnlyOne);
				bw.Write(DocLaunCfgs.PortNum);
				bw.Write(DocLaunCfgs.flgMsgAccSw);
				bw.Write(DocLaunCfgs.flgActionAccSw);
				bw.Write(DocLaunCfgs.flgRxAccSw);
				bw.Write(DocLaunCfgs.flgMsgTopSw);
				bw.Write(DocLaunCfgs.MsgDlgTimerSw);
				bw.Write(DocLaunCfgs.MsgDlgTimerSecond);

				bw.Write(DocLaunCfgs.swExFileMg);
				bw.Write(DocLaunCfgs.nameExFileMg);
				bw.Write(DocLaunCfgs.pathExFileMg);
				bw.Write(DocLaunCfgs.sizeExFileMg);
				bw.Write(DocLaunCfgs.swExEditor);
				bw.Write(DocLaunCfgs.nameExEditor);
				bw.Write(DocLaunCfgs.pathExEditor);
				bw.Write(DocLaunCfgs.sizeExEditor);
				bw.Write(DocLaunCfgs.cntExitTimer);

				bw.Write(DocLaunCfgs.sizeSendLevelFile);
				bw.Write(DocLaunCfgs.sizeSendLevelFolder);
				bw.Write(DocLaunCfgs.widthSendTo);

				// Each list is a count followed by that many items. For example, a count of 3
				// writes the integer 3 and then three messages. Group names and default numbers
				// follow the same pattern.
				bw.Write(DocLaunCfgs.CommStockLength);
				for (int i = 0; i < DocLaunCfgs.CommStockLength; i++) {
					bw.Write(DocLaunCfgs.CommMsg[i]);
				}

				bw.Write(DocLaunCfgs.StartDocNum);
				bw.Write(DocLaunCfgs.StartToolNum);
				bw.Write(DocLaunCfgs.EndDocNum);
				bw.Write(DocLaunCfgs.EndToolNum);
				bw.Write(DocLaunCfgs.FlgDeleteDocument);
				bw.Write(DocLaunCfgs.FlgDeleteReadonly);

				bw.Write(DocLaunCfgs.addrNetGroup);
				bw.Write(DocLaunCfgs.swNetGroupEx);
				bw.Write(DocLaunCfgs.addrNetGroupEx);

				bw.Write(DocLaunCfgs.GrpNameLength);
				for (int i = 0; i < DocLaunCfgs.GrpNameLength; i++) {
					bw.Write(DocLaunCfgs.GrpName[i]);
				}
				bw.Write(DocLaunCfgs.GrpDefnumLength);
				for (int i = 0; i < DocLaunCfgs.GrpDefnumLength; i++) {
					bw.Write(DocLaunCfgs.GrpDefnum[i]);
				}
				bw.Write(DocLaunCfgs.CRxMsgDlgTop);
				bw.Write(DocLaunCfgs.CRxMsgDlgLeft);

				bw.Write(DocLaunCfgs.FlgAddName);	// ドキュメントファイル登録 終了時の 選択項目に加える
			}
			catch (System.Exception) {
				string pss = "環境ファイル書き込み時でアクセスエラーが発生しました。";
				MessageBox.Show(pss, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
				// Both objects are null-checked because either constructor may have thrown; the
				// writer is closed before the stream.
				if (bw != null) bw.Close();
				if (fst != null) fst.Close();
			}
		}
	}
}

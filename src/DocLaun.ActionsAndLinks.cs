/*
 * Handles the main form's document actions: applying a project's saved group and extension
 * choices, copying document paths to the clipboard, running received commands on a timer,
 * switching group pages and creating .lnk shortcuts. Selected rows of lvDocView drive most
 * actions: column 0 holds a document id that df.ReadMasterFilrPath turns into a path (0 treated as
 * a folder, 1 as a file, -1 skipped), column 2 the extension and column 3 the display name. The
 * three shortcut builders share one target rule: open the path directly, open a folder through
 * explorer, or run a tool with the path as argument. Fields mm_ShotcutPos, mm_ShotcutFolder,
 * mm_ForeExt and mm_ForeToolPos carry dialog choices between calls, and SetupGrpPage reloads
 * groups for both the page combo box and Project_Handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO ;
using System.ComponentModel;

namespace DocLaunCS
{
	/// <summary>
	/// DocLaunのクラス
	/// </summary>
	public partial class DocLaun : System.Windows.Forms.Form
	{
		#region イベントハンドラ

		/// <summary>
		/// プロジェクトメニューのイベントハンドラ
		/// <remarks>ツ・プロジェクトのメニュー項目に対応</remarks>
		/// </summary>
		private void Project_Handler(object sender, System.EventArgs e)
		{
			// Turns the chosen project's stored GroupList and ExtList strings into check marks in
			// clGroupBox and clExtBox, then refilters the document list from those marks.
			int		i , j ;
			int		nRead , nIdx ;
			int		nMaster ;
			string	sItemNo ;

			int		ChkId ;

			sItemNo = sender.ToString() ;

			// The sender's text must start with a two-digit project number; text "03 ..." selects
			// project 3, and a non-numeric start throws FormatException.
			ChkId = System.Convert.ToInt32(sItemNo.Substring(0,2)) ;
			string idList = m_ProjMng.GetProjData(ChkId).GroupList ;
			string elist  = m_ProjMng.GetProjData(ChkId).ExtList ;

			// Both the extension marks and the listed documents are cleared before re-marking, so
			// nothing from the previous project survives into FilterView.
			CheckListClear(clExtBox) ;
			lvDocView.Items.Clear() ;

			nRead = idList.Length ;
			if( nRead == 0 )
			{	// 全グループ
				CheckListClear(clGroupBox) ;
				clGroupBox.SetItemChecked(1,true) ;
			}
			else
			{
				//グループページの切り替え
				int nGrpPg =System.Convert.ToInt32(idList.Substring(0,1));
				// The first character of the group list is the page index; only pages 0 to 3 are
				// switched to. Setting SelectedIndex runs cbGrpPage_SelectedIndexChanged, which
				// loads that page's groups into clGroupBox so the ids below are matched against
				// that page.
				if((nGrpPg != m_CurGrpPage) && (nGrpPg >= 0) && (nGrpPg < 4 ))
				{
					this.cbGrpPage.SelectedIndex = nGrpPg; 
					// Lets pending window messages from the page switch be processed before
					// clGroupBox is cleared and marked.
					Application.DoEvents();
				}

				CheckListClear(clGroupBox);
				// Entries are three characters plus one separator, so list "101,105" yields ids
				// 101 (offset 0) and 105 (offset 4); the page index above is the first digit, here
				// 1.
				for( i = 0 ; i < nRead ; i = i + 4 )
				{
					nIdx = System.Convert.ToInt32( idList.Substring(i,3) );
					// An id of -1 stands for all groups: earlier marks are dropped, item 1 is
					// checked and the rest of the list is ignored.
					if( nIdx == -1 )
					{
						CheckListClear(clGroupBox) ;
						clGroupBox.SetItemChecked(1,true) ;
						break ;
					}
					nMaster = clGroupBox.Items.Count ;
					// Each group item's text starts with its three-digit id; the first item whose
					// id matches is checked, and ids with no match are skipped silently.
					for( j = 0 ; j < nMaster ; j++ )
					{
						string srcline = (string)clGroupBox.Items[j] ;
						int iGr0 = System.Convert.ToInt32( srcline.Substring(0,3) ) ;
						if( nIdx == iGr0 )
						{
							clGroupBox.SetItemChecked(j,true) ;
							break ;
						}
					}
				}
			}
			nRead = elist.Length ;
			if( nRead == 0 )
			{	// 全タイプ
				clExtBox.SetItemChecked(0,true) ;
			}
			else
			{
				// Extension entries are two digits plus one separator, so "03,07" yields ids 3 and
				// 7; item text in clExtBox starts with the same two-digit id.
				for( i = 0 ; i < nRead ; i = i+3 )
				{
					nIdx = System.Convert.ToInt32( elist.Substring(i,2) ) ;
					// Id 00 stands for all types and, like -1 for groups, resets the marks to item
					// 0 and stops reading.
					if( nIdx == 0 )
					{
						CheckListClear(clExtBox) ;
						clExtBox.SetItemChecked(0,true) ;
						break ;
					}
					nMaster = clExtBox.Items.Count ;
					for( j = 0 ; j < nMaster ; j++ )
					{
						string srcline = (string)clExtBox.Items[j] ;
						int iLi0	   = System.Convert.ToInt32( srcline.Substring(0,2) ) ;
						if( nIdx == iLi0 )
						{
							clExtBox.SetItemChecked(j,true) ;
							break ;
						}
					}
				}
			}

			// FilterView rebuilds lvDocView from the new marks, replacing the items cleared at the
			// start.
			FilterView() ;
			lvDocView.Focus();
		}

		/// <summary>
		/// mousedownのイベントハンドラ
		/// <remarks>
		/// ツ・プロジェクトメニュー項目上でのマウスボタンシングルクリック(右ボタン)の対応ハンドラ
		/// 右クリックで、ツ・プロジェクトの編集メニュー項目をクリックさせる。
		/// </remarks>
		/// </summary>
		private void meToolProject_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-button press opens the project edit screen instead of selecting the project,
			// by clicking meProjectEdit in code.
			if( e.Button == MouseButtons.Right )
			{	// ダウンで設定画面を開く処理
				meProjectEdit.PerformClick();
			}
		}

		/// <summary>
		/// メニュー・クリップボードへ転送のイベントハンドラ
		/// <remarks>
		/// 選択されたドキュメントのパス名を対象として
		/// リスト形式で、クリップボードへパス名を渡す。
		/// </remarks>
		/// </summary>
		private void meClipBoardCopy_Click(object sender, System.EventArgs e)
		{
			int			  i , j , DocId ;
			int			  nPathMode ;
			string		  srcInfo = "" ;
			string		  ClipInfo = "" ;
			// Paths of all selected rows are joined one per line, each ending in CRLF, e.g.
			// "C:\a.doc\r\nC:\b.xls\r\n".
			int			  nHitNum = lvDocView.SelectedIndices.Count ;

			if( nHitNum > 0 )
			{
				for( j = 0 ; j < nHitNum ; j++ )
				{
					i = this.lvDocView.SelectedIndices[j];
					DocId = System.Convert.ToInt32( lvDocView.Items[i].SubItems[0].Text );
					nPathMode = df.ReadMasterFilrPath( DocId, ref srcInfo );
					// Rows whose id resolves to -1 add nothing to the text.
					if( nPathMode != -1 )
					{
						ClipInfo = ClipInfo + srcInfo ;
						ClipInfo = ClipInfo + "\r\n" ;
					}
				}
				// If no row resolved, ClipInfo is empty; CopyTextToClipBoard then returns 0
				// without writing, so the OK sound still plays.
				if( CopyTextToClipBoard( ClipInfo ) == 0 )
				{
					PlaySoundWav("Ok") ;
				}
				else
				{
					MessageBox.Show("クリップボードへ書き込めませんでした。", "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				string msg = "項目が選択されていません。" ;
				MessageBox.Show(msg, "エラー・確認", MessageBoxButtons.OK,	MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// フォームタイトル指定メソッド
		/// </summary>
		private void TitleSetup()
		{
			string		tname ;

			// Fills the configured title template's placeholders; with template
			// "%hostname%:%port%", host "pc1" and port 5000 the title becomes "pc1:5000". Each
			// empty host value is replaced by a fixed marker text.
			System.Text.StringBuilder TitleStr = new System.Text.StringBuilder( DocLaunCfgs.TitleName );
			// Extra capacity gives the placeholder replacements room to grow the text.
			TitleStr.Capacity += 256 ;
			tname = string.Format( "{0}", DocLaunCfgs.PortNum );
			TitleStr.Replace( "%port%", tname ) ;
			if( HostName.Length > 0 )
			{
				TitleStr.Replace( "%hostname%", HostName );
			}
			else
			{
				TitleStr.Replace( "%hostname%", "hostname<不明>" );
			}
			if( HostAddr.Length > 0 )
			{
				TitleStr.Replace( "%hostaddress%", HostAddr );
			}
			else
			{
				TitleStr.Replace( "%hostaddress%", "hoseaddr<不明>" );
			}
			if( HostAddrEx.Length > 0 )
			{
				TitleStr.Replace( "%hostaddress2nd%", HostAddrEx );
			}
			else
			{
				TitleStr.Replace( "%hostaddress2nd%", "hoseaddr2nd<不明>" );
			}

			this.Text = TitleStr.ToString();
			// NotifyIcon rejects tooltip text of 64 or more characters, so longer titles are cut
			// to their first 63.
			if( TitleStr.Length >= 64 )
			{
				notifyIcon1.Text = TitleStr.ToString(0,63);
			}
			else
			{
				notifyIcon1.Text = TitleStr.ToString();
			}
		}

		/// <summary>
		/// 文字列のクリップボード転送メソッド
		/// </summary>
		public int CopyTextToClipBoard( string msg )
		{
			// Returns 0 when the text was written or when msg is empty (nothing is written then),
			// and -1 when the clipboard call throws.
			int	iRet = 0;

			if( msg.Length > 0 )
			{
				try
				{
					// Clear runs first so earlier clipboard formats do not remain beside the new
					// text.
					Clipboard.Clear() ;
					Clipboard.SetText( msg ) ;
				}
				catch
				{	// クリップボードへの書き込み時に触られる事がある
					// 特殊対応 ... Try/Catch 捨象OK
					iRet = -1;
				}
			}
			return iRet;
		}

		/// <summary>
		/// button2(要求時)のメイン処理
		/// </summary>
		private void ActionMain()
		{
			// Stays 0 unless a number is read between the markers; 0 matches neither case below,
			// so nothing runs.
			int kMlogic = 0;
			const string StartLn = "#lOGIC=";
			const string EndLn = "$lOGIC";
				
			// For a received message containing "#lOGIC=2$lOGIC" the text between the markers is
			// "2", so CommandLogic2 runs.
			int idx = RxDataMessage.IndexOf(StartLn,0);
			if(idx != -1)
			{
				int kDlogic;
				string checklogic = "";
				int idx2 = RxDataMessage.IndexOf(EndLn,idx);
				// With a start marker but no end marker the value stays 0 and neither command
				// runs.
				if(idx2 != -1) 
				{
					checklogic = RxDataMessage.Substring(idx + StartLn.Length , idx2 - (idx + StartLn.Length));
					// A non-numeric value between the markers also leaves the number 0.
					if( int.TryParse(checklogic, out kDlogic) )
					{
						kMlogic = kDlogic;
					}
				}
				switch(kMlogic)
				{
					case 1:
						CommandLogic1();
						break;
					case 2:
						CommandLogic2();
						break;
				}
			}
			else
			{
				// Messages without any start marker run CommandLogic1.
				CommandLogic1();
			}
		}

		/// <summary>
		/// Actionクリックのイベントハンドラ
		/// </summary>
		private void meAction_Click(object sender, System.EventArgs e)
		{
			// meAction is shown only for the click made from TimingTimer_Tick and is hidden again
			// here.
			meAction.Visible = false;
			ActionMain();
		}

		private void TimingTimer_Tick(object sender, System.EventArgs e)
		{
			// Ticks before the form has finished loading are ignored, leaving RxDataFlg set so the
			// message is handled on a later tick.
			if( m_flgLoad == false )
			{
				return;
			}
			if( RxDataFlg )
			{
				// The timer is stopped while the action runs and the flag cleared first, so one
				// received message triggers one action even if a dialog opened by the action keeps
				// the message loop running.
				TimingTimer.Enabled = false;
				RxDataFlg = false;
				meAction.Visible = true;
				this.meAction.PerformClick();
				TimingTimer.Enabled = true;
			}
		}

		private int SetupGrpPage( int GrpPage )
		{
			// Returns 0 when the page was loaded or was already current, and -1 for a page outside
			// 0 to 3. Before loading finishes the page is reloaded even if it equals m_CurGrpPage.
			int		iRval = -1 ;
			if( m_flgLoad == false || m_CurGrpPage != GrpPage )
			{
				if( GrpPage >= 0 && GrpPage < 4 )
				{
					// Reads the group file for the page from the program's own folder and replaces
					// GroupInfo before SetupGroup rebuilds the group controls.
					CGroupIO GIO = new CGroupIO(m_selfpath);
					GIO.GrpFileRead( GrpPage ) ;
					GroupInfo = GIO.GrpInfo ;
					m_CurGrpPage = GrpPage ;
					SetupGroup() ;
					// The list is refiltered only after loading, because FilterView needs the
					// loaded form.
					if( m_flgLoad == true )
					{
						FilterView() ;
						lvDocView.Focus();
					}
					iRval = 0 ;
				}
			}
			else
			{
				iRval = 0 ;
			}
			return iRval ;
		}

		private void cbGrpPage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int idx = cbGrpPage.SelectedIndex;
			// Indices outside the configured number of group names are ignored; SetupGrpPage
			// additionally accepts only pages 0 to 3.
			if( idx >= 0 && idx < DocLaunCfgs.GrpNameLength )
			{
				SetupGrpPage(idx);
			}
		}

		/// <summary>
		/// ショートカットメーカーメニュー項目
		/// </summary>
		private void meMakeShortcut_Click(object sender, System.EventArgs e)
		{
			int			i ;
			string		ext = "" ;
			// Only the first selected row is used; with no selection the click does nothing.
			if( lvDocView.SelectedIndices.Count > 0 )
			{
				i = this.lvDocView.SelectedIndices[0];
				int	DocId	 = System.Convert.ToInt32( lvDocView.Items[i].SubItems[0].Text );
				string		srcInfo  = "" ;
				string		DeskTop  = System.Environment.GetFolderPath( System.Environment.SpecialFolder.DesktopDirectory );
				int nMaster = df.ReadMasterFilrPath( DocId, ref srcInfo );
				// The shortcut is offered only when the resolved path exists as the kind the
				// lookup reported: a folder for 0, a file for 1.
				if( (nMaster == 0 && System.IO.Directory.Exists(srcInfo)) ||
					(nMaster == 1 && System.IO.File.Exists(srcInfo)) )
				{
					if( nMaster == 0 )
					{
						// A lone backslash marks a folder target in ext, later selecting explorer
						// as the program.
						ext = "\\";
					}
					else
					{
						ext = lvDocView.Items[i].SubItems[2].Text;
					}
					CMakeShotcutDlg smf = new CMakeShotcutDlg();
					smf.DocumentName = lvDocView.Items[i].SubItems[3].Text;
					smf.ExtName		 = lvDocView.Items[i].SubItems[2].Text;
					// The row's extension selects a reference entry whose first four tool names
					// fill the dialog's choices; without an entry they are left empty.
					CRefItem	ri = m_Refdata.Select( lvDocView.Items[i].SubItems[2].Text );
					if( ri != null )
					{
						smf.ToolName1 = ri.m_refitem[0].refname;
						smf.ToolName2 = ri.m_refitem[1].refname;
						smf.ToolName3 = ri.m_refitem[2].refname;
						smf.ToolName4 = ri.m_refitem[3].refname;
					}
					else
					{
						smf.ToolName1 = "";
						smf.ToolName2 = "";
						smf.ToolName3 = "";
						smf.ToolName4 = "";
					}
					smf.MakePos		 = mm_ShotcutPos;
					// The last folder used is preset only while it still exists.
					if( mm_ShotcutFolder.Length > 0 &&
						Directory.Exists( mm_ShotcutFolder ) == true )
					{
						smf.MakeFolder = mm_ShotcutFolder;
					}
					smf.LeftPos		 = this.Left ;
					smf.TopPos		 = this.Top + 128 ;
					smf.SendInfo	 = SendInfo;
					smf.FlgAddName   = DocLaunCfgs.FlgAddName;

					if( smf.ShowDialog() == DialogResult.OK )
					{
						// The desktop is the default location; sMakePath is rebuilt only when
						// another folder is chosen.
						string ShortCutFolder = System.Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
						string sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, smf.ShotcutName );
						mm_ShotcutPos = smf.MakePos;
						int	toolPos = smf.ToolPos ;
						bool	flgOK = true ;
						// MakePos 0 keeps the desktop. Otherwise an existing MakeFolder is used
						// and remembered, an empty one opens the folder browser, and an
						// unreachable one asks whether to fall back to the desktop.
						if( smf.MakePos != 0 )
						{
							if( smf.MakeFolder.Length > 0 && Directory.Exists(smf.MakeFolder) )
							{
								mm_ShotcutFolder = smf.MakeFolder.TrimEnd('\\');
								ShortCutFolder	 = mm_ShotcutFolder;
								sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, smf.ShotcutName );
							}
							else if( smf.MakeFolder.Length == 0 )
							{
								this.folderDialog1.Description = "ショートカットの転送先(作成先)を選択してください。";
								DialogResult SelRet = folderDialog1.ShowDialog();
								if( SelRet == DialogResult.OK )
								{
									ShortCutFolder = folderDialog1.SelectedPath.TrimEnd('\\');
									sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, smf.ShotcutName );
								}
								else
								{
									string msg = "作成先(作成先)のフォルダが指定されませんでした。\r\n" ;
									msg = msg + " ... デスクトップに作成しますか?";
									if( MessageBox.Show(msg, "確認メッセージ",
													MessageBoxButtons.YesNo, 
													MessageBoxIcon.Question) == DialogResult.No)
									{
										flgOK = false ;
									}
								}
							}
							else
							{
								string msg = string.Format("作成先のフォルダにアクセスできません\r\n{0}\r\n",smf.MakeFolder);
								msg = msg + " ... デスクトップに作成しますか?";
								if( MessageBox.Show(msg, "確認メッセージ",
													MessageBoxButtons.YesNo, 
													MessageBoxIcon.Question) == DialogResult.No)
								{
									flgOK = false ;
								}
							}
						}
						// An existing file with the same name is replaced only after the user
						// confirms.
						if( flgOK == true && System.IO.File.Exists(sMakePath) )
						{
							string msg = string.Format("同一名のショートカットファイルが存在します。\r\n{0}\r\n",sMakePath);
							msg = msg + "上書きしますか?" ;
							if( MessageBox.Show(msg, "確認画面", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel )
							{
								flgOK = false ;
							}
						}
						if( flgOK == true )
						{
							IWshRuntimeLibrary.WshShellClass wShell = new IWshRuntimeLibrary.WshShellClass();
							IWshRuntimeLibrary.WshShortcut sc = (IWshRuntimeLibrary.WshShortcut)wShell.CreateShortcut(sMakePath);
							// ToolPos 0 opens the target itself; a folder is opened through
							// explorer with the quoted folder path as its argument.
							if( toolPos == 0 )
							{
								if( ext == "\\" )
								{
									sc.TargetPath = "\"%windir%\\explorer.exe\"";
									sc.Arguments = "\"" + srcInfo + "\"";
								}
								else
								{
									sc.TargetPath = "\"" + srcInfo + "\"";
								}
							}
							else
							{
								string	Args = "" ;
								// ToolPos counts from 1, so tool choice 2 reads reference tool
								// entry 1.
								string	Para = ri.m_refitem[toolPos - 1].toolpara.Trim();
								string	Path = ri.m_refitem[toolPos - 1].toolpath.Trim();
								// A tool path starting with "*" opens the document itself instead
								// of through the tool.
								if( Path.StartsWith("*") == true )
								{
									sc.TargetPath = "\"" + srcInfo + "\"";
								}
								else
								{
									if( Para.Length > 0 )
									{
										// A "%" in the parameters is replaced by the path:
										// parameters "/r %" with "C:\a.txt" give "/r C:\a.txt". If
										// no "%" is present the length is unchanged, and the
										// quoted path is appended instead: "/r \"C:\a.txt\"".
										Args = Para.Replace("%",srcInfo);
										if( Args.Length == Para.Length )
										{
											Args = Para + " \"" + srcInfo + "\"";
										}
									}
									else
									{
										Args = "\"" + srcInfo + "\"";
									}
									sc.TargetPath = "\"" + Path + "\"";
									sc.Arguments = Args ;
								}
							}
							// WindowStyle 1 opens the target in a normal window.
							sc.WindowStyle = 1;
							if( nMaster == 1 && lvDocView.Items[i].SubItems[2].Text.ToLower() == "exe" )
							{	// EXE形式の場合は自身のアイコンを設定する
								sc.IconLocation  = string.Format( "{0}, 0", srcInfo );
							}
							sc.Description = lvDocView.Items[i].SubItems[3].Text + "へのショートカット";
							// The working directory is the desktop wherever the shortcut itself is
							// saved.
							sc.WorkingDirectory = DeskTop ;
							sc.Save();
							PlaySoundWav("Ok") ;
						}
					}
				}
			}
		}

		// ***********************************************************
		/// <summary>
		/// WAVファイルの再生
		/// </summary>
		/// <returns>再生できた場合 true</returns>
		private bool PlaySoundWav( string SoundName )
		{
			bool	bRet = false ;
			// A bare name such as "Ok" becomes "Ok.wav", looked up first relative to the current
			// directory, then in the program's startup folder.
			string	wpath = SoundName.Trim();

			if( ! wpath.ToLower().EndsWith(".wav") )
			{
				wpath = wpath + ".wav" ;
			}
			if( System.IO.File.Exists(wpath) == false )
			{	// 念の為
				wpath = System.Windows.Forms.Application.StartupPath + @"\" + wpath;
			}
			if( System.IO.File.Exists(wpath) == true )
			{
				System.Media.SoundPlayer Player = new System.Media.SoundPlayer(wpath);
				// Play returns at once and the sound plays in the background; a missing file
				// returns false without sound.
				Player.Play() ;
				bRet = true ;
			}
			return bRet ;
		}

		// ***********************************************************
		/// <summary>
		/// 選択項目のショートカットをデスクトップに作成
		/// </summary>
		private void meMakeShortcutEasy_Click(object sender, System.EventArgs e)
		{
			int			i , j ;
			const string	LINK_MSG = "へのショートカット.lnk" ;
			string		errmsg = "" ;
			// Makes a desktop shortcut for every selected row without a dialog, collecting each
			// failure into one message shown at the end.
			int			nRead = lvDocView.SelectedIndices.Count ;

			if( nRead > 0 )
			{
				string ShortCutFolder = System.Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
				for( j = 0 ; j < nRead ; j++ )
				{
					i = this.lvDocView.SelectedIndices[j];
					int	DocId	 = System.Convert.ToInt32( lvDocView.Items[i].SubItems[0].Text );
					string		srcInfo = "" ;
					int nMaster = df.ReadMasterFilrPath( DocId, ref srcInfo );
					if( (nMaster == 0 && System.IO.Directory.Exists(srcInfo)) ||
						(nMaster == 1 && System.IO.File.Exists(srcInfo)) )
					{
						// The shortcut is named after the display name in column 3; with
						// FlgAddName set, "へのショートカット" is added before ".lnk".
						string sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, lvDocView.Items[i].SubItems[3].Text );
						if( DocLaunCfgs.FlgAddName )
						{
							sMakePath = string.Format( @"{0}\{1}" + LINK_MSG, ShortCutFolder, lvDocView.Items[i].SubItems[3].Text );
						}
						IWshRuntimeLibrary.WshShellClass wShell = new IWshRuntimeLibrary.WshShellClass();
						// Unlike the dialog paths, there is no overwrite prompt here, and targets
						// are always the document itself or explorer for folders.
						IWshRuntimeLibrary.WshShortcut sc = (IWshRuntimeLibrary.WshShortcut)wShell.CreateShortcut(sMakePath);
						if( nMaster == 0 )
						{
							sc.TargetPath = "\"%windir%\\explorer.exe\"";
							sc.Arguments = "\"" + srcInfo + "\"";
						}
						else
						{
							sc.TargetPath = "\"" + srcInfo + "\"";
						}
						sc.WindowStyle = 1;
						if( nMaster == 1 && lvDocView.Items[i].SubItems[2].Text.ToLower() == "exe" )
						{	// EXE形式の場合は自身のアイコンを設定する
							sc.IconLocation  = string.Format( "{0}, 0", srcInfo );
						}
						sc.Description = lvDocView.Items[i].SubItems[3].Text + "へのショートカット";
						sc.WorkingDirectory = ShortCutFolder ;
						sc.Save();
						PlaySoundWav("Ok") ;
					}
					else
					{
						// Rows whose path is missing are listed and the loop continues with the
						// next row.
						errmsg = errmsg + string.Format( "◆下記ドキュメントにアクセスできません\r\n  {0}\r\n", srcInfo ) ;
					}
				}
			}
			else
			{
				errmsg = errmsg + "◆ドキュメント項目の指定がなされていません。\r\n" ;
			}
			if( errmsg.Length > 0 )
			{
				MessageBox.Show(errmsg, "リンク作成・インフォメーション", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		// ***********************************************************
		/// <summary>
		/// 選択項目(DocIndex番目)のショートカットを転送先に作成
		/// </summary>
		/// <returns>成功時 0、失敗時 -1</returns>
		private int ProcLinkSendTo( int DocIndex )
		{
			int		iRet = -1 ;
			int		i , DocId ;
			string	ext = "" ;
			// DocIndex is a position within the selection, not a list row; the dialog also needs
			// cbToolSendTo's text to start with two digits.
			i = this.lvDocView.SelectedIndices[DocIndex];
			DocId	 = System.Convert.ToInt32( lvDocView.Items[i].SubItems[0].Text );
			string		srcInfo  = "" ;
			string		DeskTop  = System.Environment.GetFolderPath( System.Environment.SpecialFolder.DesktopDirectory );
			int nMaster = df.ReadMasterFilrPath( DocId, ref srcInfo );
			if( (nMaster == 0 && System.IO.Directory.Exists(srcInfo)) ||
				(nMaster == 1 && System.IO.File.Exists(srcInfo)) )
			{
				if( nMaster == 0 )
				{
					ext = "\\";
				}
				else
				{
					ext = lvDocView.Items[i].SubItems[2].Text;
				}
				CSendShotcutDlg ssc = new CSendShotcutDlg();
				ssc.DocumentName = lvDocView.Items[i].SubItems[3].Text;
				ssc.ExtName		 = lvDocView.Items[i].SubItems[2].Text;
				ssc.SendToNum	 = System.Convert.ToInt32( cbToolSendTo.Text.Substring(0,2) ) ;
				CRefItem	ri = m_Refdata.Select( lvDocView.Items[i].SubItems[2].Text );
				if( ri != null )
				{
					ssc.ToolName1 = ri.m_refitem[0].refname;
					ssc.ToolName2 = ri.m_refitem[1].refname;
					ssc.ToolName3 = ri.m_refitem[2].refname;
					ssc.ToolName4 = ri.m_refitem[3].refname;
				}
				else
				{
					ssc.ToolName1 = "";
					ssc.ToolName2 = "";
					ssc.ToolName3 = "";
					ssc.ToolName4 = "";
				}
				ssc.LeftPos		 = this.Left ;
				ssc.TopPos		 = this.Top + 128 ;
				ssc.SendInfo	 = SendInfo;
				ssc.FlgAddName   = DocLaunCfgs.FlgAddName;

				DialogResult	DlgReply = DialogResult.OK;
				// The dialog opens at the form's position for the first row or when the extension
				// changes; for later rows of the same extension it is opened with positions -1 and
				// the previous tool choice preset.
				if( DocIndex == 0 ||
					mm_ForeExt != ext )
				{
					DlgReply = ssc.ShowDialog() ;
				}
				else
				{
					ssc.LeftPos = -1 ;
					ssc.TopPos = -1 ;
					ssc.ToolPos = mm_ForeToolPos ;
					DlgReply = ssc.ShowDialog();
				}
				if( DlgReply == DialogResult.OK )
				{
					// These are kept only after OK, so a cancelled dialog leaves the previous
					// row's choice for the next comparison.
					mm_ForeExt = ext ;
					mm_ForeToolPos = ssc.ToolPos ;
					string ShortCutFolder = System.Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
					string sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, ssc.ShotcutName );
					int	toolPos = ssc.ToolPos ;
					bool	flgOK = true ;
					// Unlike meMakeShortcut_Click, MakeFolder is always consulted; an empty one
					// opens the folder browser and an unreachable one offers the desktop.
					if( ssc.MakeFolder.Length > 0 && Directory.Exists(ssc.MakeFolder) )
					{
						ShortCutFolder	 = ssc.MakeFolder.TrimEnd('\\');
						sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, ssc.ShotcutName );
					}
					else if( ssc.MakeFolder.Length == 0 )
					{
						this.folderDialog1.Description = "ショートカットの転送先(作成先)を選択してください。";
						DialogResult SelRet = folderDialog1.ShowDialog();
						if( SelRet == DialogResult.OK )
						{
							ShortCutFolder = folderDialog1.SelectedPath.TrimEnd('\\');
							sMakePath = string.Format( @"{0}\{1}.lnk", ShortCutFolder, ssc.ShotcutName );
						}
						else
						{
							string msg = "作成先(作成先)のフォルダが指定されませんでした。\r\n" ;
							msg = msg + " ... デスクトップに作成しますか?";
							if( MessageBox.Show(msg, "確認メッセージ",
													MessageBoxButtons.YesNo, 
													MessageBoxIcon.Question) == DialogResult.No)
							{
								flgOK = false ;
							}
						}
					}
					else
					{
						string msg = string.Format("転送先のフォルダにアクセスできません\r\n{0}\r\n", ssc.MakeFolder);
						msg = msg + " ... デスクトップに作成しますか?";
						if( MessageBox.Show(msg, "確認メッセージ",
												MessageBoxButtons.YesNo, 
												MessageBoxIcon.Question) == DialogResult.No)
						{
							flgOK = false ;
						}
					}
					if( flgOK == true && System.IO.File.Exists(sMakePath) )
					{
						string msg = string.Format("同一名のショートカットファイルが存在します。\r\n{0}\r\n",sMakePath);
						msg = msg + "上書きしますか?" ;
						if( MessageBox.Show(msg, "確認画面", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel )
						{
							flgOK = false ;
						}
					}
					if( flgOK == true )
					{
						IWshRuntimeLibrary.WshShellClass wShell = new IWshRuntimeLibrary.WshShellClass();
						IWshRuntimeLibrary.WshShortcut sc = (IWshRuntimeLibrary.WshShortcut)wShell.CreateShortcut(sMakePath);
						if( toolPos == 0 )
						{
							if( ext == "\\" )
							{
								sc.TargetPath = "\"%windir%\\explorer.exe\"";
								sc.Arguments = "\"" + srcInfo + "\"";
							}
							else
							{
								sc.TargetPath = "\"" + srcInfo + "\"";
							}
						}
						else
						{
							string	Args = "" ;
							string	Para = ri.m_refitem[toolPos - 1].toolpara.Trim();
							string	Path = ri.m_refitem[toolPos - 1].toolpath.Trim();
							if( Path.StartsWith("*") == true )
							{
								sc.TargetPath = "\"" + srcInfo + "\"";
							}
							else
							{
								if( Para.Length > 0 )
								{
									Args = Para.Replace("%",srcInfo);
									if( Args.Length == Para.Length )
									{
										Args = Para + " \"" + srcInfo + "\"";
									}
								}
								else
								{
									Args = "\"" + srcInfo + "\"";
								}
								sc.TargetPath = "\"" + Path + "\"";
								sc.Arguments = Args ;
							}
						}
						sc.WindowStyle = 1;
						if( nMaster == 1 && lvDocView.Items[i].SubItems[2].Text.ToLower() == "exe" )
						{	// EXE形式の場合は自身のアイコンを設定する
							sc.IconLocation  = string.Format( "{0}, 0", srcInfo );
						}
						sc.Description = lvDocView.Items[i].SubItems[3].Text + "へのショートカット";
						sc.WorkingDirectory = DeskTop ;
						sc.Save();
						// 0 is returned only when a shortcut was saved; a missing path, a
						// cancelled dialog or a declined prompt all return -1.
						iRet = 0;
					}
				}
			}
			return iRet ;
		}

		// ***********************************************************
		/// <summary>
		/// 選択項目のリンク転送メニュー項目
		/// </summary>
		private void meLinkSendTo_Click(object sender, System.EventArgs e)
		{
			int		j ;
			int		iRtn = 0 ;
			int		iErrCnt = 0 ;
			string	errmsg = "" ;

			if( this.lvDocView.SelectedIndices.Count > 0 )
			{
				// Rows are processed in selection order, and the first failure stops the loop, so
				// later rows get no shortcut.
				for( j = 0 ; j < this.lvDocView.SelectedIndices.Count ; j++ )
				{
					iRtn = ProcLinkSendTo( j ) ;
					if( iRtn < 0 )
					{
						iErrCnt++ ;
						errmsg = string.Format( "リンク転送に失敗したものがあります。({0}件)", iErrCnt );
						break ;
					}
				}
			}
			else
			{
				errmsg = "項目が指定されていません。";
			}
			if( errmsg.Length > 0 )
			{
				MessageBox.Show(errmsg, "リンク転送・インフォメーション", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// The OK sound plays once, only when every selected row succeeded.
				PlaySoundWav("Ok") ;
			}
		}
		#endregion

		#region Windowsフォーム デザイナーで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on explicit disposal, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

	}
}

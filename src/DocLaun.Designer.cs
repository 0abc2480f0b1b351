using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using NobFileAccLib;

namespace DocLaunCS
{
    public partial class DocLaun : Form
    {
        #region イニシャライズコンポーネント

        /// <summary>
        /// Toolbar, menu and context items share click handlers; the four tool buttons start
        /// disabled; KeyPreview routes keys to the form first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocLaun));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.meFile = new System.Windows.Forms.ToolStripMenuItem();
            this.meDocFilesUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.エクスポートOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meDocExport = new System.Windows.Forms.ToolStripMenuItem();
            this.meRefExport = new System.Windows.Forms.ToolStripMenuItem();
            this.meSendExport = new System.Windows.Forms.ToolStripMenuItem();
            this.meExtExport = new System.Windows.Forms.ToolStripMenuItem();
            this.meGroupExport = new System.Windows.Forms.ToolStripMenuItem();
            this.meNoticeLog = new System.Windows.Forms.ToolStripMenuItem();
            this.meInsFolderOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.meInsFolderOpenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.meExit = new System.Windows.Forms.ToolStripMenuItem();
            this.meOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.meDocAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.meAttEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.meSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.meLinkSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.meAddRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.meFilterOn = new System.Windows.Forms.ToolStripMenuItem();
            this.meAddShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.meMakeShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.meMakeShortcutEasy = new System.Windows.Forms.ToolStripMenuItem();
            this.meClipBoardCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.meAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.meGroupCkClear = new System.Windows.Forms.ToolStripMenuItem();
            this.meExtCkClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.meDelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meDelItemOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.meDelItemDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpeOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenSendFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.meOpenItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpenItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.meSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.meGroupEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.meExtEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.meSendToEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.meShortcutEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.meProjectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.meRefEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.meKankyou = new System.Windows.Forms.ToolStripMenuItem();
            this.meConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.staToMini = new System.Windows.Forms.ToolStripMenuItem();
            this.staExitDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.staShowInTaskber = new System.Windows.Forms.ToolStripMenuItem();
            this.staGroupOnlyOne = new System.Windows.Forms.ToolStripMenuItem();
            this.staExtOnlyOne = new System.Windows.Forms.ToolStripMenuItem();
            this.meToolShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.meToolProject = new System.Windows.Forms.ToolStripMenuItem();
            this.meHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.meVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.meSupportWebPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.meUser = new System.Windows.Forms.ToolStripMenuItem();
            this.meAction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btSendToEdit = new System.Windows.Forms.ToolStripButton();
            this.cbToolSendTo = new System.Windows.Forms.ToolStripComboBox();
            this.btOpenSendFolder = new System.Windows.Forms.ToolStripButton();
            this.btLinkSendTo = new System.Windows.Forms.ToolStripButton();
            this.btSendTo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btOpenItem1 = new System.Windows.Forms.ToolStripButton();
            this.btOpenItem2 = new System.Windows.Forms.ToolStripButton();
            this.btOpenItem3 = new System.Windows.Forms.ToolStripButton();
            this.btOpenItem4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btAttEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.btOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmResize = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMini = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.cmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.clExtBox = new System.Windows.Forms.CheckedListBox();
            this.lvDocView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cm2AttEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.選択項目を標準で開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mc2OpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.選択項目を追加登録するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cm2AddShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.cm2MakeShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.cm2MakeShortcutEasy = new System.Windows.Forms.ToolStripMenuItem();
            this.mc2ClipBoardCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mc2AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mc2RefEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mc2DelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mcDelItemOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.mcDelItemDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.folderDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.laStaCurrentStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.clGroupBox = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbGrpPage = new System.Windows.Forms.ComboBox();
            this.btGroupEdit2 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btExtEdit2 = new System.Windows.Forms.Button();
            this.btStartDoc = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.TimingTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meFile,
            this.meOperation,
            this.meOpeOpen,
            this.meSetup,
            this.meKankyou,
            this.meToolShortcut,
            this.meToolProject,
            this.meHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(734, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // meFile
            // 
            this.meFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meDocFilesUpdate,
            this.エクスポートOToolStripMenuItem,
            this.meNoticeLog,
            this.meInsFolderOpen,
            this.meInsFolderOpenExit,
            this.toolStripSeparator1,
            this.meExit});
            this.meFile.Name = "meFile";
            this.meFile.Size = new System.Drawing.Size(85, 22);
            this.meFile.Text = "ファイル(&F)";
            // 
            // meDocFilesUpdate
            // 
            this.meDocFilesUpdate.Name = "meDocFilesUpdate";
            this.meDocFilesUpdate.Size = new System.Drawing.Size(299, 22);
            this.meDocFilesUpdate.Text = "登録ドキュメントファイルの強制更新(&U)";
            this.meDocFilesUpdate.Click += new System.EventHandler(this.meDocFilesUpdate_Click);
            // 
            // エクスポートOToolStripMenuItem
            // 
            this.エクスポートOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meDocExport,
            this.meRefExport,
            this.meSendExport,
            this.meExtExport,
            this.meGroupExport});
            this.エクスポートOToolStripMenuItem.Name = "エクスポートOToolStripMenuItem";
            this.エクスポートOToolStripMenuItem.Size = new System.Drawing.Size(299, 22);
            this.エクスポートOToolStripMenuItem.Text = "エクスポート(&O)";
            // 
            // meDocExport
            // 
            this.meDocExport.Name = "meDocExport";
            this.meDocExport.Size = new System.Drawing.Size(191, 22);
            this.meDocExport.Text = "登録ドキュメント(&D)";
            this.meDocExport.Click += new System.EventHandler(this.meDocExport_Click);
            // 
            // meRefExport
            // 
            this.meRefExport.Name = "meRefExport";
            this.meRefExport.Size = new System.Drawing.Size(191, 22);
            this.meRefExport.Text = "関連付け(&R)";
            this.meRefExport.Click += new System.EventHandler(this.meRefExport_Click);
            // 
            // meSendExport
            // 
            this.meSendExport.Name = "meSendExport";
            this.meSendExport.Size = new System.Drawing.Size(191, 22);
            this.meSendExport.Text = "転送先フォルダ(&S)";
            this.meSendExport.Click += new System.EventHandler(this.meSendExport_Click);
            // 
            // meExtExport
            // 
            this.meExtExport.Name = "meExtExport";
            this.meExtExport.Size = new System.Drawing.Size(191, 22);
            this.meExtExport.Text = "拡張子(&E)";
            this.meExtExport.Click += new System.EventHandler(this.meExtExport_Click);
            // 
            // meGroupExport
            // 
            this.meGroupExport.Name = "meGroupExport";
            this.meGroupExport.Size = new System.Drawing.Size(191, 22);
            this.meGroupExport.Text = "グループ(&G)";
            this.meGroupExport.Click += new System.EventHandler(this.meGroupExport_Click);
            // 
            // meNoticeLog
            // 
            this.meNoticeLog.Name = "meNoticeLog";
            this.meNoticeLog.Size = new System.Drawing.Size(299, 22);
            this.meNoticeLog.Text = "通知ログ閲覧(&L)";
            this.meNoticeLog.Click += new System.EventHandler(this.meNoticeLog_Click);
            // 
            // meInsFolderOpen
            // 
            this.meInsFolderOpen.Name = "meInsFolderOpen";
            this.meInsFolderOpen.Size = new System.Drawing.Size(299, 22);
            this.meInsFolderOpen.Text = "インストール先フォルダを開く(&I)";
            this.meInsFolderOpen.Click += new System.EventHandler(this.meInsFolderOpen_Click);
            // 
            // meInsFolderOpenExit
            // 
            this.meInsFolderOpenExit.Name = "meInsFolderOpenExit";
            this.meInsFolderOpenExit.Size = new System.Drawing.Size(299, 22);
            this.meInsFolderOpenExit.Text = "インストール先フォルダを開き終了(&Z)";
            this.meInsFolderOpenExit.Click += new System.EventHandler(this.meInsFolderOpenExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(296, 6);
            // 
            // meExit
            // 
            this.meExit.Name = "meExit";
            this.meExit.Size = new System.Drawing.Size(299, 22);
            this.meExit.Text = "アプリケーションを終了(&X)";
            this.meExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.meExit_MouseDown);
            this.meExit.Click += new System.EventHandler(this.meExit_Click);
            // 
            // meOperation
            // 
            this.meOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meDocAddNew,
            this.meAttEdit,
            this.toolStripSeparator12,
            this.meSendTo,
            this.meLinkSendTo,
            this.meAddRegist,
            this.meFilterOn,
            this.meAddShortcut,
            this.meMakeShortcut,
            this.meMakeShortcutEasy,
            this.meClipBoardCopy,
            this.meAllSelect,
            this.toolStripSeparator3,
            this.meGroupCkClear,
            this.meExtCkClear,
            this.toolStripSeparator11,
            this.meDelItem});
            this.meOperation.Name = "meOperation";
            this.meOperation.Size = new System.Drawing.Size(63, 22);
            this.meOperation.Text = "操作(&D)";
            // 
            // meDocAddNew
            // 
            this.meDocAddNew.Name = "meDocAddNew";
            this.meDocAddNew.Size = new System.Drawing.Size(392, 22);
            this.meDocAddNew.Text = "ドキュメントの新規登録(&N)";
            this.meDocAddNew.Click += new System.EventHandler(this.meDocAddNew_Click);
            // 
            // meAttEdit
            // 
            this.meAttEdit.Name = "meAttEdit";
            this.meAttEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.meAttEdit.Size = new System.Drawing.Size(392, 22);
            this.meAttEdit.Text = "選択項目の登録属性変更(&A)";
            this.meAttEdit.Click += new System.EventHandler(this.meAttEdit_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(389, 6);
            // 
            // meSendTo
            // 
            this.meSendTo.Name = "meSendTo";
            this.meSendTo.Size = new System.Drawing.Size(392, 22);
            this.meSendTo.Text = "選択項目を転送する(&S)";
            this.meSendTo.Click += new System.EventHandler(this.meSendTo_Click);
            // 
            // meLinkSendTo
            // 
            this.meLinkSendTo.Name = "meLinkSendTo";
            this.meLinkSendTo.Size = new System.Drawing.Size(392, 22);
            this.meLinkSendTo.Text = "選択項目のリンクを転送する(&L)";
            this.meLinkSendTo.Click += new System.EventHandler(this.meLinkSendTo_Click);
            // 
            // meAddRegist
            // 
            this.meAddRegist.Name = "meAddRegist";
            this.meAddRegist.Size = new System.Drawing.Size(392, 22);
            this.meAddRegist.Text = "選択項目を追加登録する(&T)";
            this.meAddRegist.Click += new System.EventHandler(this.meAddRegist_Click);
            // 
            // meFilterOn
            // 
            this.meFilterOn.Enabled = false;
            this.meFilterOn.Name = "meFilterOn";
            this.meFilterOn.Size = new System.Drawing.Size(392, 22);
            this.meFilterOn.Text = "指定の条件で絞込み(&F)";
            this.meFilterOn.Visible = false;
            this.meFilterOn.Click += new System.EventHandler(this.meFilterOn_Click);
            // 
            // meAddShortcut
            // 
            this.meAddShortcut.Name = "meAddShortcut";
            this.meAddShortcut.Size = new System.Drawing.Size(392, 22);
            this.meAddShortcut.Text = "選択項目をメニュー[抽出]へ登録(&C)";
            this.meAddShortcut.Click += new System.EventHandler(this.meAddShortcut_Click);
            // 
            // meMakeShortcut
            // 
            this.meMakeShortcut.Name = "meMakeShortcut";
            this.meMakeShortcut.Size = new System.Drawing.Size(392, 22);
            this.meMakeShortcut.Text = "選択項目のリンクを作成(&M)";
            this.meMakeShortcut.Click += new System.EventHandler(this.meMakeShortcut_Click);
            // 
            // meMakeShortcutEasy
            // 
            this.meMakeShortcutEasy.Name = "meMakeShortcutEasy";
            this.meMakeShortcutEasy.Size = new System.Drawing.Size(392, 22);
            this.meMakeShortcutEasy.Text = "選択項目のリンク簡易版作成(&N)";
            this.meMakeShortcutEasy.Click += new System.EventHandler(this.meMakeShortcutEasy_Click);
            // 
            // meClipBoardCopy
            // 
            this.meClipBoardCopy.Name = "meClipBoardCopy";
            this.meClipBoardCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.meClipBoardCopy.Size = new System.Drawing.Size(392, 22);
            this.meClipBoardCopy.Text = "選択項目のフルパスをクリップボードへコピー(&F)";
            this.meClipBoardCopy.Click += new System.EventHandler(this.meClipBoardCopy_Click);
            // 
            // meAllSelect
            // 
            this.meAllSelect.Name = "meAllSelect";
            this.meAllSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.meAllSelect.Size = new System.Drawing.Size(392, 22);
            this.meAllSelect.Text = "全ての項目を選択する(&E)";
            this.meAllSelect.Click += new System.EventHandler(this.meAllSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(389, 6);
            // 
            // meGroupCkClear
            // 
            this.meGroupCkClear.Name = "meGroupCkClear";
            this.meGroupCkClear.Size = new System.Drawing.Size(392, 22);
            this.meGroupCkClear.Text = "グループチェッククリア(&G)";
            this.meGroupCkClear.Click += new System.EventHandler(this.meGroupCkClear_Click);
            // 
            // meExtCkClear
            // 
            this.meExtCkClear.Name = "meExtCkClear";
            this.meExtCkClear.Size = new System.Drawing.Size(392, 22);
            this.meExtCkClear.Text = "拡張子チェッククリア(&K)";
            this.meExtCkClear.Click += new System.EventHandler(this.meExtCkClear_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(389, 6);
            // 
            // meDelItem
            // 
            this.meDelItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meDelItemOnly,
            this.meDelItemDocument});
            this.meDelItem.Name = "meDelItem";
            this.meDelItem.Size = new System.Drawing.Size(392, 22);
            this.meDelItem.Text = "選択項目の登録抹消(&D)";
            // 
            // meDelItemOnly
            // 
            this.meDelItemOnly.Name = "meDelItemOnly";
            this.meDelItemOnly.Size = new System.Drawing.Size(275, 22);
            this.meDelItemOnly.Text = "登録抹消のみ・・・実体削除なし(&N)";
            this.meDelItemOnly.Click += new System.EventHandler(this.meDelItemOnly_Click);
            // 
            // meDelItemDocument
            // 
            this.meDelItemDocument.Image = global::DocLaunCS.Properties.Resources.delete;
            this.meDelItemDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.meDelItemDocument.Name = "meDelItemDocument";
            this.meDelItemDocument.Size = new System.Drawing.Size(275, 22);
            this.meDelItemDocument.Text = "登録抹消 と 確認後実体削除(&D)";
            this.meDelItemDocument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.meDelItemDocument.Click += new System.EventHandler(this.meDelItemDocument_Click);
            // 
            // meOpeOpen
            // 
            this.meOpeOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meOpenFolder,
            this.meOpenSendFolder,
            this.toolStripSeparator2,
            this.meOpenItem,
            this.meOpenItem1,
            this.meOpenItem2,
            this.meOpenItem3,
            this.meOpenItem4});
            this.meOpeOpen.Name = "meOpeOpen";
            this.meOpeOpen.Size = new System.Drawing.Size(63, 22);
            this.meOpeOpen.Text = "開く(&O)";
            // 
            // meOpenFolder
            // 
            this.meOpenFolder.Name = "meOpenFolder";
            this.meOpenFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.meOpenFolder.Size = new System.Drawing.Size(294, 22);
            this.meOpenFolder.Text = "選択項目の親フォルダを開く(&O)";
            this.meOpenFolder.Click += new System.EventHandler(this.meOpenFolder_Click);
            // 
            // meOpenSendFolder
            // 
            this.meOpenSendFolder.Name = "meOpenSendFolder";
            this.meOpenSendFolder.Size = new System.Drawing.Size(294, 22);
            this.meOpenSendFolder.Text = "指定転送先のフォルダを開く(&H)";
            this.meOpenSendFolder.Click += new System.EventHandler(this.meOpenSendFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(291, 6);
            // 
            // meOpenItem
            // 
            this.meOpenItem.Name = "meOpenItem";
            this.meOpenItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D0)));
            this.meOpenItem.Size = new System.Drawing.Size(294, 22);
            this.meOpenItem.Text = "選択項目を標準で開く(&0)";
            this.meOpenItem.Click += new System.EventHandler(this.meOpenItem_Click);
            // 
            // meOpenItem1
            // 
            this.meOpenItem1.Name = "meOpenItem1";
            this.meOpenItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.meOpenItem1.Size = new System.Drawing.Size(294, 22);
            this.meOpenItem1.Text = "選択項目をツール１で開く(&1)";
            this.meOpenItem1.Click += new System.EventHandler(this.meOpenItem1_Click);
            // 
            // meOpenItem2
            // 
            this.meOpenItem2.Name = "meOpenItem2";
            this.meOpenItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.meOpenItem2.Size = new System.Drawing.Size(294, 22);
            this.meOpenItem2.Text = "選択項目をツール２で開く(&2)";
            this.meOpenItem2.Click += new System.EventHandler(this.meOpenItem2_Click);
            // 
            // meOpenItem3
            // 
            this.meOpenItem3.Name = "meOpenItem3";
            this.meOpenItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.meOpenItem3.Size = new System.Drawing.Size(294, 22);
            this.meOpenItem3.Text = "選択項目をツール３で開く(&3)";
            this.meOpenItem3.Click += new System.EventHandler(this.meOpenItem3_Click);
            // 
            // meOpenItem4
            // 
            this.meOpenItem4.Name = "meOpenItem4";
            this.meOpenItem4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D4)));
            this.meOpenItem4.Size = new System.Drawing.Size(294, 22);
            this.meOpenItem4.Text = "選択項目をツール４で開く(&4)";
            this.meOpenItem4.Click += new System.EventHandler(this.meOpenItem4_Click);
            // 
            // meSetup
            // 
            this.meSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meGroupEdit,
            this.meExtEdit,
            this.meSendToEdit,
            this.meShortcutEdit,
            this.meProjectEdit,
            this.toolStripSeparator5,
            this.meRefEdit});
            this.meSetup.Name = "meSetup";
            this.meSetup.Size = new System.Drawing.Size(62, 22);
            this.meSetup.Text = "設定(&S)";
            // 
            // meGroupEdit
            // 
            this.meGroupEdit.Name = "meGroupEdit";
            this.meGroupEdit.Size = new System.Drawing.Size(249, 22);
            this.meGroupEdit.Text = "グループ名の登録・編集(&G)";
            this.meGroupEdit.Click += new System.EventHandler(this.meGroupEdit_Click);
            // 
            // meExtEdit
            // 
            this.meExtEdit.Name = "meExtEdit";
            this.meExtEdit.Size = new System.Drawing.Size(249, 22);
            this.meExtEdit.Text = "絞込み用拡張子の登録・編集(&E)";
            this.meExtEdit.Click += new System.EventHandler(this.meExtEdit_Click);
            // 
            // meSendToEdit
            // 
            this.meSendToEdit.Name = "meSendToEdit";
            this.meSendToEdit.Size = new System.Drawing.Size(249, 22);
            this.meSendToEdit.Text = "転送先名の登録・編集(&S)";
            this.meSendToEdit.Click += new System.EventHandler(this.meSendToEdit_Click);
            // 
            // meShortcutEdit
            // 
            this.meShortcutEdit.Name = "meShortcutEdit";
            this.meShortcutEdit.Size = new System.Drawing.Size(249, 22);
            this.meShortcutEdit.Text = "抽出の登録・編集(&C)";
            this.meShortcutEdit.Click += new System.EventHandler(this.meShortcutEdit_Click);
            // 
            // meProjectEdit
            // 
            this.meProjectEdit.Name = "meProjectEdit";
            this.meProjectEdit.Size = new System.Drawing.Size(249, 22);
            this.meProjectEdit.Text = "プロジェクトの登録・編集(&P)";
            this.meProjectEdit.Click += new System.EventHandler(this.meProjectEdit_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(246, 6);
            // 
            // meRefEdit
            // 
            this.meRefEdit.Name = "meRefEdit";
            this.meRefEdit.Size = new System.Drawing.Size(249, 22);
            this.meRefEdit.Text = "拡張子関連付けの編集(&R)";
            this.meRefEdit.Click += new System.EventHandler(this.meRefEdit_Click);
            // 
            // meKankyou
            // 
            this.meKankyou.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meConfig,
            this.staToMini,
            this.staExitDisp,
            this.staShowInTaskber,
            this.staGroupOnlyOne,
            this.staExtOnlyOne});
            this.meKankyou.Name = "meKankyou";
            this.meKankyou.Size = new System.Drawing.Size(62, 22);
            this.meKankyou.Text = "環境(&K)";
            // 
            // meConfig
            // 
            this.meConfig.Name = "meConfig";
            this.meConfig.Size = new System.Drawing.Size(280, 22);
            this.meConfig.Text = "環境設定(&K)";
            this.meConfig.Click += new System.EventHandler(this.meConfig_Click);
            // 
            // staToMini
            // 
            this.staToMini.Name = "staToMini";
            this.staToMini.Size = new System.Drawing.Size(280, 22);
            this.staToMini.Text = "ファイル起動後は最小化";
            this.staToMini.Click += new System.EventHandler(this.staToMini_Click);
            // 
            // staExitDisp
            // 
            this.staExitDisp.Checked = true;
            this.staExitDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.staExitDisp.Name = "staExitDisp";
            this.staExitDisp.Size = new System.Drawing.Size(280, 22);
            this.staExitDisp.Text = "終了時に確認画面を出す";
            this.staExitDisp.Click += new System.EventHandler(this.staExitDisp_Click);
            // 
            // staShowInTaskber
            // 
            this.staShowInTaskber.Checked = true;
            this.staShowInTaskber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.staShowInTaskber.Name = "staShowInTaskber";
            this.staShowInTaskber.Size = new System.Drawing.Size(280, 22);
            this.staShowInTaskber.Text = "タスクバーにDocLaunCSを表示する";
            this.staShowInTaskber.Click += new System.EventHandler(this.staShowInTaskber_Click);
            // 
            // staGroupOnlyOne
            // 
            this.staGroupOnlyOne.Name = "staGroupOnlyOne";
            this.staGroupOnlyOne.Size = new System.Drawing.Size(280, 22);
            this.staGroupOnlyOne.Text = "グループ名クリックはただ１つを選択";
            this.staGroupOnlyOne.Click += new System.EventHandler(this.staGroupOnlyOne_Click);
            // 
            // staExtOnlyOne
            // 
            this.staExtOnlyOne.Name = "staExtOnlyOne";
            this.staExtOnlyOne.Size = new System.Drawing.Size(280, 22);
            this.staExtOnlyOne.Text = "拡張子名クリックはただ１つを選択";
            this.staExtOnlyOne.Click += new System.EventHandler(this.staExtOnlyOne_Click);
            // 
            // meToolShortcut
            // 
            this.meToolShortcut.Name = "meToolShortcut";
            this.meToolShortcut.Size = new System.Drawing.Size(62, 22);
            this.meToolShortcut.Text = "抽出(&C)";
            this.meToolShortcut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.meToolShortcut_MouseDown);
            // 
            // meToolProject
            // 
            this.meToolProject.Name = "meToolProject";
            this.meToolProject.Size = new System.Drawing.Size(109, 22);
            this.meToolProject.Text = "プロジェクト(&P)";
            this.meToolProject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.meToolProject_MouseDown);
            // 
            // meHelp
            // 
            this.meHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meVersion,
            this.meSupportWebPage,
            this.toolStripSeparator9,
            this.meUser,
            this.meAction});
            this.meHelp.Name = "meHelp";
            this.meHelp.Size = new System.Drawing.Size(75, 22);
            this.meHelp.Text = "ヘルプ(&H)";
            // 
            // meVersion
            // 
            this.meVersion.Name = "meVersion";
            this.meVersion.Size = new System.Drawing.Size(203, 22);
            this.meVersion.Text = "バージョン情報(&A)";
            this.meVersion.Click += new System.EventHandler(this.meVersion_Click);
            // 
            // meSupportWebPage
            // 
            this.meSupportWebPage.Name = "meSupportWebPage";
            this.meSupportWebPage.Size = new System.Drawing.Size(203, 22);
            this.meSupportWebPage.Text = "サポートWebページ(&S)";
            this.meSupportWebPage.Click += new System.EventHandler(this.meSupportWebPage_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(200, 6);
            // 
            // meUser
            // 
            this.meUser.Name = "meUser";
            this.meUser.Size = new System.Drawing.Size(203, 22);
            this.meUser.Text = "ユーザー登録(&U)";
            this.meUser.Click += new System.EventHandler(this.meUser_Click);
            // 
            // meAction
            // 
            this.meAction.Name = "meAction";
            this.meAction.Size = new System.Drawing.Size(203, 22);
            this.meAction.Text = "外部アクション";
            this.meAction.Visible = false;
            this.meAction.Click += new System.EventHandler(this.meAction_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btSendToEdit,
            this.cbToolSendTo,
            this.btOpenSendFolder,
            this.btLinkSendTo,
            this.btSendTo,
            this.toolStripSeparator8,
            this.btOpenItem1,
            this.btOpenItem2,
            this.btOpenItem3,
            this.btOpenItem4,
            this.toolStripSeparator7,
            this.btAttEdit,
            this.toolStripSeparator13,
            this.btOpenFolder});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(734, 26);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btSendToEdit
            // 
            this.btSendToEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSendToEdit.Image = ((System.Drawing.Image)(resources.GetObject("btSendToEdit.Image")));
            this.btSendToEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendToEdit.Name = "btSendToEdit";
            this.btSendToEdit.Size = new System.Drawing.Size(23, 23);
            this.btSendToEdit.Text = "転送先登録";
            this.btSendToEdit.ToolTipText = "転送先フォルダの登録";
            this.btSendToEdit.Click += new System.EventHandler(this.meSendToEdit_Click);
            // 
            // cbToolSendTo
            // 
            this.cbToolSendTo.AutoSize = false;
            this.cbToolSendTo.AutoToolTip = true;
            this.cbToolSendTo.BackColor = System.Drawing.Color.Beige;
            this.cbToolSendTo.DropDownHeight = 200;
            this.cbToolSendTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToolSendTo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbToolSendTo.IntegralHeight = false;
            this.cbToolSendTo.Name = "cbToolSendTo";
            this.cbToolSendTo.Size = new System.Drawing.Size(80, 26);
            this.cbToolSendTo.ToolTipText = "指定されてる転送先";
            this.cbToolSendTo.SelectedIndexChanged += new System.EventHandler(this.cbToolSendTo_SelectedIndexChanged);
            this.cbToolSendTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbToolSendTo_KeyDown);
            this.cbToolSendTo.TextChanged += new System.EventHandler(this.cbToolSendTo_TextChanged);
            this.cbToolSendTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbToolSendTo_KeyPress);
            // 
            // btOpenSendFolder
            // 
            this.btOpenSendFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOpenSendFolder.Image = ((System.Drawing.Image)(resources.GetObject("btOpenSendFolder.Image")));
            this.btOpenSendFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenSendFolder.Name = "btOpenSendFolder";
            this.btOpenSendFolder.Size = new System.Drawing.Size(23, 23);
            this.btOpenSendFolder.Text = "転送先開く";
            this.btOpenSendFolder.ToolTipText = "指定されてる転送先フォルダを開く";
            this.btOpenSendFolder.Click += new System.EventHandler(this.meOpenSendFolder_Click);
            // 
            // btLinkSendTo
            // 
            this.btLinkSendTo.Image = ((System.Drawing.Image)(resources.GetObject("btLinkSendTo.Image")));
            this.btLinkSendTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLinkSendTo.Name = "btLinkSendTo";
            this.btLinkSendTo.Size = new System.Drawing.Size(88, 23);
            this.btLinkSendTo.Text = "リンク転送";
            this.btLinkSendTo.ToolTipText = "選択項目のリンクを転送";
            this.btLinkSendTo.Click += new System.EventHandler(this.meLinkSendTo_Click);
            // 
            // btSendTo
            // 
            this.btSendTo.Image = ((System.Drawing.Image)(resources.GetObject("btSendTo.Image")));
            this.btSendTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendTo.Name = "btSendTo";
            this.btSendTo.Size = new System.Drawing.Size(52, 23);
            this.btSendTo.Text = "転送";
            this.btSendTo.ToolTipText = "選択項目の転送";
            this.btSendTo.Click += new System.EventHandler(this.meSendTo_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 26);
            // 
            // btOpenItem1
            // 
            this.btOpenItem1.Enabled = false;
            this.btOpenItem1.Image = ((System.Drawing.Image)(resources.GetObject("btOpenItem1.Image")));
            this.btOpenItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenItem1.Name = "btOpenItem1";
            this.btOpenItem1.Size = new System.Drawing.Size(52, 23);
            this.btOpenItem1.Text = "閲覧";
            this.btOpenItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOpenItem1_MouseDown);
            // 
            // btOpenItem2
            // 
            this.btOpenItem2.Enabled = false;
            this.btOpenItem2.Image = ((System.Drawing.Image)(resources.GetObject("btOpenItem2.Image")));
            this.btOpenItem2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenItem2.Name = "btOpenItem2";
            this.btOpenItem2.Size = new System.Drawing.Size(52, 23);
            this.btOpenItem2.Text = "編集";
            this.btOpenItem2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOpenItem2_MouseDown);
            // 
            // btOpenItem3
            // 
            this.btOpenItem3.Enabled = false;
            this.btOpenItem3.Image = ((System.Drawing.Image)(resources.GetObject("btOpenItem3.Image")));
            this.btOpenItem3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenItem3.Name = "btOpenItem3";
            this.btOpenItem3.Size = new System.Drawing.Size(52, 23);
            this.btOpenItem3.Text = "拡張";
            this.btOpenItem3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOpenItem3_MouseDown);
            // 
            // btOpenItem4
            // 
            this.btOpenItem4.Enabled = false;
            this.btOpenItem4.Image = ((System.Drawing.Image)(resources.GetObject("btOpenItem4.Image")));
            this.btOpenItem4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenItem4.Name = "btOpenItem4";
            this.btOpenItem4.Size = new System.Drawing.Size(52, 23);
            this.btOpenItem4.Text = "予備";
            this.btOpenItem4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btOpenItem4_MouseDown);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 26);
            // 
            // btAttEdit
            // 
            this.btAttEdit.Image = ((System.Drawing.Image)(resources.GetObject("btAttEdit.Image")));
            this.btAttEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAttEdit.Name = "btAttEdit";
            this.btAttEdit.Size = new System.Drawing.Size(76, 23);
            this.btAttEdit.Text = "登録属性";
            this.btAttEdit.Click += new System.EventHandler(this.meAttEdit_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 26);
            // 
            // btOpenFolder
            // 
            this.btOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("btOpenFolder.Image")));
            this.btOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenFolder.Name = "btOpenFolder";
            this.btOpenFolder.Size = new System.Drawing.Size(88, 23);
            this.btOpenFolder.Text = "親フォルダ";
            this.btOpenFolder.ToolTipText = "選択項目の親フォルダを開く";
            this.btOpenFolder.Click += new System.EventHandler(this.meOpenFolder_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmResize,
            this.cmMini,
            this.cmMax,
            this.toolStripSeparator10,
            this.cmExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 98);
            // 
            // cmResize
            // 
            this.cmResize.Name = "cmResize";
            this.cmResize.Size = new System.Drawing.Size(172, 22);
            this.cmResize.Text = "元のサイズに戻す";
            this.cmResize.Click += new System.EventHandler(this.cmResize_Click);
            // 
            // cmMini
            // 
            this.cmMini.Name = "cmMini";
            this.cmMini.Size = new System.Drawing.Size(172, 22);
            this.cmMini.Text = "最小化";
            this.cmMini.Click += new System.EventHandler(this.cmMini_Click);
            // 
            // cmMax
            // 
            this.cmMax.Name = "cmMax";
            this.cmMax.Size = new System.Drawing.Size(172, 22);
            this.cmMax.Text = "最大化";
            this.cmMax.Click += new System.EventHandler(this.cmMax_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(169, 6);
            // 
            // cmExit
            // 
            this.cmExit.Name = "cmExit";
            this.cmExit.Size = new System.Drawing.Size(172, 22);
            this.cmExit.Text = "終了";
            this.cmExit.Click += new System.EventHandler(this.cmExit_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "DocLaunCS";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // clExtBox
            // 
            this.clExtBox.BackColor = System.Drawing.Color.Beige;
            this.clExtBox.CheckOnClick = true;
            this.clExtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clExtBox.FormattingEnabled = true;
            this.clExtBox.Location = new System.Drawing.Point(0, 0);
            this.clExtBox.Name = "clExtBox";
            this.clExtBox.Size = new System.Drawing.Size(210, 144);
            this.clExtBox.TabIndex = 2;
            this.clExtBox.SelectedIndexChanged += new System.EventHandler(this.clExtBox_SelectedIndexChanged);
            this.clExtBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clExtBox_ItemCheck);
            this.clExtBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clExtBox_MouseDown);
            // 
            // lvDocView
            // 
            this.lvDocView.AllowDrop = true;
            this.lvDocView.BackColor = System.Drawing.Color.Beige;
            this.lvDocView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvDocView.ContextMenuStrip = this.contextMenuStrip2;
            this.lvDocView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDocView.FullRowSelect = true;
            this.lvDocView.GridLines = true;
            this.lvDocView.HideSelection = false;
            this.lvDocView.Location = new System.Drawing.Point(0, 0);
            this.lvDocView.Margin = new System.Windows.Forms.Padding(0);
            this.lvDocView.Name = "lvDocView";
            this.lvDocView.Size = new System.Drawing.Size(520, 284);
            this.lvDocView.TabIndex = 4;
            this.lvDocView.UseCompatibleStateImageBehavior = false;
            this.lvDocView.View = System.Windows.Forms.View.Details;
            this.lvDocView.DoubleClick += new System.EventHandler(this.lvDocView_DoubleClick);
            this.lvDocView.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvDocView_DragDrop);
            this.lvDocView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDocView_ColumnClick);
            this.lvDocView.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvDocView_DragEnter);
            this.lvDocView.Click += new System.EventHandler(this.lvDocView_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 27;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Group";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ext";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Document";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Comment";
            this.columnHeader5.Width = 104;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Folder Path";
            this.columnHeader6.Width = 170;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Date";
            this.columnHeader7.Width = 70;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm2AttEdit,
            this.選択項目を標準で開くToolStripMenuItem,
            this.mc2OpenFolder,
            this.選択項目を追加登録するToolStripMenuItem,
            this.cm2AddShortcut,
            this.cm2MakeShortcut,
            this.cm2MakeShortcutEasy,
            this.mc2ClipBoardCopy,
            this.mc2AllSelect,
            this.toolStripSeparator6,
            this.mc2RefEdit,
            this.toolStripSeparator4,
            this.mc2DelItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(329, 258);
            // 
            // cm2AttEdit
            // 
            this.cm2AttEdit.Name = "cm2AttEdit";
            this.cm2AttEdit.Size = new System.Drawing.Size(328, 22);
            this.cm2AttEdit.Text = "選択項目の登録属性変更";
            this.cm2AttEdit.Click += new System.EventHandler(this.meAttEdit_Click);
            // 
            // 選択項目を標準で開くToolStripMenuItem
            // 
            this.選択項目を標準で開くToolStripMenuItem.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.選択項目を標準で開くToolStripMenuItem.Name = "選択項目を標準で開くToolStripMenuItem";
            this.選択項目を標準で開くToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.選択項目を標準で開くToolStripMenuItem.Text = "選択項目を標準で開く";
            this.選択項目を標準で開くToolStripMenuItem.Click += new System.EventHandler(this.meOpenItem_Click);
            // 
            // mc2OpenFolder
            // 
            this.mc2OpenFolder.Name = "mc2OpenFolder";
            this.mc2OpenFolder.Size = new System.Drawing.Size(328, 22);
            this.mc2OpenFolder.Text = "選択項目の親フォルダを開く";
            this.mc2OpenFolder.Click += new System.EventHandler(this.meOpenFolder_Click);
            // 
            // 選択項目を追加登録するToolStripMenuItem
            // 
            this.選択項目を追加登録するToolStripMenuItem.Name = "選択項目を追加登録するToolStripMenuItem";
            this.選択項目を追加登録するToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.選択項目を追加登録するToolStripMenuItem.Text = "選択項目を追加登録する";
            this.選択項目を追加登録するToolStripMenuItem.Click += new System.EventHandler(this.meAddRegist_Click);
            // 
            // cm2AddShortcut
            // 
            this.cm2AddShortcut.Name = "cm2AddShortcut";
            this.cm2AddShortcut.Size = new System.Drawing.Size(328, 22);
            this.cm2AddShortcut.Text = "選択項目をメニュー[抽出]へ登録";
            this.cm2AddShortcut.Click += new System.EventHandler(this.meAddShortcut_Click);
            // 
            // cm2MakeShortcut
            // 
            this.cm2MakeShortcut.Name = "cm2MakeShortcut";
            this.cm2MakeShortcut.Size = new System.Drawing.Size(328, 22);
            this.cm2MakeShortcut.Text = "選択項目のリンクを作成";
            this.cm2MakeShortcut.Click += new System.EventHandler(this.meMakeShortcut_Click);
            // 
            // cm2MakeShortcutEasy
            // 
            this.cm2MakeShortcutEasy.Name = "cm2MakeShortcutEasy";
            this.cm2MakeShortcutEasy.Size = new System.Drawing.Size(328, 22);
            this.cm2MakeShortcutEasy.Text = "選択項目のリンクをDeskTopに作成";
            this.cm2MakeShortcutEasy.Click += new System.EventHandler(this.meMakeShortcutEasy_Click);
            // 
            // mc2ClipBoardCopy
            // 
            this.mc2ClipBoardCopy.Name = "mc2ClipBoardCopy";
            this.mc2ClipBoardCopy.Size = new System.Drawing.Size(328, 22);
            this.mc2ClipBoardCopy.Text = "選択項目のフルパスをクリップボードにコピー";
            this.mc2ClipBoardCopy.Click += new System.EventHandler(this.meClipBoardCopy_Click);
            // 
            // mc2AllSelect
            // 
            this.mc2AllSelect.Name = "mc2AllSelect";
            this.mc2AllSelect.Size = new System.Drawing.Size(328, 22);
            this.mc2AllSelect.Text = "全ての項目を選択する";
            this.mc2AllSelect.Click += new System.EventHandler(this.meAllSelect_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(325, 6);
            // 
            // mc2RefEdit
            // 
            this.mc2RefEdit.Name = "mc2RefEdit";
            this.mc2RefEdit.Size = new System.Drawing.Size(328, 22);
            this.mc2RefEdit.Text = "拡張子関連付けの編集";
            this.mc2RefEdit.Click += new System.EventHandler(this.meRefEdit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(325, 6);
            // 
            // mc2DelItem
            // 
            this.mc2DelItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mcDelItemOnly,
            this.mcDelItemDocument});
            this.mc2DelItem.Name = "mc2DelItem";
            this.mc2DelItem.Size = new System.Drawing.Size(328, 22);
            this.mc2DelItem.Text = "選択項目の登録抹消";
            // 
            // mcDelItemOnly
            // 
            this.mcDelItemOnly.Name = "mcDelItemOnly";
            this.mcDelItemOnly.Size = new System.Drawing.Size(275, 22);
            this.mcDelItemOnly.Text = "登録抹消のみ・・・実態削除なし(&N)";
            this.mcDelItemOnly.Click += new System.EventHandler(this.meDelItemOnly_Click);
            // 
            // mcDelItemDocument
            // 
            this.mcDelItemDocument.Image = global::DocLaunCS.Properties.Resources.delete;
            this.mcDelItemDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mcDelItemDocument.Name = "mcDelItemDocument";
            this.mcDelItemDocument.Size = new System.Drawing.Size(275, 22);
            this.mcDelItemDocument.Text = "登録抹消・・・確認後実態削除(&D)";
            this.mcDelItemDocument.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mcDelItemDocument.Click += new System.EventHandler(this.meDelItemDocument_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.laStaCurrentStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 23);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // laStaCurrentStatus
            // 
            this.laStaCurrentStatus.Name = "laStaCurrentStatus";
            this.laStaCurrentStatus.Size = new System.Drawing.Size(92, 18);
            this.laStaCurrentStatus.Text = "ステータス領域";
            this.laStaCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 52);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Cyan;
            this.splitContainer1.Panel2.Controls.Add(this.lvDocView);
            this.splitContainer1.Size = new System.Drawing.Size(734, 284);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.PeachPuff;
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Tan;
            this.splitContainer2.Panel2.Controls.Add(this.panel4);
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new System.Drawing.Size(210, 284);
            this.splitContainer2.SplitterDistance = 109;
            this.splitContainer2.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.clGroupBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 85);
            this.panel2.TabIndex = 4;
            // 
            // clGroupBox
            // 
            this.clGroupBox.AllowDrop = true;
            this.clGroupBox.BackColor = System.Drawing.Color.Beige;
            this.clGroupBox.CheckOnClick = true;
            this.clGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clGroupBox.FormattingEnabled = true;
            this.clGroupBox.Location = new System.Drawing.Point(0, 0);
            this.clGroupBox.Name = "clGroupBox";
            this.clGroupBox.Size = new System.Drawing.Size(210, 74);
            this.clGroupBox.TabIndex = 1;
            this.clGroupBox.SelectedIndexChanged += new System.EventHandler(this.clGroupBox_SelectedIndexChanged);
            this.clGroupBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clGroupBox_ItemCheck);
            this.clGroupBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clGroupBox_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbGrpPage);
            this.panel1.Controls.Add(this.btGroupEdit2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 24);
            this.panel1.TabIndex = 3;
            // 
            // cbGrpPage
            // 
            this.cbGrpPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGrpPage.BackColor = System.Drawing.Color.GreenYellow;
            this.cbGrpPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrpPage.FormattingEnabled = true;
            this.cbGrpPage.Items.AddRange(new object[] {
            "標準グループ",
            "第1 グループ",
            "第2 グループ",
            "第3 グループ"});
            this.cbGrpPage.Location = new System.Drawing.Point(24, 2);
            this.cbGrpPage.Name = "cbGrpPage";
            this.cbGrpPage.Size = new System.Drawing.Size(185, 20);
            this.cbGrpPage.TabIndex = 2;
            this.cbGrpPage.SelectedIndexChanged += new System.EventHandler(this.cbGrpPage_SelectedIndexChanged);
            // 
            // btGroupEdit2
            // 
            this.btGroupEdit2.Image = ((System.Drawing.Image)(resources.GetObject("btGroupEdit2.Image")));
            this.btGroupEdit2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btGroupEdit2.Location = new System.Drawing.Point(0, 0);
            this.btGroupEdit2.Name = "btGroupEdit2";
            this.btGroupEdit2.Size = new System.Drawing.Size(23, 23);
            this.btGroupEdit2.TabIndex = 0;
            this.btGroupEdit2.UseVisualStyleBackColor = true;
            this.btGroupEdit2.Click += new System.EventHandler(this.meGroupEdit_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.clExtBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 147);
            this.panel4.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btExtEdit2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 24);
            this.panel3.TabIndex = 4;
            // 
            // btExtEdit2
            // 
            this.btExtEdit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btExtEdit2.Image = ((System.Drawing.Image)(resources.GetObject("btExtEdit2.Image")));
            this.btExtEdit2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExtEdit2.Location = new System.Drawing.Point(0, 0);
            this.btExtEdit2.Name = "btExtEdit2";
            this.btExtEdit2.Size = new System.Drawing.Size(210, 23);
            this.btExtEdit2.TabIndex = 3;
            this.btExtEdit2.Text = "拡張子名";
            this.btExtEdit2.UseVisualStyleBackColor = true;
            this.btExtEdit2.Click += new System.EventHandler(this.meExtEdit_Click);
            // 
            // btStartDoc
            // 
            this.btStartDoc.Location = new System.Drawing.Point(396, 4);
            this.btStartDoc.Name = "btStartDoc";
            this.btStartDoc.Size = new System.Drawing.Size(56, 16);
            this.btStartDoc.TabIndex = 7;
            this.btStartDoc.TabStop = false;
            this.btStartDoc.Text = "s";
            this.btStartDoc.UseVisualStyleBackColor = true;
            this.btStartDoc.Click += new System.EventHandler(this.btStartDoc_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TimingTimer
            // 
            this.TimingTimer.Tick += new System.EventHandler(this.TimingTimer_Tick);
            // 
            // DocLaun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 362);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btStartDoc);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(720, 300);
            this.Name = "DocLaun";
            this.Text = "DocLaunCS";
            this.Load += new System.EventHandler(this.DocLaun_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DocLaun_Paint);
            this.Shown += new System.EventHandler(this.DocLaun_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DocLaun_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocLaun_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocLaun_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

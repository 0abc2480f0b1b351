/*
 * Copies the selected list entries to a stored or chosen folder, reacts to menu, tray and
 * check-list input, acts on remote action messages in two text formats, and exports the list view
 * as CSV. SendToProc2 reads each selected row's code, resolves its path through df, copies it with
 * FileAccLib, and gathers counts and error lines into one closing report. CommandLogic1 and
 * CommandLogic2 parse RxDataMessage into a tool number and a document level, start the document
 * through GetDocPath and ProgStart or through ActionStart0, and pass the outcome text to a
 * CRxMsgDlg. Most handlers share DocLaunCfgs, lvDocView and the two check lists, so a flag flipped
 * by one handler is read by others, such as the exclusive-check flags tested on mouse-down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NobFileAccLib;

namespace DocLaunCS
{
    /// <summary>
    /// DocLaunCSのクラス
    /// </summary>
    public partial class DocLaun : Form
    {
        // 「送る」
        private void SendToProc2()
        {
            // A new copy helper is made for each run and gets the form position and both size
            // settings before any copy. The folder setting is multiplied by 1024, so 5 becomes
            // 5120, while the file setting is passed unchanged.
            FileAccLib NobFAL = new FileAccLib();
            NobFAL.TopPos = this.Top;
            NobFAL.LeftPos = this.Left;
            NobFAL.ForToolFileSize = DocLaunCfgs.sizeSendLevelFile;
            NobFAL.ForToolFolderSize = DocLaunCfgs.sizeSendLevelFolder * 1024;
            // synm keeps the last answer of the confirm dialog for the whole run. syno and
            // synoFolder count attempted files and folders, and filecopyfiles and foldercopyfiles
            // add up the helper's own counts.
            int i, j, row, ret, max;
            int synm = 0;
            int syno = 0;
            int synoFolder = 0;
            int filecopyfiles = 0;
            int foldercopyfiles = 0;
            string temp = "";
            string mFullPath = "";
            string tFullPath = "";
            string dFullPath = "";
            string[] strArray;
            //------
            DialogResult dlgret;
            bool flgTransfer = false;
            bool flgErrorFolder = false;
            bool flgErrorFile = false;
            bool flgStop;
            // Each error text starts with a header and then collects a few source paths. It is
            // added to the final report only when its matching error flag is set.
            string e1_folder = "フォルダ転送中にアクセスエラーが発生しました。\r\n";
            e1_folder += "「転送元ファイルの使用中」「転送先フォルダの書込禁止」などが考えられます。\r\n\r\n";
            string e1_files = "ファイル転送中にアクセスエラーが発生しました。\r\n";
            e1_files += "「転送元ファイルの使用中」「転送先フォルダの書込禁止」などが考えられます。\r\n\r\n";
            int cnt1_folder = 0;
            int cnt1_files = 0;
            int cancelAtFileCopyCnt = 0;
            DateTime dtstart = System.DateTime.Now;
            DateTime dtend = System.DateTime.Now;
            TimeSpan tsTimeCost = new TimeSpan(0, 0, 0);
            //------
            max = lvDocView.SelectedIndices.Count;
            // With no selection the method returns before a target is read or chosen.
            if (max <= 0)
            {
                temp = "転送するファイル・フォルダが指定されていません。";
                MessageBox.Show(temp, "エラー・警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Cursor = Cursors.Default;
                return;
            }
            // The first two characters of the combo text are parsed as a number, so "07..." gives
            // 7 and reads SendInfo[7]. Any value outside 0 to 99 opens the folder dialog instead.
            i = Convert.ToInt32(cbToolSendTo.Text.Substring(0, 2));
            if (i >= 0 && i < 100)
            {
                temp = SendInfo[i];
                // A stored entry must split on '|' into exactly two fields, and the second field
                // is the target folder. "a|b|c" or a value with no '|' is rejected.
                strArray = temp.Split('|');
                if (strArray.Length != 2)
                {
                    temp = "転送先情報が壊れています。。";
                    MessageBox.Show(temp, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Cursor = Cursors.Default;
                    return;
                }
                tFullPath = strArray[1];
            }
            else
            {
                // 転送先の決定
                folderDialog1.Description = "ファイルの転送先を選択してください。";
                dlgret = folderDialog1.ShowDialog();
                if (dlgret == DialogResult.OK)
                {
                    tFullPath = folderDialog1.SelectedPath;
                }
                else
                {
                    temp = "転送先が指定されませんでした。";
                    MessageBox.Show(temp, "エラー・警告",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            //------ 
            if (!(System.IO.Directory.Exists(tFullPath)))
            {
                temp = "指定の転送先フォルダーにアクセスできません。";
                MessageBox.Show(temp, "エラー・警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Cursor = Cursors.Default;
                return;
            }
            // -----
            dtstart = System.DateTime.Now;
            // synm is reset only here. Inside the loop it keeps its value, so an answer of 3 or 4
            // suppresses the prompt for every later folder in the same run.
            synm = 0;
            for (row = 0; row < max; row++)
            {
                i = lvDocView.SelectedIndices[row];
                // The first sub-item text is parsed as an integer code. ReadMasterFilrPath fills
                // mFullPath, and a return of 0 sends the entry down the folder branch while any
                // other value sends it down the file branch.
                j = Convert.ToInt32(lvDocView.Items[i].SubItems[0].Text); // lptCode
                ret = df.ReadMasterFilrPath(j, ref mFullPath);                   // lpPathMaster
                // ---------------------
                NobFileAccLib.FileAccLib.structSPLITPATH strSplit = new NobFileAccLib.FileAccLib.structSPLITPATH(mFullPath);
                // SplitPath fills the name and extension parts, which DirectoryCoupling then joins
                // onto the target folder to form the destination.
                NobFAL.SplitPath(ref strSplit);
                // ---------------------
                // フォルダ
                if (ret == 0)
                {
                    dFullPath = DirectoryCoupling(tFullPath, strSplit.FileShi, strSplit.Ext);
                    // This is a case-insensitive prefix test. A target equal to or inside the
                    // source folder would make the copy descend into its own output, so such
                    // entries are refused and logged. Both paths end in "\\" for the test, so a
                    // sibling such as "C:\\Docs2" against source "C:\\Docs" is not refused.
                    if ((dFullPath + "\\").ToLower().StartsWith((mFullPath + "\\").ToLower()))
                    {
                        temp = "送り手側フォルダは受け手側と同一もしくは上位フォルダです。\r\n\r\n";
                        temp += string.Format("送り手側フォルダ\t{0}\r\n受け手側フォルダ\t{1}\r\n",
                                              mFullPath, dFullPath);
                        MessageBox.Show(temp, "指定エラー・警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // A refused folder still sets flgTransfer, so the final report appears and
                        // lists it even when nothing was copied.
                        flgTransfer = true;
                        flgErrorFolder = true;
                        // The count is tested before it is raised. Counts 0 to 3 add a path, count
                        // 4 adds "......", and later refusals are only counted, so a sixth refused
                        // folder is not named.
                        if (cnt1_folder < 4)
                        {
                            e1_folder += mFullPath + "\r\n";
                        }
                        else if (cnt1_folder == 4)
                        {
                            e1_folder += "......\r\n";
                        }
                        cnt1_folder++;
                        continue;
                    }
                    // 確認
                    if (synm != 3 && synm != 4)
                    {
                        temp = "以下のフォルダコピーが指示されました。実行してよろしいでしょうか?\r\n\r\n";
                        temp += string.Format("送り手側: {0}\r\n受け手側: {1}", mFullPath, dFullPath);
                        CNobYNCDlg dlg = new CNobYNCDlg();
                        dlg.LeftPos = this.Left + 48;
                        dlg.TopPos = this.Top + 48;
                        dlg.msgMsgBox = temp;
                        dlg.IconCode = 2;
                        dlg.FlgbtYes = true;
                        dlg.FlgbtNo = true;
                        dlg.FlgbtAllYes = true;
                        dlg.FlgbtAllNo = true;
                        dlg.FlgbtCancel = true;
                        dlg.ShowDialog();
                        synm = dlg.RetDlg;
                    }
                    // Answers 1 and 3 copy the folder. Any other answer falls through to the test
                    // for 5 below.
                    if (synm == 1 || synm == 3)
                    {
                        // 転送フォルダ作成
                        this.Cursor = Cursors.WaitCursor;
                        // The wait cursor covers only this blocking call and is put back once the
                        // call returns, whatever code it gives.
                        ret = NobFAL.FolderCopySw(mFullPath, dFullPath, 3, 0);
                        this.Cursor = Cursors.Default;
                        // synoFolder is raised for every attempted folder copy, including one that
                        // returns 52.
                        synoFolder++;
                        // Code 52 records nothing else. Code 0 adds the helper's counts, code 30
                        // also notes a cancel, and code 51 marks an error and always appends its
                        // line, without the four-entry cap used for the other codes. Every case
                        // goes on to the next selected row.
                        switch (ret)
                        {
                            case 52:
                                continue;
                            case 0:
                                flgTransfer = true;
                                foldercopyfiles += NobFAL.MakeFolderCnt;
                                filecopyfiles += NobFAL.CopyFileCnt;
                                continue;
                            case 30:
                                flgTransfer = true;
                                foldercopyfiles += NobFAL.MakeFolderCnt;
                                filecopyfiles += NobFAL.CopyFileCnt;
                                cancelAtFileCopyCnt++;
                                continue;
                            case 51:
                                flgTransfer = true;
                                flgErrorFolder = true;
                                foldercopyfiles += NobFAL.MakeFolderCnt;
                                filecopyfiles += NobFAL.CopyFileCnt;
                                e1_folder += "転送エラー有りフォルダ : " + mFullPath + "\r\n";
                                cnt1_folder++;
                                continue;
                            default:
                                flgTransfer = true;
                                flgErrorFolder = true;
                                foldercopyfiles += NobFAL.MakeFolderCnt;
                                filecopyfiles += NobFAL.CopyFileCnt;
                                if (cnt1_folder < 4)
                                {
                                    e1_folder += mFullPath + "\r\n";
                                }
                                else if (cnt1_folder == 4)
                                {
                                    e1_folder += "......\r\n";
                                }
                                cnt1_folder++;
                                continue;
                        }
                    }
                    // Answers other than 1, 3 and 5, such as 2 or 4, skip only this folder. Answer
                    // 5 shows a message and ends the whole loop, and earlier copies stay counted.
                    if (synm != 5)
                    {
                        continue;
                    }
                    temp = "オペレータ指示によりキャンセルされました。";
                    MessageBox.Show(temp, "確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
                //
                // ファイル
                dFullPath = DirectoryCoupling(tFullPath, strSplit.FileShi, strSplit.Ext);
                //
                this.Cursor = Cursors.WaitCursor;
                ret = NobFAL.FileCopySw(mFullPath, dFullPath, 3, 0);
                this.Cursor = Cursors.Default;
                // syno counts every attempted file, whatever the copy returns.
                syno++;
                flgStop = false;
                // Code 0 counts a copied file and code 2 records nothing. Code 6 notes a cancel,
                // and code 20 sets OverFileSw to 2 for the remaining copies without counting this
                // file. Code 30 stops the run, code -1 asks whether to go on, and any other code
                // is logged as an error.
                switch (ret)
                {
                    case 0:
                        flgTransfer = true;
                        filecopyfiles++;
                        break;
                    case 2:
                        break;
                    case 6:
                        flgTransfer = true;
                        cancelAtFileCopyCnt++;
                        break;
                    case 20:
                        NobFAL.OverFileSw = 2;
                        break;
                    case 30:
                        flgStop = true;
                        break;
                    case -1:
                        flgTransfer = true;
                        flgErrorFile = true;
                        cnt1_files++;
                        // Here the count is raised before the test, so only the first three
                        // failing paths are listed and the fourth adds "......".
                        if (cnt1_files < 4)
                        {
                            e1_files += mFullPath + "\r\n";
                        }
                        else if (cnt1_files == 4)
                        {
                            e1_files += "......\r\n";
                        }
                        //
                        temp = NobFAL.SystemErrorMessage + "\r\n";
                        temp += "「転送元ファイルの使用中」「転送先フォルダの書込禁止」などが考えられます。\r\n\r\n";
                        temp += "このまま続けますか?\r\n[はい] ... 続けます。\r\n[キャンセル] ... 処理を終了します。\r\n";
                        dlgret = MessageBox.Show(temp, "システムI/Oエラー",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (dlgret == DialogResult.Cancel)
                        {
                            cancelAtFileCopyCnt++;
                            flgStop = true;
                        }
                        break;
                    default:
                        flgTransfer = true;
                        flgErrorFile = true;
                        cnt1_files++;
                        if (cnt1_files < 4)
                        {
                            e1_files += mFullPath + "\r\n";
                        }
                        else if (cnt1_files == 4)
                        {
                            e1_files += "......\r\n";
                        }
                        break;
                }
                // A break inside the switch only leaves the switch, so flgStop is what carries a
                // stop request out of the for loop.
                if (flgStop)
                {
                    break;
                }
            }
            // -----
            dtend = System.DateTime.Now;
            tsTimeCost = dtend.Subtract(dtstart);
            // The report appears only if some entry set flgTransfer. If code 30 comes first with
            // nothing before it, the method ends without a report.
            if (flgTransfer == true)
            {
                temp = "指示された転送を終了しました。\r\n\r\n";
                temp += string.Format("指示されたフォルダー数: {0:d}個   指示されたファイル数: {1:d}個\r\n", synoFolder, syno);
                temp += string.Format("作成されたサブフォルダ数: {0:d}個   転送されたファイル数: {1:d}個      \r\n", foldercopyfiles, filecopyfiles);
                // Hours is only the hour part of the TimeSpan, so a run of 1 day and 2 hours shows
                // 2 hours.
                temp += string.Format("所要時間: {0:d}時間 {1:d}分 {2:d}秒\r\n\r\n",
                                            tsTimeCost.Hours, tsTimeCost.Minutes,tsTimeCost.Seconds);
                if (flgErrorFolder == true)
                {
                    temp += e1_folder;
                }
                if (flgErrorFile == true)
                {
                    temp += e1_files;
                }
                // The no-error line appears only when neither the folder flag nor the file flag is
                // set.
                if (!(flgErrorFolder) && !(flgErrorFile))
                {
                    temp += ".... 転送エラーはありませんでした。\r\n";
                }
                if (cancelAtFileCopyCnt > 0)
                {
                    temp += "※ファイルコピーで途中キャンセルされたものがあります。";
                }
                MessageBox.Show(temp, "報告",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        ///フォルダ名と名前カプラを書合わせて最終フォルダ名をつくる
        /// </summary>
        /// <param name="Folder">フォルダ</param>
        /// <param name="FileShi">名前も可</param>
        /// <param name="Ext">カプラ</param>
        /// <returns>string</returns>
        private string DirectoryCoupling(string Folder, string FileShi, string Ext)
        {
            string st = "";
            // Example: Folder "D:\Back", FileShi "a" and Ext "txt" give "D:\Back\a.txt".
            // "D:\Back\" with "Docs" and an empty Ext gives "D:\Back\Docs". An empty FileShi
            // returns Folder unchanged, even when Ext is not empty.
            if (FileShi.Length > 0 && Ext.Length > 0)
            {
                // A separator is added only when the folder does not already end in one, so "D:\"
                // never becomes "D:\\".
                if (Folder.EndsWith("\\"))
                {
                    st = Folder + FileShi + "." + Ext;
                }
                else
                {
                    st = Folder + "\\" + FileShi + "." + Ext;
                }
            }
            else if (FileShi.Length > 0)
            {
                if (Folder.EndsWith("\\"))
                {
                    st = Folder + FileShi;
                }
                else
                {
                    st = Folder + "\\" + FileShi;
                }
            }
            else
            {
                st = Folder;
            }
            return st;
        }   
        // 「常駐させる」
        private void staExitDisp_Click(object sender, EventArgs e)
        {
            // Flips the shared setting and shows the new state as the menu check mark.
            DocLaunCfgs.flgExitDisp = !DocLaunCfgs.flgExitDisp;  // 反転
            staExitDisp.Checked = DocLaunCfgs.flgExitDisp;
        }
        // サポートWebページを開く
        private void meSupportWebPage_Click(object sender, EventArgs e)
        {
            Process p = new Process();
            p.StartInfo.FileName = "http://www.support.example/";
            // Any exception from Start is caught and answered with a beep of 1200 Hz for 120 ms.
            try
            {
                p.Start();
            }
            catch (Exception)
            {
                System.Console.Beep(1200, 120);
            }
        }
        /// <summary>
        /// アイテム全て選択
        /// </summary>
        private void meAllSelect_Click(object sender, EventArgs e)
        {
            int max, i;
            max = lvDocView.Items.Count;
            // Selects items one by one by index, so each item is selected in its own step.
            for (i = 0; i < max; i++)
            {
                lvDocView.Items[i].Selected = true;
            }
        }
        // 最小化
        private void cmMini_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        // 最大化
        private void cmMax_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        // タスクバーに表示
        private void staShowInTaskber_Click(object sender, EventArgs e)
        {
            DocLaunCfgs.flgShowInTaskber = !DocLaunCfgs.flgShowInTaskber;  // 反転
            staShowInTaskber.Checked = DocLaunCfgs.flgShowInTaskber;
            // The new taskbar setting is applied to the form at once, not just stored.
            this.ShowInTaskbar = DocLaunCfgs.flgShowInTaskber;
        }
        // タスクバーアイコンをクリックでアクティブに
        private void notifyIcon1_MouseClick(object sender,MouseEventArgs e)
        {
            // Only the left button acts. A minimized window is restored and activated, and a
            // window in any other state, maximized included, is minimized.
            if (e.Button == MouseButtons.Left)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                    Activate();
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }
        // 【関連付けツール】コンボを選んだのでフォーカスを目的語へ
        private void cbToolSendTo_SelectedIndexChanged(object sender,EventArgs e)
        {
            // Moves focus to the document list once a tool is picked.
            lvDocView.Focus();
        }
        // 文書リストでアイテムが選択された
        private void lvDocView_Click(object sender, EventArgs e)
        {
            int max, j;
            string ss;
            // Only the first selected index decides the buttons. Its third sub-item text is the
            // lookup key.
            max = lvDocView.SelectedIndices.Count;
            if (max > 0)
            {
                j = lvDocView.SelectedIndices[0];  // 0
                ss = lvDocView.Items[j].SubItems[2].Text;
                // Any value ending in a backslash collapses to the single key "\", so all such
                // entries share one lookup.
                if (ss.EndsWith("\\"))
                {
                    ss = "\\";
                }
                SetToolButtons(ss);
            }
        }
        // 開く種別を設定・変更する
        private void SetToolButtons(string ext)
        {
            CRefItem m = null;
            // Select returns null when there is no match, and then every open button is disabled.
            m = m_Refdata.Select(ext);
            if (m != null)
            {
                // The four m_refitem slots map to buttons 1 to 4 in order. An empty refname
                // disables its button and clears its tooltip.
                if (m.m_refitem[0].refname.Length > 0)
                {
                    btOpenItem1.Enabled = true;
                    btOpenItem1.ToolTipText = m.m_refitem[0].refname;
                }
                else
                {
                    btOpenItem1.Enabled = false;
                    btOpenItem1.ToolTipText = "";
                }
                // 
                if (m.m_refitem[1].refname.Length > 0)
                {
                    btOpenItem2.Enabled = true;
                    btOpenItem2.ToolTipText = m.m_refitem[1].refname;
                }
                else
                {
                    btOpenItem2.Enabled = false;
                    btOpenItem2.ToolTipText = "";
                }
                //
                if (m.m_refitem[2].refname.Length > 0)
                {
                    btOpenItem3.Enabled = true;
                    btOpenItem3.ToolTipText = m.m_refitem[2].refname;
                }
                else
                {
                    btOpenItem3.Enabled = false;
                    btOpenItem3.ToolTipText = "";
                }
                //
                if (m.m_refitem[3].refname.Length > 0)
                {
                    btOpenItem4.Enabled = true;
                    btOpenItem4.ToolTipText = m.m_refitem[3].refname;
                }
                else
                {
                    btOpenItem4.Enabled = false;
                    btOpenItem4.ToolTipText = "";
                }
            }
            else
            {
                btOpenItem1.Enabled = false;
                btOpenItem1.ToolTipText = "";
                // 
                btOpenItem2.Enabled = false;
                btOpenItem2.ToolTipText = "";
                //
                btOpenItem3.Enabled = false;
                btOpenItem3.ToolTipText = "";
                //
                btOpenItem4.Enabled = false;
                btOpenItem4.ToolTipText = "";
            }
        }
        // 【関連付けツール】コンボボックスの項目をチェック
        private void cbToolSendTo_TextChanged(object sender, EventArgs e)
        {
            // The tooltip mirrors the current text, so a long entry can still be read in full.
            cbToolSendTo.ToolTipText = cbToolSendTo.Text;
        }
        // キャレットを押すとクリアされるので押せないようにしている
        private void cbToolSendTo_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is swallowed here and again in KeyPress, so the combo can only be changed
            // with the mouse and its drop-down.
            e.Handled = true;
        }
        // 【関連付けツール】のコンボボックス入力させないようにしましたが、「送る」は可能
        private void cbToolSendTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        // CheckedListBoxは排他制御が利かないので自分で作る
        private void clGroupBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // オプションで排他がない & [全て]以外
            if ((DocLaunCfgs.flgGroupOnlyOne == false) && e.Index != 1)
            {
                // Checking any item other than index 1 unchecks item 1. The SetItemChecked call
                // raises ItemCheck again for index 1, and the index test skips it, so there is no
                // recursion.
                if (e.NewValue == CheckState.Checked)
                {
                    // [全て]のチェックを外す
                    clGroupBox.SetItemChecked(1, false);
                }
            }
        }
        // グループに変更がくわわったので、フィルターを注ぐ
        private void clGroupBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While m_flgLoad is false no filter runs, so changes made during loading do not
            // rebuild the list.
            if (m_flgLoad == true)
            {
                this.FilterView();
                lvDocView.Focus();
            }
        }
        // グループチェック・クリア
        private void meGroupCkClear_Click(object sender, EventArgs e)
        {
            // チェック消し
            CheckListClear(clGroupBox);
            // リストビュー消し
            lvDocView.Items.Clear();
        }
        // 文書タイプチェック・クリア
        private void meExtCkClear_Click(object sender, EventArgs e)
        {
            // チェック消し
            CheckListClear(clExtBox);
            // リストビュー消し
            lvDocView.Items.Clear();
        }
        // クリアルーチン
        private void CheckListClear(CheckedListBox box)
        {
            int max,i;
            max = box.Items.Count;
            // Each SetItemChecked raises ItemCheck. Unchecking never triggers the rule above,
            // because that rule reacts only to a new Checked value.
            for (i = 0; i < max; i++)
            {
                box.SetItemChecked(i, false);
            }
        }
        // MouseDown
        private void clGroupBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click clears every check and empties the document list at once.
            if (e.Button == MouseButtons.Right)
            {
                // チェック消し
                CheckListClear(clGroupBox);
                // リストビュー消し
                lvDocView.Items.Clear();
            }
            else
            {
                // When only one group may be checked and m_CtrlKey is false, a left click clears
                // every check at mouse-down, before the click itself is handled.
                if (DocLaunCfgs.flgGroupOnlyOne == true)
                {
                    // １個制限で左クリックかつ#Ctrl2がFalseならクリア
                    if (m_CtrlKey == false)
                    {
                        // チェック消し
                        CheckListClear(clGroupBox);
                    }
                }
            }
        }
        // MouseDown
        private void clExtBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click clears every type check and empties the document list.
            if (e.Button == MouseButtons.Right)
            {
                // チェック消し
                CheckListClear(clExtBox);
                // リストビュー消し
                lvDocView.Items.Clear();
            }
            else
            {
                // Works like the group box but reads flgExtOnlyOne, so the two lists have their
                // own exclusive settings.
                if (DocLaunCfgs.flgExtOnlyOne == true)
                {
                    // １個制限で左クリックかつ#Ctrl2がFalseならクリア
                    if (m_CtrlKey == false)
                    {
                        // チェック消し
                        CheckListClear(clExtBox);
                    }
                }
            }
        }
        // 「設定」ボタン
        private void meConfig_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is given this form, the folder path and the shared settings
            // object.
            CCfgDlg dlg = new CCfgDlg();
            int max, i;
            int[] regs;
            dlg.pfm = this;
            dlg.SelfPath = m_selfpath;
            dlg.Cfgs = DocLaunCfgs;
            dlg.ShowDialog();
            // The test reads this form's own RetDlg field after the dialog closes, not a value
            // taken from dlg.
            if (RetDlg == 0)
            {
                // 登録心変更対応
                for (i = 0; i < DocLaunCfgs.GrpNameLength; i++)
                {
                    // Copies GrpNameLength names, so cbGrpPage must already hold at least that
                    // many items.
                    cbGrpPage.Items[i] = DocLaunCfgs.GrpName[i];
                }
                // The text is reassigned only when it differs from the current page's name.
                if (cbGrpPage.Text != DocLaunCfgs.GrpName[m_CurGrpPage])
                {
                    cbGrpPage.Text = DocLaunCfgs.GrpName[m_CurGrpPage];
                }
                max = clGroupBox.Items.Count;
                // regs is sized to the current item count. GetGroupChecked returns the count that
                // SetGroupChecked later uses to restore the checks.
                regs = new int[max];
                // The checks are read before CfgSetup and SetupGroup and written back after them,
                // so the user's selection survives those calls.
                i = GetGroupChecked(ref regs);   // バックアップしておく
                CfgSetup();
                SetupGroup();          // 玉手箱メッセージグループの表示・非表示を行う
                CheckListClear(clGroupBox);  // チェックをキリキリバイ
                SetGroupChecked(i, regs);    // 先ほどバックアップしたチェックをセット
            }
        }
        // コールバック
        public int SptPickupRegEX(int page, int group, ref int[] regs)
        {
            // Forwards the call to df. regs is passed by ref, so the results land in the caller's
            // array.
            return df.PickupReg(page, group, ref regs);
        }
        // 「すべて排他にする」
        private void staGroupOnlyOne_Click(object sender, EventArgs e)
        {
            // Flips the shared exclusive flag for groups, which the mouse-down handler reads on
            // the next left click.
            DocLaunCfgs.flgGroupOnlyOne = !DocLaunCfgs.flgGroupOnlyOne;  // 反転
            staGroupOnlyOne.Checked = DocLaunCfgs.flgGroupOnlyOne;
        }
        // 「文書タイプを排他にする」
        private void staExtOnlyOne_Click(object sender, EventArgs e)
        {
            // Flips the shared exclusive flag for types, which clExtBox_MouseDown reads.
            DocLaunCfgs.flgExtOnlyOne = !DocLaunCfgs.flgExtOnlyOne;  // 反転
            staExtOnlyOne.Checked = DocLaunCfgs.flgExtOnlyOne;
        }
        // Form再描画の処理
        private void DocLaun_Paint(object sender, PaintEventArgs e)
        {
            Size sz;
            if (m_flgLoad == true)
            {
                // m_flgDistance makes the splitter setup happen only once, on the first paint
                // after loading in which both containers have a non-zero size.
                if (m_flgDistance == false)
                {
                    // 最尤コンテナサイズ
                    sz = splitContainer1.Size;
                    if (sz.Width > 0)
                    {
                        // 最尤2コンテナサイズ
                        sz = splitContainer2.Size;
                        if (sz.Height > 0)
                        {
                            // The multiply comes before the divide in integer math: a width of 800
                            // at 25 gives 800*25/100 = 200. Dividing first would give 25/100 = 0.
                            splitContainer1.SplitterDistance = splitContainer1.Size.Width * DocLaunCfgs.Cont1Distance / 100;
                            splitContainer2.SplitterDistance = splitContainer2.Size.Height * DocLaunCfgs.Cont2Distance / 100;
                            m_flgDistance = true;
                        }
                    }
                }
            }
        }
        // メッセージレシーバ・スレッド
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }
        // メッセージが受信したときの処理
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only raises RxDataFlg. Nothing is read from e.
            RxDataFlg = true;  // 受信完了
        }
        // 受信ロジック
        private void CommandLogic2()
        {
            // The value sits between a start marker and an end marker. Example:
            // "#tOOLNUM=2$tOOLNUM#lEVEL=15$lEVEL" gives tooln 2 and lvl 15.
            string stCommand1 = "#tOOLNUM=";
            string stCommand2 = "$tOOLNUM";
            int tooln = -1;
            //
            string stCommand3 = "#lEVEL=";
            string stCommand4 = "$lEVEL";
            int lvl = -1;
            string stCommand5 = "#mESSAGE=";
            //
            string str = "";
            string st = "";
            int idx1, idx2, ret;
            string dafFullPath = "";
            string defExt = "";
            //
            // モードチェック
            // アクション要求受付
            if (DocLaunCfgs.flgActionAccSw)
            {
                // ツールナンバー
                idx1 = RxDataMessage.IndexOf(stCommand1, 0);
                // Without the tool marker tooln becomes 0, which starts the entry with
                // ActionStart0.
                if (idx1 != -1)
                {
                    // The end marker is searched from the start marker onward, so an end marker
                    // placed before it counts as missing and gives -2.
                    idx2 = RxDataMessage.IndexOf(stCommand2, idx1);
                    if (idx2 != -1)
                    {
                        st = RxDataMessage.Substring(idx1 + stCommand1.Length,
                            idx2 - (idx1 + stCommand1.Length));
                        // A value that is not a number is a format violation, as below.
                        if (!int.TryParse(st, out tooln)) { tooln = -2; }
                    }
                    // 名前違反有り
                    else
                    {
                        tooln = -2;
                    }
                }
                // 名前なし
                else
                {
                    // この場合:指定なし → 関連付けツールで起動
                    tooln = 0;
                }
                // いわゆるレベル
                idx1 = RxDataMessage.IndexOf(stCommand3, 0);
                // For the level, a missing marker gives -1 and a broken one gives -2, so the two
                // cases lead to different messages below.
                if (idx1 != -1)
                {
                    idx2 = RxDataMessage.IndexOf(stCommand4, idx1);
                    if (idx2 != -1)
                    {
                        st = RxDataMessage.Substring(idx1 + stCommand3.Length,
                            idx2 - (idx1 + stCommand3.Length));
                        if (!int.TryParse(st, out lvl)) { lvl = -2; }
                    }
                    // 名前違反有り
                    else
                    {
                        lvl = -2;
                    }
                }
                // 名前なし
                else
                {
                    lvl = -1;
                }

                // 有効な文書を指定されているか?
                if (lvl >= 0 && lvl < 4000)
                {
                    if (tooln >= 1 && tooln <= 4)
                    {
                        // If ProgStart returns non-zero, str stays empty and the dialog gets an
                        // empty status text.
                        ret = GetDocPath(lvl, ref dafFullPath, ref defExt);
                        if (ret == 0)
                        {
                            ret = ProgStart(tooln, defExt, dafFullPath);
                            if (ret == 0)
                            {
                                str = string.Format("ドキュメントNo.{0:d}({1}) が実行されました",
                                    lvl, dafFullPath);
                            }
                        }
                        else
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) は存在しません",
                                lvl, dafFullPath);
                        }
                    }
                    // 関連付けツール
                    else if (tooln == 0)
                    {
                        // Tool 0 takes its path from ActionStart0, and any non-zero return is
                        // reported as a run-time error.
                        ret = ActionStart0(lvl, ref dafFullPath);
                        // 開始できた
                        if (ret == 0)
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) が実行されました",
                                    lvl, dafFullPath);
                        }
                        else
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) で実行時エラーが発生しました",
                                    lvl, dafFullPath);
                        }
                    }
                    // 名前付き規格エラー
                    else
                    {
                        // Reached for tooln -2 and for any number outside 0 to 4, such as 7.
                        str = "関連付けツール指定で通信エラーが発生しました。";
                    }
                }
                // 指定が無い
                else if ( lvl == -1 )
                {
                    str = "アクションは指定されていません。";
                }
                // 規格エラー
                else
                {
                    str = "ドキュメント指定で通信エラーが発生しました。";
                }
            }
            // 拒否
            else
            {
                str = "DocLaunCSの設定によりアクション要求は破棄されました。";
            }
            // メッセージウインドウの表示が必要なら
            if (DocLaunCfgs.flgMsgAccSw && (RxDataMessage.IndexOf(stCommand5, 0) != -1))
            {
                CRxMsgDlg dlg = new CRxMsgDlg();
                dlg.pfm = this;
                dlg.flgMsgTopSw = DocLaunCfgs.flgMsgTopSw;
                dlg.RxDataMessage = RxDataMessage;
                dlg.LogicNum = 2;  // 新ロジック
                dlg.LevelMsg = str;
                if (DocLaunCfgs.MsgDlgTimerSw == 1)
                {
                    dlg.CloseSecond = DocLaunCfgs.MsgDlgTimerSecond;
                }
                // The log path is the program folder joined with m_filelog.
                dlg.LogPathname = m_selfpath + "\\" + m_filelog;
                dlg.DlgTop = DocLaunCfgs.CRxMsgDlgTop;
                dlg.DlgLeft = DocLaunCfgs.CRxMsgDlgLeft;
                dlg.Show();
            }
        }
        // 受信ロジック
        private void CommandLogic1()
        {
            // The tool value ends at "\n#" and the level runs to the end of the text. Example:
            // "#Toolnum=3\n#Level=12" gives tool 3 and level 12.
            string stCommand1 = "#Toolnum=";
            string stCommand2 = "#Level=";
            string stCommand3 = "\n#";
            string s;
            int tool;
            int level;
            int idx1, idx2, ret;
            string dafFullPath = "";
            string defExt = "";
            string str = "";


            // アクション要求受付
            if (DocLaunCfgs.flgActionAccSw)
            {
                try
                {
                    // In this older format the tool value ends at the next "\n#". If that marker
                    // is missing, Substring gets a negative length and throws
                    // ArgumentOutOfRangeException, a format violation like FormatException.
                    idx1 = RxDataMessage.IndexOf(stCommand1, 0);
                    if (idx1 != -1)
                    {
                        idx2 = RxDataMessage.IndexOf(stCommand3, idx1);
                        s = RxDataMessage.Substring(idx1 + stCommand1.Length, idx2 - (idx1 + stCommand1.Length));
                        // Convert.ToInt32 accepts leading and trailing white space, so a "\r" left
                        // before the "\n#" marker or a final line break still parses.
                        tool = Convert.ToInt32(s);
                    }
                    // 名前なし
                    else
                    {
                        // この場合:指定なし → 関連付けツールで起動
                        tool = 0;
                    }
                }
                // 名前違反あり
                catch (FormatException)
                {
                    // A bad tool value becomes -1, not -2 as in the newer format.
                    tool = -1;
                }
                catch (ArgumentOutOfRangeException)
                {
                    tool = -1;
                }

                try
                {
                    idx1 = RxDataMessage.IndexOf(stCommand2, 0);
                    // The level runs to the end of the message. If "#Level=" is missing, IndexOf
                    // gives -1 and the parse starts at offset 6, past the end of a shorter message.
                    s = RxDataMessage.Substring(idx1 + stCommand2.Length);
                    level = Convert.ToInt32(s);
                }
                // 名前違反あり
                catch (FormatException)
                {
                    // A bad level becomes -1, so it is treated the same as a missing level.
                    level = -1;
                }
                catch (ArgumentOutOfRangeException)
                {
                    level = -1;
                }
                // 有効な文書を指定されているか?
                if (level >= 0 && level < 4000)
                {
                    // Tools 1 to 4 run through GetDocPath and ProgStart. Every other value,
                    // including 0, -1 and 9, goes to ActionStart0, unlike the newer format, which
                    // reports those as errors.
                    if (tool >= 1 && tool <= 4)
                    {
                        ret = GetDocPath(level, ref dafFullPath, ref defExt);
                        if (ret == 0)
                        {
                            ret = ProgStart(tool, defExt, dafFullPath);
                            if (ret == 0)
                            {
                                str = string.Format("ドキュメントNo.{0:d}({1}) が実行されました",
                                    level, dafFullPath);
                            }
                        }
                        else
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) は存在しません",
                                level, dafFullPath);
                        }

                    }
                    // 関連付けツール
                    else
                    {
                        ret = ActionStart0(level, ref dafFullPath);
                        // 開始できた
                        if (ret == 0)
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) が実行されました",
                                    level, dafFullPath);
                        }
                        else
                        {
                            str = string.Format("ドキュメントNo.{0:d}({1}) で実行時エラーが発生しました",
                                    level, dafFullPath);
                        }
                    }
                }
                // 指定が無い or 名前違反あり
                else
                {
                    // A missing level and a broken level both give this same message.
                    str = "アクションは指定されていません。";
                }
            }
            // 拒否
            else
            {
                str = "DocLaunCSの設定によりアクション要求は破棄されました。";
            }
            // 画面通知(アクセスログ)

            // 玉手箱の画面通知を許可していますか
            if (DocLaunCfgs.flgMsgAccSw)
            {
                // 要求受付   
                CRxMsgDlg dlg = new CRxMsgDlg();
                dlg.pfm = this;
                dlg.flgMsgTopSw = DocLaunCfgs.flgMsgTopSw;
                dlg.RxDataMessage = RxDataMessage;
                dlg.LevelMsg = str;
                if (DocLaunCfgs.MsgDlgTimerSw == 1)
                {
                    dlg.CloseSecond = DocLaunCfgs.MsgDlgTimerSecond;
                }
                dlg.LogPathname = m_selfpath + "\\" + m_filelog;
                dlg.DlgTop = DocLaunCfgs.CRxMsgDlgTop;
                dlg.DlgLeft = DocLaunCfgs.CRxMsgDlgLeft;
                dlg.Show();
            }
        }
        // 「登録されているドキュメントのエクスポート」
        private void meDocExport_Click(object sender, EventArgs e)
        {
            int max, i, j;
            string temp = "";
            string txFullPath = "";
            DialogResult dlgret;
            System.IO.FileStream st1 = null;
            System.IO.BinaryWriter bw1 = null;
            // 処理対象グループを取得する --
            max = clGroupBox.Items.Count;
            // grps is sized to the item count so GetGroupChecked has room for every checked group.
            int[] grps = new int[max];
            // The returned count picks the file name. grps[0] of -2 means broken links, -1 means
            // all, and 0 to 99 indexes GroupInfo.
            int gcnt = GetGroupChecked(ref grps);
            // --
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "登録されている【ドキュメント】のエクスポート";
            // The count only picks the suggested file name. With one group grps[0] picks the
            // wording, with more groups "・他" is added, and a grps[0] that matches no test leaves
            // FileName as it was from the last use.
            switch (gcnt)
            {
                case 0:
                    saveFileDialog1.FileName = "登録ドキュメント.csv";
                    break;
                case 1:
                    {
                        if (grps[0] == -2)
                        {
                            saveFileDialog1.FileName = "登録ドキュメント(リンク切れ).csv";
                        }
                        if (grps[0] == -1)
                        {
                            saveFileDialog1.FileName = "登録ドキュメント(全て).csv";
                        }
                        if (grps[0] >= 0 && grps[0] < 100)
                        {
                            temp = string.Format("登録ドキュメント({0}).csv", GroupInfo[grps[0]]);
                            saveFileDialog1.FileName = temp;
                        }
                    }
                    break;
                default:
                    {
                        if (grps[0] == -2)
                        {
                            saveFileDialog1.FileName = "登録ドキュメント(リンク切れ・他).csv";
                        }
                        if (grps[0] == -1)
                        {
                            saveFileDialog1.FileName = "登録ドキュメント(全て).csv";
                        }
                        if (grps[0] >= 0 && grps[0] < 100)
                        {
                            temp = string.Format("登録ドキュメント({0}・他).csv", GroupInfo[grps[0]]);
                            saveFileDialog1.FileName = temp;
                        }
                    }
                    break;
            }
            // Set after FileName, so the filter applies only to the dialog that opens next.
            saveFileDialog1.Filter = "テキストファイル(*.csv)|*.csv|全て(*.*)|*.*";
            dlgret = saveFileDialog1.ShowDialog();
            if (dlgret == DialogResult.OK)
            {
                txFullPath = saveFileDialog1.FileName;
                try
                {
                    // FileMode.Create empties an existing file. The overwrite question was already
                    // asked by the save dialog.
                    st1 = new System.IO.FileStream(txFullPath, FileMode.Create);
                    bw1 = new BinaryWriter(st1);
                    temp = "";
                    // The column count drives both the header and every row, and each row reads
                    // SubItems[j] for each column index.
                    max = lvDocView.Columns.Count;
                    // 見出しを書き込む
                    for (i = 0; i < max; i++)
                    {
                        if (i == 0)
                        {
                            // Fields are wrapped in quotes; quotes inside the document rows are
                            // doubled below, and the column titles hold none.
                            temp = "\"" + lvDocView.Columns[i].Text + "\"";
                        }
                        else
                        {
                            temp = temp + ",\"" + lvDocView.Columns[i].Text + "\"";
                        }
                    }
                    temp += "\r\n";
                    byte[] bytes;
                    // The text is turned into Shift-JIS bytes and written as they are, so the file
                    // has no byte-order mark.
                    bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(temp);
                    bw1.Write(bytes);
                    // 文書情報を書き込む
                    int itemmax = lvDocView.Items.Count;
                    // Rows come from the list view's current items. The checked groups change only
                    // the suggested name, not which rows are written.
                    for (i = 0; i < itemmax; i++)
                    {
                        temp = "";
                        for (j = 0; j < max; j++)
                        {
                            if (j == 0)
                            { temp = "\"" + lvDocView.Items[i].SubItems[j].Text.Replace("\"", "\"\"") + "\""; }
                            else
                            {
                                temp = temp + ",\"" + lvDocView.Items[i].SubItems[j].Text.Replace("\"", "\"\"") + "\"";
                            }
                        }
                        temp += "\r\n";
                        bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(temp);
                        bw1.Write(bytes);
                    }
                    temp = string.Format("{0}への\r\nエクスポートが完了しました。", txFullPath);
                    MessageBox.Show(temp, "エクスポート完了通知",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (System.Exception)
                {
                    // Any exception in writing gives this message, and bytes already written stay
                    // in the file.
                    temp = string.Format("{0}への\r\nエクスポートが失敗しました。", txFullPath);
                    MessageBox.Show(temp, "エクスポートエラー通知",
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }
            // 
            if (bw1 != null)
            {
                bw1.Close();  // BinaryWriter
            }
            if (st1 != null)
            {
                st1.Close();  // FileStream
            }
        }
        // 「登録ドキュメントファイル検査」
        private void meDocFilesUpdate_Click(object sender, EventArgs e)
        {
            // WriteIndex is called before WriteMap. No result is checked and no message is shown.
            df.WriteIndex();
            df.WriteMap();
        }
    }
}

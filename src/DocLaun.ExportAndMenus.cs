/*
 * Holds the main form's handlers that export the association, transfer-folder, extension-family
 * and group tables to CSV, open a transfer folder, show the notice log, register and launch
 * documents, and rebuild the shortcut and project drop-down menus. Each export asks for a path
 * with saveFileDialog1, creates the file, and writes a header and rows as Shift-JIS bytes through
 * a BinaryWriter. On failure it shows a message box, and it closes its streams after the try on
 * every path. Launching goes through DocStart, which looks up the registered path with
 * df.ReadMasterFilrPath and either starts it through Process or passes it to ProgStart.
 * ShortcutSetup and ProjectSetup rebuild their menus from m_ShcMng and m_ProjMng, and the dialog
 * handlers call them whenever a dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DocLaunCS.Properties;
using NobFileAccLib;

namespace DocLaunCS // Ver1.24対応
{
    //------------------------------------------------------------------
    // DocLaunメイン画面
    //------------------------------------------------------------------
    public partial class DocLaun : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes every extension association in m_Refdata to a CSV the user picks, emitting four
        /// rows per extension numbered 1 to 4, one for each slot of m_refitem. The header row is
        /// written just before slot 1 of each extension, so 3 extensions give 3 header rows and 12
        /// data rows. Window-size code 0, 1 or 2 becomes the normal, minimised or maximised label,
        /// and any other value becomes '?'.
        /// </summary>
        private void meRefExport_Click(object sender, EventArgs e)
        {
            int cnt, i, j;
            List<CRefItem> refs = null;
            string csvpath = "";
            string s = "";
            string str = "";
            DialogResult ret;
            FileStream fs = null;
            BinaryWriter bw = null;
            Byte[] bytes;
            string ReftTitle = "\"◆拡張子\",\"No\",\"関連付名\",\"起動プログラムパス名\",\"パラメータ\",\"作業フォルダ\",\"アイコン\",\"窓サイズ\"" + "\r\n";
            string ReftLine = "";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "登録されている【拡張子関連付け】のエクスポート";
            saveFileDialog1.FileName = "登録関連付け.csv";
            saveFileDialog1.Filter = "テキストファイル(*.csv)|*.csv|全て(*.*)|*.*";
            // Cancelling leaves fs and bw null, so the closing lines at the end of the method do
            // nothing.
            ret = this.saveFileDialog1.ShowDialog();
            if (ret == DialogResult.OK)
            {
                csvpath = this.saveFileDialog1.FileName;

                try
                {
                    // FileMode.Create truncates an existing file; OverwritePrompt has already
                    // asked the user before this point.
                    fs = new FileStream(csvpath, FileMode.Create);
                    bw = new BinaryWriter(fs);
                    refs = m_Refdata.Item_s;
                    // The row count comes from m_Refdata.Count while rows are read through refs,
                    // so both must describe the same list or indexing throws into the catch.
                    cnt = m_Refdata.Count;
                    for (i = 0; i < cnt; i++)
                    {
                        ReftLine = "";
                        // All four slots are written whether filled or not, so an unused slot
                        // still yields a row carrying whatever values it holds.
                        for (j = 0; j < 4; j++)
                        {
                            // Only the parameter column has embedded quotes doubled for CSV, e.g.
                            // a "b" becomes a ""b"" inside its quoted field; the other text
                            // columns are written as they stand.
                            s = refs[i].m_refitem[j].toolpara.Replace("\"", "\"\"");
                            switch (refs[i].m_refitem[j].toolsize)
                            {
                                case 0: str = "通常"; break;
                                case 1: str = "最小化"; break;
                                case 2: str = "最大化"; break;
                                default: str = "?"; break;
                            }
                            // Column order is extension, slot number, association name, program
                            // path, parameters, working folder, icon, size label; the slot number
                            // and size label are the unquoted columns.
                            ReftLine = String.Format("\"{0}\",{1},\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",{7}" + "\r\n",
                                                refs[i].m_ext, j + 1,
                                                refs[i].m_refitem[j].refname,
                                                refs[i].m_refitem[j].toolpath,
                                                s,
                                                refs[i].m_refitem[j].tooldir,
                                                refs[i].m_refitem[j].toolicon,
                                                str
                            );
                            if (j == 0)
                            {
                                // Placed inside the slot loop at j == 0, so the header repeats
                                // once per extension rather than once per file.
                                bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(ReftTitle);
                                bw.Write(bytes);
                            }
                            bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(ReftLine);
                            bw.Write(bytes);
                        }
                    }
                }
                catch (Exception /*ex*/)
                {
                    // An exception part way through leaves the rows already written in the file;
                    // the user only sees this message.
                    str = String.Format("{0}への\r\nエクスポートが失敗しました。", csvpath);
                    MessageBox.Show(str, "エクスポートエラー通知", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Closing sits outside the try so it runs after success, failure and cancel alike; the
            // writer is closed before the stream it wraps.
            if (bw != null) bw.Close();
            if (fs != null) fs.Close();
        }

        /// <summary>
        /// Exports the transfer-destination slots SendInfo[0] to SendInfo[99] under one header, one
        /// row per slot numbered by its index. A slot holds name and folder separated by '|', and
        /// these become the two quoted columns. An empty slot, or one without '|', is written as
        /// the number and two empty columns, e.g. 7,,.
        /// </summary>
        private void meSendExport_Click(object sender, EventArgs e)
        {
            int i;
            string csvpath = "";
            string str = "";
            DialogResult ret;
            FileStream fs = null;
            BinaryWriter bw = null;
            Byte[] bytes;
            string SendTitle = "\"No\",\"転送先名\",\"転送先フォルダパス名\"" + "\r\n";
            string SendLine = "";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "登録されている【転送先フォルダ名】のエクスポート";
            saveFileDialog1.FileName = "登録転送先.csv";
            saveFileDialog1.Filter = "テキストファイル(*.csv)|*.csv|全て(*.*)|*.*";
            ret = this.saveFileDialog1.ShowDialog();
            if (ret == DialogResult.OK)
            {
                csvpath = this.saveFileDialog1.FileName;

                try
                {
                    fs = new FileStream(csvpath, FileMode.Create);
                    bw = new BinaryWriter(fs);
                    bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(SendTitle);
                    bw.Write(bytes);
                    // A null slot throws at Length, which ends the export through the catch with
                    // the rows so far already written.
                    for (i = 0; i < 100; i++)
                    {
                        if (SendInfo[i].Length > 0)
                        {
                            string[] sendparts = SendInfo[i].Split('|');
                            // Parts after the second are ignored here, so A|C:\x|extra exports as
                            // A and C:\x.
                            if (sendparts.Length >= 2) 
                                SendLine = String.Format("{0},\"{1}\",\"{2}\"" + "\r\n", i, sendparts[0], sendparts[1]);
                            else 
                                SendLine = String.Format("{0},,\r\n", i);
                        }
                        else SendLine = String.Format("{0},,\r\n", i);
                        bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(SendLine);
                        bw.Write(bytes);
                    }
                }
                catch (Exception /*ex*/)
                {
                    str = String.Format("{0}への\r\nエクスポートが失敗しました。", csvpath);
                    MessageBox.Show(str, "エクスポートエラー通知", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (bw != null) bw.Close();
            if (fs != null) fs.Close();
        }

        /// <summary>
        /// Exports ExtInfo[0] to ExtInfo[99] under one header, each slot split by ExtSplit into a
        /// family name and a '/'-joined extension list. extfly and extline are reused across rows,
        /// but ExtSplit assigns both on every path, so no value carries over from the previous
        /// slot.
        /// </summary>
        private void meExtExport_Click(object sender, EventArgs e)
        {
            int i;
            string csvpath = "";
            string extline = "";
            string extfly = "";
            string str = "";
            DialogResult ret;
            FileStream fs = null;
            BinaryWriter bw = null;
            Byte[] bytes;
            string ExtTitle = "\"No\",\"拡張子ファミリー名\",\"拡張子 or 拡張子列\"" + "\r\n";
            string ExtLine = "";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "登録されている【拡張子ファミリー名】のエクスポート";
            saveFileDialog1.FileName = "登録拡張子.csv";
            saveFileDialog1.Filter = "テキストファイル(*.csv)|*.csv|全て(*.*)|*.*";
            ret = this.saveFileDialog1.ShowDialog();
            if (ret == DialogResult.OK)
            {
                csvpath = this.saveFileDialog1.FileName;

                try
                {
                    fs = new FileStream(csvpath, FileMode.Create);
                    bw = new BinaryWriter(fs);
                    bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(ExtTitle);
                    bw.Write(bytes);
                    for (i = 0; i < 100; i++)
                    {
                        // Example: the slot ' Docs / .doc //.txt ' becomes the row
                        // 3,"Docs",".doc/.txt" when it sits at index 3.
                        ExtSplit(ExtInfo[i], ref extfly, ref extline);
                        ExtLine = String.Format("{0},\"{1}\",\"{2}\"" + "\r\n", i, extfly, extline);
                        bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(ExtLine);
                        bw.Write(bytes);
                    }
                }
                catch (Exception /*ex*/)
                {
                    str = String.Format("{0}への\r\nエクスポートが失敗しました。", csvpath);
                    MessageBox.Show(str, "エクスポートエラー通知", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (bw != null) bw.Close();
            if (fs != null) fs.Close();
        }

        /// <summary>
        /// Treats the first '/'-separated part as the family name and the rest as extensions,
        /// trimming each part and dropping empty extension parts. Example: ' Docs / .doc //.txt '
        /// gives name Docs and list .doc/.txt. Text without any '/' gives the trimmed name and an
        /// empty list. A null Ext throws at Split, which the calling export reports through its
        /// catch.
        /// </summary>
        private void ExtSplit(string Ext, ref string ExtLineName, ref string ExtLine)
        {
            int i, end;
            string[] extparts = Ext.Split('/');
            end = extparts.Length;
            if (end >= 2)
            {
                extparts[0] = extparts[0].Trim();
                ExtLineName = extparts[0];
                ExtLine = "";
                for (i = 1; i < end; i++)
                {
                    extparts[i] = extparts[i].Trim();
                    if (extparts[i] != "")
                    {
                        // The separator is added only between kept parts, so the list never starts
                        // or ends with '/' even when empty parts were dropped.
                        if (ExtLine.Length != 0) ExtLine = ExtLine + "/";
                        ExtLine = ExtLine + extparts[i];
                    }
                }
            }
            else if (end == 1)
            {
                extparts[0] = extparts[0].Trim();
                ExtLineName = extparts[0];
                ExtLine = "";
            }
            else
            {
                ExtLineName = "";
                ExtLine = "";
            }
        }

        /// <summary>
        /// Exports the names GroupInfo[0] to GroupInfo[99] under a header, one row per slot, and
        /// names the default file and dialog title after the current page's group from
        /// DocLaunCfgs.GrpName.
        /// </summary>
        private void meGroupExport_Click(object sender, EventArgs e)
        {
            int i;
            string csvpath = "";
            string str = "";
            DialogResult ret;
            FileStream fs = null;
            BinaryWriter bw = null;
            Byte[] bytes;
            string GrpTitle = "\"No\",\"グループ名\"" + "\r\n";
            string GrpLine = "";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = String.Format("登録されているグループ【{0}】のエクスポート", DocLaunCfgs.GrpName[m_CurGrpPage]);
            // m_CurGrpPage has to be a valid index into GrpName, or this throws before the dialog
            // opens.
            saveFileDialog1.FileName = String.Format("{0}.csv",DocLaunCfgs.GrpName[m_CurGrpPage]);
            saveFileDialog1.Filter = "テキストファイル(*.csv)|*.csv|全て(*.*)|*.*";
            ret = this.saveFileDialog1.ShowDialog();
            if (ret == DialogResult.OK)
            {
                csvpath = this.saveFileDialog1.FileName;

                try
                {
                    fs = new FileStream(csvpath, FileMode.Create);
                    bw = new BinaryWriter(fs);                    
                    bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(GrpTitle);
                    bw.Write(bytes);
                    for (i = 0; i < 100; i++)
                    {
                        // Names are quoted as they stand; a null or empty slot formats as an empty
                        // quoted field, e.g. 5,"".
                        GrpLine = String.Format("{0},\"{1}\"" + "\r\n", i, GroupInfo[i]);
                        bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(GrpLine);
                        bw.Write(bytes);
                    }
                }
                catch (Exception /*ex*/)
                {
                    str = String.Format("{0}への\r\nエクスポートが失敗しました。", csvpath);
                    MessageBox.Show(str, "エクスポートエラー通知", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (bw != null) bw.Close();
            if (fs != null) fs.Close();
        }

        /// <summary>
        /// Opens the destination folder currently shown in cbToolSendTo, whose text is read as a
        /// two-digit slot number at its start, e.g. '07 name' selects SendInfo[7]. Text shorter
        /// than two characters, or not numeric, throws from Substring or Convert.ToInt32.
        /// </summary>
        private void meOpenSendFolder_Click(object sender, EventArgs e)
        {
            int num;
            string str = "";
            string s;

            num = Convert.ToInt32(cbToolSendTo.Text.Substring(0, 2));
            // Text beginning with -1 converts to -1 and takes the no-destination branch; values 0
            // to 99 index SendInfo.
            if (num >= 0 && num < 100)
            {
                string[] sendparts = SendInfo[num].Split('|');
                // Exactly two parts are required, so a value holding a second '|' is reported as
                // broken, unlike the export, which accepts extra parts.
                if (sendparts.Length == 2)
                {
                    s = sendparts[1];
                    // Directory.Exists is false both for a missing folder and for one that cannot
                    // be reached, and both give the same warning.
                    if (Directory.Exists(s))
                    {
                        StartOpenFolder(s);
                    }
                    else
                    {
                        str = "指定の転送先フォルダーにアクセスできません。";
                        MessageBox.Show(str, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    str = "転送先情報が壊れています。";
                    MessageBox.Show(str, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                str = "特定の転送先フォルダが指定されていません。";
                MessageBox.Show(str, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the whole notice log m_filelog from the program folder m_selfpath and decodes it
        /// as Shift-JIS. It shows the text in CRxMsgDlg with RxErrorCode 2, and stores the dialog's
        /// final position in DocLaunCfgs so the next opening reuses it. A missing file gives an
        /// information message instead.
        /// </summary>
        private void meNoticeLog_Click(object sender, EventArgs e)
        {
            string s = "";
            string fileName = m_selfpath + @"\" + m_filelog;
            FileStream fs = null;
            BinaryReader br = null;
            byte[] bData = null;
            long filesize;
            if (File.Exists(fileName))
            {
                try
                {
                    // This constructor opens with read-write access, so a read-only or locked log
                    // raises an exception that the empty catch below passes over without any
                    // message.
                    fs = new FileStream(fileName, FileMode.Open);                    
                    filesize = fs.Length;
                    br = new BinaryReader(fs);
                    // The length is cast to int for ReadBytes and GetString, which limits the read
                    // to what fits in an int.
                    bData = br.ReadBytes((int)filesize);
                    s = System.Text.Encoding.GetEncoding("shift-jis").GetString(bData, 0, (int)filesize);
                    // Both objects are closed and set to null before the modal dialog, so the file
                    // is not held open while it is shown and the final close lines skip them.
                    br.Close();
                    br = null;
                    fs.Close();
                    fs = null;
                    CRxMsgDlg dlg = new CRxMsgDlg();
                    dlg.pfm = this;
                    dlg.RxDataMessage = s;
                    dlg.RxErrorCode = 2;
                    dlg.DlgTop = DocLaunCfgs.CRxMsgDlgTop;
                    dlg.DlgLeft = DocLaunCfgs.CRxMsgDlgLeft;
                    dlg.ShowDialog();
                    // The dialog may have been moved, so its position is copied back and reused at
                    // the next opening.
                    DocLaunCfgs.CRxMsgDlgTop = dlg.DlgTop;
                    DocLaunCfgs.CRxMsgDlgLeft = dlg.DlgLeft;
                }
                catch (Exception /*ex*/)
                {
                }
            }
            else
            {
                s = "通知ログファイルはまだ作られていません。\r\n";
                s += "通知により受信メッセージが表示され、閉じられるときに通知ログは記述されます。";
                MessageBox.Show(s, "報告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // These only find non-null objects when an exception occurred before the explicit
            // close inside the try.
            if (br != null) br.Close();
            if (fs != null) fs.Close();
        }

        /// <summary>
        /// Registers each selected row's document again into group 0 of the current page, copying
        /// the row's comment column, sub-item 4, onto the new record. The row's first column is
        /// read as its registration number. Rows are walked from the last selected index to the
        /// first.
        /// </summary>
        private void meAddRegist_Click(object sender, EventArgs e)
        {
            // Item 2 of clGroupBox, the first group row after the two fixed entries, decides by
            // its check whether newly added items appear in the current view.
            int GrpIndex = 2;  // 固定付加設定 1つ目
            int i, lvItemIndex, ret, docno;
            string lvtext, filepath = "";
            int cnt = 0;
            string str = "";
            string s = "";
            bool direxist, fileexist;
            bool overflg = false;

            structLISTINF info = new structLISTINF(-1);
            int lvcnt = lvDocView.SelectedIndices.Count;
            if (lvcnt > 0)
            {
                for (i = lvcnt - 1; i >= 0; i--)
                {
                    lvItemIndex = lvDocView.SelectedIndices[i];
                    lvtext = lvDocView.Items[lvItemIndex].SubItems[0].Text;
                    docno = Convert.ToInt32(lvtext);
                    // The code treats result 0 as a folder and 1 as a file and requires that kind
                    // to exist. Any other case is reported and skipped, and the skipped row is
                    // later counted among those not added.
                    ret = df.ReadMasterFilrPath(docno, ref filepath);
                    direxist = Directory.Exists(filepath);
                    fileexist = File.Exists(filepath);
                    if (!((ret == 0 && direxist == true) || (ret == 1 && fileexist == true)))
                    {
                        str = "下記ドキュメントファイルにアクセスできません。削除された可能性があります。\r\n";
                        str += String.Format("[{0}]", filepath);
                        MessageBox.Show(str, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }
                    // AddMaster fills info with the new record; 0 means added and -2 marks the
                    // registration limit. Any other result only counts as not added, and the loop
                    // carries on with the next row.
                    ret = df.AddMaster(m_CurGrpPage, 0, filepath, direxist, ref info);
                    if (ret == 0)
                    {
                        info.Comment = lvDocView.Items[lvItemIndex].SubItems[4].Text;
                        // Writes the copied comment to the record number AddMaster has just
                        // returned in info.RegNum.
                        ret = df.UpdateMasterEX(info.RegNum, false, 0, 0, true, info.Comment, false, "");
                        cnt++;
                        if (clGroupBox.GetItemChecked(GrpIndex))
                        {
                            AddListView(0, info);
                        }
                    }
                    else if (ret == -2)
                    {
                        overflg = true;
                    }
                }
                if (cnt > 0)
                {
                    // Example: with 5 rows selected and 3 added, the report says 3 were added and
                    // 2 were not found or already in the group.
                    str = String.Format("「00:未設定」グループに {0:d} 件の ドキュメントを追加登録しました。\r\n", cnt);
                }
                else str = "";
                if (lvcnt > cnt)
                {
                    str += String.Format("{0:d} 件の ドキュメントは見つからないか、すでに「00:未設定」グループに登録されていました。", (lvcnt - cnt));
                }
                // When nothing was added, only the second sentence is shown, because str was reset
                // to empty above.
                MessageBox.Show(str, "完了・報告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The limit warning comes as a separate box after the summary, so the user sees
                // both.
                if (overflg)
                {
                    s = "ドキュメントの登録可能件数をオーバーしました。\r\n登録できなかったファイルがあります。";
                    MessageBox.Show(s, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                str = "追加登録すべきドキュメントが選択されていません。";
                MessageBox.Show(str, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
             
        //
        //  ドキュメント起動　左or右クリック
        //
        private void btOpenItem1_MouseDown(object sender, MouseEventArgs e)
        {
            // Each of the four buttons passes its own number, 1 to 4. A left press opens through
            // ProcOpenItemN and a right press through ToolStart; other mouse buttons do nothing.
            if (e.Button == MouseButtons.Left) ProcOpenItemN(1);
            if (e.Button == MouseButtons.Right) ToolStart(1);
        }
        private void btOpenItem2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ProcOpenItemN(2);
            if (e.Button == MouseButtons.Right) ToolStart(2);
        }
        private void btOpenItem3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ProcOpenItemN(3);
            if (e.Button == MouseButtons.Right) ToolStart(3);
        }
        private void btOpenItem4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ProcOpenItemN(4);
            if (e.Button == MouseButtons.Right) ToolStart(4);
        }

        //
        //  ドキュメント新規登録
        //
        private int AddDocument(int gpag, int gnum, string[] paths)
        {
            // Registers each path into group gnum of page gpag, refreshes the view, selects the
            // new rows and records their numbers in m_NewRegNums, returning how many were added. A
            // path counts as a folder when Directory.Exists is true, otherwise as a file. A path
            // the code's comment describes as already registered (result 1) is also added to group
            // 0 when gnum is not 0, but is not counted as new.
            int i, j, num;
            bool overflg = false;
            num = paths.GetLength(0);
            // Sized to the number of paths, the most that could be added; only the first c entries
            // are filled.
            int[] regnum = new int[num];
            int c = 0;
            for (i = 0; i < num; i++)
            {
                bool btAttr = Directory.Exists(paths[i]);
                structLISTINF info = new structLISTINF(-1);
                int ret = df.AddMaster(gpag, gnum, paths[i], btAttr, ref info);
                if (ret == 0)
                {
                    regnum[c] = info.RegNum;
                    c++;
                    continue;
                }
                if (ret == 1)
                {
                    if (gnum != 0)
                    {
                        //
                        // 登録済でも「00:未設定」グループには追加登録する
                        //
                        ret = df.AddMaster(gpag, 0, paths[i], btAttr, ref info);
                    }
                    continue;
                }
                if (ret == -2)
                {
                    overflg = true;
                    // The loop stops at the limit, so paths after the one that hit it are never
                    // tried, and the warning below tells the user.
                    break;
                }
            }
            if (overflg)
            {
                string s = "ドキュメントの登録可能件数をオーバーしました。\r\n登録できなかったファイルがあります。";
                MessageBox.Show(s, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The view is refreshed before selecting, so the new rows exist; a new row the current
            // filter hides is not found and stays unselected.
            FilterView();
            lvDocView.Focus();
            int tmax = lvDocView.Items.Count;
            for (i = 0; i < c; i++)
            {
                for (j = 0; j < tmax; j++)
                {
                    if (regnum[i] == Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text))
                    {
                        lvDocView.Items[j].Selected = true;
                        break;
                    }
                }
            }
            // Replaced on every call, so a call that adds nothing leaves an empty array and count
            // 0.
            m_NewRegCount = c;
            m_NewRegNums = new int[m_NewRegCount];
            for (i = 0; i < m_NewRegCount; i++)
            {
                m_NewRegNums[i] = regnum[i];
            }
            return c;
        }

        private void meDocAddNew_Click(object sender, EventArgs e)
        {
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "すべてのファイル(*.*)|*.*";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ReadOnlyChecked = true;
            openFileDialog1.Title = "ドキュメントの新規登録";
            DialogResult ret = this.openFileDialog1.ShowDialog();
            // Multiselect is on, so all chosen paths go to AddDocumentGroups at once.
            if (ret == DialogResult.OK && openFileDialog1.FileNames.GetLength(0) > 0)
            {
                AddDocumentGroups(openFileDialog1.FileNames);
            }
        }

        private void DocLaun_KeyDown(object sender, KeyEventArgs e)
        {
            // A flag is set only when its key is held in this event, and KeyUp clears it only when
            // the key is released, so each flag follows the current state of Ctrl, Alt and Shift.
            if (e.Control) m_CtrlKey = e.Control;
            if (e.Alt) m_AltKey = e.Alt;
            if (e.Shift) m_ShiftKey = e.Shift;
        }

        private void DocLaun_KeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Control) m_CtrlKey = e.Control;
            if (!e.Alt) m_AltKey = e.Alt;
            if (!e.Shift) m_ShiftKey = e.Shift;
        }

        //
        // ドキュメントの起動には class Process を使用する
        //
        public int DocStart(int RegDocNum, int ToolNum)
        {
            // Returns 0 on success, -10 if Process.Start throws, and -11 if the registered path is
            // not an existing folder (code 0) or file (code 1). For any ToolNum other than 0 it
            // returns ProgStart's result instead. ToolNum 0 starts the path itself; other values
            // pass the path to ProgStart with its extension, or with '\\' for a folder.
            int ret = 0;
            int btAttr;
            string path = "";
            if (ToolNum == 0)
            {
                btAttr = df.ReadMasterFilrPath(RegDocNum, ref path);
                if ((btAttr == 0 && Directory.Exists(path)) || (btAttr == 1 && File.Exists(path)))
                {
                    Process pd = new Process();
                    pd.StartInfo.FileName = path;
                    try
                    {
                        pd.Start();
                    }
                    catch (Exception /*ex*/)
                    {
                        // A 1200 Hz beep for 120 ms is the only immediate signal of a failed
                        // start; callers get -10.
                        Console.Beep(1200, 120);
                        ret = -10;
                    }
                    // Dispose releases only this Process object; a program that did start keeps
                    // running.
                    pd.Dispose();
                }
                else ret = -11;    // ドキュメントファイルがアクセスできない。
            }
            else
            {
                structSPLITPATH childinfo = new structSPLITPATH();
                btAttr = df.ReadMasterFilrPath(RegDocNum, ref path);
                if ((btAttr == 0 && Directory.Exists(path)) || (btAttr == 1 && File.Exists(path)))
                {
                    childinfo.Path = path;
                    // Ext is read after SplitPath has run on the struct; for folders it is
                    // replaced with '\\' just below.
                    df.SplitPath(ref childinfo);
                    string cExt = childinfo.Ext;
                    if (btAttr == 0) cExt = "\\";
                    ret = ProgStart(ToolNum, cExt, path);
                }
                else ret = -11;    // ドキュメントファイルがアクセスできない。
            }
            return ret;
        }

        //
        // 右クリックで指定のドキュメントを開いてから終了する機能 Ver1.21対応
        //
        private void meExit_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press first launches the configured end document, when its tool number is 0
            // to 4, and then exits through the normal menu item. DocStart's result is ignored, so
            // the exit happens even if the launch failed.
            if (e.Button == MouseButtons.Right)
            {
                if (DocLaunCfgs.EndToolNum >= 0 && DocLaunCfgs.EndToolNum <= 4)
                {
                    DocStart(DocLaunCfgs.EndDocNum, DocLaunCfgs.EndToolNum);
                }
                meExit.PerformClick();
            }
        }

        private void btStartDoc_Click(object sender, EventArgs e)
        {
            // Tool numbers outside 0 to 4 disable the start document entirely.
            if (DocLaunCfgs.StartToolNum >= 0 && DocLaunCfgs.StartToolNum <= 4)
            {
                DocStart(DocLaunCfgs.StartDocNum, DocLaunCfgs.StartToolNum);
            }
        }

        private void DocLaun_Shown(object sender, EventArgs e)
        {
            // Ver1.16 ライブラリのバージョンチェック
            NobFileAccLib.FileAccLib fal = new NobFileAccLib.FileAccLib();
            // Packs the library version as major*1000000 + minor*10000 + build*100, e.g. 1.24.3
            // gives 1240300, which is compared with m_FileAccLibVersion packed the same way.
            int ver1 = 0, ver2 = 0, ver3 = 0;
            fal.GetVersion(ref ver1, ref ver2, ref ver3);
            int ver = ver1 * 1000000 + ver2 * 10000 + ver3 * 100;
            if (ver < m_FileAccLibVersion)
            {
                string str = String.Format("使用ライブラリ「 NobFileAccLib.dll 」のバージョンが最新ではありません。... Ver{0:d}.{1:d2}.{2:d}" + "\r\n\r\n", ver1, ver2, ver3);
                str += "書庫ファイル同梱の「 NobFileAccLib.dll 」をインストールフォルダに上書きコピーして、       \r\n";
                // Unpacks the required version for the message, e.g. 1240300 gives 1, then
                // 240300/10000 = 24, then 300/100 = 3; the minor part is shown with two digits, as
                // in 1.05.
                ver1 = m_FileAccLibVersion / 1000000;
                ver2 = (m_FileAccLibVersion - ver1 * 1000000) / 10000;
                ver3 = (m_FileAccLibVersion - (ver1 * 1000000 + ver2 * 10000)) / 100;
                str += String.Format("Ver{0:d}.{1:d2}.{2:d} 以降のバージョンへ更新してください。", ver1, ver2, ver3);
                MessageBox.Show(str, "ライブラリ・バージョン情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning here skips the automatic start-document launch while the library is
                // older than required.
                return;
            }
            if (m_CmdStartDocFlg) btStartDoc.PerformClick();
        }

        //
        //  ショートカット管理
        //
        private void meShortcutEdit_Click(object sender, EventArgs e)
        {
            // The dialog gets the shortcut manager and df and opens 64 pixels right of the form;
            // only an OK result rebuilds the menu.
            CShortcutDlg dlg = new CShortcutDlg();
            dlg.pfm = this;
            dlg.Mng = m_ShcMng;
            dlg.df = df;
            dlg.LeftPos = this.Left + 64;
            dlg.TopPos = this.Top;
            DialogResult bt = dlg.ShowDialog();
            if (bt == DialogResult.OK)
            {
                ShortcutSetup();
            }
        }
        private void ShortcutSetup(bool ReadFlg)
        {
            // With ReadFlg true, the shortcuts are reloaded from storage before the menu is
            // rebuilt.
            if (ReadFlg) m_ShcMng.ShortcutRead();
            ShortcutSetup();
        }
        private void ShortcutSetup()
        {
            // Rebuilds the shortcut drop-down: handlers are detached from the old items before the
            // list is cleared. Then one item per shortcut in m_ShcMng is added, labelled by
            // number, tool and name; e.g. Dno 12, Tno 3 gives '0012[3] name'.
            int i;
            int cmax = meToolShortcut.DropDownItems.Count;
            for (i = 0; i < cmax; i++)
            {
                // Removing with a new delegate works because delegates compare equal when target
                // and method match.
                meToolShortcut.DropDownItems[i].Click -= new System.EventHandler(this.Shoutcut_Handler);
            }
            meToolShortcut.DropDownItems.Clear();
            cmax = m_ShcMng.ShcCount;
            for (i = 0; i < cmax; i++)
            {
                CShortcutMng.structSHORTCUT data = new CShortcutMng.structSHORTCUT();
                data = m_ShcMng.GetShcData(i);
                meToolShortcut.DropDownItems.Add(String.Format("{0:d4}[{1:d1}] {2}", data.Dno, data.Tno, data.RegName));
                // After Clear, index i is the item just added, so handler and image land on the
                // right entry.
                meToolShortcut.DropDownItems[i].Click += new System.EventHandler(this.Shoutcut_Handler);

                //
                // 登録ドキュメントのファイル/フォルダにアクセスできなければ「 bad32 」アイコンに置き換える
                //
                string path = "";
                Icon ic = null;
                // Icon choice: an existing folder (code 0) gets fld_open16, an existing file (code
                // 1) gets its shell small icon, and anything missing or any other code gets bad32.
                int res = df.ReadMasterFilrPath(data.Dno, ref path);
                if (res == 0)
                {
                    if (Directory.Exists(path))
                    {
                        meToolShortcut.DropDownItems[i].Image = Resources.fld_open16;
                    }
                    else
                    {
                        // アクセスできないフォルダを検出 または 別ファイルに変えられた
                        meToolShortcut.DropDownItems[i].Image = Resources.bad32;
                    }
                }
                else if (res == 1)
                {
                    try
                    {
                        // ドキュメントアイコン取得
                        if (File.Exists(path))
                        {
                            SHFILEINFO shfinfo = new SHFILEINFO();
                            Win32.SHGetFileInfo(path, 0,
                                ref shfinfo,
                                (uint)Marshal.SizeOf(shfinfo),
                                Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
                            // The bitmap is a copy, so the handle from SHGetFileInfo is destroyed
                            // after it and no rebuild keeps an icon handle per file item.
                            ic = Icon.FromHandle(shfinfo.hIcon);
                            if (ic != null) meToolShortcut.DropDownItems[i].Image = ic.ToBitmap();
                            Win32.DestroyIcon(shfinfo.hIcon);
                        }
                        else
                        {
                            // アクセスできないファイルを検出 または 別フォルダに変えられた
                            meToolShortcut.DropDownItems[i].Image = Resources.bad32;
                        }
                    }
                    catch (Exception /*ex*/)
                    {
                        // Any exception from the shell call or the icon conversion also falls back
                        // to bad32 rather than breaking the rebuild.
                        meToolShortcut.DropDownItems[i].Image = Resources.bad32;
                    }
                }
                else
                {
                    meToolShortcut.DropDownItems[i].Image = Resources.bad32;
                }
            }
        }
        private void meAddShortcut_Click(object sender, EventArgs e)
        {
            CShortcutDlg dlg = new CShortcutDlg();
            CShortcutMng.structSHORTCUT data = new CShortcutMng.structSHORTCUT();
            dlg.pfm = this;
            dlg.Mng = m_ShcMng;
            int lvcnt = lvDocView.SelectedIndices.Count;
            if (lvcnt > 0)
            {
                // Only the first selected row is used: its number from column 0 and name from
                // column 3, with tool 0. With no selection, the dialog opens without a request.
                int lvitem = lvDocView.SelectedIndices[0];
                data.Dno = Convert.ToInt32(lvDocView.Items[lvitem].SubItems[0].Text);
                data.Tno = 0;
                data.RegName = lvDocView.Items[lvitem].SubItems[3].Text;
                dlg.ReqData = data;
                dlg.ReqFlg = true;
            }
            DialogResult bt = dlg.ShowDialog();
            if (bt == DialogResult.OK)
            {
                ShortcutSetup();
            }
        }
        private void meToolShortcut_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press on the shortcut menu opens the shortcut editor instead of the menu's
            // normal behaviour.
            if (e.Button == MouseButtons.Right)
            {
                //--- 右クリックでショートカット編集画面へ ---
                meShortcutEdit.PerformClick();
            }
        }

        //
        //  ドキュメント削除
        //
        private void meDelItemDocument_Click(object sender, EventArgs e)
        {
            // Document removal passes true for both flags to DelItemDocument, while the list-only
            // item below passes false for both.
            DelItemDocument(true, true);
        }
        private void meDelItemOnly_Click(object sender, EventArgs e)
        {
            DelItemDocument(false, false);
        }


        //
        //  プロジェクト管理
        //
        private void meProjectEdit_Click(object sender, EventArgs e)
        {
            // Collects the current filter as comma lists for the project dialog: the first three
            // characters of each checked group entry and the first two of each checked extension
            // entry. A checked ' -1' replaces the whole group list, and '00' does the same for
            // extensions; ' -2' entries are skipped. Example: checked ' 03 x' and ' 07 y' give '
            // 03, 07'.
            string grpsel = "";
            string extsel = "";
            // Trimming with this set removes the trailing comma left by the loops, plus any NUL
            // characters.
            char[] GdelimiterC = { ',', '\0' };

            // 現在フィルター内容の取得
            if (clGroupBox.CheckedItems.Count > 0)
            {
                foreach (string st in clGroupBox.CheckedItems)
                {
                    // Substring(0, 3) throws on an entry shorter than three characters, so entries
                    // are expected to start with a padded number.
                    if (st.Substring(0, 3) == " -1") // 全件表示
                    {
                        grpsel = " -1";
                        break;
                    }
                    if (st.Substring(0, 3) == " -2") // 検索フィルタ直接入力
                    {
                        continue;
                    }
                    grpsel = grpsel + st.Substring(0, 3) + ",";
                }
                grpsel = grpsel.TrimEnd(GdelimiterC);
            }
            if (clExtBox.CheckedItems.Count > 0)
            {
                foreach (string st in clExtBox.CheckedItems)
                {
                    if (st.Substring(0, 2) == "00") // 全件表示
                    {
                        extsel = "00";
                        break;
                    }
                    extsel = extsel + st.Substring(0, 2) + ",";
                }
                extsel = extsel.TrimEnd(GdelimiterC);
            }
            CProjectDlg dlg;
            DialogResult bt;
            dlg = new CProjectDlg();
            dlg.pfm = this;
            // The dialog opens 128 pixels right of the form and receives the current group page,
            // the filter lists and the project manager.
            dlg.LeftPos = this.Left + 128;
            dlg.TopPos = this.Top;
            dlg.GrpPag = m_CurGrpPage;
            dlg.ExtInfo = ExtInfo;
            dlg.GroupInfo = GroupInfo;
            dlg.CuExt = extsel;
            dlg.CuGroup = grpsel;
            dlg.Mng = m_ProjMng;
            bt = dlg.ShowDialog();
            // Only an OK result rebuilds the project menu from the manager.
            if (bt == DialogResult.OK) ProjectSetup();
        }
        //
        //  プロジェクト設定
        //
        private void ProjectSetup(bool ReadFlg)
        {
            // With ReadFlg true, the projects are reloaded from storage before the menu is
            // rebuilt.
            if (ReadFlg) m_ProjMng.ProjectRead();
            ProjectSetup();
        }
        private void ProjectSetup()
        {
            // Rebuilds the project drop-down the same way as the shortcut menu, detaching handlers
            // before clearing. Items are labelled with their index, e.g. index 3 gives '03: name',
            // and each is wired to Project_Handler.
            int i;
            int cmax = meToolProject.DropDownItems.Count;
            for (i = 0; i < cmax; i++)
            {
                meToolProject.DropDownItems[i].Click -= new System.EventHandler(this.Project_Handler);
            }
            meToolProject.DropDownItems.Clear();
            cmax = m_ProjMng.ProjCount;
            for (i = 0; i < cmax; i++)
            {
                CProjectMng.structPROJECT data = new CProjectMng.structPROJECT();
                data = m_ProjMng.GetProjData(i);
                meToolProject.DropDownItems.Add(String.Format("{0:d2}: {1}",i,data.ProjectName));
                meToolProject.DropDownItems[i].Click += new System.EventHandler(this.Project_Handler);
            }
        }
    }
}   //名前空間

/*
 * Part of the main launcher form: it loads the binary settings file, confirms closing, registers
 * dropped files into document groups, fills and filters the document list, removes registrations,
 * saves and loads the extension table, and starts selected documents either through the shell or
 * through a configured tool. Checks in clExtBox and clGroupBox flow through FilterView into
 * PickupGpView, which asks df for matching registrations and adds one row per match through
 * AddListView. Every row keeps its registration number as the text of column 0. The delete, open
 * and tool methods parse that text back to find the record in df. DocLaunCfgs, ExtInfo, GroupInfo
 * and m_CurGrpPage are state shared by all these steps.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;

namespace DocLaunCS
{
	public partial class DocLaun : System.Windows.Forms.Form
	{
        /// <summary>
        /// Reads the settings into DocLaunCfgs in a fixed binary order. The version number is taken
        /// from characters 10 to 12 of the leading header string; for example "012" gives 12, so
        /// every block gated up to version 12 is read and everything from 13 on is skipped. Fields
        /// in skipped blocks keep whatever values DocLaunCfgs already held. The read order is the
        /// file format: moving or dropping a read misaligns every value after it. If the file does
        /// not exist, nothing is read and no message is shown.
        /// </summary>
        private void CfgRead(string pathname)
        {
            FileStream fi = null;
            BinaryReader brdr = null;
            try
            {
                if (File.Exists(pathname))
                {
                    fi = new FileStream(pathname, FileMode.Open, FileAccess.Read);
                    brdr = new BinaryReader(fi);
                    string headdat = brdr.ReadString();
                    // A header shorter than 13 characters, or one with non-digits in that range,
                    // throws here and ends up in the catch, so nothing after the header is loaded.
                    int ver = Convert.ToInt32(headdat.Substring(10, 3));
                    DocLaunCfgs.left = brdr.ReadInt32();
                    DocLaunCfgs.top = brdr.ReadInt32();
                    DocLaunCfgs.width = brdr.ReadInt32();
                    DocLaunCfgs.height = brdr.ReadInt32();
                    DocLaunCfgs.no = brdr.ReadInt32();
                    DocLaunCfgs.group = brdr.ReadInt32();
                    DocLaunCfgs.ext = brdr.ReadInt32();
                    DocLaunCfgs.file = brdr.ReadInt32();
                    DocLaunCfgs.comment = brdr.ReadInt32();
                    DocLaunCfgs.folder = brdr.ReadInt32();
                    DocLaunCfgs.date = brdr.ReadInt32();
                    DocLaunCfgs.flgToMini = brdr.ReadBoolean();
                    DocLaunCfgs.flgExitDisp = brdr.ReadBoolean();
                    DocLaunCfgs.flgShowInTaskber = brdr.ReadBoolean();
                    DocLaunCfgs.TitleName = brdr.ReadString();
                    DocLaunCfgs.Cont1Distance = brdr.ReadInt32();
                    DocLaunCfgs.Cont2Distance = brdr.ReadInt32();
                    DocLaunCfgs.flgGroupBoxDisp = brdr.ReadBoolean();
                    if (ver >= 8)
                    {
                        DocLaunCfgs.flgGroupOnlyOne = brdr.ReadBoolean();
                        DocLaunCfgs.flgExtOnlyOne = brdr.ReadBoolean();
                    }
                    if (ver >= 9)
                    {
                        DocLaunCfgs.PortNum = brdr.ReadInt32();
                        DocLaunCfgs.flgMsgAccSw = brdr.ReadBoolean();
                        DocLaunCfgs.flgActionAccSw = brdr.ReadBoolean();
                    }
                    if (ver >= 10)
                    {
                        DocLaunCfgs.flgRxAccSw = brdr.ReadBoolean();
                    }
                    if (ver >= 11)
                    {
                        DocLaunCfgs.flgMsgTopSw = brdr.ReadBoolean();
                    }
                    if (ver >= 12)
                    {
                        DocLaunCfgs.MsgDlgTimerSw = brdr.ReadInt32();
                        DocLaunCfgs.MsgDlgTimerSecond = brdr.ReadInt32();
                    }
                    if (ver >= 13)
                    {
                        DocLaunCfgs.swExFileMg = brdr.ReadBoolean();
                        DocLaunCfgs.nameExFileMg = brdr.ReadString();
                        DocLaunCfgs.pathExFileMg = brdr.ReadString();
                        DocLaunCfgs.sizeExFileMg = brdr.ReadInt32();
                        DocLaunCfgs.swExEditor = brdr.ReadBoolean();
                        DocLaunCfgs.nameExEditor = brdr.ReadString();
                        DocLaunCfgs.pathExEditor = brdr.ReadString();
                        DocLaunCfgs.sizeExEditor = brdr.ReadInt32();
                    }
                    if (ver >= 14)
                    {
                        DocLaunCfgs.cntExitTimer = brdr.ReadInt32();
                    }
                    if (ver >= 15)
                    {
                        DocLaunCfgs.sizeSendLevelFile = brdr.ReadInt32();
                        DocLaunCfgs.sizeSendLevelFolder = brdr.ReadInt32();
                    }
                    if (ver >= 16)
                    {
                        DocLaunCfgs.widthSendTo = brdr.ReadInt32();
                    }
                    if (ver >= 17)
                    {
                        // Each stored message is read into CommMsg by index, so the loop count
                        // comes straight from the file.
                        DocLaunCfgs.CommStockLength = brdr.ReadInt32();
                        for (int i = 0; i < DocLaunCfgs.CommStockLength; i++)
                        {
                            DocLaunCfgs.CommMsg[i] = brdr.ReadString();
                        }
                    }
                    if (ver >= 18)
                    {
                        DocLaunCfgs.StartDocNum = brdr.ReadInt32();
                        DocLaunCfgs.StartToolNum = brdr.ReadInt32();
                        DocLaunCfgs.EndDocNum = brdr.ReadInt32();
                        DocLaunCfgs.EndToolNum = brdr.ReadInt32();
                    }
                    if (ver >= 19)
                    {
                        DocLaunCfgs.FlgDeleteDocument = brdr.ReadBoolean();
                        DocLaunCfgs.FlgDeleteReadonly = brdr.ReadBoolean();
                    }
                    if (ver >= 20)
                    {
                        DocLaunCfgs.addrNetGroup = brdr.ReadString();
                    }
                    if (ver >= 21)
                    {
                        DocLaunCfgs.swNetGroupEx = brdr.ReadBoolean();
                        DocLaunCfgs.addrNetGroupEx = brdr.ReadString();
                    }
                    if (ver >= 22)
                    {
                        DocLaunCfgs.GrpNameLength = brdr.ReadInt32();
                        for (int i = 0; i < DocLaunCfgs.GrpNameLength; i++)
                        {
                            DocLaunCfgs.GrpName[i] = brdr.ReadString();
                        }
                    }
                    if (ver >= 23)
                    {
                        DocLaunCfgs.GrpDefnumLength = brdr.ReadInt32();
                        for (int i = 0; i < DocLaunCfgs.GrpDefnumLength; i++)
                        {
                            DocLaunCfgs.GrpDefnum[i] = brdr.ReadInt32();
                        }
                    }
                    if (ver >= 24)
                    {
                        DocLaunCfgs.CRxMsgDlgTop = brdr.ReadInt32();
                        DocLaunCfgs.CRxMsgDlgLeft = brdr.ReadInt32();
                    }
                    if (ver >= 25)
                    {
                        DocLaunCfgs.FlgAddName = brdr.ReadBoolean();
                    }
                    // A header that differs from the one this build expects means the file came
                    // from an older layout; the notice tells the user that the new settings are
                    // still at their initial values.
                    if (DocLaunCfgs.head != headdat)
                    {
                        string stle = "環境ファイルが追加変更(バージョンアップ)されました。\r\n";
                        stle += "追加変更された箇所は初期状態になっています。\r\n環境設定を確認し必要に応じて再設定してください。";
                        MessageBox.Show(stle, "バージョンアップ お知らせメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (System.Exception)
            {
                string ste = "環境ファイル読み込み時でアクセスエラーが発生しました。";
                MessageBox.Show(ste, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The reader and stream are closed after the try/catch, so this runs on both the
            // success and the error path.
            if (brdr != null)
            {
                brdr.Close();
            }
            if (fi != null)
            {
                fi.Close();
            }
        }

        /// <summary>
        /// When m_flgClose is set, the handler does nothing and the close goes ahead. Otherwise the
        /// window is restored first, so that the Left and Top used to place the dialog belong to
        /// the visible form. After that, either the user is asked what to do or ExitProc runs
        /// directly.
        /// </summary>
        private void DocLaun_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!m_flgClose)
            {
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
                if (DocLaunCfgs.flgExitDisp)
                {
                    string msg = "DocLaunCS を終了しますか?\r\n\r\n[はい]     ......... 終了します。\r\n[いいえ]    ...... 最小化にします。\r\n[キャンセル] ... なにもしません。";
                    CNobMsgDlg dg = new CNobMsgDlg();
                    // cntExitTimer is handed to the dialog along with the form position; return 4
                    // is treated the same as "yes" and leads to ExitProc.
                    dg.SetupMsgDlg(Left, Top, "終了確認", msg, DocLaunCfgs.cntExitTimer, 2);
                    dg.ShowDialog();
                    int rtn = dg.GetReturn();
                    switch (rtn)
                    {
                        case 1:  /* はい  */
                            ExitProc();
                            break;
                        case 2:  /* いいえ */
                            // "No" minimizes the form and cancels the close, so the application
                            // stays running.
                            WindowState = FormWindowState.Minimized;
                            e.Cancel = true;
                            break;
                        case 3:  /* キャンセル */
                            e.Cancel = true;
                            break;
                        // Any return value outside 1 to 3 falls through to the automatic-exit case
                        // and exits.
                        default:
                        case 4:  /* 自動終了 */
                            ExitProc();
                            break;
                    }
                }
                else
                {
                    ExitProc();
                }
            }
        }

        /// <summary>
        /// Shows the registration dialog with the path of the registration file in the program
        /// folder and a reference to this form. After the dialog closes, RetDlg and flgDocLaunRgt
        /// decide whether df records the user registration.
        /// </summary>
        private void meUser_Click(object sender, System.EventArgs e)
        {
            CUsrRgtDlg dlgusrrgt = new CUsrRgtDlg();
            dlgusrrgt.pathrgt = m_selfpath + "\\" + m_filergt;
            dlgusrrgt.pfm = this;
            dlgusrrgt.ShowDialog();
            if ((RetDlg == 0) && (flgDocLaunRgt))
            {
                df.SetUsrRegist();
            }
        }

        private void meInsFolderOpen_Click(object sender, System.EventArgs e)
        {
            StartOpenFolder(m_selfpath);
        }

        /// <summary>
        /// Opens the program folder first and then runs the normal exit handler, so the folder
        /// window outlives this form.
        /// </summary>
        private void meInsFolderOpenExit_Click(object sender, System.EventArgs e)
        {
            StartOpenFolder(m_selfpath);
            meExit_Click(sender, e);
        }

        private void cmExit_Click(object sender, System.EventArgs e)
        {
            meExit_Click(sender, e);
        }

        private void cmResize_Click(object sender, System.EventArgs e)
        {
            if (WindowState != FormWindowState.Normal)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Only file drops are accepted, and as copies; any other data shows the no-drop cursor.
        /// </summary>
        private void lvDocView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Registers dropped paths into groups of the current page, based on the checked group
        /// items. With no check, the paths go to group 0. With one check, they go to that group, or
        /// to group 0 if the check is on group 0. With two or more checks, the user chooses target
        /// groups in a dialog, and the new registrations are selected afterward.
        /// </summary>
        private void AddDocumentGroups(string[] paths)
        {
            int regcnt = 0;
            // chknum is sized to the number of group items, so it can hold every checked group
            // that GetGroupChecked reports.
            int chkcnt = clGroupBox.Items.Count;
            int[] chknum = new int[chkcnt];
            int cnt = GetGroupChecked(ref chknum);

            if (cnt == 0)
            {
                regcnt = AddDocument(m_CurGrpPage, 0, paths);
            }
            else if (cnt == 1)
            {
                if (chknum[0] > 0)
                {
                    regcnt = AddDocument(m_CurGrpPage, chknum[0], paths);
                }
                else
                {
                    regcnt = AddDocument(m_CurGrpPage, 0, paths);
                }
            }
            else if (cnt >= 2)
            {
                CSelectGroupDlg dlg = new CSelectGroupDlg();
                string[] dlgstr = new string[cnt + 1];
                bool[] flg = new bool[cnt + 1];
                int cntdlg = 0;
                // Group 0 always comes first in the dialog. The loop below skips chknum values of
                // 0, so group 0 is never listed twice.
                dlgstr[cntdlg] = string.Format("{0:d3}:{1}", 0, GroupInfo[0]);
                flg[cntdlg] = false;
                cntdlg++;
                int i;
                for (i = 0; i < cnt; i++)
                {
                    if (chknum[i] > 0)
                    {
                        // The label shows the page-wide number, which is the group plus the page
                        // times 100. For example, group 5 on page 2 shows as "205:" followed by
                        // the group name.
                        dlgstr[cntdlg] = string.Format("{0:d3}:{1}", chknum[i] + m_CurGrpPage * 100, GroupInfo[chknum[i]]);
                        flg[cntdlg] = false;
                        cntdlg++;
                    }
                }
                dlg.LeftPos = Left + 52;
                dlg.TopPos = Top + 52;
                dlg.GroupCount = cntdlg;
                dlg.GroupMsg = dlgstr;
                // flg starts all false. The dialog is given this same array and sets the entries
                // the user picks, which the loop after OK reads.
                dlg.GroupCheck = flg;
                DialogResult drst = dlg.ShowDialog();
                if (drst == DialogResult.OK)
                {
                    List<int> newregs = new List<int>();
                    for (i = 0; i < cntdlg; i++)
                    {
                        if (flg[i])
                        {
                            int newgrpno = System.Convert.ToInt32(dlgstr[i].Substring(0, 3));
                            // The first three characters give the page-wide number back, and
                            // modulo 100 turns it into the group within the page: "205" becomes 5,
                            // and "000" stays 0.
                            newgrpno = newgrpno % 100;
                            regcnt = AddDocument(m_CurGrpPage, newgrpno, paths);
                            if (regcnt > 0)
                            {
                                // After each successful AddDocument, m_NewRegCount and
                                // m_NewRegNums hold the registration numbers it just created. They
                                // are copied here before the next call replaces them.
                                for (int j = 0; j < m_NewRegCount; j++)
                                {
                                    newregs.Add(m_NewRegNums[j]);
                                }
                            }
                        }
                    }
                    // Each new registration number is matched against column 0 of the rows, and
                    // the matching row is selected so the user can see what was added.
                    int itmcnt = lvDocView.Items.Count;
                    foreach (int r in newregs)
                    {
                        for (int j = 0; j < itmcnt; j++)
                        {
                            if (r == System.Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text))
                            {
                                lvDocView.Items[j].Selected = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void lvDocView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Int32 key;
            // Bit 4 of KeyState is the Shift key. After the files are added, holding Shift during
            // the drop also runs the edit menu item.
            key = e.KeyState & 4;
            string[] FilePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (FilePaths.GetLength(0) > 0)
            {
                AddDocumentGroups(FilePaths);
                if (key != 0)
                {
                    meAttEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Checks extension item 0, clears every group check, checks the group item at index 2 and
        /// reloads the list with that filter.
        /// </summary>
        private void SetGroupZero()
        {
            clExtBox.SetItemCheckState(0, CheckState.Checked);
            clGroupBox.ClearSelected();
            CheckListClear(clGroupBox);
            clGroupBox.SetItemChecked(2, true);
            FilterView();
        }

        /// <summary>
        /// Rebuilds the extension check list from the 100 ExtInfo entries. Each entry is split on
        /// '/', with the display name first. Entries with no '/' are left out, so list positions
        /// can differ from entry numbers. That is why each label starts with the two-digit entry
        /// number; for example, entry 3 "Text/txt" shows as "03:Text". Entry 0 is added already
        /// checked.
        /// </summary>
        public void SetupExt()
        {
            int i;
            string[] tmp;
            string src;
            clExtBox.Items.Clear();
            for (i = 0; i < 100; i++)
            {
                src = ExtInfo[i];
                tmp = src.Split(new char[] { '/' });
                if (tmp.Length >= 2)
                {
                    if (i == 0)
                    {
                        clExtBox.Items.Add(string.Format("{0:d2}:", i) + tmp[0], true);
                    }
                    else
                    {
                        clExtBox.Items.Add(string.Format("{0:d2}:", i) + tmp[0]);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the list and fills it with the registrations that df returns for the given groups
        /// on the current page. A null exts means no extension filter; otherwise exts is passed on
        /// to df.
        /// </summary>
        public void PickupGpView(int gcnt, int[] groups, string exts)
        {
            int i, cnt;
            int tcnt = 0;
            // df writes the matching registration numbers into this 4000-slot buffer and returns
            // how many it wrote.
            int[] regs = new int[4000];
            Cursor = Cursors.WaitCursor;
            lvDocView.Items.Clear();
            lvDocView.BeginUpdate();
            laStaCurrentStatus.Text = "登録ドキュメント検出中";
            // DoEvents lets the status text repaint before the search, which can be long.
            Application.DoEvents();
            if (exts == null)
            {
                cnt = df.PickupGpReg(m_CurGrpPage, gcnt, groups, ref regs);
            }
            else
            {
                cnt = df.PickupGpReg(m_CurGrpPage, gcnt, groups, exts, ref regs);
            }
            for (i = 0; i < cnt; i++)
            {
                int sta = 0;
                // A value of 10000 or more carries a flag. The flag is removed from the number and
                // passed on as sta 1, so 10023 becomes registration 23 with a "?" group label.
                if (regs[i] >= 10000)
                {
                    regs[i] -= 10000;
                    sta = 1;
                }
                structLISTINF smaster = new structLISTINF(regs[i]);
                int stat = df.PickupMaster(ref smaster);
                // A row is counted only when df finds the master record (status 0) and AddListView
                // accepts it for the current page.
                if ((stat == 0) && (AddListView(sta, smaster)))
                {
                    tcnt++;
                    // The status text and DoEvents run only every 30 added rows, which keeps the
                    // UI responsive without repainting for each row.
                    if ((tcnt % 30) == 0)
                    {
                        laStaCurrentStatus.Text = string.Format("検出件数: {0}/{1}件", tcnt, cnt);
                        Application.DoEvents();
                    }
                }
            }
            // Each assignment of ListViewItemSorter re-sorts the list; the last one, on column 1,
            // decides the order shown.
            lvDocView.ListViewItemSorter = new ListViewItemComparer(4);
            lvDocView.ListViewItemSorter = new ListViewItemComparer(3);
            lvDocView.ListViewItemSorter = new ListViewItemComparer(2);
            lvDocView.ListViewItemSorter = new ListViewItemComparer(1);
            laStaCurrentStatus.Text = string.Format("表示: {0}件 / {1}件中", tcnt, df.GetTotalCount());
            lvDocView.EndUpdate();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds one row for a record on the current group page and returns true; records from other
        /// pages are ignored and it returns false. Columns in order: four-digit registration
        /// number, group label, extension, file name, comment, drive plus folder, date.
        /// </summary>
        public bool AddListView(int sta, structLISTINF inf)
        {
            bool flg = false;
            ListViewItem itemx = new ListViewItem(string.Format("{0:d4}", inf.RegNum));
            if (inf.GrpPag == m_CurGrpPage)
            {
                if (sta == 0)
                {
                    itemx.SubItems.Add(string.Format("{0:d3}:{1}", inf.GrpNum + m_CurGrpPage * 100, GroupInfo[inf.GrpNum]));
                }
                else
                {
                    // A '?' in place of ':' marks a record that PickupGpView received with the
                    // 10000 flag.
                    itemx.SubItems.Add(string.Format("{0:d3}?{1}", inf.GrpNum + m_CurGrpPage * 100, GroupInfo[inf.GrpNum]));
                }
                itemx.SubItems.Add(inf.Ext);
                // An empty file name is shown as the drive label, for example "<Drive-D>", which
                // keeps the column from being blank.
                if (inf.FileShi.Length == 0)
                {
                    itemx.SubItems.Add(string.Format("<Drive-{0}>", inf.Media));
                }
                else
                {
                    itemx.SubItems.Add(inf.FileShi);
                }
                itemx.SubItems.Add(inf.Comment);
                itemx.SubItems.Add(string.Format("{0}{1}", inf.Media, inf.Folder));
                itemx.SubItems.Add(string.Format("{0:d}", inf.Date));
                lvDocView.Items.AddRange(new ListViewItem[] { itemx });
                flg = true;
            }
            return flg;
        }

        /// <summary>
        /// After a yes/no confirmation, removes each selected registration from df and from the
        /// list. When FlgDelete is set, it then offers to delete the files or folders that still
        /// exist, through the delete dialog. The registrations are already gone before that dialog
        /// opens.
        /// </summary>
        private void DelItemDocument(bool FlgDelete, bool FlgAllCheck)
        {
            int i, j;
            int cnt = lvDocView.SelectedIndices.Count;
            if (cnt > 0)
            {
                string[] paths = new string[cnt];
                string msg = string.Format("指示された {0:d}個の登録を抹消します。よろしいですか?", cnt);
                DialogResult dlg = MessageBox.Show(msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlg == DialogResult.Yes)
                {
                    int cntpaths = 0;
                    // Walking the selection from the highest index down means each RemoveAt only
                    // shifts rows above the ones still to be handled, so the remaining selected
                    // indices stay valid.
                    for (i = cnt - 1; i >= 0; i--)
                    {
                        j = lvDocView.SelectedIndices[i];
                        int regnum = System.Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text);
                        string target = "";
                        df.ReadMasterFilrPath(regnum, ref target);
                        // Only targets that still exist on disk are collected for deletion.
                        // Missing ones are simply unregistered.
                        if (File.Exists(target) || Directory.Exists(target))
                        {
                            paths[cntpaths] = target;
                            cntpaths++;
                        }
                        df.ResetIndex(regnum);
                        df.ResetRegNum(regnum);
                        lvDocView.Items.RemoveAt(j);
                    }
                    laStaCurrentStatus.Text = string.Format("表示: {0}件 / {1}件中", lvDocView.Items.Count, df.GetTotalCount());
                    if (cntpaths > 0)
                    {
                        // paths was sized for every selected row. It is copied into an array
                        // holding exactly the targets found, so the dialog gets no null entries.
                        string[] pdel = new string[cntpaths];
                        for (i = 0; i < cntpaths; i++)
                        {
                            pdel[i] = paths[i];
                        }
                        if (FlgDelete)
                        {
                            CDeleteDlg dlgi = new CDeleteDlg();
                            dlgi.LeftDlg = Left;
                            dlgi.TopDlg = Top;
                            dlgi.DelPath = pdel;
                            dlgi.DeleteReadonly = DocLaunCfgs.FlgDeleteReadonly;
                            // FlgAllCheck is passed as the dialog's initial check state for
                            // deleting the documents.
                            dlgi.DeleteDocCheck = FlgAllCheck;
                            dlgi.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                string msg = "抹消すべき項目が選択されていません。";
                MessageBox.Show(msg, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clicking a column header sorts the rows by that column.
        /// </summary>
        private void lvDocView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            lvDocView.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        private void meOpenItem_Click(object sender, System.EventArgs e)
        {
            ProcOpenItemN(0);
        }

        private void lvDocView_DoubleClick(object sender, System.EventArgs e)
        {
            meOpenItem.PerformClick();
        }

        /// <summary>
        /// Saves the extension table without using BinaryWriter's string format. The header and
        /// each of the 100 ExtInfo entries are written as an Int32 byte count followed by that many
        /// Shift-JIS bytes. FileMode.Create replaces any existing file. Returns 0 on success and -1
        /// on any exception, which can leave a partly written file.
        /// </summary>
        public int ExtWrite(string pathname)
        {
            int i;
            int rtn = -1;
            FileStream fo = null;
            BinaryWriter bwrt = null;
            byte[] dat = Encoding.GetEncoding("shift-jis").GetBytes(ExtInfoHead);
            int size = dat.GetLength(0);
            try
            {
                fo = new FileStream(pathname, FileMode.Create);
                bwrt = new BinaryWriter(fo);
                bwrt.Write(size);
                bwrt.Write(dat);
                for (i = 0; i < 100; i++)
                {
                    dat = Encoding.GetEncoding("shift-jis").GetBytes(ExtInfo[i]);
                    size = dat.GetLength(0);
                    bwrt.Write(size);
                    bwrt.Write(dat);
                }
                rtn = 0;
            }
            catch
            {
                rtn = -1;
            }
            if (bwrt != null)
            {
                bwrt.Close();
            }
            if (fo != null)
            {
                fo.Close();
            }
            return rtn;
        }

        /// <summary>
        /// Reads back the format that ExtWrite produces. Returns 0 once all 100 entries are loaded,
        /// 1 if the header text differs (ExtInfo is left untouched), and -1 on any exception.
        /// </summary>
        public int ExtRead(string pathname)
        {
            int i;
            int rtn = -1;
            int size;
            FileStream fi = null;
            BinaryReader brdr = null;
            byte[] dat = null;
            string tmp = "";
            try
            {
                fi = new FileStream(pathname, FileMode.Open);
                brdr = new BinaryReader(fi);
                size = brdr.ReadInt32();
                // ReadBytes returns fewer bytes than asked for at the end of the stream. GetString
                // with the full size then throws, so a truncated file gives -1.
                dat = brdr.ReadBytes(size);
                tmp = Encoding.GetEncoding("shift-jis").GetString(dat, 0, size);
                if (tmp == ExtInfoHead)
                {
                    // Entries are stored into ExtInfo as they are read, so a failure partway
                    // through leaves the earlier entries replaced and the later ones unchanged.
                    for (i = 0; i < 100; i++)
                    {
                        size = brdr.ReadInt32();
                        dat = brdr.ReadBytes(size);
                        if (size > 0)
                        {
                            ExtInfo[i] = Encoding.GetEncoding("shift-jis").GetString(dat, 0, size);
                        }
                        else
                        {
                            ExtInfo[i] = "";
                        }
                    }
                    rtn = 0;
                }
                else
                {
                    rtn = 1;
                }
            }
            catch (System.Exception)
            {
                rtn = -1;
            }

            if (brdr != null)
            {
                brdr.Close();
            }
            if (fi != null)
            {
                fi.Close();
            }
            return rtn;
        }

        /// <summary>
        /// Opens the extension editor with a reference to this form. A return code of 0 means the
        /// table was changed; the check list is then rebuilt and the table saved in the program
        /// folder.
        /// </summary>
        private void meExtEdit_Click(object sender, System.EventArgs e)
        {
            CExtDlg dlgext = new CExtDlg();
            dlgext.pfm = this;
            dlgext.LeftDlg = Left + 32;
            dlgext.TopDlg = Top;
            dlgext.ShowDialog();
            if (dlgext.ReturnCodeDlg == 0)
            {
                SetupExt();
                string pathname = m_selfpath + "\\" + m_fileext;
                ExtWrite(pathname);
            }
        }

        private void meFilterOn_Click(object sender, System.EventArgs e)
        {
            FilterView();
        }

        /// <summary>
        /// Builds an extension filter and a group list from the checks, then reloads the list. The
        /// filter is every extension after the name in each checked ExtInfo entry, joined with '/'.
        /// For example, checked entries "Doc/doc/docx" and "Text/txt" give "doc/docx/txt".
        /// </summary>
        private void FilterView()
        {
            bool falg = false;
            int j, extno, cnt2;
            string filter = "";
            foreach (int c in clExtBox.CheckedIndices)
            {
                string item = (string)clExtBox.Items[c];
                // The entry number is parsed from the two-digit label prefix set up in SetupExt,
                // not from the list position.
                extno = Convert.ToInt32(item.Substring(0, 2));
                string src = ExtInfo[extno];
                string[] tmp = src.Split(new char[] { '/' });
                cnt2 = tmp.Length;
                if (cnt2 >= 2)
                {
                    for (j = 1; j < cnt2; j++)
                    {
                        // A "*" extension sets the flag and stops collecting that entry. Because
                        // the flag is set, the whole filter is dropped and PickupGpView gets null,
                        // meaning no extension filter.
                        if (tmp[j] == "*")
                        {
                            falg = true;
                            break;
                        }
                        if (filter.Length > 0)
                        {
                            filter += "/";
                        }
                        filter += tmp[j];
                    }
                }
            }
            int[] groups = new int[100];
            {
                int i = 0;
                foreach (int d in clGroupBox.CheckedIndices)
                {
                    string item2 = (string)clGroupBox.Items[d];
                    // Each checked group label gives the two characters at offset 1 as the group
                    // number.
                    groups[i] = Convert.ToInt32(item2.Substring(1, 2));
                    i++;
                }
                // With no extension checked, the flag stays false and an empty string is passed
                // on, not null.
                if (falg)
                {
                    PickupGpView(i, groups, null);
                }
                else
                {
                    PickupGpView(i, groups, filter);
                }
            }
        }

        /// <summary>
        /// Copies the leading three-digit number of each checked group label into groups and
        /// returns how many it copied. The caller must size groups for every checked item.
        /// </summary>
        private int GboxGetChecked(ref int[] groups)
        {
            int i = 0;
            foreach (int c in clGroupBox.CheckedIndices)
            {
                string item = (string)clGroupBox.Items[c];
                groups[i] = Convert.ToInt32(item.Substring(0, 3));
                i++;
            }
            return i;
        }

        /// <summary>
        /// Unless flgExtOnlyOne is set, checking any extension other than item 0 clears the check
        /// on item 0.
        /// </summary>
        private void clExtBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (!DocLaunCfgs.flgExtOnlyOne)
            {
                if ((e.Index != 0) && (e.NewValue == CheckState.Checked))
                {
                    clExtBox.SetItemCheckState(0, CheckState.Unchecked);
                }
            }
        }
        /// <summary>
        /// Opens each selected document or folder with only its path as FileName, so the file's
        /// associated program runs. ReadMasterFilrPath status 0 is paired with a folder check and
        /// status 1 with a file check; anything else, or a missing target, gets a warning. The
        /// result starts at -1 and goes up by one per started item: one started gives 0, three give
        /// 2, none gives -1. With no selection it returns -2.
        /// </summary>
        private int ToolStart0()
        {
            int rtn = -1;
            int i, j;
            int cnt;
            string body = "";
            cnt = lvDocView.SelectedIndices.Count;
            if (cnt > 0)
            {
                for (i = cnt - 1; i >= 0; i--)
                {
                    j = lvDocView.SelectedIndices[i];
                    int regnum = System.Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text);
                    int stat = df.ReadMasterFilrPath(regnum, ref body);
                    if (stat == 0 && Directory.Exists(body) || stat == 1 && File.Exists(body))
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = body;
                        try
                        {
                            proc.Start();
                            rtn++;
                        }
                        catch (System.Exception)
                        {
                            // A failed start only beeps, and the loop goes on with the next
                            // selected item.
                            Console.Beep(1200, 120);
                        }
                    }
                    else
                    {
                        string msg = "下記ドキュメントファイルにアクセスできません。削除された可能性があります。\r\n";
                        msg += string.Format("[{0}]", body);
                        MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                string msg = "開くべき項目が選択されていません。";
                MessageBox.Show(msg, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rtn = -2;
            }
            return rtn;
        }

        /// <summary>
        /// Runs tool slot toolno on every selected row, in selection order, through ProgStart,
        /// using the extension that df.SplitPath finds in the stored path. Only a ProgStart result
        /// of 0 adds to the count. As in ToolStart0, the count starts at -1, and an empty selection
        /// gives -2.
        /// </summary>
        public int ToolStart(int toolno)
        {
            int rtn = -1;
            string msg = "";
            string ext;
            int i, j;
            int cnt;
            structSPLITPATH spath = new structSPLITPATH();
            string body = "";
            cnt = lvDocView.SelectedIndices.Count;
            if (cnt > 0)
            {
                for (i = 0; i < cnt; i++)
                {
                    j = lvDocView.SelectedIndices[i];
                    int regnum = System.Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text);
                    int stat = df.ReadMasterFilrPath(regnum, ref body);
                    if (stat == 0 && Directory.Exists(body) || stat == 1 && File.Exists(body))
                    {
                        spath.Path = body;
                        df.SplitPath(ref spath);
                        ext = spath.Ext;
                        int rcode = ProgStart(toolno, ext, body);
                        // Every case continues the loop; ProgStart has already shown its own
                        // message for each failure code.
                        switch (rcode)
                        {
                            case -3:
                                continue;
                            case -2:
                                continue;
                            case -1:
                                continue;
                            case 0:
                                rtn++;
                                continue;
                            default:
                                continue;
                        }

                    }
                    else
                    {
                        msg = "下記ドキュメントファイルにアクセスできません。削除された可能性があります。\r\n";
                        msg += string.Format("[{0}]", body);
                        MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                msg = "開くべき項目が選択されていません。";
                MessageBox.Show(msg, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rtn = -2;
            }
            return rtn;
        }

        /// <summary>
        /// Starts tool 1 to 4 configured for the extension, or for "\\" when the target is a
        /// folder. Return codes: 0 started, -1 bad tool number, -2 no tool in that slot, -3
        /// extension not registered, -4 tool file missing, -5 target missing, -6 start failed.
        /// </summary>
        public int ProgStart(int toolno, string ext, string argument)
        {
            CRefItem pitem = null;
            int retcode = 0;
            string para;
            string str;
            string path;
            string targ;
            string msg = "";
            // The target is trimmed before the existence checks, and the trimmed form is what gets
            // passed to the tool.
            targ = argument.Trim();
            if (toolno < 1 || toolno > 4)
            {
                msg = "下記ツール番号は不当です。\r\n";
                msg += string.Format("Tool No. [{0}]", toolno);
                MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                retcode = -1;
            }
            else if (!File.Exists(targ) && !Directory.Exists(targ))
            {
                msg = "下記ドキュメントファイルにアクセスできません。削除された可能性があります。\r\n";
                msg += string.Format("[{0}]", targ);
                MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                retcode = -5;
            }
            else
            {
                if (Directory.Exists(targ))
                {
                    // A folder target is looked up under the key "\\" rather than under an
                    // extension.
                    pitem = m_Refdata.Select("\\");
                }
                else
                {
                    pitem = m_Refdata.Select(ext);
                }
                if (pitem == null)
                {
                    msg = "下記拡張子が登録されていません。\r\n";
                    msg += string.Format("[{0}]", ext);
                    MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    retcode = -3;
                }
                else if (pitem.m_refitem[toolno - 1].refname.Length <= 0)
                {
                    msg = "下記ツール番号に対するツールが登録されていません。\r\n";
                    msg += string.Format("Tool No. [{0}]", toolno);
                    MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    retcode = -2;
                }
                else
                {
                    path = pitem.m_refitem[toolno - 1].toolpath.Trim();
                    // A tool path beginning with "*" means the target itself is started, with the
                    // slot's parameters as its arguments. No tool file is checked in that case.
                    if (path.StartsWith("*"))
                    {
                        path = targ;
                        para = pitem.m_refitem[toolno - 1].toolpara.Trim();
                        if (para.Length > 0)
                        {
                            str = para;
                        }
                        else
                        {
                            str = "";
                        }
                    }
                    else
                    {
                        if (!File.Exists(path))
                        {
                            msg = "下記ツールファイルにアクセスできません。削除された可能性があります。\r\n";
                            msg += string.Format("[{0}]", path);
                            MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            retcode = -4;
                            return retcode;
                        }
                        para = pitem.m_refitem[toolno - 1].toolpara.Trim();
                        if (para.Length > 0)
                        {
                            // Each "%" in the parameters is replaced with the target, so "/p %"
                            // with C:\a.txt gives "/p C:\a.txt". If the result is the same length
                            // as the parameters, the target is appended after a space instead:
                            // "/p" becomes "/p C:\a.txt".
                            str = para.Replace("%", targ);
                            if (str.Length == para.Length)
                            {
                                str = para + " " + targ;
                            }
                        }
                        else
                        {
                            // With no parameters, the target alone is the argument.
                            str = targ;
                        }
                    }
                    Process proc = new Process();
                    proc.StartInfo.FileName = path;
                    proc.StartInfo.Arguments = str;
                    // toolsize selects the window style: 1 minimized, 2 maximized, any other value
                    // normal.
                    if (pitem.m_refitem[toolno - 1].toolsize == 1)
                    {
                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    }
                    else if (pitem.m_refitem[toolno - 1].toolsize == 2)
                    {
                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    }
                    else
                    {
                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    }

                    try
                    {
                        proc.Start();
                    }
                    catch (Exception)
                    {
                        msg = "下記ツールを起動できませんでした。\r\n";
                        msg += string.Format("[{0}]", path);
                        MessageBox.Show(msg, "エラー・警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        retcode = -6;
                        return retcode;
                    }
                    retcode = 0;
                }
            }
            return retcode;
        }

        /// <summary>
        /// Opens registration reg with its associated program and reports the path through Docpath.
        /// It returns 0 when the start succeeds, 1 when the target exists but the start throws
        /// (Docpath still gets the path), and -1 when the stored path is missing or of the wrong
        /// kind (Docpath is empty).
        /// </summary>
        public int ActionStart0(int reg, ref string Docpath)
        {
            int rtn = 0;
            Docpath = "";
            int stat;
            string body = "";
            stat = df.ReadMasterFilrPath(reg, ref body);
            if (stat == 0 && Directory.Exists(body) || stat == 1 && File.Exists(body))
            {
                Process proc = new Process();
                proc.StartInfo.FileName = body;
                try
                {
                    proc.Start();
                }
                catch (System.Exception)
                {
                    rtn = 1;
                    Docpath = body;
                    return rtn;
                }
            }
            else
            {
                rtn = -1;
                Docpath = "";
                return rtn;
            }
            rtn = 0;
            Docpath = body;
            return rtn;
        }

        /// <summary>
        /// Looks up registration Docnum and, if its file or folder still exists, returns 0 with the
        /// full path in Docpath and the extension from df.SplitPath in Docext. Otherwise it returns
        /// -1 and leaves both ref values as the caller passed them.
        /// </summary>
        public int GetDocPath(int Docnum, ref string Docpath, ref string Docext)
        {
            int retcode = 0;
            int stat;
            string body = "";
            structSPLITPATH spath;
            spath = new structSPLITPATH();
            stat = df.ReadMasterFilrPath(Docnum, ref body);
            if (stat == 0 && Directory.Exists(body) || stat == 1 && File.Exists(body))
            {
                spath.Path = body;
                df.SplitPath(ref spath);
                Docext = spath.Ext;
                Docpath = body;
            }
            else
            {
                retcode = -1;
            }
            return retcode;
        }
    }
}

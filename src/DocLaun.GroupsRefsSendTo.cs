/*
 * Implements the main form's group check list, the attribute-edit and association-edit flows, tool
 * launching, folder opening and the send-to list, together with the binary Shift-JIS files that
 * hold the association and send-to data. Group list items carry their number as a text prefix, and
 * GetGroupChecked, SetGroupChecked and meAttEdit_Click recover numbers by parsing fixed character
 * positions of that text, so those prefix formats must stay stable. The association editor works
 * through the shared m_RefItem: SptRefSelect must select an extension before SptGetTool can read
 * from it. RefWrite/RefRead and SendToWrite/SendToRead each pair a length-prefixed header string
 * with a fixed record layout, so each reader must mirror its writer field by field. Dialog
 * outcomes are read from RetDlg or ReturnCodeDlg after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.Resources;
using System.IO;

using NobFileAccLib;

using IWshRuntimeLibrary;                       /* ｼｮｰﾄｶｯﾄアクセスに使用 */

namespace DocLaunCS
{
 	public partial class DocLaun : System.Windows.Forms.Form
	{
        //-----------------------------------
        // 表示グループ
        public void SetupGroup()
        {
            int   jj;
            // cd counts the items added so far, so cd - 1 is the index of the item just added,
            // which is what SetItemChecked needs; it starts at 2 because of the two fixed entries
            // below.
            int   cd = 2;

            clGroupBox.Items.Clear();

            // The fixed entries use an unpadded number after a leading space, giving the text "
            // -2:" and " -1:"; GetGroupChecked and SetGroupChecked read characters 1–2 of every
            // item, which for these yields -2 and -1.
            clGroupBox.Items.Add(string.Format(" {0:d}:{1}",-2,"リンク切れ表示(ページ内)"));
            clGroupBox.Items.Add(string.Format(" {0:d}:{1}",-1,"全グループ表示(ページ内)"));

            // A page default of -1 checks index 1, the second fixed entry; the -2 entry is never
            // pre-checked here.
            if(DocLaunCfgs.GrpDefnum[m_CurGrpPage] == -1)
            {
                clGroupBox.SetItemChecked(cd-1, true);
            }

            //--------------------------
            if(DocLaunCfgs.flgGroupBoxDisp == false)		/* グループ空欄を表示に含めるか   */
            {
              /* 含めない */
              for(jj=0; jj<100 ; jj++)
        	  {
                // Empty names are skipped in this mode, so list position no longer equals group
                // number and cd keeps the index right. Example: only groups 0 and 3 are named and
                // the default is 3, giving items -2, -1, 000, 003; at jj=3 cd becomes 4 and index
                // 3 is checked.
                if(GroupInfo[jj].Length > 0)
                {
                    // The displayed number adds the page offset: page 2, group 5 gives "205:name",
                    // and d3 pads page 0, group 5 to "005".
                    clGroupBox.Items.Add(string.Format("{0:d3}:{1}",jj + m_CurGrpPage * 100,GroupInfo[jj]));
        		    cd++;
			        if(jj == DocLaunCfgs.GrpDefnum[m_CurGrpPage]){
                        clGroupBox.SetItemChecked(cd - 1, true);
                    }
                }
        	  }
            }
            else
            {
              /* 含める  */
              for(jj=0; jj<100; jj++)
        	  {
                   // Every one of the 100 slots is listed here, empty names included, so each item
                   // index equals jj + 2.
                   clGroupBox.Items.Add(string.Format("{0:d3}:{1}",jj + m_CurGrpPage * 100,GroupInfo[jj]));
                   cd++;
                   if(jj == DocLaunCfgs.GrpDefnum[m_CurGrpPage]){
                        clGroupBox.SetItemChecked(cd - 1, true);
                   }
                }
            }
        }

        //-----------------------------------
        // 

        public int GetGroupChecked(ref int[] grps)
        {
           // Stores one number per checked item into grps, in checked-index order, and returns how
           // many were stored; grps must be at least as long as the number of checked items.
           int    cd = 0;
           string newitem;
           foreach(int i in clGroupBox.CheckedIndices)
           {
               newitem = (string)clGroupBox.Items[i];
               // Characters 1–2 hold the number: " -1:" gives -1 and "205:name" gives "05", that
               // is 5. For group items only the in-page number comes back; the page digit at
               // position 0 is dropped.
               grps[cd] = Convert.ToInt32(newitem.Substring(1, 2));
               cd++;
           }
           return cd;            
        }

        /// <summary>
        /// For each of the first gcnt values in grps, checks the first list item whose characters
        /// 1–2 parse to that value, using the same parse as GetGroupChecked. Values with no
        /// matching item are ignored, and existing checks are never cleared.
        /// </summary>
        public void SetGroupChecked(int gcnt, int[] grps)
        {
            int   jj,kk;
            int   cnt = clGroupBox.Items.Count;

            for (jj = 0; jj < gcnt; jj++)
            {

                for (kk = 0; kk < cnt; kk++)
                {
                    string newitem = (string)clGroupBox.Items[kk];

                    if (grps[jj] == Convert.ToInt32(newitem.Substring(1, 2)))
                    {
                        clGroupBox.SetItemChecked(kk, true);
                        break;
                    }
                }
            }
        }


        //--------------------------
        // グループ編集子フォーム

        private void meGroupEdit_Click(object sender, System.EventArgs e)
        {
            // Opens the group editor for the current page, placed 32 pixels to the right of the
            // main form; ShowDialog blocks until it closes.
            CGroupDlg       dlggrpDlg = new CGroupDlg();
            dlggrpDlg.pfm = this;
            dlggrpDlg.LeftDlg = this.Left +32;
            dlggrpDlg.TopDlg  = this.Top;

            dlggrpDlg.GrpPage = m_CurGrpPage;
            dlggrpDlg.GrpName = DocLaunCfgs.GrpName[m_CurGrpPage];

            dlggrpDlg.ShowDialog();

            // A non-negative ReturnCodeDlg means the edit was accepted. The check list is then
            // rebuilt from GroupInfo, only the current page's groups are written back, and the
            // document list is refiltered so it shows the new names. A negative code changes
            // nothing.
            if(dlggrpDlg.ReturnCodeDlg >= 0)
            {
              SetupGroup();

              //	１グループ（選択ページ）ファイル書き込み
              CGroupIO grifio = new CGroupIO(m_selfpath);

              grifio.GrpFileWrite(m_CurGrpPage, GroupInfo);

              FilterView();
            }

        }

        //--------------------------
        //  リストビュー１項目のインデクスデターの更新
        //      文書全体のインデクスファイルを対象とする
        //
        public int SptUpdateAttEX(int reg, bool flgGrp, int page, int grp, 
                            	  bool flgComment, string comment,
                            	  bool flgFolder, string folder)
        {
            // Forwards to df. The flg arguments choose which of group, comment and folder are
            // changed for record reg, and df's return code is passed through.
            return(df.UpdateMasterEX(reg, flgGrp, page, grp, flgComment, comment, flgFolder, folder));
        }

        /***** CAttDlg用の読出し関数 *****/
        public int SptPickupMaster(ref structLISTINF inf)
        {
            // Forwards to df.PickupMaster and returns its code; meAttEdit_Click treats 0 as a
            // successful read.
            return(df.PickupMaster(ref inf));
        }

        //--------------------------
        //　属性編集
        private void meAttEdit_Click(object sender, System.EventArgs e)
        {
            // Edits the attributes of every selected row through CAttDlg. It then rewrites the
            // affected rows in place and removes rows that no longer fit the checked groups,
            // rather than rebuilding the whole list.
            int      i,j,k,mod;
            int      ListCount;
            int[]    SelectIndex;
            int[]    SelectReg;                 /* 選択された項目のインデックスファイルでの項目番号 */
            int      gc;                        /* チェックされたグループボックス項目数管理         */
            string   errMsg = "";

            structLISTINF  item = new structLISTINF();

            ListCount = lvDocView.SelectedIndices.Count;

            // With nothing selected, a warning is shown and no dialog opens.
            if(ListCount >= 1)
            {
              SelectIndex = new int[ListCount];
              SelectReg = new int[ListCount];

              CAttDlg dlgAttDlg = new CAttDlg();
              dlgAttDlg.pfm = this;
              dlgAttDlg.LeftPos = this.Left + 64;
              dlgAttDlg.TopPos  = this.Top;

              dlgAttDlg.docGrpPag = m_CurGrpPage;           /* 現在表示しているグループページ */
              dlgAttDlg.docGrpNames = DocLaunCfgs.GrpName;  /*  ページ単位グループ名列         */
              dlgAttDlg.docFolder   = m_selfpath;           /* 自分のフォルダ名=インデックスデータの保存先フォルダ名 */
              dlgAttDlg.CommMsgLen  = DocLaunCfgs.CommStockLength; /* 定型コメント文字列列数        */
              dlgAttDlg.CommMsg     = DocLaunCfgs.CommMsg;  /* 定型コメント文字列                      */

		      /* 属性変更する項目を選択する */
              dlgAttDlg.docNumLen = ListCount;              /* 項目数                          */
              // docNums carries index-file record numbers, not list positions, since the dialog
              // works on records.
              dlgAttDlg.docNums = new int[ListCount];       /* 選択している項目の項目番号      */

              /* 選択された項目のインデックスデータの、インデックスファイルでの
                 項目番号を保存する */
              for(i=0; i<ListCount; i++)
              {
                 SelectIndex[i] = lvDocView.SelectedIndices[i];
                 // Column 0 holds the record number as text; it is what links a list row to its
                 // index record.
                 SelectReg[i] = Convert.ToInt32(lvDocView.Items[SelectIndex[i]].SubItems[0].Text);

                 dlgAttDlg.docNums[i] = SelectReg[i];
              }

              dlgAttDlg.ShowDialog();

              // RetDlg is read after the dialog closes, and 0 means OK; any other value leaves the
              // list as it was.
              if(RetDlg == 0)       /* 属性編集子でOKボタンを押下 */
              {
                 /* 選択されているインデックスデータの属性を更新する */
                 for(i=ListCount-1; i>=0; i--)
                 {
                     // No rows are removed in this loop, so the stored SelectIndex positions stay
                     // valid. Each record is reloaded so that its row shows what was saved.
                     item = new structLISTINF(SelectReg[i]);
                     mod = df.PickupMaster(ref item);
                     // A non-zero read result leaves that row unchanged.
                     if (mod == 0)
                     {
                        if(item.GrpPag == m_CurGrpPage)   /* 選択当該ページの属性編集 */
                        {
                           // Position 3 of column 1 is the separator. A '?' there marks the row
                           // and is kept when the text is rebuilt, so the filter pass below still
                           // recognizes the row.
                           if(lvDocView.Items[SelectIndex[i]].SubItems[1].Text.Substring(3, 1) == "?"){
                               lvDocView.Items[SelectIndex[i]].SubItems[1].Text = string.Format("{0:d3}?{1}",
                                                                                                item.GrpNum + item.GrpPag * 100,
                                                                                                GroupInfo[item.GrpNum]);
                           }else{
                               lvDocView.Items[SelectIndex[i]].SubItems[1].Text = string.Format("{0:d3}:{1}",
                                                                                                item.GrpNum + item.GrpPag * 100,
                                                                                                GroupInfo[item.GrpNum]);
                           }
                        }else
                        {
                           // A record that now belongs to another page shows only its three-digit
                           // number, since GroupInfo is indexed by the in-page number and used
                           // here for the current page only.
                           lvDocView.Items[SelectIndex[i]].SubItems[1].Text = string.Format("{0:d3}: ---",
                                                                                            item.GrpNum + item.GrpPag * 100);
                        }
                        lvDocView.Items[SelectIndex[i]].SubItems[4].Text = item.Comment;
                        // Column 5 shows the media and folder joined together.
                        lvDocView.Items[SelectIndex[i]].SubItems[5].Text = item.Media + item.Folder;
                    }
                 } /*  for(i=...  */

                 /* エラーが発生しなかった場合は、
                 ** 現在選択しているグループに応じてドキュメントリストをフィルタリング  */

                 int[] gnonew = new int[100];
                 //　リストボックスの選択状態からグループを取得
                 gc = GboxGetChecked(ref gnonew);
 
                 // flgU becomes true if any returned value is -1, which switches the pass below
                 // from group matching to page matching.
                 bool flgU = false;
		         /* クロスセット扱いがあるかどうか */
                 for(j=0; j<gc; j++)
                 {
                     if(gnonew[j] == -1)   /* リンク切れ表示 ? */
                     {
                        flgU = true;
                        break;
                     }
                 }

                 /*　一致するものをリストビューへ追加   */
                 k = lvDocView.Items.Count;   

                 // Rows are walked from last to first so that Remove does not shift the rows still
                 // to be visited.
                 for(i=k-1; i>=0; i--)
                 {
                     if(flgU == true)
                     {
                        // The first character is the page digit, so "205:..." gives 2. Rows on
                        // another page are removed unless they are marked with '?'.
                        mod = Convert.ToInt32(lvDocView.Items[i].SubItems[1].Text.Substring(0,1));
                        /* リンク切れ表示とする */
		      		    if(mod != m_CurGrpPage)
                        {
                          /* ページ違い */ 
                          if(lvDocView.Items[i].SubItems[1].Text.Substring(3, 1) != "?"){
                              lvDocView.Items[i].Remove();
                          }
                        }
                     }else
                     {
                        // Here the full three-digit number is used, so "205:..." gives 205, and it
                        // is compared with each returned value.
                        mod = Convert.ToInt32(lvDocView.Items[i].SubItems[1].Text.Substring(0,3));
                        /* チェックとグループの整合性検査 */

                        for(j=0; j<gc; j++)
                        {
                            /* さらに、クロスセット専用へのチェックは除く */
                           if(lvDocView.Items[i].SubItems[1].Text.Substring(3, 1) == "?" ||
                              gnonew[j] == mod)
                           {
                                break;
                           }
                        }
                        // j reaches gc only when no value matched and the row is not '?'-marked.
                        // With gc == 0 the loop never runs, so every row is removed, marked or
                        // not.
                        if(j == gc)
                        {
                           lvDocView.Items[i].Remove();
                        }
                     }
                 }     /* for(i=... */

                 //------------------------------------
                 laStaCurrentStatus.Text = string.Format("表示: {0}件 / {1}件中",
                                                         lvDocView.Items.Count,
                                                         df.GetTotalCount());
              }   /* if(RetDlg == 0)   */

            }
            else    /* (ListCount >= 1) */
            {
               errMsg = "項目が選択されていません";
               MessageBox.Show(errMsg, "エラー・警告",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //---------------------------
        //　拡張子選択

        private void clExtBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // m_flgLoad gates refiltering so that check changes made while the form is still
            // loading do not call FilterView; focus then returns to the list.
            if(m_flgLoad == true)	    /* プログラム起動途中のチェック変更対応	*/
            {
              FilterView();
              lvDocView.Focus();
            }
        }


        //---------------------------
        //　ファイルを開くた各ツールボタンのハンドラ

        private void meOpenItem1_Click(object sender, System.EventArgs e)
        {
            // The four menu handlers map to tools 1–4; ProcOpenItemN decides whether to minimize
            // and starts the tool.
            ProcOpenItemN(1);
        }

        private void meOpenItem2_Click(object sender, System.EventArgs e)
        {
            ProcOpenItemN(2);
        }

        private void meOpenItem3_Click(object sender, System.EventArgs e)
        {
            ProcOpenItemN(3);
        }

        private void meOpenItem4_Click(object sender, System.EventArgs e)
        {
            ProcOpenItemN(4);
        }

        /* ハンドラ、ツール起動を受け付けて呼ぶ共通関数。 */
        private void ProcOpenItemN(int ToolNum)
        {
            bool  rb = false;		/* ツールバーボタン押下で、メインフォームを最小化するときtrue	*/
            int   rc;

            // The form minimizes when exactly one of flgToMini and m_ShiftKey is true, so Shift
            // inverts the configured setting for this launch.
            if(DocLaunCfgs.flgToMini == true && !m_ShiftKey ||
               DocLaunCfgs.flgToMini == false && m_ShiftKey )
            {
                /* 最小化フラグが立っていて、Shiftキーが押されていないか、
                   又は、最小化フラグが立っていなくて、Shiftキーが押されている */ 
               rb = true;
            }

            // Tool 0 has its own start routine; the four handlers here pass 1 to 4.
            if(ToolNum == 0)
            {
              rc = ToolStart0();
            }
            else
            {
              rc = ToolStart(ToolNum);
            }

            // The window is minimized only after a non-negative start result, so a failed launch
            // leaves it visible.
            if(rc >= 0)
            {
              if(rb == true)
              {
        		  WindowState = FormWindowState.Minimized;
              }
            }

            // m_ShiftKey is cleared on every call, so a Shift override applies to one launch only.
            m_ShiftKey = false;
        }



        /*****  関連ファイル編集支援部     *****/

        /* 関連ファイル編集子のためのm_RefItemデータ抽出 */
        public int SptRefSelect(string ext)
        {   
            int    rc = 0;
            // m_RefItem is shared with SptGetTool, so this must run first with the extension being
            // edited. A miss sets m_RefItem to null and returns -1, and later SptGetTool calls
            // then fail.
            m_RefItem =  m_Refdata.Select(ext);
            if(m_RefItem == null)
            {
               rc = -1;
            }
            return(rc);
        }

        /* 関連ファイル編集子のための、指定ツールの情報獲得 */
        public int SptGetTool(int toolno, 
                              ref string refname,
                              ref string toolpath,
                              ref string toolpara,
                              ref string tooldir,
                              ref string toolicon,
                              ref int    toolsize)
        {
           // toolno is 1-based (1–4) and maps to m_refitem[0..3]. An out-of-range number, or no
           // selected extension, returns -1 and leaves the ref arguments unchanged.
           if(toolno < 1 || toolno > 4 || m_RefItem == null)
           {
              return(-1);
           }

           refname = m_RefItem.m_refitem[toolno-1].refname;
           toolpath = m_RefItem.m_refitem[toolno-1].toolpath;
           toolpara = m_RefItem.m_refitem[toolno-1].toolpara;
           tooldir = m_RefItem.m_refitem[toolno-1].tooldir;
           toolicon = m_RefItem.m_refitem[toolno-1].toolicon;
           toolsize = m_RefItem.m_refitem[toolno-1].toolsize;
           return(0);
        }

        /// <summary>
        /// Builds a fresh record from a 6×4 table in which column i is tool i and rows 0–5 are
        /// refname, toolpath, toolpara, tooldir, toolicon and the window-size text, then stores it
        /// under ext.
        /// </summary>
        public void SptSetToolAll(string ext, string[,] tooldata)
        {
          CRefItem newitem = new CRefItem();

          newitem.m_ext = ext;
          for(int i=0; i<4; i++)
          {
             newitem.m_refitem[i].refname = tooldata[0,i];
             newitem.m_refitem[i].toolpath = tooldata[1,i];
             newitem.m_refitem[i].toolpara = tooldata[2,i];
             newitem.m_refitem[i].tooldir = tooldata[3,i];
             newitem.m_refitem[i].toolicon = tooldata[4,i];
             // The size text maps to a code: "最小化" gives 1, "最大化" gives 2, and anything else,
             // including "通常画面", gives 0. SptGetToolAll maps back through the same order.
             newitem.m_refitem[i].toolsize = 0;
             if(tooldata[5,i] == "最小化")
             {
                newitem.m_refitem[i].toolsize = 1;
             }
             if(tooldata[5,i] == "最大化")
             {
                newitem.m_refitem[i].toolsize = 2;
             }
          }

          // Only the in-memory table changes here; nothing reaches disk until RefWrite runs.
          m_Refdata.Update(ext, newitem);
        }

        /* 関連ファイル編集子のための、当該拡張子の情報獲得 */
        public int SptGetToolAll(string ext, ref string[,]tooldata)
        {
           int    rc = 0;
           // The stored toolsize is used as the index into this array, so it must be 0, 1 or 2;
           // the order matches SptSetToolAll's mapping.
           string[] sizestr = {"通常画面", "最小化","最大化"};

           CRefItem pitem;
           pitem = m_Refdata.Select(ext);

           // tooldata must be at least 6×4, and it is filled with the same row layout that
           // SptSetToolAll reads.
           if(pitem != null)
           {
              for(int i=0; i<4; i++)
              {
                tooldata[0,i] = pitem.m_refitem[i].refname;
                tooldata[1,i] = pitem.m_refitem[i].toolpath;
                tooldata[2,i] = pitem.m_refitem[i].toolpara;
                tooldata[3,i] = pitem.m_refitem[i].tooldir;
                tooldata[4,i] = pitem.m_refitem[i].toolicon;
                tooldata[5,i] = sizestr[pitem.m_refitem[i].toolsize];
              }

           }else
           {
              // With no entry for ext, all four tools are blanked with the normal size and -1 is
              // returned, so the caller still gets a complete table.
              for(int i=0; i<4; i++)
              {
                tooldata[0,i] = "";
                tooldata[1,i] = "";
                tooldata[2,i] = "";
                tooldata[3,i] = "";
                tooldata[4,i] = "";
                tooldata[5,i] = sizestr[0];
              }
              rc = -1;
           }
           return(rc);
        }

        /* 関連ファイル編集子 */
        private void meRefEdit_Click(object sender, System.EventArgs e)
        {
            int        rc;
            int        reg;
            int        isel;
            string     ext;

            CRefExtDlg RefExtDlg = new CRefExtDlg();
            structINDEX inf = new structINDEX();

            // Edits tool associations for the extension of the first selected row, then refreshes
            // the tool buttons and saves the association file.
            int listCount = lvDocView.SelectedIndices.Count;

            if(listCount>0)
            {
                isel = lvDocView.SelectedIndices[0];
                reg = Convert.ToInt32(lvDocView.Items[isel].SubItems[0].Text);

                // If the index record cannot be read, nothing more happens and no message is
                // shown.
                rc = df.GetIndexData(reg, ref inf);
                if(rc == 0)
                {
                 // FileKind 0 uses the key "\\", so all folder rows share one association entry.
                 if(inf.FileKind == 0)
                 {
                    /* フォルダ種別の場合の拡張子 */
		            ext = "\\";
                 }
                 else
                 {
                    /* リンク種別を含む、ファイル種別の場合 */
                    ext = inf.Ext;
                 }

                 RefExtDlg.RefExt = ext;
                 RefExtDlg.pfm = this;
                 RefExtDlg.LeftPos = this.Left + 64;
                 RefExtDlg.TopPos  = this.Top;

                 RefExtDlg.ShowDialog();
                
                 // Only when RetDlg is 0 are the buttons rebuilt for ext and the whole table
                 // rewritten to m_fileref inside m_selfpath.
                 if(RetDlg == 0)
                 {
                    /* ボタン表示用のプログラムコード書き換え対応 */
                    SetToolButtons(ext);
                    /*--*/
                    string pathname = m_selfpath + "\\" + m_fileref;
                    rc = RefWrite(pathname);
                 }

                }

            }  /* 　(listCount>0) の場合 */
            else
            {
                string errMsg;
                errMsg  = "拡張子を決定する項目が選択されていません。\r\n\r\n";
                errMsg += "選択した項目の拡張子が、関連付けの対象になります。";
                MessageBox.Show(errMsg, "エラー・確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rewrites the association file from m_Refdata using Int32 byte lengths followed by
        /// Shift-JIS bytes: the header string, the record count, then for each record the extension
        /// string and four tool blocks of five length-prefixed strings plus an Int32 size code.
        /// RefRead must read exactly this order.
        /// </summary>
        public int RefWrite(string pathname)
        {
            List<CRefItem>   plists = null;
            FileStream       fs = null;
            BinaryWriter     bw = null;
            byte[]           ba;
            int              ln;
            int              i,j;
            int              count;

            int rc = -1;

            // Lengths are byte counts of the encoded text, not character counts, since Shift-JIS
            // uses one or two bytes per character.
            ba = Encoding.GetEncoding("shift-jis").GetBytes(RefInfoHead);
            ln = ba.GetLength(0);

            try
            {
                // FileMode.Create replaces any existing file; if an exception stops the writing,
                // the bytes written so far remain.
                fs = new FileStream(pathname, FileMode.Create);
                bw = new BinaryWriter(fs);

                bw.Write(ln);
                bw.Write(ba);

                plists = m_Refdata.Item_s;
                count = m_Refdata.Count;
                bw.Write(count);

                for(i=0; i<count; i++)
                {
                   // A null string in any field makes GetBytes throw, and the catch then shows the
                   // error and returns -1.
                   ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_ext);
                   ln = ba.GetLength(0);
                   bw.Write(ln);
                   bw.Write(ba);

                   for(j=0; j<4; j++)
			       {
                      ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_refitem[j].refname);
                      ln = ba.GetLength(0);
                      bw.Write(ln);
                      bw.Write(ba);

                      ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_refitem[j].toolpath);
                      ln = ba.GetLength(0);
                      bw.Write(ln);
                      bw.Write(ba);

                      ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_refitem[j].toolpara);
                      ln = ba.GetLength(0);
                      bw.Write(ln);
                      bw.Write(ba);

                      ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_refitem[j].tooldir);
                      ln = ba.GetLength(0);
                      bw.Write(ln);
                      bw.Write(ba);

                      ba = Encoding.GetEncoding("shift-jis").GetBytes(plists[i].m_refitem[j].toolicon);
                      ln = ba.GetLength(0);
                      bw.Write(ln);
                      bw.Write(ba);

                      bw.Write(plists[i].m_refitem[j].toolsize);
                   }
                }            
    
                rc = 0;   /* OK */
            }
            catch
            {
                rc = -1;   /* Err */
                MessageBox.Show("関連付けファイル書き込み時でアクセスエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //---------------------------------
            if(bw != null)
            {
                // Closing the writer also closes fs, so the fs.Close that follows has no further
                // effect.
                bw.Close();
            }

            if(fs != null)
            {
                fs.Close();
            }

            return(rc);
        }


        /// <summary>
        /// Loads a file in RefWrite's layout into m_Refdata. It returns 0 on success, 1 when the
        /// header string differs (nothing is added), and -1 on any exception, such as a missing
        /// file or truncated data.
        /// </summary>
        public int RefRead(string pathname)
        {
            int              i,j;
	        int		         count;
            FileStream       fs = null;
            BinaryReader     br = null;
            byte[]           ba = null;
            int              ln = 0;
            string           inf = "";
            int rc = -1;

            try
            {
                fs = new FileStream(pathname, FileMode.Open);
                br = new BinaryReader(fs);

                ln = br.ReadInt32();
                ba = br.ReadBytes(ln);
                inf = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

                if(inf == RefInfoHead)
                {
                  count = br.ReadInt32();

                  for(i=0; i<count; i++)
                  {
               		CRefItem item = new CRefItem();

                    ln = br.ReadInt32();
                    // If the file ends early, ReadBytes returns fewer than ln bytes, GetString
                    // with length ln throws, and the method ends with -1.
                    ba = br.ReadBytes(ln);
                    item.m_ext = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

                    for(j=0; j<4; j++)
               	    {
              		    ln = br.ReadInt32();
              		    ba = br.ReadBytes(ln);
                        item.m_refitem[j].refname = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

              		    ln = br.ReadInt32();
              		    ba = br.ReadBytes(ln);
                        item.m_refitem[j].toolpath = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

              		    ln = br.ReadInt32();
              		    ba = br.ReadBytes(ln);
                        item.m_refitem[j].toolpara = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

              		    ln = br.ReadInt32();
              		    ba = br.ReadBytes(ln);
                        item.m_refitem[j].tooldir = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

              		    ln = br.ReadInt32();
              		    ba = br.ReadBytes(ln);
                        item.m_refitem[j].toolicon = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

                        item.m_refitem[j].toolsize = br.ReadInt32();
                    }

                    // Each item is appended as soon as it is complete and existing entries are not
                    // cleared, so records read before an exception stay added.
                    m_Refdata.Add(item);
                  }

                  rc = 0;  /* 正常終了 */
                }
                else
                {
                  rc = 1;
                }
            }
            catch (Exception)
            {
                rc = -1;
            }

            if(br != null){
                br.Close();
            }

            if(fs != null){
                fs.Close();
            }

            return(rc);
        }

        //----------------------------
        // 保存先フォルダを開く

        private void meOpenFolder_Click(object sender, System.EventArgs e)
        {
            int  i,j;
            int  rc;
            int  count;
            int  reg;
            string errmsg = "";
            string fullPath = "";
            structSPLITPATH  sp = new structSPLITPATH();

            int listCount = lvDocView.SelectedIndices.Count;

            // Opens the containing folder of each selected row, starting from the last selection;
            // each row's record path is split and only the media plus folder is kept.
            if(listCount > 0)
            {
              count = 0;
              for(i=listCount-1; i>=0; i--)
              {
        		j = lvDocView.SelectedIndices[i];
        		reg = Convert.ToInt32(lvDocView.Items[j].SubItems[0].Text);
                // fullPath is reused: it receives the record path here and is overwritten with the
                // folder part below.
                df.ReadMasterFilrPath(reg, ref fullPath);

                sp.Path = fullPath;
                df.SplitPath(ref sp);
                fullPath = sp.Media + sp.Folder;

                // Folders that do not exist are not launched; OK continues with the remaining rows
                // and Cancel stops.
                if(System.IO.Directory.Exists(fullPath))
                {
                   rc = StartOpenFolder(fullPath);
                   if(rc == 0){
                      count++;
                   }
                }else
                {
                    errmsg  = string.Format("指定ファイルの保存フォルダにアクセスできません" + "\r\n" + "{0}" + "\r\n\r\n",fullPath);
                    errmsg += "OK : 複数項目指定の場合、続きを行う" + "\r\n";
                    errmsg += "Cancel : 複数項目指定の場合、残りの処理は行わない";
                    DialogResult mbmod;
                    mbmod = MessageBox.Show(errmsg, "エラー・確認",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Exclamation);
                    if(mbmod == DialogResult.Cancel)
                    {
                        break;
                    }
                }
              }
            }else
            {
                errmsg = "開くべき保存フォルダの項目が選択されていません。";
                MessageBox.Show(errmsg, "エラー・確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        ///
        public int SptStartOpenFolfer(string FolderPath)
        {
            // Public wrapper that returns StartOpenFolder's code unchanged.
            return(StartOpenFolder(FolderPath));
        }

        /**   保存先フォルダを開く基本処理        **/
        private int StartOpenFolder(string path)
        {
            // Returns 0 after a launch, -1 when the external file manager fails to start and -2
            // when the system association fails; each failure also shows a message.
            string     errmsg = "";
            int        rc = 0;

            // The external file manager is used only when it is enabled, its program file exists
            // and the path is not a UNC path starting with \\; UNC paths always go to the system
            // association.
            if(DocLaunCfgs.swExFileMg == true && System.IO.File.Exists(DocLaunCfgs.pathExFileMg) && !path.StartsWith(@"\\"))
            {   /* 外部ファイラー指定がチェッされていて、かつ、外部ファイラープログラムファイルが存在する */
                try
                {
                  Process p = new Process();
                  p.StartInfo.FileName  = DocLaunCfgs.pathExFileMg;
                  // The path is wrapped in quotes so a folder name containing spaces reaches the
                  // tool as one argument.
                  p.StartInfo.Arguments = "\"" + path + "\"";

                  // sizeExFileMg uses the same codes as the tool size: 1 is minimized, 2 is
                  // maximized, and anything else is normal.
                  switch(DocLaunCfgs.sizeExFileMg)
                  {
            	  case 1:
                     p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            		 break;
            	  case 2:
                     p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            		 break;
                  default:
                     p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            		 break;
                  }

                  p.Start();
                }catch(Exception ee)
                {
                  errmsg  = string.Format("ファイルのアクセスエラーが生じました。" + "\r\n" +
                                          "ツールパス名:{0}" + "\r\n" + 
                                          "ドキュメントパス名:{1}" + "\r\n\r\n",
                                            DocLaunCfgs.pathExFileMg,path);
                  errmsg += "この処理をキャンセルします。";
                  MessageBox.Show(errmsg, "エラー・確認",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  rc = -1;    /* 実行エラー */
                }

             }else
             {
                  /* システム関連付けに任せる */
                try
                {
                  Process p = new Process();
                  // The folder path itself is started, which leaves the choice of program to the
                  // shell association.
                  p.StartInfo.FileName  = path;
                  p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                  p.Start();

                }catch(Exception ee)
                {
                  errmsg  = string.Format("ファイルのアクセスエラーが生じました。" + "\r\n" +
                                          "ドキュメントパス名:{0}" + "\r\n\r\n",
                                            path);
                  errmsg += "この処理をキャンセルします。";
                  MessageBox.Show(errmsg, "エラー・確認",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  rc = -2;  /* 実行エラー */
                }
             }
             return(rc);
        }

        //------------------------------------------
        // ツールバー最小化指定
        private void staToMini_Click(object sender, System.EventArgs e)
        {
            // Toggles the default that ProcOpenItemN reads and keeps the menu check in step with
            // it.
            DocLaunCfgs.flgToMini = !DocLaunCfgs.flgToMini;
            staToMini.Checked = DocLaunCfgs.flgToMini;
        }

        //------------------------------------------
        // パス情報の仕分け
        public void SptSplitPath(string path,ref string[] split)
        {
            // split must have at least four slots; they receive the media, folder, file-name part
            // and extension in that order.
            structSPLITPATH   sp = new structSPLITPATH(path);
            df.SplitPath(ref sp);

            split[0] = sp.Media;
            split[1] = sp.Folder;
            split[2] = sp.FileShi;
            split[3] = sp.Ext;
        }


        //------------------------------------------
        // 送り先
        
        public void SetupSendInfo()
        {
            // Rebuilds the send-to combo from SendInfo. Each entry is '|'-separated, and only its
            // first field, the display name, is used here.
            cbToolSendTo.Items.Clear();
            string msg1 = "転送先を指定";

            string [] ss;
            char[] delimiterChars = { '|' };
            // The prompt item uses -1, a value no slot index can have.
            cbToolSendTo.Items.Add(string.Format("{0:d}:{1}",-1,msg1));
            for(int jj=0; jj<100; jj++)
            {
        		// Each of the 100 slots must be non-null; SendToRead stores "" for empty ones.
        		if(SendInfo[jj].Length > 0)
                {
		            ss = SendInfo[jj].Split(delimiterChars);
                    if(ss[0].Length > 0){
		                // The slot index becomes a two-digit prefix, so slot 7 gives "07:"
		                // followed by the first field; entries whose first field is empty are not
		                // listed.
		                cbToolSendTo.Items.Add(string.Format("{0:d2}:{1}",jj,ss[0]));
                    }

                }   /* if(SendInfo[jj]... */

            }   /* for(xx=0... */

            // Resets the visible text to the prompt after each rebuild.
            cbToolSendTo.Text = string.Format("{0:d}:{1}",-1,msg1);
        }


        private void meSendToEdit_Click(object sender, System.EventArgs e)
        {
            CSendToDlg SendDlg = new CSendToDlg();

            SendDlg.pfm = this;
            SendDlg.ShowDialog();

            // When RetDlg is 0, the combo is rebuilt and all 100 slots are saved to m_filesend.
            if(RetDlg == 0)
            {
                SetupSendInfo();
                string pathname = m_selfpath + "\\" + m_filesend;
                SendToWrite(pathname);
            }
        }

        /*** 自作ドキュメント管理プログラム用のテスト機能に利用**/
        private void meTest_Click(object sender, System.EventArgs e)
        {
	        int x1 = splitContainer1.SplitterDistance;
	        int x2 = splitContainer2.SplitterDistance;
        }

        //--------------------------------
        //  送り先情報ファイルの読み書き処理

        private int SendToWrite(string pathname)
        {
            // Writes a length-prefixed Shift-JIS header, then exactly 100 length-prefixed entries
            // with no count; SendToRead relies on that fixed 100.
            int              i;
            FileStream       fs = null;
            BinaryWriter     bw = null;
            byte[]           ba;
            int              ln;

            int rc = -1;

            ba = Encoding.GetEncoding("shift-jis").GetBytes(SendInfoHead);
            ln = ba.GetLength(0);

            try
            {
                // Replaces any existing file; on an exception the error is shown and -1 is
                // returned.
                fs = new FileStream(pathname, FileMode.Create);
                bw = new BinaryWriter(fs);

                bw.Write(ln);
                bw.Write(ba);

                for(i=0; i<100; i++)
            	{
        		  ba = Encoding.GetEncoding("shift-jis").GetBytes(SendInfo[i]);
        		  ln = ba.GetLength(0);
        		  bw.Write(ln);
        		  bw.Write(ba);
                }
                rc = 0;  /* OK */
            }
            catch
            {
                rc = -1;   /* Err */
                MessageBox.Show("転送先ファイル書き込み時でアクセスエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //---------------------------------
            if(bw != null){
                bw.Close();
            }

            if(fs != null){
                fs.Close();
            }

            return(rc);
        }


        /// <summary>
        /// Returns 0 when all 100 slots are read, 1 when the header differs (SendInfo is left
        /// untouched), and -1 on any exception; slots read before an exception keep their new
        /// values.
        /// </summary>
        private int SendToRead(string pathname)
        {
            int              i;
            FileStream       fs = null;
            BinaryReader     br = null;
            byte[]           ba = null;
            int              ln = 0;
            string           inf = "";
            int rc = -1;

            try
            {
                fs = new FileStream(pathname, FileMode.Open);
                br = new BinaryReader(fs);

                ln = br.ReadInt32();
                ba = br.ReadBytes(ln);
                inf = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);

                if(inf == SendInfoHead)
                {
           		  for(i=0; i<100; i++)
           		  {
              		ln = br.ReadInt32();
              		ba = br.ReadBytes(ln);
              		// A zero length stores an empty string, which keeps every slot non-null for
              		// SetupSendInfo.
              		if(ln > 0){
                        SendInfo[i] = Encoding.GetEncoding("shift-jis").GetString(ba,0,ln);
                    }else{
            			SendInfo[i] = "";
                    }
           		  }
                  rc = 0;  /* 正常終了 */
                }else{
                  rc = 1;
                }
            }
            catch (Exception)
            {
                rc = -1;
            }

            if(br != null){
                br.Close();
            }

            if(fs != null){
                fs.Close();
            }

            return(rc);
        }

        private void meSendTo_Click(object sender, System.EventArgs e)
        {
            SendToProc2();

        }
    }
}

/*
 * Shows a list of document paths whose registrations have been removed, and deletes the checked
 * files or folders from disk. The caller sets the write-only properties before the form loads, and
 * the Load handler copies them into the checked list, the read-only checkbox and the window
 * position. The delete button walks the list and passes each checked, unhandled path to
 * DeleteDocument, which hands it to DeleteFolder or DeleteFile. Entries that succeed get a marker
 * prefix so later runs skip them. Failures are reported by the lower methods and leave the entry
 * in place for a retry.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.IO;

namespace DocLaunCS
{
    public partial class CDeleteDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Paths to offer for deletion; null disables the selection and delete buttons in Load,
        /// while an empty array leaves them enabled with an empty list.
        /// </summary>
        private string[] m_DelPath;
        /// <summary>
        /// A negative value (the default) keeps the form's own horizontal position; Load applies it
        /// only when it is zero or more.
        /// </summary>
        private int m_LeftDlg = -1;
        /// <summary>
        /// Same rule as m_LeftDlg; a value of zero or more is applied with a 64-pixel downward
        /// offset.
        /// </summary>
        private int m_TopDlg = -1;
        /// <summary>
        /// Only sets the initial state of the read-only checkbox; DeleteFile reads the checkbox, so
        /// later user changes win.
        /// </summary>
        private bool m_DeleteReadonly;
        /// <summary>
        /// When true, Load checks every entry and moves focus to the delete button, so Enter
        /// deletes everything listed.
        /// </summary>
        private bool m_DeleteDocCheck;

        public CDeleteDlg()
        {
            InitializeComponent();
        }

        //==============================================================================
        // プロパティ definition
        //==============================================================================
        public string[] DelPath
        {
            set
            {
                m_DelPath = value;
            }
        }
        public int LeftDlg
        {
            set
            {
                m_LeftDlg = value;
            }
        }
        public int TopDlg
        {
            set
            {
                m_TopDlg = value;
            }
        }
        public bool DeleteReadonly
        {
            set
            {
                m_DeleteReadonly = value;
            }
        }
        public bool DeleteDocCheck
        {
            set
            {
                m_DeleteDocCheck = value;
            }
        }

        #region イベント

        // forms
        private void CDeleteDlg_Load(object sender, System.EventArgs e)
        {
            int index;

            // 削除リストボックス用ファイル
            clDelBox.Items.Clear();
            // With no path array there is nothing to act on, so all three action buttons are
            // turned off.
            if (m_DelPath == null)
            {
                btAllNon.Enabled   = false;
                btAllSelect.Enabled = false;
                btDelExe.Enabled = false;
            }
            else
            {
                int count = m_DelPath.Length;
                for (index = 0; index < count; index++)
                {
                    clDelBox.Items.Add(m_DelPath[index]);
                    // Items are added in array order, so the loop index matches the index of the
                    // item just added.
                    if (m_DeleteDocCheck == true)
                        // 初期値を[削除する]に設定
                        clDelBox.SetItemChecked(index, true);
                }
            }
            ckDeleteReadonly.Checked = m_DeleteReadonly;

            if (m_LeftDlg >= 0 )
            {
                this.Left = m_LeftDlg;
            }
            if (m_TopDlg >= 0 )
            {
                // For example, a TopDlg of 100 places the form at 164.
                this.Top = m_TopDlg + 64;
            }

            if (m_DeleteDocCheck == true)
                btDelExe.Select(); // フォーカス移動
        }

        // button
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void btAllSelect_Click(object sender, System.EventArgs e)
        {
            int i;
            int count = clDelBox.Items.Count;
            for (i = 0; i < count; i++) 
            {
                clDelBox.SetItemChecked(i, true);
            }
        }
        private void btAllNon_Click(object sender, System.EventArgs e)
        {
            int i;
            int count = clDelBox.Items.Count;
            for (i = 0; i < count; i++) 
            {
                clDelBox.SetItemChecked(i, false);
            }
        }
        private void btDelExe_Click(object sender, System.EventArgs e)
        {
            int i;
            string btDelExe_Text = "";

            int count = clDelBox.Items.Count;
            // Busy feedback is only shown when there are items; the matching restore below uses
            // the same condition, so the saved text is never applied unset.
            if (count > 0)
            {
                // 処理中であることを通知
                btDelExe_Text = btDelExe.Text; // for back next time
                btDelExe.Text = "[削除中]";
                btDelExe.Enabled = false;
                clDelBox.Cursor = Cursors.WaitCursor;
            }

            for (i = 0; i < count; i++) 
            {
                // 削除処理サブ
                string delPath = clDelBox.Items[i].ToString();
                if (delPath.Length > 0)
                {
                    // Entries already carrying the marker were deleted in an earlier run and are
                    // skipped even if still checked.
                    if (delPath.StartsWith("<削除済み>") == false)
                    {
                        if (clDelBox.GetItemChecked(i) == true)
                        {
                            // Only a 0 result marks the entry; any nonzero code (1, 2, -1, -2)
                            // leaves the text unchanged so the item can be retried.
                            int result = DeleteDocument(delPath); // 削除処理サブ
                            if (result == 0)
                            {
                                // OK, もう削除しない
                                clDelBox.Items[i] = "<削除済み>"+delPath;
                                // Lets the list repaint the changed entry before the next,
                                // possibly slow, deletion starts.
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                }
            }

            // The completion sound plays after every click, even when the list is empty, and
            // PlaySync blocks the UI until it ends.
            SoundPlayer player = new SoundPlayer(
                DocLaunCS.Properties.Resources.SE03
            );
            player.PlaySync();
            player.Dispose();

            // 処理中であることを表示解除
            if (count > 0)
            {
                clDelBox.Cursor = Cursors.Default;
                btDelExe.Enabled = true;
                btDelExe.Text = btDelExe_Text;
            }

        } // end of btDelExe_Click -----------------------


        //==============================================================================
        // ドキュメントを削除(DeleteDocument()) definition
        //==============================================================================
        private int DeleteDocument(string path)
        {
            // Return codes: 0 success, 1 folder deletion incomplete, 2 file not deleted, -2 path
            // not found, -1 exception. Only the negative codes are reported here, because the
            // lower methods show their own messages.
            int retCode = 0;
            int result = -1;
            string strMsg = "";
            int ret = 0;

            try {

                // ドキュメントのパスを取得
                if (System.IO.Directory.Exists(path))
                {
                    result = 0; // フォルダは存在しています
                }
                else
                {
                    if (System.IO.File.Exists(path))
                    {
                        result = 1; // ファイルは存在しています
                    }
                }

                switch (result)
                {
                    case 0:
                        // ドキュメントはフォルダの場合(フォルダ削除処理)
                        ret = DeleteFolder(path);
                        if( ret != 0 ){ retCode = 1; }
                        break;
                    case 1:
                        // ドキュメントはファイルの場合(ファイル削除処理)
                        ret = DeleteFile(path);
                        if( ret != 0 ){ retCode = 2; }
                        break;
                    // Reached while result is still -1, meaning neither a folder nor a file exists
                    // at the path.
                    default:
                        // ドキュメントが存在しません
                        strMsg = string.Format(
                            "ドキュメントが存在しません\r\n{0}",
                            path);
                        retCode = -2;
                        break;

                } // end of switch (result)
            }
            catch(Exception e)
            {
                strMsg = string.Format("{0}\r\n{1}",
                    e.Message, path);
                retCode = -1;
            }

            if (retCode < 0)
            {
                MessageBox.Show(
                    strMsg, "ドキュメント削除に失敗",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return retCode;

        } // ドキュメントを削除(DeleteDocument()) -----------------


        //==============================================================================
        // フォルダを削除(DeleteFolder()) definition
        //==============================================================================
        private int DeleteFolder(String FolderPath)
        {
            int retCode = 0;
            int count = 0;
            // The library object builds a collection of folder entries for the given path; each
            // entry exposes a SubFolderPath that is emptied and removed on its own.
            NobFileAccLib.FileAccLib fileAcc = new NobFileAccLib.FileAccLib();
            NobFileAccLib.FileAccLib.structFLDSKETCH structFolderSketch;
            structFolderSketch = new NobFileAccLib.FileAccLib.structFLDSKETCH();

            // 経過を表示する
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // 指定フォルダ内をコピーして作成
            retCode = fileAcc.nbFolderSketch(FolderPath);
            if( retCode == 0 )
            {
                // コレクションの数を取得
                count = fileAcc.nbSketchCount();
                if(count >= 1)
                {
                    // 1件以上ある場合
                    for(int index = count-1; index >= 0; index--)
                    {
                        try
                        {
                            // コレクションから情報を取得、パスを生成
                            structFolderSketch = fileAcc.nbGetSketchData(index);
                            string DirPath = structFolderSketch.SubFolderPath;
                            int status = 0;
                            foreach (string f in Directory.GetFiles(DirPath))
                            {
                                // DeleteFile applies the read-only checkbox rule; a read-only file
                                // that is kept returns 1 and counts as a failure without showing a
                                // message.
                                int result = DeleteFile(f); // フォルダ下のファイルを削除
                                if(result != 0 )
                                {
                                    status++;
                                }
                                System.Windows.Forms.Application.DoEvents();
                            }
                            {
                                // The subdirectory count is taken after the files are deleted,
                                // while any child folders that came earlier in the order still
                                // exist.
                                int countDirDown = Directory.GetDirectories(DirPath).Length;
                                {
                                    // フォルダ属性を通常フォルダに変更する
                                    FileAttributes Attributes = File.GetAttributes(DirPath);
                                    if( (Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        Attributes = FileAttributes.Directory;
                                        File.SetAttributes(DirPath, Attributes);
                                    }
                                    // For example, a folder with three files where one is
                                    // read-only and the checkbox is off gives status 1, so the
                                    // folder is kept and retCode becomes 1.
                                    if( status == 0 && countDirDown == 0 ) 
                                    {
                                        Directory.Delete(DirPath); // フォルダ削除実行
                                    }else
                                    {
                                        // 何かエラーを発してるかも..
                                        retCode = 1;
                                    }
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            // An exception on one folder is shown and sets retCode to -1, but the
                            // loop keeps going with the remaining folders; a later non-empty
                            // folder can overwrite this with 1.
                            retCode = -1;
                            MessageBox.Show(
                                string.Format("{0}\r\n{1}", e.Message, structFolderSketch.SubFolderPath),
                                "フォルダ削除に失敗(DeleteFolder)",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            // The cursor saved above is restored on every path out, including a nonzero code from
            // the library call.
            this.Cursor = oldCursor;
            return retCode;

        } // フォルダを削除(DeleteFolder()) -------------

        //==============================================================================
        // ファイルを削除(DeleteFile()) definition
        //==============================================================================
        private int DeleteFile(String FilePath)
        {
            int retCode = 0;
            FileAttributes Attributes;
            string strMsg = "";

            try
            {
                // With the checkbox on, the read-only flag is cleared first so File.Delete can
                // remove the file.
                if (ckDeleteReadonly.Checked == true)
                {
                    Attributes = File.GetAttributes(FilePath);
                    if( (Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        File.SetAttributes(FilePath, FileAttributes.Normal);
                    }
                    File.Delete(FilePath);
                }else
                {
                    Attributes = File.GetAttributes(FilePath);
                    // With the checkbox off, read-only files are skipped and return 1; this is not
                    // treated as an error, so no message is shown.
                    if( (Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        retCode = 1;
                    }else
                    {
                        File.Delete(FilePath);
                    }
                }
            }
            catch(Exception e)
            {
                strMsg = string.Format("{0}\r\n{1}",
                    e.Message, FilePath);
                retCode = -1;
            }

            // Only exceptions (-1) produce a message; callers treat any nonzero result as the file
            // not being deleted.
            if(retCode < 0)
            {
                MessageBox.Show(
                    strMsg, "ファイル削除に失敗(DeleteFile)",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return retCode;

        } // ファイルを削除(DeleteFile()) -----------------

        #endregion
    }
}

/*
 * Keeps a table of 100 group names in memory and loads it from, or saves it to, one of four binary
 * files in a base folder, picking the file by a page number from 0 to 3. Each file holds a
 * length-prefixed Shift-JIS header string followed by exactly 100 length-prefixed Shift-JIS
 * entries. A read is accepted only when the header equals m_GrpInfoHead. The page overloads build
 * the path from SelfPath and pass it to the path overloads, so SelfPath must be set first, through
 * the property or the constructor. Reading a file that does not exist resets the table to its
 * defaults and writes it out, so the first read creates the file.
 */
using System;
using System.Text;
using System.IO;

namespace DocLaunCS
{
    class CGroupIO
    {
        // グループ情報ファイルにはグループ名しか最初は記入しない。
        private string m_GrpInfoHead = "DocGroup_001";
        // ファイルの内容は１００個。
        private string[] m_GrpInfo = new string[100];
        /// <summary>
        /// The index is the page number; the page overloads accept only 0 to 3, which keeps them
        /// inside this four-entry array.
        /// </summary>
        private string[] m_GrpFiles = { "DocGrp.lau", "DocGrp1.lau", "DocGrp2.lau", "DocGrp3.lau" };

        // プロパティの宣言
        public string SelfPath {
            // Trailing backslashes are stripped so the single separator added when a path is built
            // never doubles; for example base\ becomes base, and page 1 resolves to
            // base\DocGrp1.lau.
            set { m_SelfPath = value.TrimEnd(new char[] { '\\' }); }
        }

        private string m_SelfPath = "";

        // m_GrpInfo の取得
        public string[] GrpInfo {
            // Returns the live array, not a copy. Edits made by a caller are written by a later
            // GrpFileWrite(page, GrpInfo), and they are overwritten by the next read or InitInfo.
            get { return m_GrpInfo; }
        }

        // コンストラクタは利点がないのでこのまま使用する。
        public CGroupIO()
        {
            InitInfo();
        }

        public CGroupIO(string selfpath)
        {
            InitInfo();
            // Trims the same way as the SelfPath setter; a null argument throws here.
            this.m_SelfPath = selfpath.TrimEnd(new char[] { '\\' });
        }

        /// <summary>
        /// Slots 0 to 2 get fixed default names and slots 3 to 99 become empty strings, so after
        /// this runs no entry is null.
        /// </summary>
        public void InitInfo()
        {
            // 初期設定
            m_GrpInfo[0] = "未設定";
            m_GrpInfo[1] = "お気に入り";
            m_GrpInfo[2] = "その他";
            for (int i = 3; i < 100; i++)
            {
                m_GrpInfo[i] = "";
            }
        }

        // 引数のグループ情報を取得する。
        public int GrpFileRead(int page)
        {
            // -2 means the page is outside 0 to 3 or SelfPath is empty; no file is touched in that
            // case.
            int iRet = -2;
            if (page >= 0 && page < 4 && (m_SelfPath.Length > 0))
            {
                string path = m_SelfPath + @"\" + m_GrpFiles[page];
                iRet = GrpFileRead(path);
            }
            return iRet;
        }

        // グループ情報を引数のパスの取得する。
        public int GrpFileRead(string path)
        {
            // Result codes: 0 means the file was read, 1 means the header differed, -1 means an
            // exception occurred while opening or parsing; a missing file returns whatever
            // GrpFileWrite returned when creating it.
            int i, iLen;
            int iRet = 0;
            FileStream fs = null;
            BinaryReader br = null;

            Byte[] buf = null;
            string gwk;


            if (System.IO.File.Exists(path))
            {

                try
                {
                    fs = new FileStream(path, FileMode.Open);
                    br = new BinaryReader(fs);
                    // Each record is an Int32 byte count followed by that many Shift-JIS bytes,
                    // the same layout GrpFileWrite produces.
                    iLen = br.ReadInt32();
                    buf = br.ReadBytes(iLen);
                    // If the file ends early, ReadBytes returns fewer than iLen bytes and
                    // GetString throws, so a truncated file ends in the catch with -1.
                    gwk = System.Text.Encoding.GetEncoding("shift-jis").GetString(buf, 0, iLen);
                    if (gwk == m_GrpInfoHead)
                    {
                        // Entries are overwritten in place as they are read. If an exception
                        // occurs partway, the earlier slots hold file data and the later slots
                        // keep their old values.
                        for (i = 0; i < 100; i++)
                        {
                            iLen = br.ReadInt32();
                            buf = br.ReadBytes(iLen);
                            if (iLen > 0)
                            {
                                m_GrpInfo[i] = System.Text.Encoding.GetEncoding("shift-jis").GetString(buf, 0, iLen);
                            }
                            else
                            {
                                m_GrpInfo[i] = "";
                            }
                        }
                        if (i != 100)
                        {
                            iRet = 2;
                        }
                    }
                    else
                    {
                        iRet = 1;
                    }
                }
                catch (System.Exception)
                {
                    iRet = -1;
                }

                // Both streams are closed here, after the try, whatever its outcome, since there
                // is no finally block.
                if (br != null)
                {
                    br.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            else
            {

                // Resetting first means the new file holds the defaults and m_GrpInfo matches what
                // was written.
                InitInfo();
                iRet = GrpFileWrite(path, GrpInfo);

            } // if (System.IO.File.Exists(path))

            return iRet;
        }

        // グループ情報を書き込む
        public int GrpFileWrite(int page, string[] grpinfo)
        {
            // -2 as in GrpFileRead(int): the page is outside 0 to 3 or there is no SelfPath.
            int iRet = -2;
            if (page >= 0 && page < 4 && (m_SelfPath.Length > 0))
            {
                string path = m_SelfPath + @"\" + m_GrpFiles[page];
                iRet = GrpFileWrite(path, grpinfo);
            }

            return iRet;
        }

        // グループ情報を引数のパスの書き込む。
        public int GrpFileWrite(string path, string[] grpinfo)
        {
            // Returns 0 on success and -1 on any exception after this point. FileMode.Create
            // replaces an existing file, so an exception while writing leaves a partly written
            // file behind.
            int i;
            int iRet = 0;
            FileStream fs = null;
            BinaryWriter bw = null;

            Byte[] buf = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(m_GrpInfoHead);
            int iLen = buf.GetLength(0);

            try
            {
                fs = new FileStream(path, FileMode.Create);
                bw = new BinaryWriter(fs);

                bw.Write(iLen);
                bw.Write(buf);

                // grpinfo must hold at least 100 non-null strings; a shorter array or a null entry
                // throws inside the try and gives -1.
                for (i = 0; i < 100; i++)
                {
                    buf = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(grpinfo[i]);
                    iLen = buf.GetLength(0);
                    bw.Write(iLen);
                    bw.Write(buf);
                }
                if (i != 100)
                {
                    iRet = 2;
                }
            }
            catch
            {
                iRet = -1;
            }
            if (bw != null)
            {
                bw.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }

            return iRet;
        }

    }
}

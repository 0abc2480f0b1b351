/*
 * Keeps a list of shortcut records, each made of two integers and a name, and saves or loads them
 * as one binary file. Both constructors load at once, either from DocShortcut.lau in the
 * application's startup folder or from a given path. AddShcData and GetShcData work on the list in
 * memory, and ShortcutWrite saves it. Read and write return 0 on success and -1 on any exception,
 * and read returns 1 when the file does not exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DocLaunCS
{
    class CShortcutMng
    {
        // ショートカット情報管理

        private string m_ShcFileHeader = "DocLaunCS_Shortcut_001";

        public struct structSHORTCUT
        {
            public int Dno;
            public int Tno;
            public string RegName;
        }
        private List<structSHORTCUT> m_ShcDatas = new List<structSHORTCUT>();
        private string m_ShcFileName = "DocShortcut.lau";
        private string m_ShcFileFolder = Application.StartupPath;

        // プロパティ
        public int ShcCount
        {
            get { return m_ShcDatas.Count; }
        }

        // コンストラクタ
        public CShortcutMng()
        {
            ShortcutRead();
        }

        public CShortcutMng(string path)
        {
            ShortcutRead(path);
        }

        // メソッドの定義
        public void ShortcutClear()
        {
            // 一旦全てを消す。
            m_ShcDatas.Clear();
        }

        public int ShortcutRead()
        {
            // ショートカットファイルを読む。
            string path = "";
            // A separator is added only when the folder lacks one, so the path is always the
            // folder, one backslash and the file name.
            if (m_ShcFileFolder.EndsWith(@"\"))
            {
                path = m_ShcFileFolder + m_ShcFileName;
            }
            else
            {
                path = m_ShcFileFolder + @"\" + m_ShcFileName;
            }
            return ShortcutRead(path);
        }

        public int ShortcutRead(string path)
        {
            // ショートカットファイルを読む。
            int result = 0;
            FileStream fs = null;
            BinaryReader br = null;
            // The list is emptied first, so a missing file leaves it empty, and a failed read
            // leaves whichever records were read before the error.
            m_ShcDatas.Clear();
            if (File.Exists(path))
            {
                try
                {
                    fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);
                    // ReadString reads the length-prefixed string that BinaryWriter.Write(string)
                    // produced. A header shorter than 22 characters makes Substring throw, which
                    // gives -1.
                    string hed = br.ReadString();
                    int verno = Convert.ToInt32(hed.Substring(19, 3));

                    // A version below 1 is accepted as a file with no records.
                    if (verno >= 1)
                    {
                        int datnum = br.ReadInt32();
                        for (int i = 0; i < datnum; i++)
                        {
                            structSHORTCUT ss;
                            ss = new structSHORTCUT();
                            ss.Dno = br.ReadInt32();
                            ss.Tno = br.ReadInt32();
                            ss.RegName = br.ReadString();
                            m_ShcDatas.Add(ss);
                        }
                    }
                }
                catch (Exception)
                {
                    result = -1;
                }
            }
            else
            {
                // ファイル無しをそのまま返す。1
                result = 1;
            }
            // Closing here, outside the try, runs after both success and failure.
            if (br != null)
            {
                br.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            return result;
        }

        public int ShortcutWrite()
        {
            // ショートカットファイルを書く。
            string path = "";
            // Uses the same path rule as ShortcutRead().
            if (m_ShcFileFolder.EndsWith(@"\"))
            {
                path = m_ShcFileFolder + m_ShcFileName;
            }
            else
            {
                path = m_ShcFileFolder + @"\" + m_ShcFileName;
            }
            return ShortcutWrite(path);
        }

        public int ShortcutWrite(string path)
        {
            // ショートカットファイルを書く。
            int result = 0;
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                // FileMode.Create replaces any existing file. The whole list is rewritten each
                // time in the layout ShortcutRead expects: header, count, then Dno, Tno and
                // RegName for each record.
                fs = new FileStream(path, FileMode.Create);
                bw = new BinaryWriter(fs);
                bw.Write(m_ShcFileHeader);
                int datnum = m_ShcDatas.Count;
                bw.Write(datnum);
                for (int i = 0; i < datnum; i++)
                {
                    structSHORTCUT ss = m_ShcDatas[i];
                    bw.Write(ss.Dno);
                    bw.Write(ss.Tno);
                    // A null RegName makes Write throw, so the call returns -1 after the file has
                    // already been truncated.
                    bw.Write(ss.RegName);
                }
            }
            catch (Exception)
            {
                result = -1;
            }
            if (bw != null)
            {
                bw.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns a copy of the struct, so changing the result leaves the stored record unchanged;
        /// an index outside 0 to ShcCount-1 throws.
        /// </summary>
        public structSHORTCUT GetShcData(int ShcNo)
        {
            return m_ShcDatas[ShcNo];
        }

        /// <summary>
        /// Returns the new record's index, which can be passed to GetShcData.
        /// </summary>
        public int AddShcData(structSHORTCUT SchData)
        {
            m_ShcDatas.Add(SchData);
            return m_ShcDatas.Count - 1;
        }
    }
}

// Stand-in for the maker's NobFileAccLib.dll (file copy and folder walk), which can't be had here.
// Written from the program's callers alone (DocLaun.SendToAndNotices.cs, DocLaun.ExportAndMenus.cs, CDeleteDlg.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace NobFileAccLib
{
    public class FileAccLib
    {
        public int TopPos;
        public int LeftPos;
        public int ForToolFileSize;
        public int ForToolFolderSize;
        // An existing target file: 0 asks Yes / No / Cancel, 1 overwrites, 2 keeps it.
        public int OverFileSw;
        public int MakeFolderCnt;
        public int CopyFileCnt;
        public string SystemErrorMessage = "";
        private List<string> m_Sketch = new List<string>();

        public struct structSPLITPATH
        {
            public string FullPath, Media, Folder, FileShi, Ext;
            public structSPLITPATH(string path) { FullPath = path; Media = ""; Folder = ""; FileShi = ""; Ext = ""; }
        }

        public struct structFLDSKETCH
        {
            public string SubFolderPath;
        }

        public void GetVersion(ref int v1, ref int v2, ref int v3) { v1 = 1; v2 = 2; v3 = 6; }

        // Same split as the program's CDocFileIO.SplitPath: C:\a\b\x.tar.gz gives
        // "C:", "\a\b", "x.tar", "gz"; a UNC path keeps \\server as Media.
        public void SplitPath(ref structSPLITPATH sp)
        {
            sp.Media = ""; sp.Folder = ""; sp.FileShi = ""; sp.Ext = "";
            string path = sp.FullPath ?? "";
            int begin = path.StartsWith(@"\\") ? 2 : 0;
            string[] parts = path.Split('\\');
            int cnt = parts.Length;
            if (cnt < begin + 2) return;
            sp.Media = (begin == 0 ? "" : @"\\") + parts[begin];
            string name = parts[cnt - 1];
            int dot = name.LastIndexOf('.');
            if (dot >= 0)
            {
                sp.FileShi = name.Substring(0, dot);
                sp.Ext = name.Substring(dot + 1);
            }
            else sp.FileShi = name;
            for (int i = begin + 1; i < cnt - 1; i++) sp.Folder += @"\" + parts[i];
        }

        // Copies file src to the file path dst. 0 copied, 2 kept an existing dst, 30 cancelled by
        // the user, 1 src is no file, -1 I/O error (SystemErrorMessage).
        public int FileCopySw(string src, string dst, int a, int b)
        {
            if (!File.Exists(src)) return 1;
            if (File.Exists(dst))
            {
                if (OverFileSw == 2) return 2;
                if (OverFileSw == 0)
                {
                    DialogResult r = MessageBox.Show("同名のファイルが有ります。上書きしますか?\r\n\r\n" + dst,
                        "上書き確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.No) return 2;
                    if (r == DialogResult.Cancel) return 30;
                }
            }
            try
            {
                File.Copy(src, dst, true);
                return 0;
            }
            catch (Exception e)
            {
                SystemErrorMessage = e.Message ?? "";
                return -1;
            }
        }

        // Copies the contents of folder src into dst (made when missing), merging into existing
        // folders. 0 done, 30 cancelled by the user, 51 some files or folders failed, -1 not started.
        public int FolderCopySw(string src, string dst, int a, int b)
        {
            MakeFolderCnt = 0;
            CopyFileCnt = 0;
            if (!Directory.Exists(src)) return -1;
            try
            {
                MakeFolder(dst);
            }
            catch (Exception e)
            {
                SystemErrorMessage = e.Message ?? "";
                return -1;
            }
            bool failed = false;
            if (CopyTree(src, dst, ref failed)) return 30;
            return failed ? 51 : 0;
        }

        // Returns true when the user cancelled.
        private bool CopyTree(string src, string dst, ref bool failed)
        {
            try
            {
                foreach (string f in Directory.GetFiles(src))
                {
                    int r = FileCopySw(f, Path.Combine(dst, Path.GetFileName(f)), 3, 0);
                    if (r == 0) CopyFileCnt++;
                    else if (r == 30) return true;
                    else if (r != 2) failed = true;
                }
                foreach (string d in Directory.GetDirectories(src))
                {
                    string t = Path.Combine(dst, Path.GetFileName(d));
                    MakeFolder(t);
                    if (CopyTree(d, t, ref failed)) return true;
                }
            }
            catch (Exception e)
            {
                SystemErrorMessage = e.Message ?? "";
                failed = true;
            }
            return false;
        }

        private void MakeFolder(string path)
        {
            if (Directory.Exists(path)) return;
            Directory.CreateDirectory(path);
            MakeFolderCnt++;
        }

        // Records path and every folder below it, each after its parent (path itself first).
        // Linked folders (symbolic links, junctions) are left out, so a delete stays inside the tree.
        public int nbFolderSketch(string path)
        {
            m_Sketch.Clear();
            if (!Directory.Exists(path)) return -1;
            m_Sketch.Add(path);
            try
            {
                for (int i = 0; i < m_Sketch.Count; i++)
                {
                    foreach (string d in Directory.GetDirectories(m_Sketch[i]))
                    {
                        if ((File.GetAttributes(d) & FileAttributes.ReparsePoint) == 0) m_Sketch.Add(d);
                    }
                }
            }
            catch (Exception e)
            {
                SystemErrorMessage = e.Message ?? "";
                m_Sketch.Clear();
                return -1;
            }
            return 0;
        }

        public int nbSketchCount() { return m_Sketch.Count; }

        public structFLDSKETCH nbGetSketchData(int i)
        {
            structFLDSKETCH s = new structFLDSKETCH();
            s.SubFolderPath = m_Sketch[i];
            return s;
        }
    }
}

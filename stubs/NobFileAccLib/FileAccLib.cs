// Stand-in for the maker's NobFileAccLib.dll (file copy and folder walk), which can't be had here.
// Written from the program's callers alone (DocLaun.4.cs, DocLaun.5.cs, CDeleteDlg.cs).
using System;

namespace NobFileAccLib
{
    public class FileAccLib
    {
        public int TopPos;
        public int LeftPos;
        public int ForToolFileSize;
        public int ForToolFolderSize;
        public int OverFileSw;
        public int MakeFolderCnt;
        public int CopyFileCnt;
        public string SystemErrorMessage = "";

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
        public void SplitPath(ref structSPLITPATH sp) { throw new NotImplementedException(); }
        public int FileCopySw(string src, string dst, int a, int b) { throw new NotImplementedException(); }
        public int FolderCopySw(string src, string dst, int a, int b) { throw new NotImplementedException(); }
        public int nbFolderSketch(string path) { throw new NotImplementedException(); }
        public int nbSketchCount() { throw new NotImplementedException(); }
        public structFLDSKETCH nbGetSketchData(int i) { throw new NotImplementedException(); }
    }
}

/*
 * Defines two value types. structINDEX pairs a registration and group number with a page, a kind
 * code and an extension. structSPLITPATH carries a full path together with slots for its media,
 * folder, file name and extension.
 */
namespace DocLaunCS
{
    public struct structINDEX
    {
        public int RegNum;              // 登録Ｎｏ  　    (00～99)100区分
        public int GrpNum;              // グループ番号    (00～nn)  個数不定
        public int GrpPag;              // グループページ番号    (00～nn) 座標を持つ個数不定
        public int FileKind;            // ファイル種別     前頭
                                        //  -1 登録無し
                                        //  　他拡張子名分類グループ番号         0～nn個数不定
                                        //   G_Dir  グループ<<ディレクトリ>>     -3
                                        //   G_Dot  グループ<<拡張子なし>>  -4
                                        //   G_Non  グループ<<未対応>>        -5
                                        //   G_All  グループ<<全の総当り>>     -6
                                        //   G_Sel  グループ<<選択ファイル>     -2
                                        //   G_Set  グループ<<定義区分>>       -1
        public string Ext;              // 拡張子名
        public string FileShi;          // 指示のみファイル名
        /// <summary>
        /// Only the registration and group numbers come from the caller. FileKind starts at -1, the
        /// not-registered code, and both strings start as "", so none of the fields is null.
        /// </summary>
        public structINDEX(int reg, int grp)
        {
            RegNum = reg;
            GrpNum = grp;
            GrpPag = 0;
            FileKind = -1;
            Ext = "";
            FileShi = "";
        }
    }

    struct structSPLITPATH
    {
        public string Path;
        public string Media;
        public string Folder;
        public string FileShi;
        public string Ext;
        /// <summary>
        /// Stores only the whole path. The other parts start as "" and are filled in by whatever
        /// code uses the struct.
        /// </summary>
        public structSPLITPATH(string path)
        {
            Path = path;
            Media = "";
            Folder = "";
            FileShi = "";
            Ext = "";
        }
    }

}

/*
 * Keeps a registry of up to 4000 files and folders in three binary files in one directory. The map
 * file holds one used-bit per registration number. The index file holds a short entry per number:
 * group, page, kind, name and extension. The master file holds fixed 1024-byte records with the
 * full Shift-JIS path, comment and date. SetupDocFileIO loads the map and index into memory and
 * SetupDocFileNew resets them; registering and editing methods write master records straight to
 * disk but change the map and index only in memory, so WriteMap and WriteIndex persist them. Every
 * master read or write goes through one shared set of record buffers, so each call overwrites what
 * the previous one loaded. CopyDocToBack and CopyBackToDoc copy all three files to or from the
 * .bak copies beside them.
 */
using System;
using System.IO;
using System.Text;


namespace DocLaunCS
{
    
    // ファイル入出力クラス

    class CDocFileIO
    {
        #region 定義

        /// <summary>
        /// Capacity shared by all three stores: 4000 index entries, 4000 master records, and 500
        /// map bytes × 8 = 4000 bits, so valid registration numbers run from 0 to 3999.
        /// </summary>
        const int m_MaxCount  = 4000;
        /// <summary>
        /// Static, so every instance shares it; GetRegNum refuses any free number at or above this
        /// limit, and SetUsrRegist raises it to m_MaxCount.
        /// </summary>
        static int m_UsrMaxCount = 20;              // 登録件数の初期値 20件

        #region Masterファイル用変数

        /// <summary>
        /// These fields mirror one master record: ReadMaster fills them from record reg, the update
        /// methods edit them, and WriteMaster writes them back. On disk the order is GrpNum,
        /// FileKind, 12 date bytes, 300 path bytes, 300 comment bytes, GrpPag, then 400 padding
        /// bytes, and 4+4+12+300+300+4+400 = 1024, the record size used for seeking.
        /// </summary>
        int        m_msGrpNum = -1;              // 属するグループ番号
        int        m_msGrpPag;                   // 属するクループページ
        int        m_msFileKind = -1;            // ファイル区分 '0'ディレクトリ '1'ファイル
        byte[]     m_msDate_s     = new byte[12];  // 登録日
        byte[]     m_msFilePath_s = new byte[300]; // ファイルパス
        byte[]     m_msComment_s  = new byte[300]; // コメント
        byte[]     m_msDummy_s    = new byte[400]; // 空白

        #endregion

        #region マップ、インデックスファイル用変数

        /// <summary>
        /// Directory of all six files; every path is built as m_fileDir + "\" + name, so the live
        /// .lau files and their .bak copies sit side by side.
        /// </summary>
        string m_fileDir       = "";
        string m_fileMap       = "DocMap.lau";
        string m_fileIndex     = "DocIndex.lau";
        string m_fileMaster    = "DocMaster.lau";
        string m_backMap       = "DocMap.bak";
        string m_backIndex     = "DocIndex.bak";
        string m_backMaster    = "DocMaster.bak";
        /// <summary>
        /// Built once in the constructor and used by every master read and write, while the map and
        /// index paths are rebuilt on each call.
        /// </summary>
        string m_pathMaster    = "";
        /// <summary>
        /// One bit per registration number, high bit first: number n lives in byte n / 8 under mask
        /// 0x80 &gt;&gt; (n % 8), and a set bit marks the number as taken.
        /// </summary>
        byte[]       m_Map     = new byte[500];                     // ファイルマップ
        /// <summary>
        /// Index entries are found by searching for a matching RegNum, not by position, even though
        /// the reset loops put RegNum equal to the slot; FileKind -1 marks a free entry, and every
        /// scan skips it.
        /// </summary>
        structINDEX[] m_Index  = new structINDEX[m_MaxCount];       // インデックス

        #endregion

        #endregion

        #region 基本ルーチン

        // 初期化
        public CDocFileIO(string path)
        {

            // Only stores paths; nothing is read or checked until a setup or copy method is
            // called.
            m_fileDir       = path;
            m_pathMaster    = m_fileDir + @"\" + m_fileMaster;

            // Memoの初期化
            for (int ii = 0; ii < 400 ; ii++){
                // WriteMaster and WriteMasterNew copy this padding into every record, so it is
                // kept zeroed here.
                m_msDummy_s[ii] = 0;
            }
        }

        /// <summary>
        /// DocManファイル（ドキュマンブックファイル）をドキュメントファイルに保存
        /// </summary>
        public int CopyDocToBack()
        {
            // Returns 0 after copying and 1 when SerchDocFile reports any live file missing, in
            // which case nothing is copied. File.Copy errors are not caught and reach the caller,
            // and a failure on a later copy leaves the earlier backups already overwritten.
            int intWFunction = 0;
            string s_pathFrom;
            string s_pathTo;

            // ドキュマンブックファイルが存在するかチェック
            if (SerchDocFile() == 0) {

                // マップファイル(fileMap => backMap)
                s_pathFrom  = m_fileDir + @"\" + m_fileMap;
                s_pathTo    = m_fileDir + @"\" + m_backMap;
                // The true argument lets File.Copy overwrite an existing backup.
                File.Copy(s_pathFrom, s_pathTo, true);

                // インデックスファイル(fileIndex => backIndex)
                s_pathFrom = m_fileDir + @"\" + m_fileIndex;
                s_pathTo   = m_fileDir + @"\" + m_backIndex;
                File.Copy(s_pathFrom, s_pathTo, true);

                // マスターファイル(fileMaster => backMaster)
                s_pathFrom = m_fileDir + @"\" + m_fileMaster;
                s_pathTo   = m_fileDir + @"\" + m_backMaster;
                File.Copy(s_pathFrom, s_pathTo, true);

            }
            else {

                intWFunction = 1;

            }

            return intWFunction;
        }

        /// <summary>
        /// DocManファイル（ドキュメントファイル）をドキュマンブックファイルに保存
        /// </summary>
        public int CopyBackToDoc()
        {
            // Reverse of CopyDocToBack: returns 1 and copies nothing unless all three .bak files
            // exist.
            int intWFunction = 0;
            string s_pathFrom;
            string s_pathTo;

            // ドキュマンブックファイルが存在するかチェック
            if (SerchBackFile() == 0) {

                // マップファイル(backMap => fileMap)
                s_pathFrom  = m_fileDir + @"\" + m_fileMap;
                s_pathTo    = m_fileDir + @"\" + m_backMap;
                // The names run against the copy direction: s_pathFrom holds the live file and
                // s_pathTo the backup, so File.Copy(s_pathTo, s_pathFrom) puts the backup over the
                // live file.
                File.Copy(s_pathTo, s_pathFrom, true);

                // インデックスファイル(backIndex => fileIndex)
                s_pathFrom = m_fileDir + @"\" + m_fileIndex;
                s_pathTo   = m_fileDir + @"\" + m_backIndex;
                File.Copy(s_pathTo, s_pathFrom, true);

                // マスターファイル(backMaster => fileMaster)
                s_pathFrom = m_fileDir + @"\" + m_fileMaster;
                s_pathTo   = m_fileDir + @"\" + m_backMaster;
                File.Copy(s_pathTo, s_pathFrom, true);

            }
            else {

                intWFunction = 1;

            }

            return intWFunction;
        }

        /// <summary>
        /// ドキュマンブックファイルの存在を検索
        /// </summary>
        public int SerchDocFile()
        {
            // Builds a bit mask of missing files: 1 for the map, 2 for the index and 4 for the
            // master. So 0 means all three exist, and 6 means the index and master are missing.
            int intWFunction = 0;
            string s_path;

            // マップファイル
            s_path = m_fileDir + @"\" + m_fileMap;
            if (File.Exists(s_path) == false)   { intWFunction += 1; }

            // インデックスファイル
            s_path = m_fileDir + @"\" + m_fileIndex;
            if (File.Exists(s_path) == false)   { intWFunction += 2; }

            // マスターファイル
            s_path = m_fileDir + @"\" + m_fileMaster;
            if (File.Exists(s_path) == false)   { intWFunction += 4; }

            return intWFunction;

        }

        /// <summary>
        /// ドキュマンブックバックファイルの存在を検索
        /// </summary>
        public int SerchBackFile()
        {
            // Same mask as SerchDocFile, computed for the three .bak files.
            int intWFunction = 0;
            string s_path;

            // マップファイル
            s_path = m_fileDir + @"\" + m_backMap;
            if (File.Exists(s_path) == false)   { intWFunction += 1; }

            // インデックスファイル
            s_path = m_fileDir + @"\" + m_backIndex;
            if (File.Exists(s_path) == false)   { intWFunction += 2; }

            // マスターファイル
            s_path = m_fileDir + @"\" + m_backMaster;
            if (File.Exists(s_path) == false)   { intWFunction += 4; }

            return intWFunction;

        }

        /// <summary>
        /// ドキュマンブックファイルの初期化
        /// </summary>
        public int SetupDocFileNew(){

            // Clears the map and index in memory and recreates the master file with 4000 blank
            // records. The map and index files are not written here, so WriteMap and WriteIndex
            // must follow before SerchDocFile and SetupDocFileIO find a complete set.
            int intWFunction = 0;
            int ii;

            // マップファイル
            for (ii = 0; ii < 500 ; ii ++) {
                m_Map[ii] = 0;
            }

            // インデックスファイル
            for (ii = 0; ii < m_MaxCount ; ii ++) {
                // Blank entry: RegNum keeps the slot number so lookups still find it, while GrpNum
                // -1 and FileKind -1 mark it unused.
                m_Index[ii].RegNum      = ii;
                m_Index[ii].GrpNum      = -1;
                m_Index[ii].GrpPag      = 0;
                m_Index[ii].FileKind    = -1;
                m_Index[ii].Ext         = "";
                m_Index[ii].FileShi     = "";
            }

            // マスターファイル
            ResetMasterData();
            // Runs after ResetMasterData because it writes the current buffers into every record,
            // so each record starts with GrpNum -1, FileKind -1, page 0 and zero bytes.
            WriteMasterNew();

            return intWFunction;
        }


        /// <summary>
        /// ドキュマンブックファイルの読み込み
        /// </summary>
        public int SetupDocFileIO(){

            // Loads an existing set of files. Returns 0 on success and 1 when a file is missing,
            // with nothing loaded. Returns 11 when the map cannot be read or has the wrong tag;
            // the map is then cleared and the index not read. Returns 21 when the index cannot be
            // read; the map is then loaded and the index reset. ReadMap's and ReadIndex's own
            // codes are not passed on, so a bad tag and an I/O error give the same result.
            int intWFunction = 0;
            int ii;
            int intRet;

            // （１）ドキュマンブックファイルをチェック
            if (SerchDocFile() != 0) {

                intWFunction = 1;
                goto RTN;

            }

            // （２）マップファイルの読み込み
            intRet = ReadMap();
            // On failure ReadMap keeps whatever m_Map held before, so clearing it here guarantees
            // no stale bits survive.
            if (intRet != 0) {

                // マップファイルの初期化
                for (ii = 0; ii < 500 ; ii ++) {
                    m_Map[ii] = 0;
                }

                intWFunction = 11;
                goto RTN;

            }


            // （３）インデックスファイルの読込み
            intRet = ReadIndex();
            // ReadIndex can fail partway through its loop, leaving some entries from the file and
            // the rest from before, so the whole index is reset.
            if (intRet != 0) {

                // インデックスファイルを初期化
                for (ii = 0; ii < m_MaxCount; ii ++) {
                    m_Index[ii].RegNum      = ii;
                    m_Index[ii].GrpNum      = -1;
                    m_Index[ii].GrpPag      = 0;
                    m_Index[ii].FileKind    = -1;
                    m_Index[ii].Ext         = "";
                    m_Index[ii].FileShi     = "";
                }

                intWFunction = 21;
                goto RTN;
            }


            // （４）マスターファイルの初期化
            ResetMasterData();

            RTN:
            return intWFunction;
        }

        /// <summary>
        /// Master構造体の初期化処理
        /// </summary>
        public void ResetMasterData(){

            // Sets the shared buffers back to blank-record values in place; the zero bytes also
            // serve as the terminators GetBinarySize looks for.
            int ii = 0;

            // 属するグループ番号
            m_msGrpNum      = -1;

            // 属するグループ
            m_msGrpPag      = 0;

            // ファイル区分 '0'ディレクトリ '1'ファイル
            m_msFileKind    = -1;

            // 登録日 , ファイルパス , コメント
            for (ii = 0; ii < 12  ; ii ++) { m_msDate_s[ii]     = 0; }  // 登録日
            for (ii = 0; ii < 300 ; ii ++) {
                m_msFilePath_s[ii] = 0;                                 // ファイルパス
                m_msComment_s[ii]  = 0;                                 // コメント
            }

            for (ii = 0; ii < 400 ; ii ++) { m_msDummy_s[ii]    = 0; }  // 空白

        }

        /// <summary>
        /// マスター情報の更新(コメント,フォルダ名)
        /// </summary>
        public int UpdateMasterEX(int reg, bool flgGrp, int page, int grp, bool flgComment, string comment, bool flgFolder, string folder)
        {
            // Applies a group, comment or folder change to registration reg, each only when its
            // flag is set. Returns 0 on success, 1 for a duplicate path in page*100+grp, -1 when
            // the record cannot be read, -2 when it cannot be written, and -4 when the Shift-JIS
            // comment or path needs 300 bytes or more. The master record goes to disk, but only
            // the in-memory index gets the new group.
            int intWFunction = 0;
            int ii, cnt;
            byte[] work;
            int work_cnt;
            int[] groups = new int[100];
            string path = "";

            // The duplicate check uses the path the entry will have after the update: its current
            // master path, or, for a folder change, folder plus the old name and extension.
            if (flgGrp || flgFolder)
            {
                // 重複チェック
                cnt = ReadMasterFilrPath(reg, ref path);
                if (flgFolder) {
                    structSPLITPATH spath = new structSPLITPATH(path);
                    SplitPath(ref spath);
                    if (spath.Ext.Length > 0) {
                        // Example: current path C:\old\a.txt with folder D:\new gives
                        // D:\new\a.txt; a name without an extension gives D:\new\a.
                        path = string.Format(@"{0}\{1}.{2}", folder, spath.FileShi, spath.Ext);
                    }
                    else {
                        path = string.Format(@"{0}\{1}", folder, spath.FileShi);
                    }
                }
                // When the path does not change, the entry's own record is among the matches, so
                // asking for the page and group it already has returns 1. Results are capped at
                // 100 by the array size.
                cnt = CheckOverlapEX(path, 100, ref groups);
                if (cnt > 0) {
                    for (ii = 0; ii < cnt; ii++) {
                        if (groups[ii] == (page * 100) + grp) {
                            intWFunction = 1;   // 重複
                            goto RTN;
                        }
                    }
                }
            }

            // 初期化
            ResetMasterData();

            // マスターファイル読込
            cnt = ReadMaster(reg);

            // From here the buffers hold reg's record, so fields whose flag is off are written
            // back unchanged.
            if (cnt == 0)
            {
                // グループ番号
                if (flgGrp) {
                    // Group numbers outside 0..99 are skipped without error, here and in the index
                    // update below, while the comment and path are still applied.
                    if (grp >= 0 && grp < 100) {
                        m_msGrpNum = grp;
                        m_msGrpPag = page;
                    }
                }

                // コメント
                if (flgComment) {
                    work = Encoding.GetEncoding("shift-jis").GetBytes(comment);
                    work_cnt  = work.GetLength(0);
                    // Strictly less than the field size leaves at least one zero byte for
                    // GetBinarySize to stop at, so 299 bytes fit and 300 return -4. The field is
                    // zeroed first so a shorter new text leaves no bytes of the old one.
                    if (work_cnt < m_msComment_s.Length)
                    {
                        for (ii = 0; ii < m_msComment_s.Length ; ii++) { m_msComment_s[ii] = 0; }
                        Array.Copy(work, m_msComment_s, work_cnt);
                    }
                    else
                    {
                        // 容量オーバー
                        intWFunction = -4;
                        goto RTN;
                    }
                }

                // フォルダ名(パス)指定
                if (flgFolder)
                {
                    work = Encoding.GetEncoding("shift-jis").GetBytes(path);
                    work_cnt  = work.GetLength(0);
                    if (work_cnt < m_msFilePath_s.Length)
                    {
                        for (ii = 0; ii < m_msFilePath_s.Length ; ii++) { m_msFilePath_s[ii] = 0; }
                        Array.Copy(work, m_msFilePath_s, work_cnt);
                    }
                    else
                    {
                        // 容量オーバー
                        intWFunction = -4;
                        // Returning here skips WriteMaster, so a comment already placed in the
                        // buffers is discarded along with the oversized path and the record on
                        // disk stays as it was.
                        goto RTN;
                    }
                }

                // マスターファイル書込
                cnt = WriteMaster(reg);
                if (cnt == 0) {

                    for (ii = 0; ii < m_MaxCount ; ii++)
                    {
                        if (m_Index[ii].RegNum == reg)
                        {
                            break;
                        }
                    }
                    // If no index entry has this RegNum, the master change stands and 0 is still
                    // returned.
                    if (ii != m_MaxCount)
                    {
                        if (flgGrp) {
                            if (grp >= 0 && grp < 100) {
                                m_Index[ii].GrpNum = grp;
                                m_Index[ii].GrpPag = page;
                            }
                        }
                    }

                }
                else
                {

                    // マスターファイル書込不可エラー
                    intWFunction = -2;
                    goto RTN;

                }

            }
            else
            {

                // マスターファイルレコード読込不可エラー
                intWFunction = -1;
                goto RTN;

            }
            RTN:;
            return intWFunction;
        }

        /// <summary>
        /// マスター情報の更新、Add処理
        /// </summary>
        public int AddMaster(int gpag, int gnum, string path, bool flgdir, ref structLISTINF inf)
        {

	        // Registers path under page gpag and group gnum and fills inf for display. Returns 0
	        // with inf.RegNum set, or 1 for a duplicate. Returns -2 when GetRegNum finds no free
	        // number, leaving inf.RegNum at -1, and -4 when the path needs 300 bytes or more.
	        // Returns -5 when the master write fails, -6 when no index entry has the number, and
	        // -3 when the map bit cannot be set. The map bit and index entry change only in
	        // memory.
	        int intWFunction = 0;
            int ii, rg;
            int[] groups = new int[100];
        	
            // 重複チェック
            int cnt = CheckOverlapEX(path, 100, ref groups);
            // The same path may appear in other groups or pages; only an exact page*100+group
            // match is refused, so gpag 1, gnum 5 is refused only when 105 is among the matches.
            if (cnt > 0) {
                for (ii = 0; ii < cnt; ii++) {
                    if (groups[ii] == (gpag * 100) + gnum) {
                        intWFunction = 1;   // 重複
                        goto RTN;
                    }
                }
            }

	        // 初期化
            ResetMasterData();

	        // パス情報を設定
	        structSPLITPATH sp = new structSPLITPATH(path);
            SplitPath(ref sp);

            inf.Media   = sp.Media;
            inf.Folder  = sp.Folder;
            inf.FileShi = sp.FileShi;
            // Directories get a trailing backslash on inf.Ext and FileKind 0; the index entry
            // written below keeps the bare extension.
            if (flgdir) {
                inf.Ext         = sp.Ext + @"\";
                m_msFileKind    = 0;
            }
            else {
                inf.Ext         = sp.Ext;
                m_msFileKind    = 1;
            }

            // Uses the current culture's short date pattern; its Shift-JIS bytes are copied into
            // the 12-byte date field below without a length check, so the text must encode to at
            // most 12 bytes.
            inf.Date        = string.Format("{0:d}", DateTime.Today);

	        inf.RegNum      = -1;
	        // GetRegNum gives the lowest free number below m_UsrMaxCount. The number is claimed in
	        // the map only at the end through SetRegNum, so a failure after WriteMaster leaves a
	        // written master record under a number the map still shows as free.
	        rg              = GetRegNum();
            if (rg >= 0)
            {

		        // グループ番号設定
                m_msGrpNum      = gnum;
                m_msGrpPag      = gpag;

		        // ファイルパス
                byte[] work = Encoding.GetEncoding("shift-jis").GetBytes(path);
                int work_cnt  = work.GetLength(0);
        	    // ResetMasterData already zeroed the field, so a plain copy still leaves a zero
        	    // byte after the path; 299 bytes fit and 300 return -4.
        	    if (work_cnt < m_msFilePath_s.Length)
                {
                    Array.Copy(work, m_msFilePath_s, work_cnt);
                }
                else
                {
                    // 容量オーバー
                    intWFunction = -4;
                    goto RTN;
                }
                
		        // 登録日
                work = Encoding.GetEncoding("shift-jis").GetBytes(inf.Date);
                work_cnt  = work.GetLength(0);
                Array.Copy(work, m_msDate_s, work_cnt);

                // マスターファイル書込
                ii = WriteMaster(rg);
                if (ii == 0)
                {

                    inf.Comment     = "";
                    inf.GrpNum      = gnum;
                    inf.GrpPag      = gpag;

                    // インデックスファイルに格納
                    for (ii = 0; ii < m_MaxCount ; ii++)
                    {
                        if (m_Index[ii].RegNum == rg)
                        {
                            break;
                        }
                    }
                    if (ii != m_MaxCount)
                    {
                        m_Index[ii].GrpNum      = inf.GrpNum;
                        m_Index[ii].GrpPag      = inf.GrpPag;
                        m_Index[ii].Ext         = sp.Ext;
                        m_Index[ii].FileShi     = sp.FileShi;
                        m_Index[ii].FileKind    = m_msFileKind;
                    }
                    else
                    {
                        // インデックスファイル書込位置エラー
                        intWFunction = -6;
                        goto RTN;
                    }

                    // レジスターファイルに登録
                    ii = SetRegNum(rg);
                    if (ii == 0)
                    {
                        // 正常
                        inf.RegNum = rg;
                    }
                    else
                    {
                        // レジスタファイルに書込不可
                        intWFunction = -3;
                        goto RTN;
                    }

                }
                else
                {

                    // マスターファイルに書込不可
                    intWFunction = -5;
                    goto RTN;

                }

            }
            else
            {

                // リカバーが必要
                intWFunction = -2;
                goto RTN;

            }
	        
            intWFunction = 0;
            RTN:;
            return intWFunction;

        }

        /// <summary>
        /// インデックスファイルの取得
        /// </summary>
        public int GetIndexData(int reg, ref structINDEX ixdata){

            // Copies the entry whose RegNum equals reg into ixdata and returns 0, or returns 1 and
            // leaves ixdata as it was when no entry matches.
            int iRet;
            int ii;


            // インデックスファイルに格納
            for (ii = 0; ii < m_MaxCount ; ii++)
            {
                if (m_Index[ii].RegNum == reg)
                {
                    break;
                }
            }
            if (ii != m_MaxCount)
            {
                ixdata = m_Index[ii];
                iRet   = 0;
            }
            else
            {
                // エラー
                iRet = 1;
            }
            return iRet;

        }

        /// <summary>
        /// Master情報のFilePathを取得
        /// ファイル区分(1)ファイル or (0)ディレクトリ を返す
        /// </summary>
        public int ReadMasterFilrPath(int reg, ref string path)
        {

            // Returns the record's FileKind: 0 for a directory, 1 for a file, or -1. The -1 comes
            // back both when the record cannot be read and for a blank record, whose kind is -1.
            // path is decoded from Shift-JIS up to the first zero byte and left unchanged on a
            // read failure.
            int cnt;
            int intWFunction = -1;

	        // マスターファイル読込
	        cnt = ReadMaster(reg);

            if (cnt == 0) {

                cnt = GetBinarySize(m_msFilePath_s);
                path = Encoding.GetEncoding("shift-jis").GetString(m_msFilePath_s, 0, cnt);
                intWFunction = m_msFileKind;

            }

	        return intWFunction;

        }

        #region [ ファイル入出力系 ]

        /// <summary>
        /// マスタファイルからデータを読み出して、メンバ変数にセットする関数
        /// 最新アルゴリズム Windows専用, .NET2.0(C#)対応
        /// </summary>
        public int ReadMaster(int reg)
        {

            // Record reg starts at byte reg * 1024, so record 3 starts at 3072. Fields are read in
            // the order WriteMaster writes them, with the page after the comment, and the 400
            // padding bytes are skipped. reg is not range-checked here; a negative offset makes
            // Seek throw. Any exception, including a missing file, returns -1 and can leave the
            // buffers holding some fields from this record and some from before.
            int intWFunction = 0;
            FileStream fs = null;
            BinaryReader br = null;

            // try catch Start
            try
            {

                fs = new FileStream(m_pathMaster, FileMode.Open);

                // レコードの指定
                fs.Seek(reg * 1024, SeekOrigin.Begin);

                // バイナリストリーム読み込み用
                br = new BinaryReader(fs);

                // int型の読込
                m_msGrpNum      = br.ReadInt32();	// 属するグループ番号
                m_msFileKind    = br.ReadInt32();	// ファイル区分 ディレクトリ or ファイル

                // 登録日
                m_msDate_s      = br.ReadBytes(12);

                // ファイルパス
                m_msFilePath_s  = br.ReadBytes(300);

                // コメント
                m_msComment_s   = br.ReadBytes(300);

                // 属するグループページ
                m_msGrpPag  = br.ReadInt32();

            }
            catch (Exception Ex) // 例外処理 + 変数割り当て
            {

                intWFunction = -1;  // 通常

            }

            if (br != null) { br.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// マスタファイルのレコードを書込むメソッド
        /// </summary>
        public int WriteMaster(int reg)
        {

            // Overwrites one record in place: FileMode.Open needs an existing file, which
            // WriteMasterNew creates, and the other records stay untouched. Returns 0, or -1 on
            // any exception.
            int intWFunction = 0;
            FileStream fs = null;
            BinaryWriter bw = null;

            // try catch Start
            try
            {

                fs = new FileStream(m_pathMaster, FileMode.Open);
                bw = new BinaryWriter(fs);

                // レコードの指定
                bw.Seek(reg * 1024, SeekOrigin.Begin);

                // int型の記録
                bw.Write(m_msGrpNum);       // m_msGrpNum = 属するグループ番号
                bw.Write(m_msFileKind);	    // m_msFileKind = ファイル区分 ディレクトリ or ファイル

                // 登録日
                bw.Write(m_msDate_s,     0, 12);

                // ファイルパス
                bw.Write(m_msFilePath_s, 0, 300);

                // コメント
                bw.Write(m_msComment_s,  0, 300);

                // グループページ
                bw.Write(m_msGrpPag);

                // 空白
                bw.Write(m_msDummy_s,    0, 400);

            }
            catch (Exception Ex)
            {

                intWFunction = -1;  // 通常
                goto RTN;

            }
            // Catch end

            intWFunction = 0;  // 通常
            RTN:;

            if (bw != null) { bw.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }







        /// <summary>
        /// インデックスファイルのレコードを初期化するメソッド
        /// </summary>
        public int ResetIndex(int reg)
        {
            // Blanks the in-memory entry for reg but keeps its RegNum so the entry can be found
            // again. Returns 1 when reg is outside 0..3999 and 2 when no entry has that RegNum.
            // The master record and the map bit are left alone; ResetRegNum frees the number
            // separately.
            int intWFunction = 0;
            int ii;

            if (reg >= 0 && reg < m_MaxCount)
            {

                // インデックスファイルに格納
                for (ii = 0; ii < m_MaxCount ; ii++)
                {
                    if (m_Index[ii].RegNum == reg)
                    {
                        break;
                    }
                }
                if (ii != m_MaxCount)
                {

                    m_Index[ii].GrpNum      = -1;
                    m_Index[ii].GrpPag      = 0;
                    m_Index[ii].FileKind    = -1;
                    m_Index[ii].Ext         = "";
                    m_Index[ii].FileShi     = "";

                }
                else
                {
                    // インデックスファイル書込位置エラー
                    intWFunction = 2;
                    goto RTN;

                }

            }
            else
            {
                // レジスター番号エラー
                intWFunction = 1;
                goto RTN;

            }
    

            intWFunction = 0;
            RTN:;
            return intWFunction;

        }










        /// <summary>
        /// レジスター情報の初期化
        /// </summary>
        public int ResetRegNum(int reg){

            // Clears reg's bit in the in-memory map so GetRegNum can give the number out again.
            // Example: reg 13 gives byte 1 and jj 5, so the mask is 0x80 >> 5 = 0x04 and the byte
            // is ANDed with ~0x04 = 0xFB. Returns 1 for reg outside 0..3999.
            int intWFunction = 0;
            byte byte_test = 0x80;
            byte dat;
            int ii, jj;

            if (reg >= 0 && reg < m_MaxCount) {

                // Mapファイルに格納
                ii  = reg / 8;
                jj  = reg % 8;
                for (int i = 0; i < jj; i++) {
                    byte_test = (byte)(byte_test >> 1);
                }
                dat = byte_test;
                byte_test = (byte)(~dat);
                m_Map[ii] = (byte)(m_Map[ii] & byte_test);

            }
            else {

                intWFunction = 1;
                goto RTN;

            }

            RTN:;
            return intWFunction;

        }

        /// <summary>
        /// レジスター情報の設定
        /// </summary>
        /// 
        public int SetRegNum(int reg){

            // Sets reg's bit using the same byte and mask as ResetRegNum; for reg 10 that means
            // byte 1 ORed with 0x20.
            int intWFunction = 0;
            byte byte_test = 0x80;
            byte dat;
            int ii, jj;

            if (reg >= 0 && reg < m_MaxCount) {

                // Mapファイルに格納
                ii = reg / 8;
                jj = reg % 8;
                for (int i = 0; i < jj; i++) {
                    byte_test = (byte)(byte_test >> 1);
                }
                dat       = byte_test;
                m_Map[ii] = (byte)(m_Map[ii] | dat);

            }
            else {

                intWFunction = 1;
                goto RTN;

            }

            RTN:;
            return intWFunction;

        }

        /// <summary>
        /// レジスター番号の取得
        /// </summary>
        public int GetRegNum(){

            // Finds the first byte that is not 0xFF, then its first zero bit from the high end, so
            // m_Map[0] = 0xFF and m_Map[1] = 0xE0 give 8 + 3 = 11. Returns -1 when the map is full
            // or the first free number is at or above m_UsrMaxCount. With the default limit of 20
            // and numbers 0..19 taken, the result is -1 even if higher numbers are free.
            int intWFunction = -1;
            int ii, jj;
            byte byte_test = 0x80;


            // Mapファイルに格納
            for (ii = 0; ii < 500; ii++) {
                if (m_Map[ii] != 255) { break; }
            }
            if (ii < 500) {
                byte_test = 0x80;
                for (jj = 0; jj < 8; jj++) {
                    if ((m_Map[ii] & byte_test) == 0) {
                        intWFunction = (ii * 8) + jj;
                        break;
                    }
                    else {
                        byte_test = (byte)(byte_test >> 1);
                    }
                }
            }
            if (intWFunction >= m_UsrMaxCount) {
                intWFunction = -1;
            }

            return intWFunction;

        }

        /// <summary>
        /// ファイルパスを分割する
        /// </summary>
        public void SplitPath(ref structSPLITPATH spath){

            // Splits spath.Path at backslashes. The first part becomes Media, the middle parts
            // each add a backslash and their name to Folder, and the last part is split at its
            // last dot into FileShi and Ext. Example: C:\docs\a\report.v2.txt gives Media C:,
            // Folder \docs\a, FileShi report.v2 and Ext txt. A path with too few parts, such as a
            // bare file.txt, leaves all four fields empty.
            int begin = 0;
            int ii;
            int cnt1;
            int cnt2;
            string w_path;
            string[] strSplit;
            string[] strSplit2;

            spath.Media     = "";
	        spath.Folder    = "";
	        spath.FileShi   = "";
	        spath.Ext       = "";

	        // ネットワークパスの場合に対応
	        if (spath.Path.StartsWith(@"\\")) {
		        begin = 2;
            }

	        // 初期処理
	        w_path  = spath.Path;
            strSplit = w_path.Split(new char[]{'\\'});
	        cnt1     = strSplit.Length;
	        if (cnt1 >= begin + 2) {
		        // ネットワークパスの場合対応
		        if(begin == 0) {
			        spath.Media = strSplit[begin];
                }
		        else {
			        spath.Media = @"\\" + strSplit[begin];
                }

                w_path = strSplit[cnt1-1];
                strSplit2 = w_path.Split(new char[]{'.'});
                cnt2      = strSplit2.Length;

		        // ファイル名 + 拡張子
                if (cnt2 >= 2) {
                    spath.Ext = strSplit2[cnt2-1];

                    for (ii = 0; ii < cnt2 - 1; ii++) {
                        if (ii == 0) {
                            spath.FileShi = spath.FileShi + strSplit2[ii];
                        }
                        else {
                            spath.FileShi = spath.FileShi + "." + strSplit2[ii];
                        }
                    }

                }
		        else {
			        spath.FileShi = w_path;
                }

		        // フォルダ名
		        if (cnt1 >= begin + 3) {
			        for (ii = begin + 1; ii < cnt1-1; ii++) {
				        spath.Folder = spath.Folder + @"\";
				        spath.Folder = spath.Folder + strSplit[ii];
			        }
                }
		        else {
			        spath.Folder = "";
                    }
	        }

            if (spath.Media     == null) { spath.Media     = ""; }
            if (spath.Folder    == null) { spath.Folder    = ""; }
            if (spath.FileShi   == null) { spath.FileShi   = ""; }
            if (spath.Ext       == null) { spath.Ext       = ""; }

        }

        /// <summary>
        /// マスターファイルの新規作成
        /// </summary>
        public int WriteMasterNew(){

            // Creates or truncates the master file and writes the current buffers m_MaxCount
            // times. That gives 4000 identical 1024-byte records, 4,096,000 bytes in all. Returns
            // -1 on any exception.
            int intWFunction = 0;
            int ii;
            FileStream fs = null;
            BinaryWriter bw = null;

            // try catch Start
            try
            {

                fs = new FileStream(m_pathMaster, FileMode.Create);


                // バイナリストリーム書き込み用
                bw = new BinaryWriter(fs);

                for (ii = 0; ii < m_MaxCount; ++ii )
                {

                    // int型の記録
                    bw.Write(m_msGrpNum);       // m_msGrpNum = 属するグループ番号
                    bw.Write(m_msFileKind);       // m_msFileKind = ファイル区分 ディレクトリ or ファイル

                    // 登録日
                    bw.Write(m_msDate_s,     0, 12);

                    // ファイルパス
                    bw.Write(m_msFilePath_s, 0, 300);

                    // コメント
                    bw.Write(m_msComment_s,  0, 300);

                    // グループページ
                    bw.Write(m_msGrpPag);

                    // 空白
                    bw.Write(m_msDummy_s,    0, 400);

                }

            }
            catch (Exception Ex) // 例外処理 + 変数割り当て
            {

                intWFunction = -1;  // 通常
                goto RTN;

            }
            // Catch end


            intWFunction = 0;  // 通常
            RTN:;

            if (bw != null) { bw.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// インデックスファイルからデータを読み出して、メンバ変数にセットする関数
        /// </summary>
        public int ReadIndex()
        {
            // The file starts with an Int32 byte count and a Shift-JIS tag. With the tag
            // DocIndexVer01, which WriteIndex writes, each entry holds RegNum, GrpNum, GrpPag and
            // FileKind, then Ext and FileShi, each as an Int32 length plus bytes. A tag equal to
            // the index file name means the same layout without GrpPag. Any other tag returns 1
            // without reading entries. An exception, such as a file that ends early, returns -1
            // and keeps the entries read so far.
            int intWFunction = 0;
	        int ii,cnt;
	        byte[] work = null;
            FileStream      fs  = null;
            BinaryReader    br  = null;
            string w_path;


	        w_path      = m_fileDir + @"\" + m_fileIndex;


	        // ＦＯＲで読込む
            try {

                fs   = new FileStream(w_path, FileMode.Open);
                br   = new BinaryReader(fs);


                // ファイル識別データ
                cnt  = br.ReadInt32();
                work = br.ReadBytes(cnt);
                string getIndexStr = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);
                if(getIndexStr == m_fileIndex)
                {
                    for (ii = 0; ii < m_MaxCount ; ++ii ) {

                        m_Index[ii].RegNum      = br.ReadInt32();
                        m_Index[ii].GrpNum      = br.ReadInt32();
                        // This layout has no page field, so every entry read from it lands on page
                        // 0.
                        m_Index[ii].GrpPag      = 0;
                        m_Index[ii].FileKind    = br.ReadInt32();

                        cnt = br.ReadInt32();
                        work = br.ReadBytes(cnt);
                        m_Index[ii].Ext = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);

                        cnt = br.ReadInt32();
                        work = br.ReadBytes(cnt);
                        m_Index[ii].FileShi = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);
                        
                    }
                }
                else if (getIndexStr == "DocIndexVer01")
                {
                    for (ii = 0; ii < m_MaxCount ; ++ii ) {

                        m_Index[ii].RegNum      = br.ReadInt32();
                        m_Index[ii].GrpNum      = br.ReadInt32();
                        m_Index[ii].GrpPag      = br.ReadInt32();
                        m_Index[ii].FileKind    = br.ReadInt32();

                        cnt = br.ReadInt32();
                        work = br.ReadBytes(cnt);
                        m_Index[ii].Ext = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);

                        cnt = br.ReadInt32();
                        work = br.ReadBytes(cnt);
                        m_Index[ii].FileShi = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);
                    }
                }
                else 
                {
                    // ファイルの種類が違う
                    intWFunction = 1;
                    goto RTN;
                }

            } catch (Exception Ex) {
                intWFunction = -1;  // 通常
                goto RTN;
            }


            intWFunction = 0;  // 通常
            RTN:;

            if (br != null) { br.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// インデックスファイルを書込むメソッド
        /// </summary>
        public int WriteIndex()
        {

            int intWFunction = 0;
	        string w_path;
	        int ii;
            FileStream      fs  = null;
            BinaryWriter    bw  = null;
            byte[] work;
            int work_size;

	        w_path = m_fileDir + @"\" + m_fileIndex;


            // Always writes the DocIndexVer01 layout and replaces the whole file, so a file read
            // in the older layout is stored in the new one the next time it is written.
            work       = Encoding.GetEncoding("shift-jis").GetBytes("DocIndexVer01");
            work_size  = work.GetLength(0);


	        // ＦＯＲで書込む
            try {

                fs = new FileStream(w_path, FileMode.Create);
                bw = new BinaryWriter(fs);

                bw.Write(work_size);
                bw.Write(work);

                for (ii = 0; ii < m_MaxCount; ++ii ) {

                    bw.Write(m_Index[ii].RegNum);
                    bw.Write(m_Index[ii].GrpNum);
                    bw.Write(m_Index[ii].GrpPag);
                    bw.Write(m_Index[ii].FileKind);

                    // Extの文字コード変換
                    work = Encoding.GetEncoding("shift-jis").GetBytes(m_Index[ii].Ext);
                    work_size  = work.GetLength(0);
                    // Strings are stored as an Int32 count followed by raw Shift-JIS bytes, not in
                    // BinaryWriter's own string format, which is why ReadIndex reads them by
                    // count.
                    bw.Write(work_size);
                    bw.Write(work);

                    // FileShiの文字コード変換
                    work       = Encoding.GetEncoding("shift-jis").GetBytes(m_Index[ii].FileShi);
                    work_size  = work.GetLength(0);
                    bw.Write(work_size);
                    bw.Write(work);
                }

            } catch (Exception Ex) {
                intWFunction = -1;  // 通常
                goto RTN;

            }


            intWFunction = 0;  // 通常
            RTN:;

            if (bw != null) { bw.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// Map情報を読込む
        /// </summary>
        public int ReadMap()
        {

            // Expects an Int32 count, the Shift-JIS tag equal to the map file name, then 500 map
            // bytes. m_Map is replaced only when the tag matches; a different tag returns 1 and an
            // exception returns -1, and both keep the old map.
            int intWFunction = 0;
	        string w_path;
            FileStream      fs  = null;
            BinaryReader    br  = null;
            byte[] work;


	        w_path = m_fileDir + @"\" + m_fileMap;

            try {

                fs   = new FileStream(w_path, FileMode.Open);
                br   = new BinaryReader(fs);


                // ファイル識別データ
                int cnt  = br.ReadInt32();
                work     = br.ReadBytes(cnt);
                string getIndexStr = Encoding.GetEncoding("shift-jis").GetString(work, 0, cnt);

                if(getIndexStr == m_fileMap)
                {
                    m_Map = br.ReadBytes(500);
                }
                else
                {
                    // ファイルの種類が違う
                    intWFunction = 1;
                    goto RTN;
                }

            }
            catch (Exception Ex) // 例外処理 + 変数割り当て
            {

                intWFunction = -1;  // 通常
                goto RTN;

            }
            // Catch end


            intWFunction = 0;  // 通常
            RTN:;

            if (br != null) { br.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// Map情報を書込む
        /// </summary>
        public int WriteMap()
        {

            // Writes the layout ReadMap expects and replaces the whole file.
            int intWFunction = 0;
	        string w_path;
            FileStream      fs  = null;
            BinaryWriter    bw  = null;
            byte[] work;
            int work_size;


	        w_path      = m_fileDir + @"\" + m_fileMap;

            work        = Encoding.GetEncoding("shift-jis").GetBytes(m_fileMap);
            work_size   = work.GetLength(0);

            try {

                fs   = new FileStream(w_path, FileMode.Create);
                bw   = new BinaryWriter(fs);

                bw.Write(work_size);
                bw.Write(work);
                bw.Write(m_Map);

            } catch (Exception Ex) {
                intWFunction = -1;  // 通常
                goto RTN;

            }


            intWFunction = 0;  // 通常
            RTN:;

            if (bw != null) { bw.Close(); }
            if (fs != null) { fs.Close(); }

            return intWFunction;

        }

        /// <summary>
        /// 登録件数
        /// </summary>
        public int UsrMaxCount{
            get{
                return m_UsrMaxCount;
            }
        }

        /// <summary>
        /// 登録件数を最大件数に設定
        /// </summary>
        public void SetUsrRegist(){

            // After this GetRegNum can give out any free number from 0 to 3999.
            m_UsrMaxCount = m_MaxCount;

        }

        /// <summary>
        /// Masterファイルの文字列格納サイズを調べ文字のサイズを返す
        /// </summary>
        public int GetBinarySize(byte[] array) {

            // Returns the index of the first zero byte, or the full length when there is none. So
            // [0x41, 0x42, 0x00, ...] gives 2, a full 12-byte date gives 12 and a leading zero
            // gives 0.
            int result   = 0;
            int maxSize  = array.Length;

            for (int ii = 0; ii < maxSize ; ii++) {

                if (array[ii] == 0) { break; }
                result = ii + 1;

            }

            return result;

        }

        /// <summary>
        /// Masterファイルから情報をピックアップ
        /// </summary>
        public int PickupMaster(ref structLISTINF inf)
        {
            // Fills inf from master record inf.RegNum with group, page and path parts from
            // SplitPath, giving directories a trailing backslash on Ext, plus the comment and date
            // decoded up to their first zero byte. Returns -1 and leaves inf as it was when the
            // record cannot be read.
            int intWFunction = 0;
            int cnt;


            // マスター情報
            cnt = ReadMaster(inf.RegNum);
            if (cnt == 0) {

        	    // ピックアップデータの設定
                cnt = GetBinarySize(m_msFilePath_s);
                string path = Encoding.GetEncoding("shift-jis").GetString(m_msFilePath_s, 0, cnt);

                structSPLITPATH spath = new structSPLITPATH(path);
                SplitPath(ref spath);

        	    // マスター情報
                inf.GrpNum = m_msGrpNum;
                inf.GrpPag = m_msGrpPag;
                if (m_msFileKind == 0)
                {
            	    inf.Ext = spath.Ext + @"\";
                }
                else
                {
            	    inf.Ext = spath.Ext;
                }
                inf.FileShi = spath.FileShi;
                inf.Media   = spath.Media;
                inf.Folder  = spath.Folder;

        	    // コメント
                cnt = GetBinarySize(m_msComment_s);
                inf.Comment = Encoding.GetEncoding("shift-jis").GetString(m_msComment_s, 0, cnt);

        	    // 登録日情報
                cnt = GetBinarySize(m_msDate_s);
                inf.Date = Encoding.GetEncoding("shift-jis").GetString(m_msDate_s, 0, cnt);
                

            }
            else {
                // マスターファイルレコード読込不可エラー
                intWFunction = -1;
                goto RTN;
            }

            RTN:;
            return intWFunction;

        }
        #endregion

        /// <summary>
        /// Counts in-memory index entries whose FileKind is not -1 across all pages and groups; the
        /// map bits are not consulted.
        /// </summary>
        public int GetTotalCount()
        {
            //全体での登録数を返す

            int totalNum = 0;
            for (int i = 0; i < m_MaxCount; i++)
            {
                if (m_Index[i].FileKind != -1) { totalNum++; }
            }
            return totalNum;
        }

        public int PickupGpReg(int gpage, int gcnt, int[] groups, ref int[] regs)
        {

            // Collects registration numbers for a list of groups on page gpage into regs and
            // returns how many. If -1 is among the first gcnt groups, the others are ignored and
            // every entry on the page comes back, because PickupReg with -1 does not filter by
            // group. Otherwise each group's numbers are appended in list order, so {3, -2} gives
            // group 3's entries, then broken-link entries offset by 10000. regs must have room for
            // all of them.
            int[] w_regs = new int[m_MaxCount];

            int result = 0;
            int cnt, ii, jj;

            if (gcnt > 0) {

        	    // 未分類含むか 検索
                for (ii = 0; ii < gcnt; ii++) {
                    if (groups[ii] == -1) { break; }
                }
                // After the search, ii < gcnt only when groups[ii] is -1, so this branch runs
                // exactly when -1 is absent.
                if (ii == gcnt || groups[ii] != -1) {

            	    // 抽出
                    for (ii = 0; ii < gcnt; ii++) {
                        cnt = PickupReg(gpage, groups[ii], ref w_regs);
                        if (cnt > 0) {
                            for (jj = 0; jj < cnt; jj++) {
                                regs[result] = w_regs[jj];
                                result++;
                            }
                        }
                    }

                }
                else {

            	    // 未分類全てを抽出
                    result = PickupReg(gpage, -1, ref regs);

                }

            }

            return result;

        }
        public int CheckLink(int reg)
        {

	        // return  1 : 実体要素が存在している
	        // return  0 : 実体要素が存在しない(リンク切れファイル)
	        // return -1 : 解析エラー(マスターファイルが読込めない)

            int result = 0;

            string path_s;
            // Chooses the check by FileKind: 0 uses Directory.Exists, and any other value,
            // including a blank record's -1, uses File.Exists on the decoded path.
            int cnt = ReadMaster(reg);
            if (cnt == 0) {
	
		        // ピックアップデータの設定
                cnt = GetBinarySize(m_msFilePath_s);
                path_s = Encoding.GetEncoding("shift-jis").GetString(m_msFilePath_s, 0, cnt);

                if (m_msFileKind == 0) {
                    if (Directory.Exists(path_s)) { result = 1; }// 実体要素が存在する
                }
                else {
                    if (File.Exists(path_s)) {result = 1;}// 実体要素が存在する
                }
            }
            else {
                result = -1;
            }

            return result;

        }

        public int PickupReg(int gpage, int group, ref int[] regs)
        {

            // Scans the in-memory index for live entries on page gpage. group -1 takes all of them
            // whatever their group. group -2 takes those whose CheckLink result is not 1 and adds
            // 10000 to each number, so reg 7 becomes 10007. Any other value takes entries whose
            // GrpNum equals it. Case -2 reads the master file once for every live entry on the
            // page.
            int result = 0;
            int ii;

            switch (group)
 	        {
		
		        case -1:
                    for (ii = 0; ii < m_MaxCount; ii++) {
                        if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpPag == gpage) {
                            regs[result] = m_Index[ii].RegNum;
                            result++;
                        }
                    }

            		break;
		
		        case -2:
			        for (ii = 0; ii < m_MaxCount; ii++) {
	                    if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpPag == gpage) {
    	                    if (CheckLink(m_Index[ii].RegNum) != 1) { // 実体要素が存在しない
                                regs[result] = m_Index[ii].RegNum + 10000;
                                result++;
                            }
                        }
                    }

            		break;
		
		        default:
                    for (ii = 0; ii < m_MaxCount; ii++) {
                        if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpNum == group && m_Index[ii].GrpPag == gpage) {
                            regs[result] = m_Index[ii].RegNum;
                            result++;
                        }
                    }

            		break;
	        }

            return result;

        }

        /// <summary>
        /// Same group-list handling as the other PickupGpReg overload, with each group narrowed by
        /// the extensions in exts.
        /// </summary>
        public int PickupGpReg(int gpage, int gcnt, int[] groups, string exts, ref int[] regs)
        {
            int[] w_regs = new int[m_MaxCount];

            int result = 0;
            int cnt;
            int ii, jj;

            if (gcnt > 0) {

        	    // 未分類含むか 検索
                for (ii = 0; ii < gcnt; ii++) {
                    if (groups[ii] == -1) { break; }
                }
                if (ii == gcnt || groups[ii] != -1) {

            	    // 抽出
                    for (ii = 0; ii < gcnt; ii++) {
                        cnt = PickupReg(gpage, groups[ii], exts, ref w_regs);
                        if (cnt > 0) {
                            for (jj = 0; jj < cnt; jj++) {
                                regs[result] = w_regs[jj];
                                result++;
                            }
                        }
                    }
                }
                else {
            	    // 未分類全てを抽出
                    result = PickupReg(gpage, -1, exts, ref regs);
                }

            }

            return result;
        }

        /// <summary>
        /// Keeps an entry only when its lowercased index extension equals one of the
        /// slash-separated tokens in exts; an empty exts returns 0 matches.
        /// </summary>
        public int PickupReg(int gpage, int group, string exts, ref int[] regs)
        {

            int result = 0;
            int cnt, ii, jj;

            // 拡張子未入力 絞り込みしない
            string lowExts;
            lowExts = exts.ToLower();
            if (lowExts.Length == 0) {return result;}

            string[] strSplit;

            // Example: "TXT/Doc\/." becomes the tokens txt, doc and an empty token, matching
            // extensions txt and doc and entries without one. Dropping the trailing backslash lets
            // a directory extension written as inf.Ext shows it match the bare extension the index
            // stores.
            strSplit = lowExts.Split('/');

            cnt      = strSplit.Length;

	        for (ii = 0; ii < cnt; ii++) {
		        if (strSplit[ii].EndsWith(@"\")) {
			        strSplit[ii] = strSplit[ii].Substring(0, strSplit[ii].Length - 1);
		        }
		        if (strSplit[ii] == ".") {
			        strSplit[ii] = "";
		        }
	        }

            switch (group)
 	        {
		
		        case -1:
    		        //==============================================================
    		        // 未分類(-1)
    		        //--------------------------------------------------------------
			        for (ii = 0; ii < m_MaxCount; ii++) {
                        if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpPag == gpage) {
				            for (jj = 0; jj < cnt; jj++) {
                                if (strSplit[jj] == m_Index[ii].Ext.ToLower()) { break; }
                            }
                            if (jj < cnt) {
			                    regs[result] = m_Index[ii].RegNum;
			                    result++;
                            }
                        }
                    }

            		break;
		
		        case -2:
    		        //==============================================================
    		        // 未分類含む
    		        //--------------------------------------------------------------
			        for (ii = 0; ii < m_MaxCount; ii++) {
	                    if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpPag == gpage) {
		                    // jj holds the CheckLink result only until it is reused as the token
		                    // index.
		                    jj = CheckLink(m_Index[ii].RegNum);
		                    if (jj != 1) { // 実体要素が存在しない
				                for (jj = 0; jj < cnt; jj++) {
                                    if (strSplit[jj] == m_Index[ii].Ext.ToLower()) { break; }
                                }
                                if (jj < cnt) {
						            regs[result] = m_Index[ii].RegNum + 10000;
						            result++;
                                }
                            }
                        }
                    }

            		break;

  
		        default:
    		        //==============================================================
    		        // 特定グループ
    		        //--------------------------------------------------------------
			        for (ii = 0; ii < m_MaxCount; ii++) {
                        if (m_Index[ii].FileKind != -1 && m_Index[ii].GrpNum == group && m_Index[ii].GrpPag == gpage) {
				            for (jj = 0; jj < cnt; jj++) {
                                if (strSplit[jj] == m_Index[ii].Ext.ToLower()) { break; }
                            }
                            if (jj < cnt) {
			                    regs[result] = m_Index[ii].RegNum;
			                    result++;
                            }
                        }
                    }

            		break;
	        }

            return result;

        }

        /// <summary>
        /// ファイルパス重複チェック処理
        /// </summary>
        public int CheckOverlap(string path, int maxsize, ref int[] groups)
        {

            // Counts live entries with the same full path, ignoring case, and stores their GrpNum
            // in groups, up to maxsize. The page is not included, so equal group numbers on
            // different pages look alike.
            int result = 0;
            int ii;
            int cnt;
            string work_path = "";

            structSPLITPATH spath = new structSPLITPATH(path);
            SplitPath(ref spath);

            for (ii = 0; ii < m_MaxCount; ii++) {
                // A quick filter on name and extension comes first, so only candidates need a
                // master record read. Both it and the full path comparison ignore case.
                if (m_Index[ii].FileKind != -1
                    && m_Index[ii].FileShi.ToLower()  == spath.FileShi.ToLower()
                    && m_Index[ii].Ext.ToLower()      == spath.Ext.ToLower()) {
                    cnt = ReadMasterFilrPath(m_Index[ii].RegNum, ref work_path);
                    // -1 comes back for unreadable records, which are skipped.
                    if (cnt != -1) {
                            if (work_path.ToLower() == path.ToLower()) {
                            groups[result] = m_Index[ii].GrpNum;
                            result++;
                            if (result >= maxsize) { break; }
                        }
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Same search as CheckOverlap, but each match is stored as page * 100 + group, so page 2
        /// group 7 becomes 207. AddMaster and UpdateMasterEX compare against this value, and groups
        /// needs at least maxsize slots.
        /// </summary>
        public int CheckOverlapEX(string path, int maxsize, ref int[] groups)
        {

            int result = 0;
            int ii;
            int cnt;
            string work_path = "";

            structSPLITPATH spath = new structSPLITPATH(path);
            SplitPath(ref spath);
            
            for (ii = 0; ii < m_MaxCount; ii++) {
                if (m_Index[ii].FileKind != -1
                    && m_Index[ii].FileShi.ToLower()  == spath.FileShi.ToLower()
                    && m_Index[ii].Ext.ToLower()      == spath.Ext.ToLower()) {
                    cnt = ReadMasterFilrPath(m_Index[ii].RegNum, ref work_path);
                    if (cnt != -1) {
                            if (work_path.ToLower() == path.ToLower()) {
                            groups[result] = (m_Index[ii].GrpPag * 100) + m_Index[ii].GrpNum;
                            result++;
                            if (result >= maxsize) { break; }
                        }
                    }
                }
            }

            return result;
        }

        #endregion
    }
}

/*
 * Two value types hold the program's data: one for configuration and one for a single list entry.
 * The configuration constructor takes a window position and fills in a default for every other
 * setting, including window size, column widths, message-dialog timer, external-send addresses and
 * four preset group names. Because both are structs, copying one copies its array references, so
 * copies share the same CommMsg, GrpName and GrpDefnum arrays.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DocLaunCS
{
    /// <summary>
    /// 情報格納構造体
    /// </summary>
    public struct structCFG
    {
        /// <summary>
        /// Set by the constructor to the fixed string "DocLaunCS_025"; nothing here reads it.
        /// </summary>
        public string head;
        public int left;
        public int top;
        public int width;
        public int height;
        /// <summary>
        /// From here through date are column widths, defaulting to 40, 100, 40, 150, 150, 200 and
        /// 100.
        /// </summary>
        public int no;
        public int group;
        public int ext;
        public int file;
        public int comment;
        public int folder;
        public int date;
        public bool flgToMini;           // Activeボタンをクリック時に最小化する
        public bool flgExitDisp;
        public bool flgShowInTaskber;    // タスクバーに表示
        public int Cont1Distance;	// 新・項目表示行移動先
        public int Cont2Distance;	// 新・項目表示行移動先
        public string TitleName;         // タイトル名
        public bool flgGroupBoxDisp;	  // グループボックスの表示・非表示
        public bool flgGroupOnlyOne;	  // グループは一つしかない、ラジオボタンを無視
        public bool flgExtOnlyOne;        // 開発環境IDは、一つ（ラジオボタン）
        public int PortNum;
        public bool flgMsgAccSw;	  // Msg自動処理スイッチ
        public bool flgActionAccSw;       // 動作指令自動処理スイッチ
        public bool flgRxAccSw;	        // 外部送信受信自動処理スイッチ
        public bool flgMsgTopSw;	        // Msgダイアログフォーカス独占スイッチ
        public int MsgDlgTimerSw;        // タイマー自動終了スイッチ
        public int MsgDlgTimerSecond;    // タイマー自動終了秒
        public bool swExFileMg;          // ファイル管理アプリケーション確認スイッチ
        public string nameExFileMg;
        public string pathExFileMg;
        public int sizeExFileMg;
        public bool swExEditor;          // テキストエディタ確認スイッチ
        public string nameExEditor;
        public string pathExEditor;
        public int sizeExEditor;
        public int cntExitTimer;	       // 終了Timerカウント数
        public int sizeSendLevelFile;    // 一括外部送信サイズレベルファイル
        public int sizeSendLevelFolder;  // 一括外部送信サイズレベルフォルダ
        public int widthSendTo;	        // 外部送信欄のサイズ
        /// <summary>
        /// Kept equal to CommMsg.Length (20 by default) so loops can use it as the bound.
        /// </summary>
        public int CommStockLength;
        public string[] CommMsg;         // 機械専用メッセージ
        public int StartDocNum;
        public int StartToolNum;
        public int EndDocNum;
        public int EndToolNum;
        public bool FlgDeleteDocument;   // 文書ファイルの削除を可能とする
        public bool FlgDeleteReadonly;   // 読取り専用ファイルの削除を可能とする

        public string addrNetGroup;      // 一括外部送信アドレス１
        public bool swNetGroupEx;        // 一括外部送信機能追加スイッチ
        public string addrNetGroupEx;    // 一括外部送信アドレス２

        /// <summary>
        /// Mirrors GrpName.Length; it is reassigned from the array after allocation so the two stay
        /// equal.
        /// </summary>
        public int GrpNameLength;
        public string[] GrpName;
        public int GrpDefnumLength;
        public int[] GrpDefnum;
        public int CRxMsgDlgTop;
        public int CRxMsgDlgLeft;
        public bool FlgAddName;
                
        // デフォルと値を設定
        public structCFG(int x, int y)
        {
        	// A struct constructor must assign every field before returning. Creating the struct
        	// with new structCFG() or default skips this constructor, which leaves all strings and
        	// arrays null and all numbers zero or false.
        	head = "DocLaunCS_025";
        	left = x;
        	top = y;
          width = 700; height = 300;
          no = 40; group = 100; ext = 40; file = 150; comment = 150; folder = 200;	date = 100;	 // フィールドサイズ
          flgToMini = false;
          flgExitDisp = true;
          flgShowInTaskber = true;
          TitleName = "DocLaunCS ドック・ラン";
          Cont1Distance = 20;
          Cont2Distance = 50;
          flgGroupBoxDisp = true;
          flgGroupOnlyOne = true;
          flgExtOnlyOne = true;
          PortNum = 9913;	// 通信ポート番号
          flgMsgAccSw = false;	// Msg自動処理スイッチ
          flgActionAccSw = false;
          flgRxAccSw = false;
          flgMsgTopSw = false;	 // Msgダイアログフォーカス独占スイッチ
          // Together with the next line, the default dialog timer setting is 1 with a 180-second
          // limit.
          MsgDlgTimerSw = 1;	 // タイマー自動終了スイッチ with Default 自動終了 & 180sec
          MsgDlgTimerSecond = 180;	// タイマー自動終了秒
          swExFileMg = false;
          nameExFileMg = pathExFileMg = "";
          sizeExFileMg = 0;
          swExEditor = false;
          nameExEditor = pathExEditor = "";
          sizeExEditor = 0;
          cntExitTimer = 0;	// 終了Timerカウント数
          sizeSendLevelFile = 100;				// 一括外部送信サイズレベルファイル
          sizeSendLevelFolder = 1;				// 一括外部送信サイズレベルフォルダ
          widthSendTo = 150;					// 外部送信欄のサイズ
          // Each of the 20 slots is set to an empty string, so readers never meet a null entry.
          CommMsg = new String[20];
          CommStockLength = CommMsg.Length;
          for(int cnt = 0; cnt < CommStockLength; cnt++) {
          	CommMsg[cnt] = "";
          }
          // Document numbers default to 0 and tool numbers to -1, so the two kinds start from
          // different values.
          StartDocNum = 0; StartToolNum = -1; EndDocNum = 0; EndToolNum = -1;
          FlgDeleteDocument = false; FlgDeleteReadonly = false;
          // Both addresses are three dotted parts, for example 192.168.0, not full four-part IPv4
          // addresses.
          addrNetGroup = "192.168.0"; swNetGroupEx = false; addrNetGroupEx = "192.168.1";
          GrpNameLength = 4; GrpName = new String[GrpNameLength];
        	GrpName[ 0 ] = "標準グループ";
        	GrpName[ 1 ] = "第１グループ";
        	GrpName[ 2 ] = "第２グループ";
        	GrpName[ 3 ] = "第３グループ";
        	// Recomputed from the array rather than trusted from the literal 4 above it, so the
        	// count always matches the allocated array.
        	GrpNameLength = GrpName.Length;
          GrpDefnumLength = 4; GrpDefnum = new int[GrpDefnumLength];
        	// All four group slots start at -1.
        	GrpDefnum[ 0 ] = -1;
        	GrpDefnum[ 1 ] = -1;
        	GrpDefnum[ 2 ] = -1;
        	GrpDefnum[ 3 ] = -1;
        	// Both dialog coordinates start at -1.
        	CRxMsgDlgTop = -1;
        	CRxMsgDlgLeft = -1;
        	FlgAddName = true;
        }
    }
    
    // 構造体構成
    public struct structLISTINF
    {
        public int RegNum;               // 登録番号
		public int GrpNum;               // グループ
		public int GrpPag;               // グループページ番号
        public String Ext;		         // 拡張子
        public String FileShi;           // ファイル指示
        public String Media;             // メディア
        public String Folder;            // フォルダ
        public String Comment;           // メモ
        public String Date;              // 日付
        
        /// <summary>
        /// Only the registration number comes from the caller. Group number and page start at 0,
        /// and the chained assignment gives every string field the same empty value, so none is
        /// null. An instance made with default instead has null strings.
        /// </summary>
        public structLISTINF(int reg) {
        	RegNum = reg;
        	GrpNum = 0;
        	GrpPag = 0;
        	Ext = FileShi = Media = Folder = Comment = Date = "";
        }
    };
}

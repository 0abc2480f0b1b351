/*
 * Holds Win32 pieces for getting a file's shell icon: SHGetFileInfo with the SHGFI flags, the
 * SHFILEINFO structure it fills, and DestroyIcon to free the icon handle it returns. Alongside
 * them is a ListView sorter that compares the text of one column.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices; // DllImport

/////////////////////////////  DocLaun.Helpers.cs  /////////////////////////////
//                         ファイル（索引）起動支援                  //
//

namespace DocLaunCS {
	/////////////////////////////////////////////  DocLaun
	public partial class DocLaun : System.Windows.Forms.Form {
		 ///////////////////////////////////////////// Win32 API 部
		private class Win32 {
			/// <summary>
			/// Flags are ORed. SHGFI_ICON with SHGFI_LARGEICON (0) asks for the large icon, and
			/// adding SHGFI_SMALLICON asks for the small one.
			/// </summary>
			public const uint SHGFI_ICON = 0x100;			// アイコン・リソース取得
			public const uint SHGFI_LARGEICON = 0x000;   // 大きいアイコン
			public const uint SHGFI_SMALLICON = 0x001;   // 小さいアイコン
	
			[DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
			public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
			[DllImport("user32.dll")]
			public static extern bool DestroyIcon(IntPtr hIcon);
		} // win32
	
		/////////////////////////////////////////////  ListViewItemComparer
		private class ListViewItemComparer : IComparer {
			private int col;
			public ListViewItemComparer() {
				col = 0;
			}
			public ListViewItemComparer(int column) {
				col = column;
			}
	
			/// <summary>
			/// Sorts ascending by culture-aware text compare. The column index must exist in both
			/// items, or SubItems throws.
			/// </summary>
			public int Compare(object x, object y) {
				return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			}
		}
	
		/////////////////////////////////////////////  SHFILEINFO 構造体
		public struct SHFILEINFO {
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			 /// <summary>
			 /// The fixed 260 and 80 character lengths match the native structure's inline arrays,
			 /// so its marshalled size lines up with what SHGetFileInfo writes.
			 /// </summary>
			 [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}
	} // DocLaun
}

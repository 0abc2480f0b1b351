/*
 * Caches CRefItem entries and looks them up by extension, ignoring case. Select returns the first
 * entry whose m_ext matches, or null if none does. Update replaces a match by removing it and
 * appending the new item, so an updated entry moves to the end of the list.
 */
using System;
using System.Collections.Generic;

namespace DocLaunCS
{
	// リストの定義
	// ツール一覧をキャッシュしておいて内部でのダイアログの呼出しで使用する。
	// 拡張子毎のツール一覧を記憶しておいて。呼出されたら記憶内容を検索し。存在したら展開して表示する。
	// 存在しなかったら。ファイル or テンプレートから読込む。
	class CRefList
	{
		private System.Collections.Generic.List<CRefItem> item_s;

		// 初期化
		public CRefList()
		{
			item_s = new System.Collections.Generic.List<CRefItem>();
			item_s.Clear();
		}

		// 全クリア
		public void Clear()
		{
			item_s.Clear();
		}

		// 登録
		public void Add(CRefItem item)
		{
			item_s.Add(item);
		}

		// 削除
		public void Remove(CRefItem item)
		{
			item_s.Remove(item);
		}

		// 指定した拡張子が存在したら。その拡張子のデータを返す。
		public CRefItem Select(string ext)
		{
			bool flg = false;
			CRefItem item = new CRefItem();
			foreach (CRefItem wk_item in item_s) {
				// Both sides are lower-cased, so TXT matches txt; a null m_ext or ext throws.
				if (wk_item.m_ext.ToLower() == ext.ToLower()) {
					item = wk_item;
					flg = true;
					break;
				}
			}
			if (!flg) {
				item = null;
			}
			return item;
		}

		// 指定した拡張子が存在したら変更。存在しなかったら追加する。
		public void Update(string ext, CRefItem item)
		{
			// その拡張子のデータを検索
			CRefItem wk_item = Select(ext);
			if (wk_item != null) {
				Remove(wk_item);
			}
			// The search uses the ext argument rather than item.m_ext, and Remove matches by
			// reference because CRefItem defines no Equals of its own.
			Add(item);
		}

		public System.Collections.Generic.List<CRefItem> Item_s {
			// Returns the live list, so callers can change the cache directly.
			get { return item_s; }
		}

		// 登録数を取得する
		public int Count {
			get { return item_s.Count; }
		}

	}
}

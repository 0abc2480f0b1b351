/*
 * Holds one file extension and four tool slots, whose fields the constructor sets to empty strings
 * and a zero size.
 */
namespace DocLaunCS
{
	class CRefItem
	{
		public string m_ext;
		public structREF[] m_refitem = new structREF[4];

		// 初期設定
		public CRefItem()
		{
			this.m_ext = "";
			for (int cnt = 0; cnt < 4; cnt++) {
				this.m_refitem[cnt].refname = "";
				this.m_refitem[cnt].toolpath = "";
				this.m_refitem[cnt].toolpara = "";
				this.m_refitem[cnt].tooldir = "";
				this.m_refitem[cnt].toolicon = "";
				this.m_refitem[cnt].toolsize = 0;
			}
		}
	}
}

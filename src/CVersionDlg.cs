/*
 * Shows the required and the loaded NobFileAccLib versions and whether the user is registered, at
 * LeftDlg and TopDlg. pfm must be set before the form loads.
 */
using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public partial class CVersionDlg : Form
    {
        public DocLaun pfm;
        public int LeftDlg;
        public int TopDlg;
        /// <summary>
        /// Required NobFileAccLib version, packed as major*1000000 + minor*10000 + build*100.
        /// </summary>
        public int FileAccLibVersion;

        public CVersionDlg()
        {
            InitializeComponent();
        }

        private void CVersionDlg_Load(object sender, EventArgs e)
        {
            // For 1020300: ver1 = 1, ver2 = 20300 / 10000 = 2, ver3 = 300 / 100 = 3, shown as
            // "Ver1.02.3".
            int ver1 = FileAccLibVersion / 1000000;
            int ver2 = (FileAccLibVersion - ver1 * 1000000) / 10000;
            int ver3 = (FileAccLibVersion - (ver1 * 1000000 + ver2 * 10000)) / 100;
            laLibNeed.Text = String.Format("必要な NobFileAccLib.dll : Ver{0:d}.{1:d2}.{2:d} 以降", ver1, ver2, ver3);
            // The library overwrites ver1 to ver3 through ref with its own version.
            new NobFileAccLib.FileAccLib().GetVersion(ref ver1, ref ver2, ref ver3);
            laLibFound.Text = String.Format("使用中の NobFileAccLib.dll : Ver{0:d}.{1:d2}.{2:d}", ver1, ver2, ver3);
            if (pfm.flgDocLaunRgt)
            {
                laRgt.Text = "登録ユーザー: " + pfm.DocLaunUsrName;
            }
            else
            {
                laRgt.Text = "ユーザ未登録 (シェアウェア)\r\n"
                    + "ドキュメントの登録件数が 20件までに制限されています。\r\n"
                    + "ユーザ登録されますと4000件までのドキュメント登録が可能になります。";
            }
            this.Left = LeftDlg;
            this.Top = TopDlg;
        }
    }
}

using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CVersionDlg : Form
    {
        public DocLaun pfm;
        public int LeftDlg;
        public int TopDlg;
        public int FileAccLibVersion;
    }
}

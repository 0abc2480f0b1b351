using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CRefExtDlg : Form
    {
        public string RefExt = "";
        public DocLaun pfm;
        public int LeftPos = -1;
        public int TopPos = -1;
    }
}

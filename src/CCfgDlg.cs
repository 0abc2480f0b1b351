using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CCfgDlg : Form
    {
        public DocLaun pfm;
        public string SelfPath = "";
        public structCFG Cfgs;
    }
}

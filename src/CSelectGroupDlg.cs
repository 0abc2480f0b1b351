using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CSelectGroupDlg : Form
    {
        public int LeftPos = -1;
        public int TopPos = -1;
        public int GroupCount;
        public string[] GroupMsg;
        public bool[] GroupCheck;
    }
}

using System;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CSendToDlg : Form
    {
        public DocLaun pfm;
    }
}

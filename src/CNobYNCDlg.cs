/*
 * Shows a message with a chosen icon and up to five answer buttons, and reports which button
 * closed the form. The caller sets the position, title, message, icon code and one enable flag per
 * button before showing it. Load applies these, and each button handler stores a code in m_RetDlg
 * and closes. The caller then reads RetDlg: 1 yes, 2 no, 3 yes to all, 4 no to all, 5 cancel, or 0
 * when the form was closed any other way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DocLaunCS
{
    public partial class CNobYNCDlg : Form
    {
        /// <summary>
        /// Load applies each coordinate on its own when it is 0 or more; -1 keeps the designer's
        /// position for that axis.
        /// </summary>
        private int m_LeftPos = -1;
        private int m_TopPos = -1;
        private string m_msgTitle = "";
        private string m_msgMsgBox = "";
        private int m_IconCode = 0;

        public CNobYNCDlg()
        {
            InitializeComponent();
        }

        private void CNobYNCDlg_Load(object sender, EventArgs e)
        {
            if (m_LeftPos >= 0)
            {
                this.Left = m_LeftPos;
            }
            if (m_TopPos >= 0)
            {
                this.Top = m_TopPos;
            }
            // An empty title or message keeps the designer's text.
            if (m_msgTitle.Length > 0)
            {
                this.Text = m_msgTitle;
            }
            if (m_msgMsgBox.Length > 0)
            {
                txMsgBox.Text = m_msgMsgBox;
            }
            // Codes 1 to 3 pick an image from the project resources; any other code leaves the
            // picture box empty.
            switch (m_IconCode)
            {
                case 1:
                    pbIcon.Image = DocLaunCS.Properties.Resources.inf32;
                    break;
                case 2:
                    pbIcon.Image = DocLaunCS.Properties.Resources.Qu32;
                    break;
                case 3:
                    pbIcon.Image = DocLaunCS.Properties.Resources.bad32;
                    break;
                default:
                    break;
            }
            // Every flag defaults to false, so any button whose flag the caller does not set stays
            // disabled.
            btYes.Enabled = m_FlgbtYes;
            btNo.Enabled = m_FlgbtNo;
            btAllYes.Enabled = m_FlgbtAllYes;
            btAllNo.Enabled = m_FlgbtAllNo;
            if (m_FlgbtYes == false && m_FlgbtNo == false &&
                m_FlgbtAllYes == false && m_FlgbtAllNo == true)
            {
                //全て×の時は、キャンセルは成り立たないため、強制的に使用可とする
                btCancel.Enabled = true;
            }
            else
            {
                // In every other combination, Cancel follows its own flag like the other buttons.
                btCancel.Enabled = m_FlgbtCancel;
            }

            btYes.Focus();
            // The question sound plays whatever the icon code is.
            System.Media.SystemSounds.Question.Play();
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            m_RetDlg = 1;
            this.Close();
        }

        private void btNo_Click(object sender, EventArgs e)
        {
            m_RetDlg = 2;
            this.Close();
        }

        private void btAllYes_Click(object sender, EventArgs e)
        {
            m_RetDlg = 3;
            this.Close();
        }

        private void btAllNo_Click(object sender, EventArgs e)
        {
            m_RetDlg = 4;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            m_RetDlg = 5;
            this.Close();
        }

        public int LeftPos
        {
            set { m_LeftPos = value; }
        }

        public int TopPos
        {
            set { m_TopPos = value; }
        }

        public string msgTitle
        {
            set { m_msgTitle = value;}
        }
        public string msgMsgBox
        {
            set { m_msgMsgBox = value; }
        }

        public int IconCode
        {
            set { m_IconCode = value; }
        }

        /// <summary>
        /// Stays 0 unless a button handler runs, for example when the form is closed from its title
        /// bar.
        /// </summary>
        private int m_RetDlg = 0;
        public int RetDlg
        {
            get { return m_RetDlg; }
        }

        private bool m_FlgbtYes = false;
        public bool FlgbtYes
        {
            set{m_FlgbtYes = value;}
        }
        private bool m_FlgbtNo = false;
        public bool FlgbtNo
        {
            set { m_FlgbtNo = value; }
        }
        private bool m_FlgbtAllYes = false;
        public bool FlgbtAllYes
        {
            set { m_FlgbtAllYes = value; }
        }
        private bool m_FlgbtAllNo = false;
        public bool FlgbtAllNo
        {
            set { m_FlgbtAllNo = value; }
        }
        private bool m_FlgbtCancel = false;
        public bool FlgbtCancel
        {
            set { m_FlgbtCancel = value; }
        }
    }

}

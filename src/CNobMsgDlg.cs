using System;
using System.Drawing;
using System.Windows.Forms;

namespace DocLaunCS
{
    /// <summary>
    /// お知らせ・確認メッセージ
    /// </summary>
    public partial class CNobMsgDlg : Form
    {
        /// <summary>
        /// Holds the colour swapped with the Yes button's back colour; every right click exchanges
        /// the two, so a second click restores the original.
        /// </summary>
        Color m_CBack = Color.FromArgb(0xc0 , 0xff , 0xc0);
        /// <summary>
        /// Stays 0 if the dialog closes any other way than the buttons or the countdown.
        /// </summary>
        int m_return;
        int m_pos_x;
        int m_pos_y;
        /// <summary>
        /// Remaining countdown seconds; 0 or less means no countdown.
        /// </summary>
        int m_timer;
        /// <summary>
        /// Values other than 1 to 3 leave the icon empty.
        /// </summary>
        int m_icon;

        /// <summary>
        /// Constructor
        /// </summary>
        public CNobMsgDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ダイアログセットアップ（通常呼出し）
        /// </summary>
        /// <param name="x">表示位置x</param>
        /// <param name="y">表示位置y</param>
        /// <param name="caption">タイトルバーCaption</param>
        /// <param name="msg">表示メッセージ</param>
        public void SetupMsgDlg(int x , int y , string caption , string msg)
        {
            m_pos_x = x;
            m_pos_y = y;
            this.Text = caption;
            txMsgBox.Text = msg;
        }
        /// <summary>
        /// ダイアログセットアップ
        /// </summary>
        /// <param name="x">表示位置x</param>
        /// <param name="y">表示位置y</param>
        /// <param name="caption">タイトルバーCaption</param>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="timercnt">カウントダウン起動する場合は>0</param>
        public void SetupMsgDlg(int x , int y , string caption , string msg , int timercnt)
        {
            SetupMsgDlg(x , y , caption , msg);
            m_timer = timercnt;
        }
        /// <summary>
        /// ダイアログセットアップ
        /// </summary>
        /// <param name="x">表示位置x</param>
        /// <param name="y">表示位置y</param>
        /// <param name="caption">タイトルバーCaption</param>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="timercnt">カウントダウン起動する場合は>0</param>
        /// <param name="icon">表示アイコン 1:info 2:Qu 3:bad</param>
        public void SetupMsgDlg(int x , int y , string caption , string msg , int timercnt , int icon)
        {
            SetupMsgDlg(x , y , caption , msg , timercnt);
            m_icon = icon;
        }

        /// <summary>
        /// 押下ボタン返却
        /// </summary>
        /// <returns>1:はい(y) 2:いいえ(n) 3:キャンセル 4:カウントダウンTimerUp</returns>
        public int GetReturn()
        {
            return m_return;
        }

        /// <summary>
        /// 「はい」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOk_Click(object sender , EventArgs e)
        {
            m_return = 1;
            timer1.Enabled = false;
            Close();
        }

        /// <summary>
        /// 「いいえ」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNo_Click(object sender , EventArgs e)
        {
            m_return = 2;
            timer1.Enabled = false;
            Close();
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender , EventArgs e)
        {
            m_return = 3;
            timer1.Enabled = false;
            Close();
        }

        /// <summary>
        /// ローディング時（表示一回目）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CNobMsgDlg_Load(object sender , EventArgs e)
        {
            this.Left = m_pos_x;
            this.Top = m_pos_y;
            timer1.Enabled = false;
            // One tick per second, so timercnt counts in seconds.
            timer1.Interval = 1000;

            switch (m_icon)
            {
            case 1:
                pbIcon.Image = Properties.Resources.inf32;
                break;
            case 2:
                pbIcon.Image = Properties.Resources.Qu32;
                break;
            case 3:
                pbIcon.Image = Properties.Resources.bad32;
                break;
            }
            System.Media.SystemSounds.Question.Play();
            // The timer only starts when a countdown was requested.
            if (m_timer > 0)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// カウントダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender , EventArgs e)
        {
            // After decrementing, the button shows the remaining seconds; reaching zero returns 4
            // and closes. A count of 1 therefore closes on the first tick.
            if (m_timer > 0) { m_timer--; }
            if (m_timer > 0)
            {
                btOk.Text = String.Format("はい(&Y) / {0}" , m_timer);
            }
            else
            {
                m_return = 4;
                timer1.Enabled = false;
                Close();
            }
        }

        /// <summary>
        /// 「はい」ボタン
        ///  左押下：終了  右押下：カウントダウン停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOk_MouseDown(object sender , MouseEventArgs e)
        {
            // A left press closes at mouse-down, before Click fires; btOk_Click still handles
            // keyboard activation.
            if (e.Button == MouseButtons.Left)
            {
                m_return = 1;
                timer1.Enabled = false;
                Close();
            }
            else if (m_timer > 0)
            {
                timer1.Enabled = !timer1.Enabled;
                Color col = btOk.BackColor;
                btOk.BackColor = m_CBack;
                m_CBack = col;
            }
        }
    }
}

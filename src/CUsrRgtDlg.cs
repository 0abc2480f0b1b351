/*
 * Dialog that registers a user for the DocLaun form given in pfm, which must be set before the
 * dialog is shown. The typed password must equal the one CPassWord derives from the user name
 * using the form's three PassMask values. On a match, the name and password are written to
 * pathrgt, and the form's registration flag, user name and RetDlg are updated. Load sets RetDlg to
 * -1, so it stays -1 unless registration succeeds.
 */
using System;
using System.Windows.Forms;
using selnoFen;

namespace DocLaunCS
{
    public partial class CUsrRgtDlg : Form
    {
        public CUsrRgtDlg()
        {
            InitializeComponent();
        }

        public DocLaun pfm;
        public string pathrgt = "";


        private void btRgt_Click(object sender, EventArgs e)
        {
            string msg = "";

            // Names shorter than 3 characters are rejected with a warning.
            if (txUsr.Text.Length >= 3) {
                CPassWord pClass = new CPassWord(pfm.PassMask[0],pfm.PassMask[1],pfm.PassMask[2]);

                string pword = "";
                int ret = pClass.GetPassword(txUsr.Text, ref pword);
                // When GetPassword returns 0 or less, the method ends without showing any message.
                if (ret > 0) {
                    if (txPassword.Text == pword) {
                        //--- 登録ファイル書き込み ---
                        ret = pClass.WriteRgt(pathrgt, txUsr.Text, txPassword.Text);
                        // WriteRgt returns 0 on success; the dialog stays open afterwards and is
                        // closed only by btClose.
                        if (ret == 0) {

                            pfm.flgDocLaunRgt = true;
                            pfm.DocLaunUsrName = txUsr.Text;
                            pfm.RetDlg = 0;

                            msg = "登録処理が完了しました。";
                            MessageBox.Show(msg, "登録ありがとうございます", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        //--- 登録ファイル書き込みエラー ---
                        msg = "登録ファイルへの書き込みエラーが生じました。\r\nなんらかの理由でディスクに登録ファイルが作れません";
                        MessageBox.Show(msg, "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        return;
                    }
                    msg = "ユーザー名とパスワードが整合しません。\r\nもう一度ユーザ名とパスワードをご確認ください。";
                    MessageBox.Show(msg, "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return;
                }
            } else {
                msg = "ユーザー名は３文字以上です";
                MessageBox.Show(msg, "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }

        }

        private void CUsrRgtDlg_Load(object sender, EventArgs e)
        {
            //--- 処理する ---
            pfm.RetDlg = -1;
            // When a user is already registered, the name is shown and the register button is
            // disabled so registration cannot be repeated.
            if (pfm.flgDocLaunRgt) {
                txUsr.Text = pfm.DocLaunUsrName;
                txPassword.Text ="(すでに登録済です)";
                btRgt.Enabled = false;

            } else {

                 txUsr.Text = "";
                txPassword.Text = "";
                btRgt.Enabled = true;

            }

            //--- 位置情報 ---
            this.Left = pfm.Left;
            this.Top = pfm.Top + 32;  //ずらす
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Entry point that refuses to start a second copy from the same executable path, and otherwise
 * runs the DocLaun form. A process with the same name counts only if its main module path matches
 * this executable, ignoring case. Because the current process is among them, a count above 1 means
 * another copy is running. The last matching non-empty window title is then shown in the message.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace DocLaunCS
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

            //--- 同一パスからの重複起動を禁止 ---
            String processName = Process.GetCurrentProcess().ProcessName;
            Process[] ps = Process.GetProcessesByName(processName);

            //１つはある(自分自身)ので、２以上なら処理する
            if (ps.Length > 1 ) {

                string filenameU = Application.ExecutablePath;
                String sTitle = "";
                int ct = 0;
                for (int i = 0; i < ps.Length; i++) {
                    //他ユーザ・管理者権限・異なるビット数のプロセスはモジュールが読めないので数えない
                    string modname;
                    try { modname = ps[i].MainModule.FileName; } catch (System.ComponentModel.Win32Exception) { continue; }
                    if (filenameU.ToLower() == modname.ToLower()) {
                        ct = ct + 1;
                        if (ps[i].MainWindowTitle.Length > 0) {
                            sTitle = ps[i].MainWindowTitle;
                        }
                    } 
                }
                // Copies with the same process name but a different path do not count, so they may
                // run side by side.
                if (ct > 1) {
                    string msg = string.Format("重複起動です。\r\n\r\nプロセス名\t[{0}]\r\nタイトル名\t[{1}]\r\nファイル名\t[{2}]",processName,sTitle,filenameU);
                    MessageBox.Show(msg,"DocLaunCS : 同一フォルダ内の重複起動は禁止です", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                } else {
                    //単発の起動の時は正常処理
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new DocLaun());
                }
                return;
            } else {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new DocLaun());
            }
        }
    }
}

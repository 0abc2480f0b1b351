using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DocLaunCS.Tests
{
    public class NoticeTests
    {
        // The receiver listens on the first address of the machine's own host name that starts
        // with addrNetGroup. For that name Mono gives the interface addresses, loopback left out,
        // as long as the machine has any other (here 192.0.2.2 only). So the test thread goes
        // into a network namespace of its own where only loopback is up (root needed, as CI
        // runs): there the name gives 127.0.0.1 (/etc/hosts), 127.0.0 matches it, and nothing
        // can leave the machine or meet another run's port.
        [DllImport("libc", SetLastError = true)] static extern int unshare(int flags);
        [DllImport("libc", SetLastError = true)] static extern int setns(int fd, int nstype);
        [DllImport("libc", SetLastError = true)] static extern int socket(int domain, int type, int protocol);
        [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, ulong request, byte[] ifreq);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        const int CLONE_NEWNET = 0x40000000;

        [Fact]
        public void NoticesOpenDocumentShowMessagesAndAreLoggedForTheLogViewer()
        {
            using (FileStream home = new FileStream("/proc/thread-self/ns/net", FileMode.Open, FileAccess.Read))
            {
                Assert.True(unshare(CLONE_NEWNET) == 0, "a network namespace of its own needs root");
                try
                {
                    // lo comes down in a new namespace: set IFF_UP (SIOCSIFFLAGS), before any
                    // managed socket, since Mono settles once whether IPv4 is there.
                    byte[] ifreq = new byte[40];
                    ifreq[0] = (byte)'l'; ifreq[1] = (byte)'o'; ifreq[16] = 1;
                    int fd = socket(2, 2, 0);
                    Assert.Equal(0, ioctl(fd, 0x8914, ifreq));
                    close(fd);
                    Run();
                }
                finally { setns((int)home.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET); }
            }
        }

        void Run()
        {
            Ui.Clean();
            string mark = Path.Combine(Ui.Dir, "opened.txt");
            string doc = Ui.Script("open.sh", "touch '" + mark + "'").Replace('/', '\\');

            DocLaun f = Ui.Start();
            Ui.Run(() => Ui.Call(f, "lvDocView_DragDrop", f, new DragEventArgs(
                new DataObject(DataFormats.FileDrop, new[] { doc }), 0, 0, 0,
                DragDropEffects.Copy, DragDropEffects.Copy)));
            f.DocLaunCfgs.flgRxAccSw = true;
            f.DocLaunCfgs.flgMsgAccSw = true;
            f.DocLaunCfgs.flgActionAccSw = true;
            f.DocLaunCfgs.addrNetGroup = "127.0.0";
            Ui.Exit(f);

            f = Ui.Start();
            Ui.Press(Notice(f, "#Sender=山田\n#Message=会議資料を更新しました。\n#Toolnum=0\n#Level=0"), "OK");
            Ui.Press(Notice(f, "#lOGIC=2$lOGIC#sENDER=鈴木$sENDER#mESSAGE=第二形式の通知$mESSAGE"), "OK");

            string log = null;
            List<string> seen = new List<string>();
            Ui.Run(() => Ui.Call(f, "meNoticeLog_Click", f, EventArgs.Empty),
                d => { log = Ui.Find<TextBox>(d, "txMsg").Text; return false; }, seen);
            Assert.Equal(new[] { "受信メッセージ|" }, seen);
            Assert.Contains("【 山田 】\r\n会議資料を更新しました。\r\n>> ドキュメントNo.0(" + doc + ") が実行されました <<", log);
            Assert.Contains("【 鈴木 】\r\n第二形式の通知\r\n>> アクションは指定されていません。 <<", log);

            Assert.NotNull(Ui.WaitRead(mark));

            Thread receiver = Ui.Get<Thread>(Ui.Get<CNetUtil>(f, "Nobnet"), "work");
            Ui.Exit(f);
            Assert.True(receiver.Join(5000));
        }

        // Sends text as a sender does (Shift-JIS, then close) and waits for the notice dialog.
        static CRxMsgDlg Notice(DocLaun f, string text)
        {
            byte[] b = Encoding.GetEncoding(932).GetBytes(text);
            using (TcpClient c = new TcpClient("127.0.0.1", f.DocLaunCfgs.PortNum))
                c.GetStream().Write(b, 0, b.Length);
            for (int i = 0; i < 200; i++)
            {
                Application.DoEvents();
                CRxMsgDlg d = Application.OpenForms.OfType<CRxMsgDlg>().FirstOrDefault(x => x.Visible);
                if (d != null) return d;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no notice dialog");
        }
    }
}

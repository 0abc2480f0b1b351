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
        // can leave the machine or meet another run's port. The second-receiver test adds a
        // veth inside that namespace for two addresses of its own.
        [DllImport("libc", SetLastError = true)] static extern int unshare(int flags);
        [DllImport("libc", SetLastError = true)] static extern int setns(int fd, int nstype);
        [DllImport("libc", SetLastError = true)] static extern int socket(int domain, int type, int protocol);
        [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, ulong request, byte[] ifreq);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc")] static extern int gettid();
        const int CLONE_NEWNET = 0x40000000;

        [Fact]
        public void NoticesOpenDocumentShowMessagesAndAreLoggedForTheLogViewer()
        {
            InOwnNetwork(false, Run);
        }

        [Fact]
        public void SecondReceiverServesAgainAfterAClientResets()
        {
            InOwnNetwork(true, RunSecond);
        }

        // With two, a veth in the namespace holds 10.1.0.1 and 10.2.0.1 (made by ip, for this
        // thread's namespace), so the host name gives those two and one receiver binds each.
        void InOwnNetwork(bool two, Action run)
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
                    if (two)
                    {
                        string ns = "/proc/" + System.Diagnostics.Process.GetCurrentProcess().Id + "/task/" + gettid() + "/ns/net";
                        var ip = System.Diagnostics.Process.Start("nsenter", "--net=" + ns + " sh -c \"ip link add v0 type veth peer name v1"
                            + " && ip addr add 10.1.0.1/24 dev v0 && ip addr add 10.2.0.1/24 dev v0 && ip link set v1 up && ip link set v0 up\"");
                        ip.WaitForExit();
                        Assert.Equal(0, ip.ExitCode);
                    }
                    run();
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
            // Malformed notices are reported or dropped, and the next one is still served.
            Assert.Equal("アクションは指定されていません。", Level(Notice(f, "#Sender=佐藤\n#Message=順序違い\n#Level=0\n#Toolnum=1")));
            Send(f, "#lOGIC=x$lOGIC#sENDER=田中$sENDER#mESSAGE=番号違い$mESSAGE");
            Wait(1500);
            Assert.Equal("関連付けツール指定で通信エラーが発生しました。",
                Level(Notice(f, "#lOGIC=2$lOGIC#sENDER=高橋$sENDER#mESSAGE=ツール違い$mESSAGE#tOOLNUM=x$tOOLNUM#lEVEL=0$lEVEL")));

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

        void RunSecond()
        {
            Ui.Clean();
            DocLaun f = Ui.Start();
            f.DocLaunCfgs.flgRxAccSw = true;
            f.DocLaunCfgs.flgMsgAccSw = true;
            f.DocLaunCfgs.addrNetGroup = "10.1.0";
            f.DocLaunCfgs.swNetGroupEx = true;
            f.DocLaunCfgs.addrNetGroupEx = "10.2.0";
            Ui.Exit(f);

            f = Ui.Start();
            // A client that resets its connection (linger 0; Mono's TcpClient closes gently).
            Socket rst = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            rst.Connect("10.2.0.1", f.DocLaunCfgs.PortNum);
            rst.LingerState = new LingerOption(true, 0);
            rst.Close();
            CRxMsgDlg err = Dialog();
            Assert.Contains("復旧しました", Ui.Find<TextBox>(err, "txMsg").Text);
            Ui.Press(err, "OK");
            Wait(500);
            Ui.Press(Notice(f, "#Sender=山田\n#Message=第二の受信先へ", "10.2.0.1"), "OK");

            Thread[] receivers = { Ui.Get<Thread>(Ui.Get<CNetUtil>(f, "Nobnet"), "work"), Ui.Get<Thread>(Ui.Get<CNetUtil>(f, "NobnetEx"), "work") };
            Ui.Exit(f);
            Assert.All(receivers, r => Assert.True(r.Join(5000)));
        }

        static string Level(CRxMsgDlg d)
        {
            string level = Ui.Find<TextBox>(d, "txLevel").Text;
            Ui.Press(d, "OK");
            return level;
        }

        // Sends text as a sender does (Shift-JIS, then close).
        static void Send(DocLaun f, string text, string host = "127.0.0.1")
        {
            byte[] b = Encoding.GetEncoding(932).GetBytes(text);
            using (TcpClient c = new TcpClient(host, f.DocLaunCfgs.PortNum))
                c.GetStream().Write(b, 0, b.Length);
        }

        static void Wait(int ms)
        {
            for (int i = 0; i < ms / 50; i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        // Sends text and waits for the notice dialog.
        static CRxMsgDlg Notice(DocLaun f, string text, string host = "127.0.0.1")
        {
            Send(f, text, host);
            return Dialog();
        }

        static CRxMsgDlg Dialog()
        {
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

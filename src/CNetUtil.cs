/*
 * Runs a background TCP listener that receives text messages and passes them to the DocLaun form.
 * Setup picks a local address and starts a thread on DoWork. DoWork creates and starts the
 * listener, records the outcome in m_flgSetupOK, then accepts one client at a time. Each
 * connection is read until the peer closes it, then decoded and handed to the form through
 * RxDataMessage and GetRxString. Errors are reported through RxErrorMessage and GetRxError.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DocLaunCS
{
    class CNetUtil
    {
        //--- スレッド ---
        Thread work;

        //--- server ---
        TcpListener server;

        //--- Host関連 ---
        string m_HostName = "";
        string m_HosrAddress = "";

        //--- receive 戻り値 ---
        string m_Rxbuffer = "";

        DocLaun m_pWnd;         //Form1 本体をとりあえず必要

        /// <summary>
        /// 0 while the listener runs, 1 when it is stopped or stopping; DoWork's outer catch
        /// reports an error only while this is 0.
        /// </summary>
        private int m_Stopsw = 1;
        private int m_PortNum = 9913;

        /// <summary>
        /// Stays -1 until the listener thread has settled its start; 1 means Setup threw, 2 means
        /// the listener failed to start.
        /// </summary>
        private int m_flgSetupOK = -1;     //0:OK 非0:NG 接続ブロック失敗


        public CNetUtil()
        {

        }

        //for System.Windows.Forms.Form Class
        public int Setup(DocLaun pWnd, int PortNum, string addrNetGroup)
        {
            // Returns 0 only when a matching address was found and the thread was started, and -1
            // otherwise, including when an exception occurs; the final setup state is set later by
            // DoWork, so callers poll GetSetupOK.
            int ret = -1;

            m_flgSetupOK = -1;
            try {

                m_pWnd = pWnd;               //Form1 本体をとりあえず必要

                m_PortNum = PortNum;


                m_HostName = System.Net.Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(m_HostName);
                int addressCount = ipEntry.AddressList.GetLength(0);

                //--- IPAddress 調査 ---
                for (int i = 0; i < addressCount; i++) {
                    m_HosrAddress = ipEntry.AddressList[i].ToString();

                    if (m_HosrAddress.StartsWith(addrNetGroup)) {
                        //--- スレッド生成 ---
                        work = new Thread(this.DoWork);
                        work.Start();
                        ret = 0;
                        break;
                    }
                }

            } catch (Exception ) {
                m_flgSetupOK = 1;
            }

            return ret;

        }

        public int GetSetupOK()
        {
            return m_flgSetupOK;
        }

        public void StartServer()
        {
            try {
                server.Start();
                // Reached only if Start succeeded; DoWork reads this flag to decide whether setup
                // worked.
                m_Stopsw = 0;

            } catch (Exception ) {

                m_Stopsw = 1;
            }
        }
        public void StopServer()
        {
            // Set before Stop so that the exception AcceptTcpClient throws when the listener stops
            // is treated as a deliberate shutdown in DoWork.
            m_Stopsw = 1;

            server.Stop();
        }

        public string GetHostname()
        {
            return(m_HostName);
        }
        public string GetHostAddress()
        {
            return(m_HosrAddress);
        }

        private void DoWork()
        {
            int ret = 0;
            try {
                //--- Setup server ---
                server = new TcpListener(IPAddress.Parse(m_HosrAddress),m_PortNum);
                StartServer();

                //--- Setup OK ---
                if (m_Stopsw == 0) {
                    m_flgSetupOK = 0;
                } else {
                    m_pWnd.RxErrorMessage = "DoWork:アラーム信号受付用サーバのスタートに失敗しました。";
                    m_pWnd.GetSetupError();
                    m_flgSetupOK = 2;
                    return;
                }

                m_Rxbuffer = "";
                while (true)
                {
                    //アクセスがあるまで待機
                    TcpClient client = server.AcceptTcpClient();
                    //Stream を取得
                    NetworkStream stream = client.GetStream();

                    int BufferSize = 50;
                    int read = 0;

                    // バッファの長さを指定して、受信用バッファを作る
                    byte[] ioBuffer = new byte[BufferSize];
                    // Grows to hold the whole message, while ioBuffer is reused for each chunk.
                    byte[] ReadBuffer = new byte[BufferSize];

                    //--- データ受信 ---
                    ret = 0;
                    while (true)
                    {
                        try {
                            ret = stream.Read(ioBuffer, 0, ioBuffer.Length);
                        } catch (Exception ) {
                            client.Close();
                            m_pWnd.RxErrorMessage = string.Format("<DoWork:streamRead Error {0:G} >\r\n\r\n",DateTime.Now);
                            m_pWnd.GetRxError(this);
                            // Returning here ends the thread, so no more connections are accepted
                            // after a read error.
                            return;
                        }

                        // A zero-byte read means the peer has closed its side, so the message is
                        // complete.
                        if (ret == 0) break;
                        if (read == 0) {
                            ioBuffer.CopyTo(ReadBuffer, 0);
                        } else {
                            // Enlarges the buffer by one chunk size and appends the whole chunk at
                            // offset read; e.g. reads of 50 then 20 bytes give a 100-byte buffer
                            // with read = 70.
                            byte[] newBuffer = new byte[read + BufferSize];
                            ReadBuffer.CopyTo(newBuffer, 0);
                            ReadBuffer = newBuffer;
                            ioBuffer.CopyTo(ReadBuffer, read);
                        }
                        read += ret;
                    }

                    if (read == 0) {
                        //データが無ければ何もしない。
                        client.Close();
                    } else {
                        //データが１バイトでもあれば処理する
                        m_Rxbuffer = Encoding.GetEncoding(932).GetString(ReadBuffer, 0, read);
                        client.Close();

                        // The text was decoded above with code page 932 (Shift_JIS) and is set on
                        // the form before GetRxString is called.
                        m_pWnd.RxDataMessage = m_Rxbuffer;
                        m_pWnd.GetRxString();

                    }

                }


            } catch (Exception)
            {
                if (m_Stopsw == 0) {         //意図的な終了なら実行しない
                    m_pWnd.RxErrorMessage = string.Format("<DoWork:client.GetStream Error {0:G} >\r\n\r\n", DateTime.Now);
                    m_pWnd.GetRxError(this);
                } else {
                    m_Rxbuffer = "";
                }
            }
        }

    }
}

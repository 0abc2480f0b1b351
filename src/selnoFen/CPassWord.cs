/*
 * Derives a hex password from a user name, and writes or checks a registration record in a file.
 * GetPassword turns the name's UTF-16 bytes into three step values, XORs each byte with a running
 * value from one of three masks, rotates the whole byte sequence right by one bit and prints bytes
 * as hex. WriteRgt saves the key, the file's own path, the user and the password as tab-separated
 * Shift-JIS text XORed with a rolling byte. ReadRgt reverses that and accepts the record only when
 * every field matches, which includes recomputing the password through GetPassword. Every
 * GetPassword call changes m_iStmask, so its results depend on the constructor seeds and on the
 * calls made before it.
 */
using System;
using System.Text;

using System.IO;

namespace selnoFen
{
    class CPassWord
    {
        /// <summary>
        /// Seeds from the constructor. GetPassword adds to them and keeps the sums, so each call
        /// starts where the previous one stopped.
        /// </summary>
        private int[] m_iStmask = new int[3];
        /// <summary>
        /// The step values from the latest GetPassword call; all zero before the first call.
        /// </summary>
        private int[] m_iFxmask = new int[3];
        private int[] m_iVernum = { 1, 0, 6 };   // Ver1.0.6
        private string m_key = "登録キーVer100";

        // コンストラクタ
        public CPassWord(int s0, int s1, int s2)
        {
            m_iStmask[0] = s0;
            m_iStmask[1] = s1;
            m_iStmask[2] = s2;
        }

        // バージョンの取得
        public void GetVersion(ref int v0, ref int v1, ref int v2)
        {
            v0 = m_iVernum[0];
            v1 = m_iVernum[1];
            v2 = m_iVernum[2];
        }

        // パスワード係数の取得
        public void GetFxmask(ref int f0, ref int f1, ref int f2)
        {
            f0 = m_iFxmask[0];
            f1 = m_iFxmask[1];
            f2 = m_iFxmask[2];
        }

        // パスワードを取得する
        public int GetPassword(string usr, ref string pass)
        {
            pass = "";
            const int U32BYTE = 2;

            // ビット演算なのでバイトデータに変換する
            byte[] byte_dat = System.Text.Encoding.Unicode.GetBytes(usr);

            int iLen = byte_dat.Length;
            // An empty user name gives an empty password and returns 0 without changing either
            // mask array.
            if (iLen <= 0)
            {
                return 0;
            }

            int cnt, mask;
            byte bu;    // shiftデータの領域
            byte bits;

            // バイト数に加算係数を作成する
            mask = 0;
            for (cnt = 0; cnt < iLen; cnt++)
            {
                mask += byte_dat[cnt];
            }
            // Worked example for user ab: the bytes 61 00 62 00 sum to 195 and iLen/2 is 2, so the
            // three steps are 2+9=11, 2+5=7 and 2+31=33.
            m_iFxmask[0] = iLen / U32BYTE + (mask % 31);
            m_iFxmask[1] = iLen / U32BYTE + (mask % 19);
            m_iFxmask[2] = iLen / U32BYTE + (mask % 41);

            bu = 0;
            mask = 0;
            const int MAX_STMASK = 3;
            const int MAX_CHAR = 256;
            for (cnt = 0; cnt < iLen; cnt++)
            {
                // Masks 0, 1 and 2 are used in turn for successive bytes. After the step is added,
                // 256 is subtracted once if the sum reaches 256, and the XOR uses the low byte.
                m_iStmask[mask] += m_iFxmask[mask];
                if (m_iStmask[mask] >= MAX_CHAR)
                {
                    m_iStmask[mask] -= MAX_CHAR;
                }

                byte_dat[cnt] ^= (byte)m_iStmask[mask];

                // With the carry held in bu, this rotates the whole byte sequence right by one
                // bit: each byte's low bit becomes the next byte's high bit.
                bits = (byte)(byte_dat[cnt] & (byte)0x01); // 最下位ビットを待避
                byte_dat[cnt] >>= 1;                       // 右にシフト
                byte_dat[cnt] |= bu;                       // 最上位ビットを最下位ビットに
                
                bu = 0;
                if (bits != 0)
                {
                    bu = 0x80;
                }

                mask++;
                if (mask >= MAX_STMASK)
                {
                    mask = 0;
                }
            }
            byte_dat[0] |= bu;       // 一番最後の最下位ビットを最上位ビットに
	        
            const int VARIABLE = 3;  // 加算係数の最小が 17 なので
	        
            // Names of 5 or more characters (10 or more bytes) print only bytes 0, 3, 6 and so on,
            // while shorter names print every byte. For ab the 4 bytes give 8 hex digits, and a
            // 5-character name prints bytes 0, 3, 6 and 9, also 8 digits.
            if (iLen >= 10)
            {
                for (cnt = 0; cnt < iLen; cnt += VARIABLE)
                {
                    pass += String.Format("{0:X2}", byte_dat[cnt]);
                }
            }
            else
            {
                for (cnt = 0; cnt < iLen; cnt++)
                {
                    pass += String.Format("{0:X2}", byte_dat[cnt]);
                }
            }

            // The return value is the length of the hex string, two digits per printed byte.
            return pass.Length;
        }

        // 指定ファイルから登録状況を読込む
        public int ReadRgt(string path, ref string usr, ref string pass)
        {
            // Results: 0 registered, with usr and pass filled in; -1 the file could not be opened
            // or read; 1 not exactly four fields; 2 key differs; 3 stored path differs; 4 password
            // differs. usr and pass change only when the result is 0.
            int iRet = 0;

            FileStream fs = null;
            FileInfo fi = null;

            int iLen = 0;

            int i;
            byte[] buf8 = null;

            string wk8 = "";
            string gwk = "";

            // Uses the same start and sequence as WriteRgt, so this XOR undoes the one applied
            // when writing: 0x50 upward to 254, then back to 17 and upward again.
            byte xorbit = 0x50;

            try
            {
                // ファイルを開く
                fs = new FileStream(path, FileMode.Open);
                fi = new FileInfo(path);
                iLen = (Int32)fi.Length;
                // バイナリ読込み
                BinaryReader br = new BinaryReader(fs);
                buf8 = br.ReadBytes(iLen);
            }
            catch (System.Exception)
            {
                // ファイルオープンに失敗しています。
                // アプリ利用者個人の設定・構成情報のファイルが
                // 壊れている可能性が高い。
                // 再登録してくださいと促して終了する。
                iRet = -1;
            }

            if (iRet == 0)
            {
                // 読み込んだデータをビット演算する。
                for (i = 0; i < iLen; i++)
                {
                    buf8[i] ^= xorbit;
                    xorbit += 1;
                    if (xorbit >= 255)
                    {
                        xorbit = 17;
                    }
                }

                // Shift-JISで読み込む
                wk8 = System.Text.Encoding.GetEncoding("shift-jis").GetString(buf8, 0, iLen);

                // The fields are key, stored path, user and password, in the order WriteRgt writes
                // them. A tab inside any field changes the count and gives 1. The stored path is
                // compared with path ignoring case, so a file moved elsewhere gives 3.
                string[] data = wk8.Split(new char[] { '\t' });
                if (data.Length != 4)
                {
                    // 読み込んだデータが壊れている。
                    iRet = 1;
                }
                else if (data[0] != m_key)
                {
                    // サイズが違う。(バージョンが違う)
                    iRet = 2;
                }
                else if (data[1].ToLower() != path.ToLower())
                {
                    // バージョンはあってるが、ファイル配置が変った。
                    // パスが登録情報と一致しない。
                    iRet = 3;
                }
                else
                {
                    // The password is recomputed from the stored user. It matches only if this
                    // object's masks are in the same state they were in when the stored password
                    // was made.
                    GetPassword(data[2], ref gwk);
                    if (data[3] == gwk)
                    {
                        // 登録済み
                        usr = data[2];
                        pass = data[3];
                        iRet = 0;
                    }
                    else
                    {
                        // 利用ファイル変更済みで再登録が必要
                        iRet = 4;
                    }
                }
            }

            // Only the FileStream is closed, on every path where opening it succeeded.
            if (fs != null)
            {
                // ファイルを閉じる
                fs.Close();
            }

            return iRet;
        }

        // 指定ファイルに登録状況を出力する
        public int WriteRgt(string path, string usr, string pass)
        {
            // Returns 0, or -1 on any exception while creating or writing. The record stores the
            // target path itself, and ReadRgt later requires it to match.
            int iRet = 0;
            int i, iLen;
            byte xorbit = 80;

            FileStream fs = null;

            string buf8 = string.Format("{0}\t{1}\t{2}\t{3}", m_key, path, usr, pass);

            byte[] cv8 = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(buf8);

            // ビット反転処理
            iLen = cv8.GetLength(0);
            for (i = 0; i < iLen; i++)
            {
                cv8[i] ^= xorbit;
                xorbit += 1;
                if (xorbit >= 255)
                {
                    xorbit = 17;
                }
            }


            // FileMode.Create below replaces any existing file with the new record.
            try
            {
                // ファイルを開く
                fs = new FileStream(path, FileMode.Create);
                // バイナリ書き込み
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(cv8);
            }
            catch (System.Exception)
            {
                iRet = -1;
            }

            if (fs != null)
            {
                // ファイルを閉じる
                fs.Close();
            }

            return iRet;
        }

    }
}

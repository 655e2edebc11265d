/*
 * POP3 client that logs in with APOP and reads the header fields of every message on the server.
 * IsConnectOK must run first: it creates the TcpClient, stream and ASCII reader and writer that
 * every other member uses, reads the greeting and authenticates. MailObjList then sends LIST and
 * one RETR per listed message, building one CMailObject each, and Quit sends QUIT and disposes the
 * connection. Each command is one WriteLine followed by a ReadLine of the status line, accepted
 * only when it starts with +OK.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Security.Cryptography;

using System.Net.Sockets;


namespace WelraVia
{
    class CPop
    {
        /// <summary>
        /// TCP接続
        /// </summary>
        private TcpClient _tcp;
        private NetworkStream _netstream;
        private StreamReader _reader;
        private StreamWriter _writer;

        
        

        /// <summary>
        /// メールオブジェクトリスト
        /// </summary>
        /// <returns>mailList</returns>
        public List<CMailObject> MailObjList()
        {
            // Every early failure returns this list empty, so callers cannot tell an error from an
            // empty mailbox by the result alone.
            List<CMailObject> mailList = new List<CMailObject>();

            // そもそも接続されていないかもしれないので、
            if (!_tcp.Connected)
            {
                CC.ShowMsg("接続されていません", "EXC");
                return mailList;
            }

            // The reply is a status line, then one "number size" line per message, ended by a line
            // holding only ".".
            _writer.WriteLine("LIST");
            string row = _reader.ReadLine();

            if (!IsOK(row))
            {
                CC.ShowMsg("一覧取得に失敗しました:" + row, "EXC");
                return mailList;
            }

            Dictionary<int, int> indexByte = new Dictionary<int, int>();

            // "."が来るまで回す
            while( (row = _reader.ReadLine()) != "." )
            {
                string[] strs = row.Split(' ');
                int msgNo;
                int msgSize;
                // Lines that do not parse as two integers are skipped; a repeated number
                // overwrites the earlier entry.
                if (strs.Length < 2 || !int.TryParse(strs[0], out msgNo) || !int.TryParse(strs[1], out msgSize))
                {
                    continue;
                }
                indexByte[msgNo] = msgSize;
            }

            foreach (int key in indexByte.Keys)
            {
                
                _writer.WriteLine("RETR {0}", key);
                row = _reader.ReadLine();

                if (!IsOK(row))
                {
                    string errMsg = key.ToString() + "番目のメール本体受信に失敗しました:" + row;
                    CC.ShowMsg(errMsg, "EXC");
                    // A failed RETR discards the messages already fetched and stops, so the caller
                    // gets an empty list.
                    mailList.Clear();

                    break;
                }

                bool flagHeader = true;
                CMailObject mailObj = new CMailObject();
                string keyAlias = string.Empty;

                // The terminator is compared before the leading dot is stripped below, so a data
                // line ".." becomes "." without ending the message.
                while( (row = _reader.ReadLine()) != "." )
                {

                    //  改行だけの行となったら、ヘッダ終了
                    if (row == string.Empty && flagHeader)
                    {
                        // The first empty line ends the header; body lines after it are read and
                        // discarded.
                        flagHeader = false;
                        continue;
                    }

                    // 頭に`.`がついていたら除外
                    if (row.StartsWith("."))
                    {
                        row = row.Substring(1);
                    }


                    if (flagHeader) // ヘッダーの受信
                    {
                        // Header行の解析
                        if (row.StartsWith(" ") || row.StartsWith("\t"))
                        {
                            // A folded line is appended, leading whitespace and all, to the last
                            // field; the NameValueCollection indexer joins repeated values with
                            // commas on get and replaces them on set, so folding after a repeated
                            // field merges them into one value.
                            mailObj.Header[keyAlias] += row;
                        }
                        else
                        {
                            // Splitting at the first colon only keeps the colons of times in Date
                            // and similar values.
                            string[] cols = row.Split(new Char[] { ':' }, 2);
                            if (cols.Length < 2)
                            {
                                continue;
                            }
                            keyAlias = cols[0].Trim();
                            mailObj.Header.Add(keyAlias, cols[1].Trim());
                        }
                    }
                }

                try
                {
                    // An exception from ParseHeader, such as an unknown charset, drops only this
                    // message.
                    mailObj.ParseHeader();
                    mailList.Add(mailObj);
                }
                catch
                {
                }
            }

            

            return mailList;
        }

        /// <summary>
        /// 接続処理
        /// </summary>
        /// <param name="vservername">サーバー名</param>
        /// <param name="vport">ポート番号</param>
        /// <param name="vusername">アカウント</param>
        /// <param name="vpassword">パスワード</param>
        /// <returns></returns>
        public bool IsConnectOK(string vservername,int vport,string vusername,string vpassword,bool vfromwatch)
        {
            _tcp = new TcpClient();
            try
            {
                _tcp.Connect(vservername, vport);
            }
            catch
            {
                
                // vfromwatch silences only this connection message; greeting and login failures
                // still show theirs.
                if (!vfromwatch)
                {
                    string errMsg = "メールサーバーとの接続ができません。" + CC.NL + CC.NL
                                  + "インターネットとの接続、またはPOP3サーバー名、ポートの設定に問題がある可能性があります。";
                    CC.ShowMsg(errMsg, "EXC");
                }
                // Quit is not called here because no stream was opened.
                _tcp = null;
                return false;
                
            }

            _netstream = _tcp.GetStream();
            // The 30-second timeouts keep a silent server from blocking ReadLine indefinitely.
            _netstream.ReadTimeout = 30 * 1000;
            _netstream.WriteTimeout = 30 * 1000;

            _reader = new StreamReader(_netstream, Encoding.ASCII);
            _writer = new StreamWriter(_netstream, Encoding.ASCII);
            // POP3 lines end in CRLF, and AutoFlush sends each command before ReadLine waits for
            // its reply.
            _writer.NewLine = "\r\n";
            _writer.AutoFlush = true;

            string row = _reader.ReadLine();

            // サーバーの応答がOKかどうか
            if (!IsOK(row))
            {
                CC.ShowMsg("サーバーからの応答コードが不正です:" + row, "EXC");
                Quit();
                return false;
            }

            // 識別子"<>"という文字列の抜き出し
            Match m = Regex.Match(row, "<([^<>]+)>");
            if (!m.Success)
            {
                CC.ShowMsg("APOP認証のための識別子が見つかりません:" + row, "EXC");
                Quit();
                return false;
            }

            if (IsApopOK(vusername, vpassword, m.Groups[1].ToString()))
            {
                return true;
            }

            Quit();
            return false;
        }

        /// <summary>
        /// パスワード判定、ユーザー名判定
        /// </summary>
        /// <param name="vusername">対象ユーザー</param>
        /// <param name="vpassword">対象パスワード</param>
        /// <param name="vchallenge">チャレンジ識別子</param>
        /// <returns></returns>
        private bool IsApopOK(string vusername, string vpassword, string vchallenge)
        {
            // チャレンジ文字列：識別子:vpasswordをMD5で計算
            string before_comp = "<" + vchallenge + ">" + vpassword;
            // The digest is MD5 over "<challenge>" plus the password, written as 32 lowercase hex
            // characters; the brackets are put back because the regex captured only their
            // contents.
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(before_comp));

            // 16進で出力させる
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("x2"));
            }

            _writer.WriteLine("APOP {0} {1}", vusername, builder.ToString());

            string row = _reader.ReadLine();

            // 認証OKかどうか
            if (row.StartsWith("+OK"))
            {
                return true;
            }
            else
            {
                string errMsg = "認証に失敗しました:" + row + CC.NL +
                                "アカウント名、パスワードの設定に問題があるかもしれません。";
                CC.ShowMsg(errMsg, "EXC");
                return false;
            }
        }

        /// <summary>
        /// 切断処理
        /// </summary>
        public void Quit()
        { 
            // Only a connected client gets QUIT and disposal; _tcp is null afterwards, so
            // IsConnectOK must run again before any other member is used.
            if(_tcp.Connected)
	        {
		        _writer.WriteLine("QUIT");
		        string row = _reader.ReadLine();

                // transaction状態を抜ける
		        if(!row.StartsWith("+OK"))
		        {
                    CC.ShowMsg("切断時にエラーが発生しました:" + row, "EXC");
		        }

		        _netstream.Dispose();
		        _reader.Dispose();
                _writer.Dispose();
		        _tcp.Close();
                _tcp = null;
            }
        }

        /// <summary>
        /// OKかどうか
        /// </summary>
        /// <param name="vrow">判定する行</param>
        /// <returns></returns>
        private bool IsOK(string vrow)
        {
            if (vrow.StartsWith("+OK"))
            {
                return true;
            }
            return false;
        }
    }


}

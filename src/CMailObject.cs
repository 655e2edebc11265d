/*
 * Holds one message's raw header fields and turns them into display strings. A caller adds fields
 * to Header, then calls ParseHeader once, which replaces every value in place: encoded words are
 * decoded through HeaderDecode, HeaderReplacer and the Base64 or Q byte decoders, the date is
 * reformatted, and From and Subject are passed through CC.NLeftB. The collection's default
 * case-insensitive keys let callers read "from" or "date" whatever case the server sent.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace WelraVia
{
    class CMailObject
    {
        /// <summary>
        /// ヘッダーを受信した値のまま保存
        /// </summary>
        private NameValueCollection _header = new NameValueCollection();
        /// <summary>
        /// デコードされたヘッダーを取得
        /// </summary>
        public NameValueCollection Header { get { return _header; } }
        /// <summary>
        /// 受信したヘッダーを表示に適した値にしてで保存
        /// </summary>
        public void ParseHeader()
        {
            // The keys are copied to an array first because each key is removed and re-added
            // inside the loop.
            string[] keys = _header.AllKeys;
            for (int i = 0; i < keys.Length; i++ )
            {
                // GetValues returns every value stored under the key, as when a field repeats;
                // they are kept here so Remove can drop the raw ones before the decoded ones are
                // added.
                string[] values = _header.GetValues(keys[i]);
                _header.Remove(keys[i]);
                for(int j=0;j<values.Length;j++)
                {
                    // ヘッドをデコードしてTrim
                    values[j] = this.HeaderDecode(values[j]).Trim();

                    // 日付
                    if (keys[i].ToLower() == "date")
                    {
                        // For Date, From and Subject only the first value is kept; the break skips
                        // any further values under the same key.
                        _header.Add(keys[i], DateAdjusted(values[j]));
                        break;
                    }

                    // 差出人
                    if (keys[i].ToLower() == "from")
                    {
                        _header.Add(keys[i], CC.NLeftB(values[j], 30, false));
                        break;
                    }

                    // 件名
                    if (keys[i].ToLower() == "subject")
                    {
                        _header.Add(keys[i], CC.NLeftB(values[j], 80, false));
                        break;
                    }

                    // All other fields keep every value, each decoded and trimmed.
                    _header.Add(keys[i], values[j]);
                }

            }
        }

        /// <summary>
        /// Base64エンコードされた配列をデコード
        /// </summary>
        /// <param name="vsrc">対象文字列</param>
        /// <returns></returns>
        private static byte[] Base64Decode(string vsrc)
        {
            try
            {
                return Convert.FromBase64String(vsrc);
            }
            catch
            {
                // Malformed Base64 yields no bytes, so that encoded word becomes an empty string
                // instead of raising.
                return new byte[0];
            }
        }

        /// <summary>
        /// Qエンコード（Quoted-Printable）された文字列をデコード
        /// </summary>
        /// <param name="vsrc">デコードする文字列</param>
        /// <returns></returns>
        private static byte[] QuotedPrintableDecode(string vsrc)
        {
            // Each input character produces at most one byte, so the input length bounds the
            // buffer; Array.Resize later cuts it to the count actually written.
            byte[] ret = new Byte[vsrc.Length];

            int i = 0;

            for (int j = 0; j < vsrc.Length; i++, j++)
            {

                // Example: "=E3_A" gives 0xE3, 0x20, 0x41: '=' consumes the next two hex digits,
                // '_' stands for a space, and anything else is copied as one ASCII byte.
                switch (vsrc.Substring(j, 1))
                {
                    case "=":
                        try
                        {
                            // If the next two characters are not hex or run past the end, the
                            // catch leaves this output byte zero and j unmoved, so those
                            // characters are then read as ordinary text.
                            ret[i] = Convert.ToByte(vsrc.Substring(j + 1, 2), 16);
                            j += 2;
                        }
                        catch
                        {
                        }
                        // continue still runs the loop's i++ and j++, so the byte written above is
                        // kept.
                        continue;

                    case "_":
                        ret[i] = 0x20;
                        continue;
                }
                Encoding.ASCII.GetBytes(vsrc, j, 1, ret, i);
            }

            Array.Resize(ref ret, i);
            return ret;
        }


        /// <summary>
        /// デコード後の値と対象デコードの配列をデリゲートに保持
        /// </summary>
        /// <param name="vmat">Matchしたもの</param>
        /// <returns></returns>
        private static string HeaderReplacer(Match vmat)
        {
            string codeSet = vmat.Groups[1].ToString();
            string encoded = vmat.Groups[3].ToString();

            if (vmat.Groups[2].ToString().ToLower() == "q")
            {
                // Encoding.GetEncoding throws for a charset name it does not know; the exception
                // leaves ParseHeader and CPop.MailObjList then drops that message.
                return Encoding.GetEncoding(codeSet).GetString(QuotedPrintableDecode(encoded));
            }

            return Encoding.GetEncoding(codeSet).GetString(Base64Decode(encoded));
        }

        /// <summary>
        /// 日付表示を時差を考慮した日本時間にする
        /// </summary>
        /// <param name="vdate"></param>
        /// <returns></returns>
        private string DateAdjusted(string vdate)
        {
            string date = string.Empty;

            try
            {
                // Tokens 0 to 4 are taken as the date and time and token 5 as the zone offset;
                // fewer than five tokens, or text Convert.ToDateTime cannot parse, ends in the
                // outer catch and an empty string.
                string[] strs = vdate.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                string tmpDate = strs[0];
                for (int i = 1; i < 5; i++)
                {
                    tmpDate += " " + strs[i];
                }
                DateTime dt = Convert.ToDateTime(tmpDate);
                try
                {
                    if (5 < strs.Length)
                    {
                        // The offset is shifted to +9 hours: "+0900" adds 0, "+0000" adds 9,
                        // "-0500" adds 9 - (-5) = 14; integer division drops minutes, so "+0530"
                        // counts as 5. A non-numeric zone leaves the time unadjusted.
                        int offsetHour = 9 - (int.Parse(strs[5]) / 100);
                        dt = dt.AddHours(offsetHour);
                    }
                }
                catch { }

                // The year-first, fixed-width format makes a plain text sort of this value order
                // by time, which F00_Main's grid sort relies on.
                date = dt.ToString("yyyy/MM/dd HH:mm:ss");
            }
            catch { }

            return date;

        }

        /// <summary>
        /// エンコードとデコードを判別し正しくしてから置換して返す
        /// </summary>
        /// <param name="vsrc"></param>
        /// <returns></returns>
        private string HeaderDecode(string vsrc)
        {
            // Only encoded words such as =?charset?B?...?= are replaced; plain text passes through
            // unchanged. Whitespace between two encoded words, as left by folding, is dropped.
            vsrc = Regex.Replace(vsrc, @"\?=\s+=\?", "?==?");
            // Group 1 is the charset, group 2 the Q or B flag and group 3 the payload that
            // HeaderReplacer decodes.
            return Regex.Replace(vsrc, @"=\?([^\?]+)\?([qQbB])\?([^\?]+)\?=", new MatchEvaluator(HeaderReplacer));
        }

    }
}

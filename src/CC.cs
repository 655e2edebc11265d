/*
 * Shared static helpers for the forms: message boxes whose owner and caption come from the one
 * form registered through SetForm, a check for half-width digits, left-truncation by Shift_JIS
 * byte count with optional space padding, and a common grid setup. The registered form is static
 * state shared by every caller, so the last SetForm call decides the caption of every later box.
 * Before any call, boxes get a null owner and an empty caption. MidFile is likewise a shared
 * static that other code writes and reads.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>
    /// 共通処理
    /// </summary>
    static class CC
    {
        /// <summary>
        /// メッセージ内の改行
        /// </summary>
        public static readonly string NL = Environment.NewLine;

        /// <summary>
        /// 効果音として鳴らすファイル名
        /// </summary>
        public static string MidFile = string.Empty;

        /// <summary>
        /// メッセージボックスの親画面（タイトルを表示に使う）
        /// </summary>
        private static Form _form;

        /// <summary>
        /// メッセージボックスの親画面を設定
        /// </summary>
        /// <param name="vform">親画面</param>
        public static void SetForm(Form vform)
        {
            _form = vform;
        }

        /// <summary>
        /// メッセージを表示
        /// </summary>
        /// <param name="vmsg">メッセージ</param>
        /// <param name="vkind">"EXC":警告 "INF":情報</param>
        public static void ShowMsg(string vmsg, string vkind)
        {
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // Any other kind, including null or a lower-case "exc", falls back to the information
            // icon.
            if (vkind == "EXC")
            {
                icon = MessageBoxIcon.Exclamation;
            }
            MessageBox.Show(_form, vmsg, Caption(), MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// 確認メッセージを表示
        /// </summary>
        /// <param name="vmsg">メッセージ</param>
        /// <returns>True:キャンセルされた False:OK</returns>
        public static bool MsgCanceled(string vmsg)
        {
            return MessageBox.Show(_form, vmsg, Caption(), MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Question) == DialogResult.Cancel;
        }

        /// <summary>
        /// 半角数字のみかどうか
        /// </summary>
        /// <param name="vsrc">対象文字列</param>
        /// <returns>True:1文字以上の数字のみ</returns>
        public static bool IsDigit(string vsrc)
        {
            if (string.IsNullOrEmpty(vsrc))
            {
                return false;
            }

            foreach (char c in vsrc)
            {
                // Only ASCII '0' to '9' pass, so "10110" is true while "1a", "-1" and full-width
                // digits are false; length and numeric range are not checked.
                if (c < '0' || '9' < c)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shift_JISのバイト数で左から切り出す（全角は2バイト、境界をまたぐ文字は含めない）
        /// </summary>
        /// <param name="vsrc">対象文字列</param>
        /// <param name="vlen">バイト数</param>
        /// <param name="vpad">True:バイト数に満たない分を空白で埋める</param>
        /// <returns>切り出した文字列</returns>
        public static string NLeftB(string vsrc, int vlen, bool vpad)
        {
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            StringBuilder builder = new StringBuilder();
            int len = 0;

            foreach (char c in vsrc)
            {
                int clen = sjis.GetByteCount(c.ToString());
                // Stops before the first character that would push the total past vlen: for "a"
                // plus fifteen 'あ' and vlen 30, 'a' takes 1 byte and fourteen 'あ' take 28, so the
                // fifteenth would reach 31 and is dropped, along with everything after it.
                if (vlen < len + clen)
                {
                    break;
                }
                builder.Append(c);
                len += clen;
            }

            if (vpad)
            {
                // Padding uses one-byte spaces, and len never exceeds vlen here, so with vpad the
                // result is exactly vlen bytes.
                builder.Append(' ', vlen - len);
            }
            return builder.ToString();
        }

        /// <summary>
        /// グリッドの共通設定（データ設定後に呼ぶ）
        /// </summary>
        /// <param name="vgrid">対象グリッド</param>
        public static void SetGridProperty(DataGridView vgrid)
        {
            vgrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            vgrid.MultiSelect = false;
            vgrid.RowHeadersVisible = false;
        }

        /// <summary>
        /// メッセージボックスのタイトル
        /// </summary>
        private static string Caption()
        {
            // Before SetForm is called, the title is empty.
            if (_form == null)
            {
                return string.Empty;
            }
            return _form.Text;
        }
    }
}

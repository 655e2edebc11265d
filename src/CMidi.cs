/*
 * Plays one media file through the Windows MCI string interface. CanStartMidi opens the file under
 * the fixed alias MediaFile and starts playback; StopMidi stops and closes that same alias, so the
 * two calls are paired around one playback.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WelraVia
{
    public class CMidi
    {
        private const string ALIAS_NAME = "MediaFile";
        private string _filename = string.Empty;

        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback); 

        public CMidi(string vfilename)
        {
            this._filename = vfilename;
        }

        public bool CanStartMidi()
        {
            // ファイル名に引用符を含む場合はコマンドに埋め込まない
            if (this._filename != null && this._filename.IndexOf('"') >= 0)
            {
                // A double quote would end the quoted path early inside the MCI command string, so
                // such names are refused.
                return false;
            }

            string exec_str = "open \"" + this._filename + "\" alias " + ALIAS_NAME;
            
            try
            {
                // A nonzero return is an MCI error code; the play command's result is not checked,
                // so true means the open succeeded.
                if (mciSendString(exec_str, null, 0, IntPtr.Zero) != 0)
                {
                    return false;
                }

                exec_str = "play " + ALIAS_NAME;
                mciSendString(exec_str, null, 0, IntPtr.Zero);

                return true;
            }
            catch
            {
                return false;
            }
            
        }

        public void StopMidi()
        {
            string exec_str = "stop " + ALIAS_NAME;

            try
            {
                mciSendString(exec_str, null, 0, IntPtr.Zero);

                // Close follows stop so the alias is released and a later CanStartMidi can open it
                // again.
                exec_str = "close " + ALIAS_NAME;
                mciSendString(exec_str, null, 0, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                CC.ShowMsg(ex.Message, "EXC");
            }
        }
    }
}

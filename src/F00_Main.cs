/*
 * Main window that lists the messages on the configured POP3 server and hands off to the watch
 * window. Form_Load restores the saved size, copies server and sound settings into fields and
 * builds the DataTable behind the grid; when FromWatch was set, it also lists mail and selects the
 * rows whose IDs are missing from ListMsgID. The list menu runs MenuViewClick, ShowMailList and
 * GetMailObjList, which fill the table and _lstMsgID and set _canWatch; the watch menu requires
 * _canWatch, gives the ID list to F20_WatchMail and hides this form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WelraVia
{
    public partial class F00_Main : Form
    {
        /// <summary>
        /// Set through FromWatch before the form loads; Form_Load lists and selects new rows when
        /// it is true, ShowMailList then skips the "no mail" message, and it is reset to false
        /// after loading.
        /// </summary>
        private bool _fromWatch = false;

        /// <summary>
        /// True only after ShowMailList has connected successfully; cleared on a failed connection
        /// or changed server settings, and checked by the watch menu.
        /// </summary>
        private bool _canWatch = false;

        private System.Data.DataTable _dt;

        /// <summary>
        /// Replaced by each GetMailObjList call and left empty when the connection fails.
        /// </summary>
        private List<CMailObject> _lstMailObj;

        /// <summary>
        /// This list is handed to the watch window as the set of messages already seen.
        /// ShowMailList clears it and fills it with the IDs of the current listing.
        /// </summary>
        private List<string> _lstMsgID = new List<string>();

        /// <summary>
        /// Set through ListMsgID; SelectNewRow reads its Count, so it has to be assigned whenever
        /// FromWatch is set.
        /// </summary>
        private List<string> _lstMsgIDOld;

        /// <summary>
        /// These names serve both as DataTable column names and as grid column keys in ShowMailList
        /// and SelectNewRow.
        /// </summary>
        private const string COL_NUM = "No";
        private const string COL_FRM = "差出人";
        private const string COL_SJT = "件名";
        private const string COL_DTE = "受信日時";
        private const string COL_MID = "MessageID";

        /// <summary>
        /// F20_WatchMailからの起動時
        /// </summary>
        public bool FromWatch
        {
            set { _fromWatch = value; }
        }

        /// <summary>
        /// F20_WatchMailからの起動時、リストに存在したメールID
        /// </summary>
        public List<string> ListMsgID
        {
            set { _lstMsgIDOld = value; }
        }

        /// <summary>
        /// POPサーバー名
        /// </summary>
        private string _popserver;

        /// <summary>
        /// POPサーバーのアカウント名
        /// </summary>
        private string _account;

        /// <summary>
        /// POPサーバーのパスワード
        /// </summary>
        private string _password;

        /// <summary>
        /// POPサーバーのポート番号
        /// </summary>
        private string _popport;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F00_Main()
        {
            InitializeComponent();

        }

        #region-- Event --

        /// <summary>
        /// 閉じたときにアプリも終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing this window ends the whole application, including the watch window while
                // this form is hidden.
                Application.Exit();
            }
            catch{}
        }


        /// <summary>
        /// 画面がロードされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Form_Resize writes the size back to the same setting, so the window reopens at its
            // last size.
            this.Size = Properties.Settings.Default.F00Size;

            CC.SetForm(this);

            // バージョン情報の付加
            string appVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text += " (Ver " + appVer + ")";

            // InitializeForm has to run before MenuViewClick, since ShowMailList clears rows of
            // the table it creates.
            InitializeForm();

            // 監視画面から起動し、一覧表示
            if (_fromWatch)
            {
                MenuViewClick();
                SelectNewRow();
                // Reset so a later manual listing shows the "no mail" message again.
                _fromWatch = false; 
            }
        }
        /// <summary>
        /// リサイズされたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Resize(object sender, EventArgs e)
        {
            // 画面の作成中（フォントによる自動スケーリング）と最小化のサイズは保存しない
            if (!this.IsHandleCreated || this.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            Properties.Settings.Default.F00Size = this.Size;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 終了メニューがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// [基本設定]メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSetBase_Click(object sender, EventArgs e)
        {
            F10_SetBase f = new F10_SetBase();
            f.ShowDialog();

            if(f.DialogResult == DialogResult.OK)
            {
                // Fields are reloaded and the old list discarded, because it came from the
                // previous server or account; watching stays blocked until the list is shown
                // again.
                this.SetServerProperty();
                // すでに設定していたとしたら解除
                _dt.Rows.Clear();
                this.grdView.DataSource = null;
                _canWatch = false;
            }
            
            f.Dispose();
        }

        /// <summary>
        /// [効果音設定]メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSetSound_Click(object sender, EventArgs e)
        {
            F12_SetSound f = new F12_SetSound();
            f.ShowDialog();
            f.Dispose();

            // 監視で鳴らすファイル名を設定し直す
            this.SetMidFile();

        }

        /// <summary>
        /// [監視]メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuWatch_Click(object sender, EventArgs e)
        {
            // 未設定項目チェック
            if (!IsSettingsOK())
            {
                // IsSettingsOK has already shown which setting is missing.
                return;
            }

            // 監視画面まで行けるかチェック
            if (!_canWatch)
            {
                // Watching needs a successful listing first, which also gathers the Message-IDs
                // the watch window starts from.
                CC.ShowMsg("先に[一覧表示]メニューをクリックしてください。", "EXC");
                return;
            }

            if(CC.MsgCanceled("監視画面をタスクバーに最小化して監視を行います。"))
            {
                return;
            }

            F20_WatchMail f = new F20_WatchMail();
            f.ListMsgID = this._lstMsgID;

            f.Show();
            // The form is hidden, not closed, because Form_Closed would exit the whole
            // application.
            this.Hide();
            return;
        }

        /// <summary>
        /// [一覧表示]メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuView_Click(object sender, EventArgs e)
        {
            MenuViewClick();
            return;
        }

        #endregion

        /// <summary>
        /// 設定が正しく行われているかチェック
        /// </summary>
        /// <returns>True:未設定項目なし False:未設定項目あり</returns>
        private bool IsSettingsOK()
        {
            // Checks run in order and stop at the first failure, so only one message is shown per
            // call.
            if (_popserver.Length == 0)
            {
                CC.ShowMsg("POP3サーバー名が未入力です。", "EXC");
                return false;
            }

            if (_account.Length == 0)
            {
                CC.ShowMsg("アカウント名が未入力です。", "EXC");
                return false;
            }

            if (_password.Length == 0)
            {
                CC.ShowMsg("パスワードが未入力です。", "EXC");
                return false;
            }

            // GetMailObjList calls int.Parse on _popport; it is reached only through MenuViewClick
            // after this check has passed.
            if (!CC.IsDigit(_popport))
            {
                CC.ShowMsg("ポート番号が不適切です。", "EXC");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 差出人からメルアドを除外
        /// </summary>
        /// <param name="vfrom">対象文字列</param>
        /// <returns>除外後の文字列</returns>
        private string RemoveAddress(string vfrom)
        {
            // A message without a From field gives null here, shown as an empty cell.
            if (vfrom == null)
            {
                return string.Empty;
            }

            int startpos = vfrom.IndexOf("<");

            // startpos below 1 covers both no "<" (-1) and "<" at the start (0), where there is no
            // name to keep; either way the text is returned unchanged.
            if (startpos < 1)          
            {
                return vfrom;
            }

            // Example: "Sales <x>" returns "Sales"; " <x>" trims to empty and returns the whole
            // text.
            string name = vfrom.Substring(0, startpos).Trim();
            if (name.Length == 0)
            {
                return vfrom;
            }
            
            return name;
        }

        /// <summary>
        /// テーブルを使った準備
        /// </summary>
        private void InitializeForm()
        {
            // ActiveMIDIに設定されたファイル名をセット
            SetMidFile();

            SetServerProperty();

            // Columns added by name are string typed, so the date column sorts as text and No
            // cells store numbers as text.
            _dt = new System.Data.DataTable();
            _dt.Columns.Add(COL_NUM);
            _dt.Columns.Add(COL_FRM);
            _dt.Columns.Add(COL_SJT);
            _dt.Columns.Add(COL_DTE);
            _dt.Columns.Add(COL_MID);
        }

        /// <summary>
        /// メールを受信し、リストを返却
        /// </summary>
        /// <param name="visConnect"></param>
        private void GetMailObjList(ref bool visConnect)
        {
            // Reset first so a failed connection leaves an empty list rather than the previous
            // result.
            this._lstMailObj = new List<CMailObject>();
            CPop cpop = new CPop();

            int port = int.Parse(_popport);
            // false for vfromwatch, so a connection failure is reported to the user here.
            if ( cpop.IsConnectOK(
                    this._popserver,port,
                    this._account,
                    this._password,
                    false)
               )
            {
                this._lstMailObj = cpop.MailObjList();

                // Quit only after a successful login; on failure IsConnectOK has already handled
                // the connection.
                cpop.Quit();
                visConnect = true;
                return;
            }

            visConnect = false;
            return;
        }


        /// <summary>
        /// 一覧表示メニュークリック
        /// </summary>
        private void MenuViewClick()
        {
            // 未設定項目チェック
            if (!IsSettingsOK())
            {
                return;
            }

            // マウス変更
            this.Cursor = Cursors.WaitCursor;

            ShowMailList();

            // マウス戻す
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// メールリストを表示
        /// </summary>
        private void ShowMailList()
        {
            // データグリッドは一旦スコープ外に出す
            if (this.grdView.DataSource != null)
            {
                // The grid is unbound before the table is cleared and refilled, then bound again
                // below.
                this.grdView.DataSource = null;
            }
               
            _dt.Rows.Clear();
            _lstMsgID.Clear();
            // The initial true is always overwritten by GetMailObjList.
            bool visConnect = true;

            // メール取得
            GetMailObjList(ref visConnect);

            // 接続できていない、メール一覧取得エラー
            if (!visConnect)
            {
                // A failed connection blocks the watch menu until a listing succeeds.
                _canWatch = false;
                return;
            }

            // どのエラーもないので、監視は可能とする
            _canWatch = true;

            // メール件数０はなにもしない
            if (_lstMailObj.Count == 0)
            {
                // 監視のために画面を開いてきた時はこのMsgは表示しない
                if (!_fromWatch)
                {
                    CC.ShowMsg("現在、リストにメールはありません。", "INF");
                }
                return;
            }

            // リスト取得のループ
            int i = 0;
            foreach (CMailObject mlobj in _lstMailObj)
            {
                _dt.Rows.Add();
                // Header lookups ignore case, so "from" finds a field sent as "From".
                _dt.Rows[i][COL_FRM] = RemoveAddress(mlobj.Header["from"]);
                _dt.Rows[i][COL_SJT] = mlobj.Header["subject"];
                _dt.Rows[i][COL_DTE] = mlobj.Header["date"];
                _dt.Rows[i][COL_MID] = mlobj.Header["Message-ID"];

                // The IDs are collected in list order; the watch window receives them through the
                // watch menu as the messages already seen.
                _lstMsgID.Add(mlobj.Header["Message-ID"]);

                i++;
            }

            // 表示の準備
            if (_dt.Rows.Count > 0)
            {
                // Grid columns exist only after binding, so the column settings below must follow
                // this line.
                this.grdView.DataSource = _dt;
                CC.SetGridProperty(this.grdView);

                // 複数選択可にする
                this.grdView.MultiSelect = true;

                // [MessageID]は非表示
                this.grdView.Columns[COL_MID].Visible = false;

                // 列の幅を最適にする
                this.grdView.AutoResizeColumns();

                // [No]の表示位置
                this.grdView.Columns[COL_NUM].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                // [差出人]の幅
                this.grdView.Columns[COL_FRM].Width = 250;

                // 日付の降順
                this.grdView.Sort(this.grdView.Columns[COL_DTE], System.ComponentModel.ListSortDirection.Descending);

                // [No]をつける 降順にしてやること
                for (int j = 0; j < this.grdView.Rows.Count; j++)
                {
                    // Numbering runs after sorting so that No 1 is the newest message.
                    this.grdView.Rows[j].Cells[COL_NUM].Value = j + 1;
                }

                // 選択色を消す
                this.grdView.ClearSelection();
                return;
            }

            CC.ShowMsg("現在、リストにメールはありません。", "INF");

        }

        /// <summary>
        /// Called at load and after the base settings dialog returns OK, so the fields match the
        /// saved settings.
        /// </summary>
        private void SetServerProperty()
        {
            // サーバー情報の取得 スコープでもつ
            this._popserver = Properties.Settings.Default.PopServer;
            this._account = Properties.Settings.Default.Account;
            this._password = Properties.Settings.Default.Password;
            this._popport = Properties.Settings.Default.PopPort;
        }

        /// <summary>
        /// ActiveMIDIに設定されたファイル名をセット
        /// </summary>
        private void SetMidFile()
        {
            // MidFileIdx 0 to 3 picks MidFile0 to MidFile3; any other value leaves CC.MidFile
            // unchanged.
            switch (Properties.Settings.Default.MidFileIdx)
            {
                case 0:
                    CC.MidFile = Properties.Settings.Default.MidFile0;
                    break;
                case 1:
                    CC.MidFile = Properties.Settings.Default.MidFile1;
                    break;
                case 2:
                    CC.MidFile = Properties.Settings.Default.MidFile2;
                    break;
                case 3:
                    CC.MidFile = Properties.Settings.Default.MidFile3;
                    break;
                default: return;
            }
        }

        /// <summary>
        /// 前回のリストに無いメールの行を選択する
        /// </summary>
        private void SelectNewRow()
        {
            // 最新リスト数とグリッド行数と最終チェックリスト数
            int new_cnt = this.grdView.Rows.Count;
            int old_cnt = _lstMsgIDOld.Count;

            // 最新リストに行が無い
            if (new_cnt == 0)
            {
                // With no rows there is nothing to select, whatever the old list holds.
                return;
            }

            // Each row is selected only if its Message-ID is absent from the old list: old {A, B}
            // and rows A, C select only C; an empty old list selects every row.
            for (int i = 0; i < new_cnt; i++)
			{
                // 旧リストに何にもない。
                if (old_cnt == 0)
                {
                    this.grdView.Rows[i].Selected = true;
                    continue;
                }

                bool flg = true;
                
                // 新しいリストは古いリストに入っていない=未読リスト
                for (int j = 0; j < old_cnt; j++)
                {
                    // The hidden MessageID column holds the ID, compared to the old entries by
                    // exact string equality.
                    if (this.grdView.Rows[i].Cells[COL_MID].Value.ToString() == _lstMsgIDOld[j])
                    {
                        flg = false;
                        break;
                    }
                }

                // MultiSelect was enabled in ShowMailList, so several new rows can stay selected
                // together.
                this.grdView.Rows[i].Selected = flg;

            }
        }


    }
}

/*
 * Minimized watch window that polls the mailbox. Load registers the form as the message owner and
 * starts the timer, and each tick connects over POP3, reads the mail list and compares its
 * Message-IDs with the list handed in through ListMsgID. When an unknown ID appears, it stops the
 * timer, plays the tune unless muted and announces the mail. It then opens a new F00_Main with the
 * same ID list and hides itself. ListMsgID must be set before the first tick.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WelraVia
{
    /// <summary>
    /// メール監視画面
    /// </summary>
    public partial class F20_WatchMail : Form
    {
        /// <summary>
        /// 監視開始時にリストに存在したメールID
        /// </summary>
        private List<string> _lstMsgID;

        /// <summary>
        /// F00_Mainのリストに存在したメールID
        /// </summary>
        public List<string> ListMsgID
        {
            // Stores the caller's list reference as is and passes it on to the new F00_Main.
            set { _lstMsgID = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F20_WatchMail()
        {
            InitializeComponent();
        }

        #region-- Event --

        /// <summary>
        /// 閉じたときにアプリも終了（F00_Mainは非表示のため）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            try
            {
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
            CC.SetForm(this);

            // 分をミリ秒にして監視開始
            this.tmrWatch.Interval = Properties.Settings.Default.Interval * 60 * 1000;
            // An Interval of 2 gives 2 × 60 × 1000 = 120000 ms; the 1440 maximum gives 86400000,
            // which is within int range.
            this.tmrWatch.Start();
        }

        /// <summary>
        /// 監視間隔ごとにメールを確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrWatch_Tick(object sender, EventArgs e)
        {
            CPop cpop = new CPop();
            int port = int.Parse(Properties.Settings.Default.PopPort);

            // 接続できないときはメッセージを出さず、次回に再確認
            if (!cpop.IsConnectOK(Properties.Settings.Default.PopServer, port,
                                  Properties.Settings.Default.Account,
                                  Properties.Settings.Default.Password,
                                  true))
            {
                return;
            }

            List<CMailObject> lstMailObj = cpop.MailObjList();
            cpop.Quit();

            this.lblWatch.Text = "メールを監視しています。" + CC.NL
                               + "最終確認：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            // リストに無いメールIDがあれば新着
            if (!lstMailObj.Exists(m => !_lstMsgID.Contains(m.Header["Message-ID"])))
            {
                // New means any fetched ID missing from the list: a list of {A, B} against a
                // server holding {A, B, C} finds C, while mail removed from the server never
                // triggers.
                return;
            }

            // Stopped before the modal message so that no further check runs while it is open.
            this.tmrWatch.Stop();

            CMidi midi = new CMidi(CC.MidFile);
            bool playing = !Properties.Settings.Default.NoSound && midi.CanStartMidi();

            CC.ShowMsg("新着メールがあります。", "INF");

            if (playing)
            {
                midi.StopMidi();
            }

            // 一覧を開き、新着の行を選択
            F00_Main f = new F00_Main();
            f.FromWatch = true;
            f.ListMsgID = _lstMsgID;
            f.Show();

            // Hidden rather than closed, because closing would exit the application through
            // Form_Closed.
            this.Hide();
        }

        #endregion
    }
}

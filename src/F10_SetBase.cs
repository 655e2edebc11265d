/*
 * Dialog that edits the POP3 server, port, account, password and watch interval kept in the
 * application settings. Load copies the saved values into the controls, and OK writes them back,
 * saves them and closes with OK. The Cancel button closes without touching the settings.
 */
using System;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>
    /// 基本設定画面
    /// </summary>
    public partial class F10_SetBase : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F10_SetBase()
        {
            InitializeComponent();
        }

        #region-- Event --

        /// <summary>
        /// 画面がロードされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            this.txtPopServer.Text = Properties.Settings.Default.PopServer;
            this.txtPopPort.Text = Properties.Settings.Default.PopPort;
            this.txtAccount.Text = Properties.Settings.Default.Account;
            this.txtPassword.Text = Properties.Settings.Default.Password;
            // The stored Interval must lie within the control's 1 to 1440 range, or setting Value
            // throws.
            this.nudInterval.Value = Properties.Settings.Default.Interval;
        }

        /// <summary>
        /// OKボタンがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.PopServer = this.txtPopServer.Text;
            // The port is stored as typed text; F20_WatchMail parses it with int.Parse on each
            // check.
            Properties.Settings.Default.PopPort = this.txtPopPort.Text;
            Properties.Settings.Default.Account = this.txtAccount.Text;
            Properties.Settings.Default.Password = this.txtPassword.Text;
            Properties.Settings.Default.Interval = (int)this.nudInterval.Value;
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

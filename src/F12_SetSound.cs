/*
 * Dialog for the sound settings: a mute flag plus four slots, each a radio button and a file-name
 * box, where slot i maps to MidFileIdx value i and to the setting named "MidFile" + i. The
 * constructor pairs the controls into two arrays so that Load and OK can walk the slots by index.
 * OK saves everything and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>
    /// 効果音設定画面
    /// </summary>
    public partial class F12_SetSound : Form
    {
        /// <summary>
        /// MidFileIdx 0～3 の選択
        /// </summary>
        private RadioButton[] _rdoMid;

        /// <summary>
        /// MidFile0～MidFile3 のファイル名
        /// </summary>
        private TextBox[] _txtMid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F12_SetSound()
        {
            InitializeComponent();

            // The array order must match the setting suffixes 0 to 3, because the loops build each
            // setting name from the index.
            _rdoMid = new RadioButton[] { this.rdoMid0, this.rdoMid1, this.rdoMid2, this.rdoMid3 };
            _txtMid = new TextBox[] { this.txtMidFile0, this.txtMidFile1, this.txtMidFile2, this.txtMidFile3 };
        }

        #region-- Event --

        /// <summary>
        /// 画面がロードされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            this.chkNoSound.Checked = Properties.Settings.Default.NoSound;

            for (int i = 0; i < _rdoMid.Length; i++)
            {
                // A stored index outside 0 to 3 leaves every radio button unchecked.
                _rdoMid[i].Checked = (Properties.Settings.Default.MidFileIdx == i);
                _txtMid[i].Text = (string)Properties.Settings.Default["MidFile" + i];
            }
        }

        /// <summary>
        /// OKボタンがクリックされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.NoSound = this.chkNoSound.Checked;

            for (int i = 0; i < _rdoMid.Length; i++)
            {
                // If no button is checked, MidFileIdx keeps its earlier value; every file name is
                // still saved.
                if (_rdoMid[i].Checked)
                {
                    Properties.Settings.Default.MidFileIdx = i;
                }
                Properties.Settings.Default["MidFile" + i] = _txtMid[i].Text;
            }
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

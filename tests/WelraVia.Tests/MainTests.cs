/*
 * UI tests that drive F00_Main through its menu items, with Ui supplying the window, the server
 * settings and the grid rows. As the tests use it, Modal records the text of each message box
 * shown while it is in scope and runs its callback on each dialog form opened. Settings are
 * changed in memory, and Reload is used to prove what was actually saved.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>
    /// The main window (start, list, basic and sound settings, end) through its menus,
    /// against the local Dovecot of tests/pop3/start.
    /// </summary>
    public class MainTests
    {
        /// <summary>
        /// Expected grid rows as number, sender, subject and date joined by '|', in descending date
        /// order.
        /// </summary>
        private static readonly string[] Sample =
        {
            "1|John Smith|Weekly report|2026/12/01 10:00:00",
            "2|佐藤花子|請求書 12月分|2026/12/01 09:30:00",
            "3|山田太郎|会議のお知らせ|2026/11/30 09:15:00",
        };

        [Fact]
        public void Start_ShowsVersionAndSavedSize_SavesResize_EndCloses()
        {
            Ui.Run(() =>
            {
                // Set before ShowMain so that the window's load reads this size.
                Properties.Settings.Default.F00Size = new Size(640, 480);
                F00_Main main = Ui.ShowMain();

                Assert.EndsWith("(Ver " + typeof(F00_Main).Assembly.GetName().Version + ")", main.Text);
                Assert.Equal(new Size(640, 480), main.Size);

                main.Size = new Size(700, 500);
                // Reload rereads the saved settings, so the match shows the resize was saved and
                // not only held in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal(new Size(700, 500), Properties.Settings.Default.F00Size);

                Ui.Click(main, "mnuEnd");
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void List_ShowsDecodedMailNewestFirst()
        {
            Ui.Run(() =>
            {
                Ui.UseServer();
                F00_Main main = Ui.ShowMain();
                using (Modal modal = new Modal())
                {
                    Ui.Click(main, "mnuView");
                    Assert.Empty(modal.Messages);
                }

                Assert.Equal(Sample, Ui.Rows(main));
                // The Message-ID column is kept in the grid but hidden.
                Assert.False(Ui.Get<DataGridView>(main, "grdView").Columns["MessageID"].Visible);
            });
        }

        /// <summary>
        /// Each case fails at a later step: an empty server, a non-digit port, a port with nothing
        /// listening, and then a rejected password whose message continues with the server's reply,
        /// hence StartsWith.
        /// </summary>
        [Theory]
        [InlineData("", "10110", "welra", "POP3サーバー名が未入力です。")]
        [InlineData("127.0.0.1", "1a", "welra", "ポート番号が不適切です。")]
        [InlineData("127.0.0.1", "1", "welra", "メールサーバーとの接続ができません。")]
        [InlineData("127.0.0.1", "10110", "wrong", "認証に失敗しました:-ERR")]
        public void List_Failure_EndsInItsMessage_AndWatchIsRefused(string vserver, string vport, string vpassword, string vexpected)
        {
            Ui.Run(() =>
            {
                Ui.UseServer(vserver, vport, "welra", vpassword);
                F00_Main main = Ui.ShowMain();
                using (Modal modal = new Modal())
                {
                    Ui.Click(main, "mnuView");
                    Assert.StartsWith(vexpected, modal.Messages.Single());

                    Ui.Click(main, "mnuWatch");
                    // The second message comes from the refused watch, and no watch window opens.
                    Assert.Equal(2, modal.Messages.Count);
                }
                Assert.Empty(Ui.Rows(main));
                Assert.Empty(Application.OpenForms.OfType<F20_WatchMail>());
            });
        }

        [Fact]
        public void SetBase_OkSavesAndClearsList_CancelChangesNothing()
        {
            Ui.Run(() =>
            {
                Ui.UseServer();
                // Saves the server settings first, so that Reload below compares against what the
                // dialog's OK wrote.
                Properties.Settings.Default.Save();
                F00_Main main = Ui.ShowMain();
                string shown = null;
                // The callback runs on the settings dialog: it records the account shown, replaces
                // the account and password, and presses OK.
                using (Modal modal = new Modal(f =>
                {
                    shown = Ui.Get<TextBox>(f, "txtAccount").Text;
                    Ui.Get<TextBox>(f, "txtAccount").Text = "empty";
                    Ui.Get<TextBox>(f, "txtPassword").Text = "empty";
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                }))
                {
                    Ui.Click(main, "mnuView");
                    Ui.Click(main, "mnuSetBase");
                    Assert.Equal("welra", shown);
                    Assert.Empty(Ui.Rows(main));

                    Ui.Click(main, "mnuWatch");
                    Ui.Click(main, "mnuView");
                    // With the list cleared, Watch asks for the list first, and View with the new
                    // account finds no mail.
                    Assert.Equal(new[] { "先に[一覧表示]メニューをクリックしてください。", "現在、リストにメールはありません。" },
                                 modal.Messages);
                }
                Properties.Settings.Default.Reload();
                Assert.Equal("empty", Properties.Settings.Default.Account);

                using (new Modal(f =>
                {
                    Ui.Get<TextBox>(f, "txtAccount").Text = "other";
                    Ui.Get<Button>(f, "btnCancel").PerformClick();
                }))
                {
                    Ui.Click(main, "mnuSetBase");
                }
                // Cancel does not save, so the value saved earlier stays.
                Assert.Equal("empty", Properties.Settings.Default.Account);
            });
        }

        [Fact]
        public void SetSound_SavesChoiceAndSetsMidFile()
        {
            Ui.Run(() =>
            {
                string tune = Ui.TuneFile();
                // The starting values differ from the dialog's choices, so each assertion below
                // shows a change.
                Properties.Settings.Default.NoSound = false;
                Properties.Settings.Default.MidFileIdx = 0;
                F00_Main main = Ui.ShowMain();
                using (new Modal(f =>
                {
                    Ui.Get<CheckBox>(f, "chkNoSound").Checked = true;
                    Ui.Get<RadioButton>(f, "rdoMid2").Checked = true;
                    Ui.Get<TextBox>(f, "txtMidFile2").Text = tune;
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                }))
                {
                    Ui.Click(main, "mnuSetSound");
                }

                // The menu is expected to set CC.MidFile to the chosen slot's file as soon as the
                // dialog returns.
                Assert.Equal(tune, CC.MidFile);
                Properties.Settings.Default.Reload();
                Assert.Equal(2, Properties.Settings.Default.MidFileIdx);
                Assert.Equal(tune, Properties.Settings.Default.MidFile2);
                Assert.True(Properties.Settings.Default.NoSound);
            });
        }
    }
}

/*
 * An end-to-end test of mail watching runs once with sound and once silenced. It opens the watch
 * window from the menu and raises the watch timer's tick by reflection, first on an unchanged
 * mailbox and then after dropping a new message into it. It checks that the first tick keeps
 * watching quietly. It checks that the second shows one notice, plays the tune unless silenced,
 * stops the timer, hides the watch window and opens a second main window with the new mail
 * selected. The dropped file is removed whatever the outcome.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>
    /// Watching: 監視 from the main window, then ticks of the watch window's timer raised by
    /// the test against the local Dovecot.
    /// </summary>
    public class WatchTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Watch_NewMailPlaysTuneAndOpensListWithNewRowSelected(bool vnoSound)
        {
            string dropped = Path.Combine(Ui.MailDir, "new", "watch.welra");
            try
            {
                Watch(vnoSound, dropped);
            }
            finally
            {
                // The server may move or rename a message it has seen, so every subfolder is
                // searched for names starting with watch.welra.
                foreach (string f in Directory.GetFiles(Ui.MailDir, "watch.welra*", SearchOption.AllDirectories))
                {
                    File.Delete(f);
                }
            }
        }

        private static void Watch(bool vnoSound, string vdropped)
        {
            Ui.Run(() =>
            {
                string tune = Ui.TuneFile();
                Ui.UseServer();
                Properties.Settings.Default.NoSound = vnoSound;
                // Tune slot 0 is pointed at the temp file, so the probe below opens the same file
                // the watch plays.
                Properties.Settings.Default.MidFileIdx = 0;
                Properties.Settings.Default.MidFile0 = tune;
                F00_Main main = Ui.ShowMain();
                using (Modal modal = new Modal())
                {
                    Ui.Click(main, "mnuView");
                    Ui.Click(main, "mnuWatch");
                    // Starting the watch shows exactly one message box, which is answered OK.
                    Assert.Single(modal.Messages);
                }
                F20_WatchMail watch = Application.OpenForms.OfType<F20_WatchMail>().Single();
                Timer timer = Ui.Field<Timer>(watch, "tmrWatch");
                Assert.False(main.Visible);
                Assert.Equal(60 * 1000, timer.Interval);

                using (Modal modal = new Modal())
                {
                    // On the unchanged mailbox a tick shows no box and opens no second main
                    // window.
                    Tick(watch);
                    Assert.Empty(modal.Messages);
                }
                Assert.True(timer.Enabled);
                Assert.Single(Application.OpenForms.OfType<F00_Main>());

                // The invariant culture keeps day and month names in English whatever the
                // machine's culture.
                File.WriteAllText(vdropped, "From: New Sender <new@example.net>\nSubject: New mail\nDate: "
                    + DateTime.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss +0000", CultureInfo.InvariantCulture)
                    + "\nMessage-ID: <new@example.net>\n\nHello.\n");
                bool tuneOpen = false;
                using (Modal modal = new Modal(vonMessage: m =>
                {
                    // The alias is taken while the watch's tune plays, so another start fails.
                    CMidi probe = new CMidi(tune);
                    tuneOpen = !probe.CanStartMidi();
                    // If the probe could start, it stops again so it doesn't leave the alias taken
                    // for the assertions below.
                    if (!tuneOpen) probe.StopMidi();
                }))
                {
                    Tick(watch);
                    Assert.Equal(new[] { "新着メールがあります。" }, modal.Messages);
                }

                Assert.Equal(!vnoSound, tuneOpen);
                // Once the notice is answered the tune has been released, so a fresh start
                // succeeds; it is then stopped to free it.
                Assert.True(new CMidi(tune).CanStartMidi());
                new CMidi(tune).StopMidi();
                Assert.False(timer.Enabled);
                Assert.False(watch.Visible);
                F00_Main list = Application.OpenForms.OfType<F00_Main>().Single(f => f != main);
                DataGridView grid = Ui.Get<DataGridView>(list, "grdView");
                // Four rows means the mailbox holds three messages besides the dropped one.
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal(new[] { "New mail" },
                             grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["件名"].Value));
            });
        }

        private static void Tick(F20_WatchMail vwatch)
        {
            // The private handler is called directly with a null sender, so the test doesn't wait
            // for the 60-second interval.
            typeof(F20_WatchMail).GetMethod("tmrWatch_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(vwatch, new object[] { null, EventArgs.Empty });
        }
    }
}

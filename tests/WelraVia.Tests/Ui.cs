/*
 * Test helpers run the program's Windows Forms on a separate STA thread and reach into them by
 * control name and private field. Run executes a test body there and rethrows the body's exception
 * on the calling thread. The other helpers are meant to be called inside that body, because they
 * touch forms and the shared Settings.Default. Modal polls with a Forms timer on that same thread,
 * so it fires only while the thread pumps messages, for example inside a modal loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraVia.Tests
{
    /// <summary>
    /// Runs a test's forms on a thread of their own and reaches into them as a user would:
    /// menus, the grid, and the settings pointed at the local Dovecot of tests/pop3/start.
    /// </summary>
    static class Ui
    {
        public const string MailDir = "/tmp/welra-pop3/mail/welra";

        /// <summary>
        /// The body's exception is stored rather than left to escape, so the thread ends normally.
        /// After Join, ExceptionDispatchInfo rethrows it on the test thread with its original stack
        /// trace.
        /// </summary>
        public static void Run(Action vbody)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { vbody(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    // Forms left open are disposed on the thread that created them, even after a
                    // failure. ToArray takes a copy first, because disposing can change OpenForms
                    // while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Values are written to Settings.Default without saving, so they last only for this
        /// process.
        /// </summary>
        public static void UseServer(string vserver = "127.0.0.1", string vport = "10110",
                                     string vaccount = "welra", string vpassword = "welra")
        {
            Properties.Settings s = Properties.Settings.Default;
            s.PopServer = vserver;
            s.PopPort = vport;
            s.Account = vaccount;
            s.Password = vpassword;
            s.Interval = 1;
        }

        public static F00_Main ShowMain()
        {
            F00_Main f = new F00_Main();
            f.Show();
            return f;
        }

        /// <summary>
        /// Items[vmenu] searches only the strip's top-level items. A name that isn't one of them
        /// gives null and a NullReferenceException.
        /// </summary>
        public static void Click(Form vform, string vmenu)
        {
            ((MenuStrip)vform.Controls["mnuStrip"]).Items[vmenu].PerformClick();
        }

        public static T Get<T>(Form vform, string vname) where T : Control
        {
            // Find searches nested containers too, and Single throws unless exactly one control
            // has the name.
            return (T)vform.Controls.Find(vname, true).Single();
        }

        public static T Field<T>(object vobj, string vname)
        {
            // Only fields declared on the runtime type itself are found. If the field is missing,
            // GetField returns null and the call throws.
            return (T)vobj.GetType().GetField(vname, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vobj);
        }

        /// <summary>Rows of the main window's grid as "No|差出人|件名|受信日時".</summary>
        public static List<string> Rows(Form vform)
        {
            // A null cell becomes an empty part, so No 3 with no sender gives "3||subject|time".
            return Get<DataGridView>(vform, "grdView").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", new[] { "No", "差出人", "件名", "受信日時" }.Select(c => r.Cells[c].Value)))
                .ToList();
        }

        public static string TuneFile()
        {
            // The path is fixed and the file is overwritten on each call. Its content is only the
            // four characters MThd.
            string path = Path.Combine(Path.GetTempPath(), "welra-tune.mid");
            File.WriteAllText(path, "MThd");
            return path;
        }
    }

    /// <summary>
    /// Answers, from a timer on the test's thread, the modal message boxes (recording their text)
    /// and dialogs that the program opens, so that no test hangs on one.
    /// </summary>
    sealed class Modal : IDisposable
    {
        /// <summary>
        /// Texts of the answered message boxes, in the order they were seen.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        public Modal(Action<Form> vdialog = null, DialogResult vanswer = DialogResult.OK, Action<string> vonMessage = null)
        {
            _timer.Tick += (s, e) =>
            {
                // Only modal forms are handled. The snapshot is taken before DialogResult closes
                // any of them.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Any other modal form goes to vdialog. If vdialog doesn't close it, it is
                    // passed in again on every tick.
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        vdialog?.Invoke(f);
                        continue;
                    }
                    string msg = Ui.Field<string>(f, "msgbox_text");
                    Messages.Add(msg);
                    vonMessage?.Invoke(msg);
                    // Setting DialogResult ends the box's modal loop, so the program's ShowDialog
                    // returns vanswer.
                    f.DialogResult = vanswer;
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            // Only polling stops here; any modal form still open is left alone.
            _timer.Dispose();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>Starts the main window that Program.Main runs and pumps its messages while a job runs.</summary>
    static class Ui
    {
        /// <summary>
        /// Errors is shared by every test and cleared in Start. That works only because parallel
        /// runs are disabled above.
        /// </summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Keeps what the posted callbacks of async void handlers throw.</summary>
        class Recording : SynchronizationContext
        {
            /// <summary>
            /// This does the actual posting onto the UI thread.
            /// </summary>
            readonly WindowsFormsSynchronizationContext Forms = new WindowsFormsSynchronizationContext();

            /// <summary>
            /// Each callback is wrapped so an exception from an async void handler is recorded
            /// instead of escaping into the message loop.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state) => Forms.Post(s =>
            {
                try { callback(s); }
                catch (Exception Ex) { Errors.Add(Ex); }
            }, state);
        }

        public static FrmAffittoIt Start()
        {
            var Frm = Program.MainWindow();
            Frm.Show();
            // Awaits started on this thread from here on resume through Recording. Errors is
            // cleared so an earlier test's failures don't carry over.
            SynchronizationContext.SetSynchronizationContext(new Recording());
            Errors.Clear();
            return Frm;
        }

        public static void Until(Func<bool> done, int milliseconds = 30000)
        {
            // A timeout ends the wait silently. Callers assert afterwards.
            var End = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!done() && DateTime.UtcNow < End)
            {
                // Pumping messages lets UI-thread continuations and timers run. Without it, a job
                // that resumes on this thread would never finish.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Run<T>(Task<T> job)
        {
            Until(() => job.IsCompleted, 60000);
            // A faulted job rethrows here wrapped in AggregateException, which is why callers add
            // ContinueWith.
            return job.Result;
        }

        /// <summary>
        /// Only private instance fields declared on that exact type are found. Inherited ones need
        /// the type passed. An unknown name throws NullReferenceException.
        /// </summary>
        public static dynamic Field(object owner, string name, Type type = null) =>
            (type ?? owner.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>Runs the action on the first open form of type T once it shows up, while the caller's modal job runs.</summary>
        public static void OnOpen<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            // A WinForms timer ticks on the UI thread inside the dialog's modal loop, so the
            // action runs while the caller is blocked.
            var Tick = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            Tick.Tick += delegate
            {
                // Only visible forms count. The first match wins.
                var Open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (Open == null) return;
                // The timer is disposed before the action, so the action runs once even if it
                // opens another modal loop.
                Tick.Dispose();
                action(Open);
            };
        }

        public static string[] LogLines(FrmAffittoIt frm) =>
            frm.Log.Grid.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[2].Value}: {r.Cells[3].Value}").ToArray();
    }
}

/*
 * Gives the UI tests one shared STA thread with a running message loop, plus helpers that act on
 * forms on that thread. Run sends each test body there and waits for it, then rethrows any failure
 * on the calling thread. WaitFor, Click and Message are used inside such a body.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Runs a screen's test on its own UI thread and does what its user does.</summary>
    public static class Ui
    {
        /// <summary>
        /// Built on first use. The ready event holds the caller until the new thread has stored its
        /// context, and only then is the context returned.
        /// </summary>
        private static readonly Lazy<SynchronizationContext> thread = new Lazy<SynchronizationContext>(() =>
        {
            SynchronizationContext context = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.WaitOne();
            return context;
        });

        /// <summary>Runs the body on the one UI thread of the run (Mono's forms keep to one).</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            // Send blocks until the body has run. A caught exception is rethrown through
            // ExceptionDispatchInfo so its original stack trace is kept.
            thread.Value.Send(_ =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }, null);
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Handles the screen's events until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Handles pending events every 20 ms between checks; after 30 seconds it gives up with
            // a TimeoutException.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 30000)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Click(Control control)
        {
            // Calls the protected OnClick through reflection, which raises the control's Click
            // handlers.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Does the action; the program's message box that it shows is read and closed.</summary>
        public static string Message(Action action)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Every 100 ms the tick looks for an open MessageBoxJ, reads its lblText label and
            // closes it; text stays null if no box appeared.
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<norneto.MessageBoxJ>().FirstOrDefault();
                if (box != null)
                {
                    text = box.Controls["lblText"].Text;
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}

using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs a test body on its own STA thread (the forms it opens belong to that thread) and helps
    /// it pump messages, look at the screen and raise a control's protected event methods.
    /// </summary>
    internal static class UiThread
    {
        static UiThread()
        {
            // The program's workers that report to a window wait in Invoke, and a window's countdown timer waits there
            // every second, while that window's thread is busy or has ended with its test: they hold pool threads. The
            // pool then adds threads only slowly, and the web requests' own pool work (the stand-in server's answers)
            // waited behind them until every later test timed out. The pool starts with room for them.
            ThreadPool.SetMinThreads(256, 256);
        }

        /// <summary>
        /// libgdiplus draws text through pango 1.50, which sets itself and fontconfig up on the first string drawn in the
        /// process: threads drawing their first strings at once crashed it (SIGSEGV in pango's FcFontSetMatch thread, the
        /// process gone with no stack), as the first test's windows and the program's threads do. The first string is
        /// drawn here, alone, when the test assembly loads (with the folders below).
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void FirstText()
        {
            // Mono's WinForms gives every thread that makes a control a synchronization context of its own; on a pool
            // thread (the program's loaders make controls there) nothing pumps it, and Mono's web requests, whose
            // awaits continue on the context they find, then waited there until their timeout (100 s). Only the test
            // threads of Run get a context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (Bitmap bmp = new Bitmap(64, 16))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("宋体", 9))
                g.DrawString("投标", font, Brushes.Black, 0, 0);
            // Mono's file dialog starts in the desktop folder and refuses any file name while that folder is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // The work folder the settings fall back to when their workPath is empty: without it a thread of an ended
            // test that asks for the work path after its workspace put the settings back makes 082 scan the drives and
            // store the drive's folder it picks (TorvoMexFilePath.txt) as the work path of the tests after it.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvoMexFile"));
        }

        /// <summary>
        /// The thread of a test that timed out and still ran after its windows were closed: Mono's modal loop and the
        /// program's statics it holds hang every later test of the process, which then fail at once (and run again alone).
        /// </summary>
        static Thread hung;

        public static void Run(Action body)
        {
            if (hung != null && hung.IsAlive)
                throw new TimeoutException("an earlier UI test of this process still runs; open windows: " + OpenWindows());
            Exception error = null;
            Sweep();
            Thread thread = new Thread(() =>
            {
                try { SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // The windows this thread left open go with it.
                    foreach (Form mine in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.IsHandleCreated && !f.InvokeRequired).ToList())
                    {
                        try { mine.Dispose(); } catch (Exception) { }
                    }
                    Sweep();
                    // The tools name their main window as the loading box's owner (a static of 110): it went with this thread.
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
            {
                string open = OpenWindows();
                // A box left up by the hung test holds Mono's modal loop for every later test: its boxes are
                // closed, then, if it still runs, its other windows, then the boxes their closing asked.
                foreach (bool modal in new[] { true, false, true })
                {
                    foreach (Form left in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.IsHandleCreated && f.Modal == modal).ToList())
                    {
                        try { left.BeginInvoke((MethodInvoker)left.Close); } catch (Exception) { }
                    }
                    if (thread.Join(TimeSpan.FromSeconds(20))) break;
                }
                if (thread.IsAlive) hung = thread;
                throw new TimeoutException("UI test still running after 3 minutes; open windows: " + open);
            }
            // What the test left to the finalizer (fonts, file handles) goes now, while no window draws: libgdiplus
            // (pango) is not safe when a font is freed, or text drawn, beside text drawn on another thread.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
                throw new Exception("UI test failed: " + error.Message, error);
        }

        /// <summary>
        /// Takes out of the process's list of open forms those whose window is gone, or whose thread
        /// ended (Mono's FormCollection.Remove): later tests look for their dialogs in that list, and
        /// some code invokes on its first form (an invoke to an ended thread never returns).
        /// </summary>
        public static void Sweep()
        {
            MethodInfo remove = typeof(FormCollection).GetMethod("Remove", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo creator = typeof(Control).GetField("creator_thread", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Form stale in Application.OpenForms.Cast<Form>().Where(f => f.IsDisposed || !f.IsHandleCreated
                || (creator != null && creator.GetValue(f) is Thread owner && !owner.IsAlive)).ToList())
                remove.Invoke(Application.OpenForms, new object[] { stale });
        }

        /// <summary>
        /// The titles of the windows still open (a test that hangs waits on one of them).
        /// </summary>
        public static string OpenWindows()
        {
            try
            {
                // Mono's message box keeps its text in a field of its own: the box a test waits behind says what went wrong.
                FieldInfo text = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")?.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                return string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " \"" + f.Text + "\""
                    + (text != null && text.DeclaringType == f.GetType() ? ": " + text.GetValue(f) : "")
                    + (f is WELRITEC.FrmMessageBox.FrmMessage ? ": " + MainProgramTests.Find(f, "label1").Text : "")));
            }
            catch (Exception e) { return e.Message; }
        }

        /// <summary>
        /// Pumps messages until the condition holds or the timeout passes; returns the condition.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public static void Pump(int ms)
        {
            PumpUntil(() => false, ms);
        }

        /// <summary>
        /// What the screen shows where the control is (redrawn first, unless refresh is false: then as it is shown).
        /// </summary>
        public static Bitmap Shot(Control control, bool refresh = true)
        {
            if (refresh)
                control.Refresh();
            Pump(300);
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
            }
            return bmp;
        }

        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        /// <summary>
        /// A click of the pointer through the X server, as a user's, at a point of the control: Mono's own handling of
        /// the button (a list's selection and check box) runs as well as the control's.
        /// </summary>
        public static void ClickOnScreen(Control control, Point point)
        {
            Point at = control.PointToScreen(point);
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "mousemove --sync " + at.X + " " + at.Y + " click 1") { UseShellExecute = false }).WaitForExit();
        }

        public static bool Near(Color actual, Color expected, int tolerance = 12)
        {
            return Math.Abs(actual.R - expected.R) <= tolerance
                && Math.Abs(actual.G - expected.G) <= tolerance
                && Math.Abs(actual.B - expected.B) <= tolerance;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The attribute the compiler makes a module initializer of (.NET Framework has none of its own).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

/*
 * Runs a handler on a thread-pool thread while a shared modal loading form blocks the caller, and
 * closes that form when the handler ends. The Show methods assign a lambda to the form's
 * loadedEvent that starts the handler through BeginInvoke. They pass in a MsgStatus or
 * ProcessStatus taken from the form, and the handler reports text or a percentage through its
 * setters. The completion callback marshals Close back to the UI thread with Invoke, which lets
 * the blocking ShowDialog return. Most overloads check Visible first; a call made while the form
 * is already shown runs its handler directly on the current thread instead of opening a second
 * dialog.
 */
using WELRITEC.FormBase.Controls.Load;
using System;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Common
{
    public static class LoadHelper
    {
        /// <summary>
        /// Owner passed to ShowDialog when no parent is given; the generic and ShowProcess
        /// overloads always use it.
        /// </summary>
        public static Form ParentForm = null;

        /// <summary>
        /// Guards only the first creation of the shared form in childForm.
        /// </summary>
        private static object lockObj = new object();

        private static FrmLoad _childFormInstanse;

        /// <summary>
        /// Double-checked creation: the outer test skips the lock once the form exists, and the
        /// inner test stops a second thread that waited on the lock from creating another form.
        /// </summary>
        private static FrmLoad childForm
        {
            get
            {
                if (_childFormInstanse == null)
                {
                    lock (lockObj)
                    {
                        if (_childFormInstanse == null)
                        {
                            _childFormInstanse = new FrmLoad();
                        }
                    }
                }
                return _childFormInstanse;
            }
            set
            {
                _childFormInstanse = value;
            }
        }

        /// <summary>
        /// Returns the root instance itself; it does not follow the childFrmLoad chain that
        /// GetLowestForm walks.
        /// </summary>
        private static FrmLoad LowestLoadForm
        {
            get
            {
                return childForm;
            }
            set
            {
                childForm = value;
            }
        }
        /// <summary>
        /// Recurses until it reaches a form whose childFrmLoad is null. For a chain A→B→C it
        /// returns C.
        /// </summary>
        private static FrmLoad GetLowestForm(FrmLoad frmLoad)
        {
            if (frmLoad.childFrmLoad != null)
            {
                return GetLowestForm(frmLoad.childFrmLoad);
            }
            else
            {
                return frmLoad;
            }
        }

        /// <summary>
        /// The completion callback here only calls EndInvoke and never closes the form, so the
        /// dialog stays open until CloseFrmLoad runs. No Visible check or InitNOProcess comes
        /// before ShowDialog.
        /// </summary>
        public static void ShowMsgWithoutClose(Action<MsgStatus> handler, Control parent=null)
        {
            LowestLoadForm.loadedEvent = () =>
                                            {
                                                handler.BeginInvoke(LowestLoadForm.GetMsg(), r =>
                                                {
                                                    if (r.IsCompleted)
                                                    {
                                                        // EndInvoke rethrows any exception the handler
                                                        // raised, and here that happens on the pool thread.
                                                        handler.EndInvoke(r);
                                                    }
                                                }, null);
                                            };
            if (parent != null)
            {
                LowestLoadForm.ShowDialog(parent);
            }
            else
            {
                LowestLoadForm.ShowDialog(ParentForm);
            }

        }

        /// <summary>
        /// Invoke runs Close on the form's UI thread and blocks the worker until it has run, so
        /// this can be called from the handler's thread.
        /// </summary>
        public static void CloseFrmLoad()
        {
            LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
        }

        /// <summary>
        /// True from the dialog's showing to its closing: Mono refreshes the owner's controls when
        /// the dialog disables and re-enables it, before the dialog is visible and while it closes.
        /// </summary>
        private static bool showingMsg;

        public static void ShowMsg(Action<MsgStatus> handler, Control parent = null)
        {
            // A nested call made while the dialog is already shown (or being shown or closed)
            // reuses it. The handler then runs synchronously on the calling thread, and the dialog
            // is not closed here.
            if (LowestLoadForm.Visible || showingMsg)
            {
                handler.Invoke(LowestLoadForm.GetMsg());
            }
            else
            {
                // The flag is set before ShowDialog, so a call made while the dialog is still
                // becoming visible takes the nested branch.
                showingMsg = true;
                // Only a fresh dialog is reset; the nested branch skips this, so an open dialog
                // keeps its current state.
                LowestLoadForm.InitNOProcess();

                LowestLoadForm.loadedEvent = () =>
                {
                    handler.BeginInvoke(LowestLoadForm.GetMsg(), r =>
                    {
                        if (r.IsCompleted)
                        {
                            handler.EndInvoke(r);
                            // Closing the form makes the blocking ShowDialog return to the
                            // original caller. Under Mono a dialog closed meanwhile has no handle
                            // left, and an Invoke on it would throw on this pool thread.
                            if (LowestLoadForm.IsHandleCreated)
                                LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
                        }
                    }, null);
                };
                // The finally block clears the flag even if ShowDialog throws, so later calls are
                // not pushed into the nested branch.
                try
                {
                    if (parent != null)
                    {
                        LowestLoadForm.ShowDialog(parent);
                    }
                    else
                    {
                        LowestLoadForm.ShowDialog(ParentForm);
                    }
                }
                finally
                {
                    showingMsg = false;
                }
            }
        }

        /// <summary>
        /// Only Visible decides the nested case here, unlike ShowMsg, and the owner is always
        /// ParentForm.
        /// </summary>
        public static T ShowMsg<T>(Func<MsgStatus, T> handler)
        {
            if (LowestLoadForm.Visible)
            {
                return handler.Invoke(LowestLoadForm.GetMsg());
            }
            else
            {
                LowestLoadForm.InitNOProcess();
                // The callback assigns reValue before it invokes Close. By the time ShowDialog
                // returns, the handler's result is stored and is what this method returns.
                T reValue = default(T);

                LowestLoadForm.loadedEvent = () =>
                                                {
                                                    handler.BeginInvoke(LowestLoadForm.GetMsg(), r =>
                                                    {
                                                        if (r.IsCompleted)
                                                        {
                                                            reValue = handler.EndInvoke(r);
                                                            LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
                                                        }
                                                    }, null);
                                                };
                LowestLoadForm.ShowDialog(ParentForm);
                return reValue;
            }
        }

        /// <summary>
        /// Progress counterpart of ShowMsg: InitProcess and GetPercentStatus replace InitNOProcess
        /// and GetMsg.
        /// </summary>
        public static void ShowProcess(Action<ProcessStatus> handler)
        {
            if (LowestLoadForm.Visible)
            {
                handler.Invoke(LowestLoadForm.GetPercentStatus());
            }
            else
            {
                LowestLoadForm.InitProcess();

                LowestLoadForm.loadedEvent = () =>
                {
                    handler.BeginInvoke(LowestLoadForm.GetPercentStatus(), r =>
                    {
                        if (r.IsCompleted)
                        {
                            handler.EndInvoke(r);
                            LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
                        }
                    }, null);
                };
                LowestLoadForm.ShowDialog(ParentForm);
            }

        }


        public static T ShowProcess<T>(Func<ProcessStatus, T> handler)
        {
            T reValue = default(T);
            if (LowestLoadForm.Visible)
            {
                return handler.Invoke(LowestLoadForm.GetPercentStatus());
            }
            else
            {
                LowestLoadForm.InitProcess();
                // Visible is checked again after InitProcess. If the form is visible at that
                // point, the handler runs synchronously and no dialog is opened.
                if (LowestLoadForm.Visible)
                {
                    return handler.Invoke(LowestLoadForm.GetPercentStatus());
                }
                else
                {
                    LowestLoadForm.loadedEvent = () =>
                    {
                        handler.BeginInvoke(LowestLoadForm.GetPercentStatus(), r =>
                        {
                            if (r.IsCompleted)
                            {
                                reValue = handler.EndInvoke(r);
                                LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
                            }
                        }, null);
                    };
                    LowestLoadForm.ShowDialog(ParentForm);
                    return reValue;
                }
            }

        }

        /// <summary>
        /// There is no Visible check, so every call reinitializes the form and opens a dialog. in1
        /// reaches the handler through BeginInvoke together with the status object.
        /// </summary>
        public static TOut ShowProcess<T, TOut>(Func<ProcessStatus, T, TOut> handler, T in1)
        {
            TOut reValue = default(TOut);
            LowestLoadForm.InitProcess();
            reValue = default(TOut);
            LowestLoadForm.loadedEvent = () =>
            {
                handler.BeginInvoke(LowestLoadForm.GetPercentStatus(), in1, r =>
                {
                    if (r.IsCompleted)
                    {
                        reValue = handler.EndInvoke(r);
                        LowestLoadForm.Invoke(new Action(() => LowestLoadForm.Close()));
                    }
                }, null);
            };
            LowestLoadForm.ShowDialog(ParentForm);
            return reValue;

        }
    }

    public class MainMsgInfo
    {
        public string Msg { get; set; }
    }

    /// <summary>
    /// Write-only bridge to the form. Setting Percentage to 50 invokes percentageChanged(50.0), and
    /// Message goes through the shared MsgStatus, so one text callback serves both modes.
    /// </summary>
    public class ProcessStatus
    {
        private readonly Action<double> percentageChanged;

        private MsgStatus msgStatus;

        public ProcessStatus(Action<double> percentageChanged, MsgStatus msgStatus)
        {
            this.percentageChanged = percentageChanged;
            this.msgStatus = msgStatus;
        }

        public double Percentage
        {
            set
            {
                percentageChanged.Invoke(value);
            }
        }

        public string Message
        {
            set
            {
                msgStatus.Message = value;
            }
        }
    }

    /// <summary>
    /// Each set of Message invokes messageChanged, so writing the same text twice calls it twice.
    /// Nothing is stored, so there is no getter.
    /// </summary>
    public class MsgStatus
    {
        private readonly Action<string> messageChanged;
        public MsgStatus(Action<string> messageChanged)
        {
            this.messageChanged = messageChanged;
        }

        public string Message
        {
            set
            {
                messageChanged.Invoke(value);
            }
        }
    }
}

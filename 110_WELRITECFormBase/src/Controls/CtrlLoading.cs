/*
 * Shows a rounded overlay with a spinner and a message over a container while work runs in the
 * background. NewInstance keeps one overlay per container in a static dictionary, reusing a live
 * one or creating, centring and registering a new one inside a FormController.ControlInvoke call.
 * Each ShowMsssage call pushes its text onto the overlay's loadingText, shows the overlay and
 * starts the action asynchronously. When the action ends, its callback removes that text, then
 * shows the newest text still listed or hides the overlay once none is left. Stop sets a static
 * flag that suppresses the later text updates, and in the afterDo overload also the hide, until
 * the next NewInstance clears it.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls
{
    /// <summary>
    /// 加载动画
    /// </summary>
    public partial class CtrlLoading : UserControl
    {
        private const string strText = "加载数据中...";
        /// <summary>
        /// Static, so ShowMsssage calls on all overlays start one at a time; the lock covers only
        /// starting the work, not its run.
        /// </summary>
        private static readonly object obj = new object();
        private static readonly object objNewInstanceLimit = new object();
        /// <summary>
        /// Static lock that completion callbacks hold while they remove their text and choose what
        /// to show next.
        /// </summary>
        private static readonly object objRemoveMessage = new object();

        public CtrlLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载动画
        /// </summary>
        /// <returns></returns>
        public static CtrlLoading NewInstance(Control container)
        {
            // Waits at most 5000 ms for the lock and goes on without it on timeout; the finally
            // exits only if the lock was taken.
            bool entered = Monitor.TryEnter(objNewInstanceLimit, 5000);
            // isStop is static, so any new request re-enables updates for every overlay, including
            // ones stopped earlier.
            isStop = false;
            CtrlLoading ctrl = null;
            try
            {
                FormBase.Controller.FormController.Instance.ControlInvoke(
                    container, new MethodInvoker(() =>
                    {
                        if (ContainerControls.ContainsKey(container))
                        {
                            ctrl = ContainerControls[container];
                            // A cached overlay is reused only while it is undisposed and still has
                            // a handle, and it is re-centred: a container of 800×600 and an
                            // overlay of 428×64 give (186, 268).
                            if (ctrl != null && !ctrl.IsDisposed && ctrl.IsHandleCreated)
                            {
                                ctrl.Refresh();
                                ctrl.Location = new Point((container.Width - ctrl.Width) / 2, (container.Height - ctrl.Height) / 2);
                                ctrl.BringToFront();
                                return;
                            }
                            else
                                LogHelper.WriteLog("公共加载框-获取转换已有loading失败");
                        }

                        // Drops a stale entry so the Add below does not throw on a duplicate key.
                        if (ContainerControls.ContainsKey(container))
                            ContainerControls.Remove(container);

                        // The check goes by control name; ctrl is the stale entry found above, or
                        // still null when the dictionary had none.
                        if (container.Controls.ContainsKey("CtrlLoading"))
                        {
                            container.Controls.Remove(ctrl);
                            LogHelper.WriteLog("公共加载框-删除窗体已有的loading");
                        }

                        ctrl = new CtrlLoading();
                        ctrl.Parent = container;
                        ctrl.Location = new Point((container.Width - ctrl.Width) / 2, (container.Height - ctrl.Height) / 2);
                        ContainerControls.Add(container, ctrl);
                        ctrl.BringToFront();
                        LogHelper.WriteLog("公共加载框-新初始化loading添加到容器");
                    }));
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("公共加载框", e);
            }
            finally
            {
                if (entered) Monitor.Exit(objNewInstanceLimit);
            }

            // Null if an exception was caught before the lambda assigned ctrl.
            return ctrl;
        }

        /// <summary>
        /// Shared by all instances; Stop sets it and NewInstance clears it.
        /// </summary>
        private static bool isStop = false;
        public void ShowMsssage(Action handler, string textValue = strText)
        {
            Monitor.Enter(obj);
            try
            {
                this.lblLoading.Text = textValue;
                loadingText.Add(textValue);

                this.Show();
                this.Refresh();

                // textValue is passed as the async state, so the callback removes exactly the text
                // this call added. With duplicate texts, List.Remove takes the first match, which
                // still keeps the count right.
                handler.BeginInvoke((x) =>
                {
                    //业务代码完成后
                    if (x.IsCompleted)
                    {
                        // If handler threw, EndInvoke rethrows it here, so the removal and hide
                        // below do not run for this call.
                        handler.EndInvoke(x);
                        Monitor.Enter(objRemoveMessage);
                        try
                        {
                            loadingText.Remove(x.AsyncState.ToString());
                            // Texts left mean other calls are still running, and the newest is
                            // shown. With A added and then B, B finishing first leaves [A] and
                            // shows A.
                            if (loadingText.Count > 0)
                            {
                                ////显示上一条信息
                                try
                                {
                                    // After Stop the label is left as it is.
                                    if (!isStop)
                                    {
                                        Controller.FormController.Instance.ControlInvoke(this,
                               new MethodInvoker(() =>
                               {
                                   this.lblLoading.Text = loadingText[loadingText.Count - 1];
                                   this.Refresh();
                               }));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Comm.Library.Log.LogHelper.WriteLog("公共加载框展示上一条信息失败", ex);
                                }
                            }
                            // Under Mono an overlay whose form closed meanwhile has no handle left, and the
                            // hide would run on this pool thread while the form takes its controls down.
                            else if (this.IsHandleCreated || !this.InvokeRequired)
                            {
                                Controller.FormController.Instance.ControlInvoke(this,
                           new MethodInvoker(() =>
                           {
                               this.Hide();
                           }));
                            }
                        }
                        finally
                        {
                            Monitor.Exit(objRemoveMessage);
                        }

                    }
                }, textValue);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("公共加载框，异常", ex);
            }
            finally
            {
                Monitor.Exit(obj);
            }
        }


        public void ShowMsssage(Action task, Action afterDo, string textValue = strText)
        {
            Monitor.Enter(obj);
            try
            {
                this.lblLoading.Text = textValue;
                loadingText.Add(textValue);

                this.Show();
                this.Refresh();

                task.BeginInvoke((x) =>
                {
                    //业务代码完成后
                    if (x.IsCompleted)
                    {
                        task.EndInvoke(x);
                        // afterDo runs on the callback thread, after task and before this call's
                        // text is removed. If it throws, the removal below is skipped.
                        afterDo?.Invoke();
                        Monitor.Enter(objRemoveMessage);
                        try
                        {
                            loadingText.Remove(x.AsyncState.ToString());
                            if (loadingText.Count > 0)
                            {
                                ////显示上一条信息
                                try
                                {
                                    if (!isStop)
                                    {
                                        Controller.FormController.Instance.ControlInvoke(this,
                               new MethodInvoker(() =>
                               {
                                   this.lblLoading.Text = loadingText[loadingText.Count - 1];
                                   this.Refresh();
                               }));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Comm.Library.Log.LogHelper.WriteLog("公共加载框展示上一条信息失败", ex);
                                }
                            }
                            else
                            {
                                // Unlike the single-action overload, the hide here is also skipped
                                // after Stop.
                                if (!isStop && (this.IsHandleCreated || !this.InvokeRequired))
                                {
                                    Controller.FormController.Instance.ControlInvoke(this,
                           new MethodInvoker(() =>
                           {
                               this.Hide();
                           }));
                                }
                            }
                        }
                        finally
                        {
                            Monitor.Exit(objRemoveMessage);
                        }

                    }
                }, textValue);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告加载框-错误", ex);
            }
            finally
            {
                Monitor.Exit(obj);
            }
        }
        /// <summary>
        /// Keyed by container; it is read and written only inside the ControlInvoke lambda in
        /// NewInstance.
        /// </summary>
        private static Dictionary<Control, CtrlLoading> ContainerControls = new Dictionary<Control, CtrlLoading>();

        /// <summary>
        /// Per overlay and in call order; the last item is the text on show.
        /// </summary>
        private List<string> loadingText = new List<string>();
        /// <summary>
        /// Sets the flag that every overlay shares and hides this overlay directly, not through
        /// ControlInvoke.
        /// </summary>
        public void Stop()
        {
            isStop = true;
            this.Hide();
        }

        /// <summary>
        /// 显示加载框
        /// </summary>
        /// <param name="textValue">
        /// 加载文本
        /// </param>
        public void ShowLoading(string textValue)
        {
            // Sets the text without adding it to loadingText, so no completion callback hides this
            // message.
            this.lblLoading.Text = textValue;
            this.Refresh();
            this.Show();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }
        private void CtrlLoading_SizeChanged(object sender, EventArgs e)
        {
            // Centres the rounded panel: a control of 428×64 and a panel of 426×62 give (1, 1),
            // matching the 1 px padding.
            pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
        }
    }
}

/*
 * A plugin adapter passes every host call through to the FrmMain singleton. Init only handles
 * BankFlowInfo, NaviInfo only sets the window title, and incoming broadcast messages are ignored.
 */
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.Order.BankFlow.Models;
using System.Windows.Forms;
using WELRITEC.Order.BankFlow.View;

namespace WELRITEC.Order.BankFlow
{
    class RealizationProjectDetailInterface : IProjectDetailsT
    {
        public string PluginName
        {
            get
            {
                return "BackFlow";
            }
        }

        public bool IsBusy
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 项目快照中的信息
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // The getter always returns null. The value that was set only reaches the form's
                // title.
                return null;
            }
            set
            {
                // The null-conditional call skips the title when no form instance exists yet.
                FrmMain.Instance?.SetTitle(value);
            }
        }
        public Form MainForm
        {
            get { return FrmMain.Instance; }
        }
        public event ReceviceMessageHandle ReceviceMessage;

        public void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class
        {
            // This passes the event's current delegate at call time, so handlers added later don't
            // reach the form.
            FrmMain.Instance.Init(t, asyncCallback, ReceviceMessage);
        }

        public void Init<T>(T t)
        {
            // Arguments of any other type are silently ignored.
            if (t is BankFlowInfo)
            {
                var bankFlowInfo=t as BankFlowInfo;
                FrmMain.Instance.Init(bankFlowInfo);
            }
        }

        public void RefreshData()
        {
            FrmMain.Instance.RefreshData();

        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            // With only a default branch, every message is dropped.
            switch (msg.Data)
            {
                default:
                    break;
            }
        }
    }
}

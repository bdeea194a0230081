/*
 * Shows one shared window that loads a local guide page into its embedded browser. Instance
 * creates the form lazily under a lock, and loading builds the page path from the assembly's
 * folder plus a configured relative path.
 */
using WELRITEC.BidResponseV2.Common;
using System;
using Comm.Library.Log;

using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.View
{
    public partial class FrmNoBidTip : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Private, so outside code must use Instance.
        /// </summary>
        private FrmNoBidTip()
        {
            InitializeComponent();
        }

        private static readonly object _obj = new Object();
        private static FrmNoBidTip instance = null;

        public static FrmNoBidTip Instance
        {
            get
            {
                if (null == instance)
                {
                    lock (_obj)
                    {
                        // This second check inside the lock stops two threads that both saw null
                        // from each creating a form.
                        if (null == instance)
                            instance = new FrmNoBidTip();
                    }
                }
                return instance;
            }
        }

        private void FrmNoBidTip_Load(object sender, EventArgs e)
        {
            this.Text = "投标指引";
            wBNoBidTip.ScriptErrorsSuppressed = false;

            if (!string.IsNullOrEmpty(WELRITEC.BidResponseV2.Common.Consts.Instance.BidAndUnbidTipFilePath))
            {
                // Plain concatenation: the configured path needs a leading separator, e.g. C:\App
                // plus \tip.html gives C:\App\tip.html.
                string filepath = System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location) + Consts.Instance.BidAndUnbidTipFilePath;

                if (!File.Exists(filepath))
                {
                    LogHelper.WriteLog("投标与未投标指引文件:" + filepath + "不存在");
                    MessageBox.Show(this, "投标与未投标指引文件: " + filepath + "不存在");
                    this.Close();
                    return;
                }
                wBNoBidTip.Navigate(filepath);
            }
        }

        private void wbsOnlineService_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (wBNoBidTip.ReadyState == WebBrowserReadyState.Complete)
            {
                if (e.Url.ToString() == wBNoBidTip.Url.ToString())
                {
                    // Unsubscribes once the page whose URL matches the browser's own has loaded,
                    // so later completions run nothing here.
                    wBNoBidTip.DocumentCompleted -= wbsOnlineService_DocumentCompleted;
                }
            }
        }
    }
}

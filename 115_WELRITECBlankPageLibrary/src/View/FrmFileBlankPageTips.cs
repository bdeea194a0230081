/*
 * Shows a borderless modal progress window while a PDF blank-page check or deletion runs on a
 * worker thread. Each workflow builds a thread and passes it to the ShowDialog overload, which
 * starts it and then blocks. The worker reports progress through the Set* methods, which pass UI
 * changes to ControlInvoke. It must finish by calling Close, which ends the modal loop and lets
 * the caller read the result. Check results collect in blankPageModels and are written next to the
 * PDF as an XML file, which a successful deletion removes.
 */
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BlankPageLibrary.Model;
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BlankPageLibrary.View
{
    public partial class FrmFileBlankPageTips : Form
    {
        /// <summary>
        /// ShowDialog sets this and Close clears it. A repeated Close does nothing until the next
        /// ShowDialog.
        /// </summary>
        bool isloadOpen = false;
        private const string curretPressForma = "当前进度：{0}%";

        #region 构造函数
        public FrmFileBlankPageTips()
        {
            InitializeComponent();
        }
        #endregion

        #region 打开Loading界面
        public DialogResult ShowDialog(string loadingMsg, Thread thread = null, Form parent = null)
        {
            lblTipWithoutPic.Text = loadingMsg;
            this.isloadOpen = true;
            if (this.Owner != null) { this.Location = new Point((this.Owner.Width - this.Width) / 2, (this.Owner.Height - this.Height) / 2); }
            // The worker starts before the modal call because ShowDialog blocks until the form
            // closes. An exception from Start, such as starting a thread twice, is swallowed.
            if (thread != null)
            {
                try
                {
                    thread.Start();
                }
                catch (Exception e)
                {
                }
            }

            if (parent == null)
            {
                return this.ShowDialog();
            }
            return this.ShowDialog(parent);
        }
        #endregion

        #region 显示提示信息
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="msg">提示信息</param>
        public void ShowMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    FrmMessage.ShowModal(msg);
                }));
            }
        }
        #endregion

        #region 隐藏信息Loading界面
        /// <summary>
        /// 隐藏Loading界面
        /// </summary>
        public void Close()
        {
            try
            {
                if (this.isloadOpen)
                {
                    // The worker may finish before ShowDialog has created the window handle, so
                    // this waits in 20 ms steps until the handle exists.
                    while (!this.IsHandleCreated)
                    {
                        Thread.Sleep(20);
                    }
                    this.ControlInvoke(new MethodInvoker(() =>
                    {
                        base.Close();
                    }), false);
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                this.isloadOpen = false;
            }

        }
        #endregion

        #region 设置显示信息
        /// <summary>
        /// 设置显示信息
        /// </summary>
        /// <param name="msgValue">显示信息</param>
        public void SetText(string msgValue)
        {
            this.ControlInvoke(new MethodInvoker(() => lblTipWithoutPic.Text = msgValue), false);
            LogHelper.WriteLog(msgValue);
        }
        #endregion

        #region 设置进度条最大值
        /// <summary>
        /// 设置进度条最大值
        /// </summary>
        /// <param name="pressMaxValue">设置进度条最大值</param>
        public void SetMaxValue(int pressMaxValue)
        {
            this.ControlInvoke(new MethodInvoker(() => pbFileUpLoad.Maximum = pressMaxValue), false);
        }
        #endregion

        /// <summary>
        /// SetCheckProgress fills this list and nothing here clears it, so pages from earlier
        /// checks on the same instance stay in it.
        /// </summary>
        public List<BlankPageModel> blankPageModels = new List<BlankPageModel>();

        /// <summary>
        /// 设置进度条进度值
        /// </summary>
        /// <param name="pressValue">设置进度条进度值</param>
        /// <param name="showMsg">设置显示信息。默认为空</param>
        public void SetPressValue(int pressValue, string showMsg = "")
        {
            this.ControlInvoke(new MethodInvoker(() =>
            {
            // 控制进度显示
            labBfb.Visible = true;
                // ProgressBar throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, so callers keep pressValue within 0..Maximum (100 in both
                // workflows).
                pbFileUpLoad.Value = pressValue;
                float bfbVal = 0f;
                if (pbFileUpLoad.Maximum > 0 && pressValue < pbFileUpLoad.Maximum)
                {
                    bfbVal = float.Parse(pressValue.ToString()) / float.Parse(pbFileUpLoad.Maximum.ToString());
                }
                else if (pbFileUpLoad.Maximum > 0 && pressValue == pbFileUpLoad.Maximum)
                {
                    bfbVal = 1;
                }

                // Integer percentage: with Maximum 200 and pressValue 50, 50*100/200 gives
                // "当前进度：25%".
                labBfb.Text = string.Format(FrmFileBlankPageTips.curretPressForma, pressValue * 100 / pbFileUpLoad.Maximum);

                if (!string.IsNullOrEmpty(showMsg))
                {
                    // This runs inside the marshalled delegate, and SetText also writes the
                    // message to the log, so each progress update adds a log line.
                    this.SetText(showMsg);
                }
            }), false);
        }

        private void FrmEncryptionTips_Load(object sender, EventArgs e)
        {
            lblTipWithoutPic.Visible = true;
            labBfb.Visible = false;// 控制进度显示
        }


        /// <summary>
        /// The worker sets the maximum to 100, runs the check and collects pages through
        /// SetCheckProgress. If any were found, it serializes them to "BP" plus the PDF's base name
        /// with ".xml" in the same folder, so "bid.pdf" gives "BPbid.xml". Errors are only logged,
        /// and Close in finally ends the dialog.
        /// </summary>
        public DialogResult ShowBlankPageCheckDialog(string pdfFile, Form parent = null)
        {
            Thread thrforSticky = new Thread(new ThreadStart(() =>
            {
                try
                {
                this.SetText("正在检查文件...");
                this.SetMaxValue(100);
                AsposePdfHelper.IsHaveBlankPage(pdfFile, SetCheckProgress);
                if (blankPageModels.Count > 0)
                {
                    string tempPath = Path.Combine(Path.GetDirectoryName(pdfFile), "BP" + Path.GetFileNameWithoutExtension(pdfFile) + ".xml");
                    XmlSerializerHelper.SerializerToFile(blankPageModels, "blankPageModelList", tempPath);
                }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
                finally
                {
                    this.Close();
                }
            }));

            //调用显示等待框
            this.ShowDialog("正在检查文件...", thrforSticky, parent);

            // This runs only after the worker's Close has ended the modal loop, so the list is
            // complete. OK means at least one blank page is recorded.
            return blankPageModels.Count > 0 ? DialogResult.OK : DialogResult.Cancel;

        }
        /// <summary>
        /// Convert.ToInt32 rounds the float progress to the nearest integer. A page number of 0
        /// means no blank page in this callback. A page already in the list is not added again, and
        /// a new one starts with flag "00".
        /// </summary>
        public void SetCheckProgress(float progress, int blankPageNumber)
        {
            this.SetPressValue(Convert.ToInt32(progress), "正在检查文件...");
            if (blankPageNumber != 0)
            {
                BlankPageModel bpModel = blankPageModels.Find(o => o.PageNumber == blankPageNumber);
                if (bpModel == null)
                {
                    bpModel = new BlankPageModel();
                    bpModel.PageNumber = blankPageNumber;
                    bpModel.IsFlagDelete = "00";
                    blankPageModels.Add(bpModel);
                }
            }
        }

        /// <summary>
        /// isOK starts true, so an empty deleteList returns OK without touching the file. The XML
        /// written by the check is deleted only when DeleteBlankPage returns true. Any exception or
        /// a false result returns Cancel.
        /// </summary>
        public DialogResult ShowDeleteBlankPageDialog(string pdfFile, List<int> deleteList, Form parent = null)
        {
            bool isOK = true;
            Thread thrforSticky = new Thread(new ThreadStart(() =>
            {
                try
                {
                this.SetText("正在删除文件中的空白页...");
                this.SetMaxValue(100);
                if (deleteList.Count > 0)
                {
                    if (AsposePdfHelper.DeleteBlankPage(pdfFile, deleteList, SetDeleteProgress))
                    {
                        string tempPath = Path.Combine(Path.GetDirectoryName(pdfFile), "BP" + Path.GetFileNameWithoutExtension(pdfFile) + ".xml");
                        if (File.Exists(tempPath)) File.Delete(tempPath);
                        isOK = true;
                    }
                    else
                    {
                        isOK = false;
                    }
                }
                }
                catch (Exception ex)
                {
                    isOK = false;
                    LogHelper.WriteLog(ex.Message);
                }
                finally
                {
                    this.Close();
                }
            }));

            //调用显示等待框
            this.ShowDialog("正在检查文件...", thrforSticky, parent);

            return isOK ? DialogResult.OK : DialogResult.Cancel;

        }
        /// <summary>
        /// Adapts the deletion callback's int progress to SetPressValue with the deletion message.
        /// </summary>
        public void SetDeleteProgress(int progress)
        {
            this.SetPressValue(progress, "正在删除文件中的空白页...");
        }
    }
}

/*
 * Exports the print-version PDFs found in an edit-buffer folder to a folder the user picks.
 * BidFileController supplies a map whose keys become name prefixes and whose values are source
 * paths. Each file is copied with overwrite under a name built from the key and the tender name
 * and number, and the destination folder then opens in the shell. Any exception shows a failure
 * message and is logged.
 */
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Environment = System.Environment;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 导出投标工具上传文件（打印版文件）
    /// </summary>
    internal class ExportBidFilesController
    {
        private static readonly object _obj = new object();
        private static ExportBidFilesController instance = null;
        public static ExportBidFilesController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ExportBidFilesController();
                    }
                }
                return instance;
            }
        }

        private ExportBidFilesController()
        {
        }

        /// <summary>
        /// Copies run one after another, so a failure part way through leaves earlier copies in
        /// place. Cancelling the folder dialog copies nothing and shows no message.
        /// </summary>
        internal void ExportBidFiles(Form form, string editBufferPath, WELRITEC.ProjectService.Model.PackInfo packInfo)
        {
            try
            {
                Dictionary<string, string> fileDic = BidFileController.Instance.GetPrintFileFromEditBufferPath(editBufferPath);
                if (fileDic != null && fileDic.Count > 0)
                {
                    using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                    {
                    string folderStr = "选择打印版文件保存路径:";
                    WELRITEC.BidResponseV2.Common.Consts.GetLangHelperInstance().GetValueByKey("selectExportPath", ref folderStr);
                    folderBrowserDialog.Description = folderStr;
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var item in fileDic)
                        {
                            // The tender text passes through ReplaceFileForbidStr before it is
                            // joined to the key, the fixed suffix and .pdf. Every file shares that
                            // text, so distinct keys keep the names distinct.
                            string targetName = item.Key + "打印版文件-" + ForbidStrController.Instance.ReplaceFileForbidStr(WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks.TenderNameAndNoStr) + ".pdf";
                            File.Copy(item.Value, Path.Combine(folderBrowserDialog.SelectedPath, targetName), true);
                        }
                        System.Diagnostics.Process.Start(folderBrowserDialog.SelectedPath);
                    }
                    }
                }
                else
                {
                    // Reached when the map is null or empty; the message asks the user to confirm
                    // the files were prepared on this computer.
                    MessageBox.Show(form, "导出打印版文件失败，未找到文件！" + Environment.NewLine + "(请确认是否是在本地（此台电脑)编制的文件)");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(form, "导出打印版文件失败！");
                LogHelper.WriteLog("投标响应-导出打印版文件失败", ex);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManage.BusinessLogic.FileHelper
{
    /// <summary>
    /// 平台附件服务的文件传输：按文件 Id 下载附件，以表单（文件与参数）上传附件
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// 下载附件（附件服务的 download：fileId、fileType）到 savePath
        /// </summary>
        public static bool DownLoadFile(string fileId, string fileType, string savePath)
        {
            try
            {
                string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/download?fileId=" + Uri.EscapeDataString(fileId ?? "")
                    + "&fileType=" + Uri.EscapeDataString(fileType ?? "");
                Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, savePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载附件异常，", ex);
                return false;
            }
        }

        /// <summary>
        /// 上传附件：文件（表单项 file）与参数，登录的 accessToken 随参数提交；返回服务的应答，失败时为空串
        /// </summary>
        public static string UploadFile(string url, string fileName, Dictionary<string, string> parameters, string accessToken)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (KeyValuePair<string, string> pair in parameters)
                form.Add(pair.Key, pair.Value);
            form.Add("accessToken", accessToken);
            string result, msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.UploadFile(url, "file", fileName, form, out result, out msg))
                return result;
            LogHelper.WriteLog("上传附件异常，" + msg);
            return string.Empty;
        }
    }
}

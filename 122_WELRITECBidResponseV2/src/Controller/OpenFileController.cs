/*
 * Builds PDF paths under the CancelBidHuizhi and BidHuizhi folders of a given base directory, and
 * carries an empty open-file handler. Both name builders create their folder when absent. Each
 * names the file from the digits and commas of a time string via ExportController.IsNum.
 */
using System;
using WELRITEC.ProjectService.Model;
using System.IO;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.XML;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.BaseModel;
using PackInfo = WELRITEC.ProjectService.Model.PackInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using System.Windows.Forms;
using WELRITEC.ProjectManagerCommonInfo;
using Comm.Library;
using Comm.Controls.VCL;
using System.Web;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using WELRITEC.DeliveryBidServiceV3;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 打开文件统一管理
    /// </summary>
    class OpenFileController
    {
        private static readonly object _obj = new object();
        private static OpenFileController instance = null;

        public static OpenFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new OpenFileController();
                    }
                }
                return instance;
            }
        }
        private OpenFileController()
        { }

        internal void OpenFile(object sender, EventArgs e)
        {
        }
        internal string CreateCancelBidHuizhiFileName(string editBuffer, string timeStr)
        {
            string filePath = Path.Combine(editBuffer, "CancelBidHuizhi") ;
            // Directory.CreateDirectory also builds any missing parent folders, so editBuffer
            // itself need not exist yet.
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            // Separators such as '-', ':' and spaces are dropped so the time string becomes a
            // plain file name. The same time string always gives the same path.
            string res = ExportController.Instance.IsNum(timeStr);    
            
            // The file is placed inside the CancelBidHuizhi folder with the kept characters as its
            // name; e.g. "2024-01-02" gives "...CancelBidHuizhi\20240102.pdf".
            return Path.Combine(filePath, res + ".pdf");
        }
        internal string CreateBidHuizhiFileName(string editBuffer, string bidTime)
        {
            // Follows the same folder-then-name steps as the cancel variant, but under BidHuizhi
            // and using the bid time.
            string filePath = Path.Combine(editBuffer, "BidHuizhi");
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            string res = ExportController.Instance.IsNum(bidTime);
            
            // The file is placed inside the BidHuizhi folder with the kept characters as its name.
            return Path.Combine(filePath, res + ".pdf");
        }
    }
}

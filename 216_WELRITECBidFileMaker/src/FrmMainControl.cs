using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using PDF.Interface;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 投标文件制作的文档操作：投标文件索引（BidFileIndex.xml）的读写、附件的导入与删除、报价表索引。
    /// (The size checks stand in 228's FrmMainControl.cs, built here.)
    /// </summary>
    public partial class FrmMainControl
    {
        /// <summary>
        /// 读取投标文件索引（b 为 true 时读取 Temp 下的索引）
        /// </summary>
        public List<BidFileIndexItem> ReadDocs(bool b)
        {
            return bidIndexFileControl.ReadBidIndexFile(b);
        }

        /// <summary>
        /// 保存投标文件索引（Consts.BidFileInfoList 及报价文件、清单文件列表）
        /// </summary>
        public void SaveBidFile()
        {
            if (Consts.BidFileInfoList == null) return;
            List<BidFileIndexItem> list = new List<BidFileIndexItem>(Consts.BidFileInfoList);
            foreach (List<BidFileIndexItem> items in new[] { Consts.BidPriceFileInfoList, Consts.BillFileInfoList })
                if (items != null) list.AddRange(items.FindAll(o => !list.Contains(o)));
            bidIndexFileControl.SaveBidIndexFileInfo(list);
        }

        /// <summary>
        /// 导入文档至编辑目录，以 id 为文件名
        /// </summary>
        public bool ImportDoc(string path, string id)
        {
            return bidIndexFileControl.ImportDocByPathAndId(path, id);
        }

        /// <summary>
        /// 删除编辑目录中的文档及其索引项
        /// </summary>
        public void DeleteDoc(string name)
        {
            bidIndexFileControl.DeleteDocByName(name);
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        public void OpenDoc(BidFileIndexItem item)
        {
            bidIndexFileControl.OpenDocById(item);
        }

        /// <summary>
        /// 选择文件，取消时返回空字符串
        /// </summary>
        public string OpenDiaLog(string title)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Multiselect = false;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// 正在打开的报价文件名（不含扩展名）：本包的报价表，否则索引中第一个报价文件
        /// </summary>
        public string GetOpenBidFileId()
        {
            if (Consts.BidPriceTableItemInfo != null)
                return Consts.BidPriceTableItemInfo.PriceTableBaseFileName;
            foreach (BidFileIndexItem item in bidIndexFileControl.ReadBidIndexFile(false))
            {
                if (item.Type != null && item.IsBidPriceFile)
                    return item.FileId;
            }
            return string.Empty;
        }

        /// <summary>
        /// 读取报价表索引（BidPriceTableIndex.xml）中本包的报价表
        /// </summary>
        public void InitializePriceInfo(string bidPriceTableIndexFile)
        {
            Consts.BidPriceTableItemInfo = null;
            if (!File.Exists(bidPriceTableIndexFile)) return;
            List<BidPriceTableItemInfo> items = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(bidPriceTableIndexFile, "BidPriceTableInfoList");
            if (items == null || items.Count == 0) return;
            foreach (BidPriceTableItemInfo item in items)
            {
                if ((!string.IsNullOrEmpty(Consts.PackId) && item.PackId == Consts.PackId)
                    || (!string.IsNullOrEmpty(Consts.PackCode) && item.PackCode == Consts.PackCode))
                {
                    Consts.BidPriceTableItemInfo = item;
                    return;
                }
            }
            Consts.BidPriceTableItemInfo = items[0];
        }

        /// <summary>
        /// 扫码签章的 PDF 控件取得账号、令牌与扫码服务地址
        /// </summary>
        public void SetIpdfParam()
        {
            IPdfQRCodeV3 pdf = Consts.PDFEditorSign as IPdfQRCodeV3;
            if (pdf == null) return;
            Dictionary<string, string> paras = new Dictionary<string, string>();
            paras.Add("userName", WELRITEC.BaseLibrary.Application.UserName);
            paras.Add("password", Consts.Password);
            paras.Add("accessToken", Consts.AccessToken);
            paras.Add("serviceUrl", SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl());
            paras.Add("signUserId", "");
            pdf.SetQRCodeParas(paras);
        }

        /// <summary>
        /// 请求本包的报价明细（工程服务 getGoodsPriceDetails）：返回报价明细表（table 的 XML），失败时返回空并给出原因
        /// </summary>
        public string GetBidGoodsPriceFile(ref string err)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + WebMethodConfig.GetInstance().GetGoodsPriceDetailsConfig();
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCode={4}",
                WELRITEC.BaseLibrary.Application.UserName, Consts.AccessToken, Consts.Password, Consts.TenderNo, Consts.PackCode);
            string message, errormsg;
            if (!WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                err = errormsg;
                return string.Empty;
            }
            WELRITEC.JsonHelper.JsonResultPack result = WELRITEC.JsonHelper.JsonResultPack.GetInstance(message);
            if (!result.RetIsOk())
            {
                err = result.Msg;
                return string.Empty;
            }
            return result.GetDataKeyValue("goodsPriceDetails");
        }
    }
}

/*
 * Hosts the bid-price module inside the bid-file maker as a plugin form. InitData runs first: it
 * reads the caller's dictionary, loads the price table chosen from BidPriceTableIndex.xml into
 * shared Consts state, and finds an IBidPrice handler by reflection. FrmPrice_Load then embeds
 * that handler's ShowForm in pnlMain, or shows only a PDF view for an unsigned second-round price.
 * "合成预览" saves the table to PDF and swaps to the shared PDF control, and "返回" swaps back. Progress
 * and results go to the host through the tans callback with strings such as "processing",
 * "success" and "failed", and through ReceiveMessage broadcasts.
 */
using Aspose.Words;
using Comm.Controls.Common;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileMakingToolController;
using WELRITEC.BidFileMakingToolController.Framework.Base;
using WELRITEC.BidFileMakingToolController.Framework.IBase;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Controls;
using WELRITEC.BidPrice.ItemFramework;
using WELRITEC.BidPrice.Tools;
using WELRITEC.BidPriceLibrary;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using Html2Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WELRITEC.BidPrice
{
    //报价实现框架
    public partial class FrmPrice : Form, IPluginInterfaceBase, IView, IPageView, IDependency
    {
        /// <summary>
        /// Flag values are powers of two so they can be combined, e.g. DELETE | ADD gives 5.
        /// </summary>
        [Flags, Serializable]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            DELETE = 1,
            IMPORT = 2,
            ADD = 4
        }

        /// <summary>
        /// Host callback set in InitData; it gets status strings such as "processing", "success",
        /// "failed" and "errorCloseWindows".
        /// </summary>
        private TransferMessageHandle tans;
        /// <summary>
        ///报价业务处理类
        /// </summary>
        IBidPrice bidPriceBase;

        /// <summary>
        /// 是否已加载
        /// </summary>
        bool isLoaded;

        /// <summary>
        /// Set only when InitData finishes its success path; FrmPrice_Load does nothing while it is
        /// false.
        /// </summary>
        bool isInitSuccess;

        /// <summary>
        /// 合成完毕后是否添加印章
        /// </summary>
        bool isSignAfterCompossing;
        
        /// <summary>
        /// 是否加盖印章
        /// </summary>
        bool isSign;

        /// <summary>
        /// 是否是二次报价
        /// </summary>
        bool isSecondPrice;

        /// <summary>
        /// Builds the designer controls, then turns on double buffering and full repaint on resize
        /// to cut flicker when the hosted form and PDF control are swapped.
        /// </summary>
        public FrmPrice()
        {
            InitializeComponent();
            // The PDF control is static and shared, so it is cleared here and a new form does not
            // pick up a control left by an earlier one.
            Consts.pdfPriceAttachment = null;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 切换到报价编辑界面
        /// </summary>
        /// <param name="isPnlExShow">是否显示顶部按钮面板</param>
        private void SetUiToPriceHtml(bool isPnlExShow = false)
        {
            // Runs on the UI thread; hides whatever pnlMain shows, such as the PDF control, before
            // the price form is shown again.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                SetpnlMainControlsVisible(false);
                panelEx1.Visible = isPnlExShow;
                ShowPriceForm();
            }, false);
        }

        #region IPluginInterfacez
        /// <summary>
        /// Raised by SendValueChangeMsg with the price values, and after a seal attempt with the
        /// CompleteDoc result.
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;

        public string PluginName
        {
            get { return "BidPrice"; }
        }

        /// <summary>
        /// Entry point for host broadcasts. Send carries field values to pass to the handler, and
        /// CompleteDoc asks for compose-then-seal.
        /// </summary>
        public void SendMessage(BroadcastMsg msg)
        {
            if (msg.Action.Equals(ActionTypeEnum.Send))
            {
                // Other payload types give null here and are ignored without error.
                Dictionary<string, string> dic = msg.ObjectData as Dictionary<string, string>;
                if (dic != null)
                {
                    BaseCommonHelper.ControlInvoke(this, () => bidPriceBase.SetCodeDataValue(dic), false);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.CompleteDoc))
            {
                try
                {
                    // Arms the seal step for this one compose; lblComposeFile_Click reads the flag
                    // and clears it in its finally block, and msg is passed as sender so the click
                    // can read the seal kind from its Data.
                    isSignAfterCompossing = true;
                    lblComposeFile_Click(msg, null);
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("打开资质证明文件PDF失败", ex);
                }
            }
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        /// <param name="editBufferPath">EditBuffer路径</param>
        /// <param name="docStru">文件索引对象</param>
        /// <param name="dic">报价数据集合</param>
        /// <param name="transferMessage">回调</param>
        /// <param name="bidFileItemListObj">投标文件结构对象（来自上一次合成--供业务数据联动使用）</param>
        /// <returns></returns>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            // Starts as the "missing price type" text, so that text is what is shown when
            // PriceTableType is absent; each later step overwrites it with its own error text.
            string resStr = "缺少报价类型";
            isInitSuccess = false;
            try
            {
                // Removing before adding keeps one subscription when InitData is called again with
                // the same handler, so each status is sent once, not once per call.
                tans -= transferMessage;
                tans += transferMessage;

                // PriceTableType only acts as a guard here; the type used later comes from the
                // index file entry.
                if (dic.ContainsKey("PriceTableType"))
                {
                    if (!dic.ContainsKey("OrganizationName"))
                    {
                        resStr = "缺少公司名称";
                        Comm.Library.Log.LogHelper.WriteLog(resStr);
                        FrmMessage.ShowModal(resStr);
                        if (tans != null)
                        {
                            tans("failed");
                        }
                        return isInitSuccess;
                    }
                    // Having the IsSign key at all marks a second-round price; the value "01"
                    // means the PDF is to be signed, and any other value means view only.
                    if (dic.ContainsKey("IsSign"))
                    {
                        isSign = dic["IsSign"].Equals("01");
                        isSecondPrice = true;
                    }

                    // OrganizationName is checked above, but IsHasBill is not; a missing key or a
                    // value other than "true"/"false" throws, and the outer catch reports
                    // "报价表初始化异常".
                    Consts.OrganizationName = dic["OrganizationName"];
                    Consts.IsHasBill = bool.Parse(dic["IsHasBill"]);
                    Consts.BidEditPath = editBufferPath;                    
                    // An explicit BidPath wins. Otherwise the path is cut at the last "\EBP" or
                    // "\EditBuffer", e.g. "D:\Bid\EBP\X" gives "D:\Bid".
                    if (dic.ContainsKey("BidPath"))
                    {
                        Consts.BidEditDirectory = dic["BidPath"];
                    }

                    else if (editBufferPath.IndexOf(@"\EBP", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        Consts.BidEditDirectory = editBufferPath.Remove(editBufferPath.LastIndexOf(@"\EBP", StringComparison.OrdinalIgnoreCase));
                    }
                    else if (editBufferPath.IndexOf(@"\EditBuffer", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        Consts.BidEditDirectory = editBufferPath.Remove(editBufferPath.LastIndexOf(@"\EditBuffer", StringComparison.OrdinalIgnoreCase));
                    }
                    // The index item is shared and changed in place: OperType becomes "03", and a
                    // missing FileId gets a new 32-digit hex GUID (format "N").
                    Consts.bidPriceFileItem = docStru;
                    Consts.bidPriceFileItem.OperType = "03";
                    Consts.bidPriceFileItem.FileId = Consts.bidPriceFileItem.FileId ?? Guid.NewGuid().ToString("N");
                    // An unsigned second-round price only shows the PDF, so the price table and
                    // handler are not loaded; FrmPrice_Load checks the same two flags to show the
                    // PDF alone.
                    if (isSecondPrice && !isSign)
                    {
                        isInitSuccess = true;
                        return true;
                    }
                    // Three steps in order: price table, then handler lookup, which needs
                    // Consts.bidPriceTableItemInfo from the first step, then limit-price setup.
                    if (InitPriceTable(editBufferPath, dic, ref resStr))
                    {
                        Comm.Library.Log.LogHelper.WriteLog("初始化报价表成功,开始加载报价业务处理类");
                        resStr = "加载报价业务处理类失败";
                        if (!InitIBase(ref resStr))
                        {
                            Comm.Library.Log.LogHelper.WriteLog(resStr);
                            FrmMessage.ShowModal(resStr);
                            if (tans != null)
                            {
                                tans("failed");
                            }
                            return isInitSuccess;
                        }
                        Comm.Library.Log.LogHelper.WriteLog("加载报价业务处理类成功,开始设置限价数据");
                        LimitPriceInit();

                        Comm.Library.Log.LogHelper.WriteLog("设置限价数据成功,报价模块加载完成");

                        isInitSuccess = true;
                        return true;
                    }
                    else
                    {
                        // A failed table load sends "errorCloseWindows" before "failed", so the
                        // host can close its window as well as record the failure.
                        if (tans != null)
                        {
                            tans("errorCloseWindows");
                        }
                        Comm.Library.Log.LogHelper.WriteLog(resStr);
                        FrmMessage.ShowModal(resStr);
                        if (tans != null)
                        {
                            tans("failed");
                        }
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(resStr);
                    FrmMessage.ShowModal(resStr);
                    if (tans != null)
                    {
                        tans("failed");
                    }
                }
                return isInitSuccess;
            }
            catch (Exception e)
            {

                // The full exception text goes into both the log and the dialog; isInitSuccess is
                // still false here, so false is returned.
                resStr = "报价表初始化异常：" + e;
                Comm.Library.Log.LogHelper.WriteLog("异常：" + e);
                FrmMessage.ShowModal(resStr);
                if (tans != null)
                {
                    tans("failed");
                }
                return isInitSuccess;
            }

        }

        /// <summary>
        /// 报价表初始化
        /// </summary>
        /// <param name="bidPriceTableIndexFileName">报价表PackId(code)</param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private bool InitPriceTable(string bidPriceTableIndexFileName, Dictionary<string, string> dic, ref string resStr)
        {
            // Pack mode needs the isPack value to be exactly "01"; a missing, empty or other value
            // means the table is not priced per package.
            bool isPack = dic.ContainsKey("isPack") && !string.IsNullOrEmpty(dic["isPack"]) && dic["isPack"].ToString().Equals("01");//是否按包报价
            string packId = dic.ContainsKey("PackId") ? dic["PackId"] : string.Empty;
            Consts.PackCode = dic.ContainsKey("PackCode") ? dic["PackCode"] : string.Empty;
            string tenderNo = dic.ContainsKey("TenderNo") ? dic["TenderNo"] : string.Empty;
            string tenderNoNumber = dic.ContainsKey("TenderNoNumber") ? dic["TenderNoNumber"] : string.Empty;
            // The first parameter is used as a directory that holds BidPriceTableIndex.xml, not as
            // a file name.
            string filePath = bidPriceTableIndexFileName + "\\" + "BidPriceTableIndex.xml";
            if (!File.Exists(filePath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BP001");
                resStr = "初始化报价表失败：" + filePath + "文件未找到";
                Comm.Library.Log.LogHelper.WriteLog(resStr);
                // A missing index file ends the process after the error dialog.
                Environment.Exit(0);
                return false;
            }

            // The root element name "BidPriceTableInfoList" must match the file; null or an empty
            // list is treated like a corrupt file and also ends the process.
            List<BidPriceTableItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(filePath, "BidPriceTableInfoList");
            if (list == null || list.Count == 0)
            {
                FrmErrorMessage.ShowDataNotCreateErrorModal("BP002");
                resStr = "初始化报价表失败：" + filePath + "文件中数据有误";
                Comm.Library.Log.LogHelper.WriteLog(resStr);
                Environment.Exit(0);
                return false;
            }

            Comm.Library.Log.LogHelper.WriteLog("BidPriceTableIndex.xml列表数量：" + list.Count.ToString());
            // The loop ends at the first entry that is picked, and an entry that does not fit is
            // skipped.
            foreach (BidPriceTableItemInfo item in list)
            {
                    // In pack mode only an entry whose PackId equals the given PackId is taken; if
                    // none matches, the loop ends and "未找到对应报价表信息" is returned.
                    if (isPack)
                    {
                        //按包报价 包ID是否一样
                        if (item.PackId == packId)
                        {
                            //二次报价 删除最高限价列
                            if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                            {
                                // Find returns only the first subitem of type "21", so at most one
                                // such column is removed per entry.
                                var priceItem = item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                                if (priceItem != null)
                                {
                                    item.SubjectSubItem.Remove(priceItem);
                                }
                            }
                            Consts.bidPriceTableItemInfo = item;
                            // The localized name is used here when the key exists, with "开标一览表" as
                            // the fallback; the non-pack path does this only when the language
                            // helper says it is supported.
                            Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                            if (!BidPriceModelHelper.CopyBidPriceFile(Consts.PriceFileBidPath, Consts.PriceFilePath, Consts.bidPriceTableItemInfo))
                            {
                                Environment.Exit(0);
                                return false;
                            }
                            return true;
                        }
                    }
                    else
                    {
                        //二次报价 删除最高限价列
                        if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                        {
                            var priceItem = item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                            if (priceItem != null)
                            {
                                item.SubjectSubItem.Remove(priceItem);
                            }
                        }
                        Consts.bidPriceTableItemInfo = item;
                        // Without pack mode the first entry in the list is always taken, whatever
                        // its PackId.
                        Consts.bidPriceTableItemInfo.Name = "开标一览表";

                        if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                        {
                            Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                        }
                        
                        // Copies the bid's price files from PriceFileBidPath to PriceFilePath for
                        // this table; a failed copy also ends the process.
                        if (!BidPriceModelHelper.CopyBidPriceFile(Consts.PriceFileBidPath, Consts.PriceFilePath, Consts.bidPriceTableItemInfo))
                        {
                            resStr = "初始化报价表失败：拷贝文件时出错，请尝试重新制作";
                            Environment.Exit(0);
                            return false;
                        }
                        return true;
                    }
            }
            // Reached only in pack mode when no entry's PackId matched.
            resStr = "初始化报价表失败：未找到对应报价表信息";
            return false;
        }

        /// <summary>
        /// 反射获取对应报价模块业务处理类
        /// </summary>
        /// <param name="resMsg"></param>
        /// <returns></returns>
        private bool InitIBase(ref string resMsg)
        {
            try
            {
                // Cleared first, so a failed lookup leaves no handler from an earlier call.
                bidPriceBase = null;
                if (Consts.bidPriceTableItemInfo == null)
                {
                    return false;
                }

                // Must run before the lookup, because it can change PriceTableType to "01_1",
                // which is the key used to pick the handler.
                SetPriceType();

                List<IBidPrice> listBidPrice = new List<IBidPrice>();
                // Looks only in this assembly. Every non-abstract type that implements an
                // interface named IBidPrice is created with its parameterless constructor; a type
                // without one throws, and the catch returns false with the error in resMsg.
                var ass = Assembly.GetExecutingAssembly();
                var types = ass.GetTypes();
                foreach (var item in types.Where(item => !item.IsAbstract))
                {
                    // The match is by interface name, not by type identity.
                    listBidPrice.AddRange(item.GetInterfaces()
                        .Where(inter => inter.Name == typeof(IBidPrice).Name)
                        .Select(inter => (IBidPrice)Activator.CreateInstance(item)));
                }
                // The first handler whose BidTableType equals the table's PriceTableType wins,
                // e.g. "01_1" after SetPriceType; no match logs the type and returns false.
                bidPriceBase = listBidPrice.Find(c => c.BidTableType == Consts.bidPriceTableItemInfo.PriceTableType);

                if (bidPriceBase == null)
                {                    
                    Comm.Library.Log.LogHelper.WriteLog("未获取到对应报价业务处理类:" + Consts.bidPriceTableItemInfo.PriceTableType);
                }
                return bidPriceBase != null;
            }
            catch (Exception ex)
            {
                resMsg = ex.ToString();
                Comm.Library.Log.LogHelper.WriteLog("获取报价处理类异常:" + ex);
            }

            return false;
        }

        /// <summary>
        /// If the item XML file named by the table exists in the edit buffer, the table type is
        /// forced to "01_1" and its base price XML in PriceFilePath is normalized.
        /// </summary>
        private void SetPriceType()
        {
            string xmlFile = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            if (File.Exists(xmlFile))
            {
                // The type is changed before the try, so it stays "01_1" even if reading or
                // writing the file fails.
                Consts.bidPriceTableItemInfo.PriceTableType = "01_1";
                try
                {
                    string filePath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceTableItemInfo.PriceTableBaseFileName + ".xml");
                    if (File.Exists(filePath))
                    {
                        var obj = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.SinglePrice.Model.bidPriceList>(filePath, "bidPriceList");
                        if (obj != null && obj.BidPrice != null && obj.BidPrice.OtherItems != null)
                        {
                            // Values that are only whitespace become empty, and others keep their
                            // spaces, e.g. "  " gives "" and " 12 " stays " 12 ".
                            obj.BidPrice.OtherItems.ForEach(c => c.Value = c.Value.Trim().Equals(string.Empty) ? string.Empty : c.Value);
                        }
                        Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.SinglePrice.Model.bidPriceList>(obj, "bidPriceList", filePath);

                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("初始化单项报价表时出错", ex);
                }
            }
        }

        /// <summary>
        /// 限价初始化
        /// </summary>
        private void LimitPriceInit()
        {
            try
            {
                //已配置限价
                if (!string.IsNullOrEmpty(Consts.limitPrice))
                {
                    double price;
                    double.TryParse(Consts.limitPrice, out price);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：" + ex);
            }
        }

        /// <summary>
        /// 展示报价HTML
        /// </summary>
        private void ShowPriceForm()
        {
            // Prepares the handler's form to be shown as a borderless, visible child rather than
            // as its own window.
            try
            {
                // WinForms does not allow a top-level form as a child control, so TopLevel must be
                // false before the form goes into pnlMain.
                bidPriceBase.ShowForm.TopLevel = false;

                // 设置窗口属性为可视
                bidPriceBase.ShowForm.FormBorderStyle = FormBorderStyle.None;
                bidPriceBase.ShowForm.Visible = true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("展示报价表异常：" + ex);
            }
        }

        /// <summary>
        /// 加载报价HTML
        /// </summary>
        private void ShowDetail()
        {
            // Puts the handler's form into pnlMain, filling it, and hides the "open outside"
            // notice panel.
            if (bidPriceBase.ShowForm.TopLevel)
            {
                bidPriceBase.ShowForm.TopLevel = false;
            }
            // Before adding, any child with the same Name as the form is removed, so only this
            // form instance is shown under that name.
            if (!pnlMain.Controls.Contains(bidPriceBase.ShowForm))
            {
                for (int i = 0; i < pnlMain.Controls.Count; i++)
                {
                    if (pnlMain.Controls[i].Name.Equals(bidPriceBase.ShowForm.Name))
                    {
                        pnlMain.Controls.Remove(pnlMain.Controls[i]);
                    }
                }
                BaseCommonHelper.ControlInvoke(pnlMain, () => pnlMain.Controls.Add(bidPriceBase.ShowForm));
            }

            // Parent and Dock are set on each call, so the form fills pnlMain even when it was
            // already there.
            bidPriceBase.ShowForm.FormBorderStyle = FormBorderStyle.None;
            bidPriceBase.ShowForm.Parent = pnlMain;
            bidPriceBase.ShowForm.Dock = DockStyle.Fill;
            pnlOutOpen.Visible = false;
        }

        /// <summary>
        /// 合成PDF
        /// </summary>
        /// <returns></returns>
        private bool SaveDocToPdf()
        {
            // Regenerates the PDF only when it is needed; false comes back when the save fails or
            // throws.
            var resMsg = false;
            try
            {
                string filePath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt);
                bidPriceBase.LostFocus();
                // LostFocus first commits any cell still being edited. The save runs only if data
                // changed or the PDF file is missing, e.g. an unchanged table whose PDF exists
                // returns true at once.
                if (bidPriceBase.isChangeData || !File.Exists(filePath))
                {
                    try
                    {
                        resMsg = bidPriceBase.SaveData();
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("合成PDF异常：" + ex);
                    }
                }
                else
                {
                    // The existing PDF is reused as the preview without saving again.
                    resMsg = true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("PDF文件保存异常：" + ex.ToString());
            }

            return resMsg;
        }

        /// <summary>
        /// 保存报价数据时 解析报价值，供业务联动调用
        /// </summary>
        private void SendValueChangeMsg()
        {
            // Defaults used when BidPrice.xml is missing or has no price item: price "0" and the
            // capital amount "零".
            string priceValue = "0";
            string priceValueMoney = "零";
            string priceFile = Path.Combine(Consts.PriceFilePath, "BidPrice.xml");
            if (File.Exists(priceFile))
            {
                BidPriceInfoList bp = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(priceFile);
                if (bp != null && bp.BidPriceItems != null)
                {
                    // Each item with a PriceItem overwrites the values, so the last such item in
                    // the list is the one sent.
                    foreach (BidPriceInfo bpi in bp.BidPriceItems)
                    {
                        if (bpi.PriceItem != null)
                        {
                            priceValue = (string)bpi.PriceItem.Value;
                            priceValueMoney = WELRITEC.SinglePrice.Model.ItemBase.GetCapitalStr((string)bpi.PriceItem.Value,false);
                        }
                    }
                }
            }

            // The event is copied to a local first, so the null check and the call use the same
            // handler list.
            ReceiveMessageHandle receiveMsg = ReceiveMessage;
            if (receiveMsg == null)
            {
                return;
            }

            BroadcastMsg broadcastMsg = new BroadcastMsg();
            broadcastMsg.Action = ActionTypeEnum.Submit;
            broadcastMsg.SenderName = Consts.bidPriceFileItem.Name;
            // Payload is a JSON object with keys Price and bidBound, built by string joining.
            broadcastMsg.Data = "{\"Price\":\"" + priceValue + "\",\"bidBound\":\"" + priceValueMoney + "\"}";
            receiveMsg(broadcastMsg);
        }

        #endregion

        /// <summary>
        /// 初始化PDF控件
        /// </summary>
        private void InitPdfControl()
        {

            // Chooses the shared PDF control: the signature control for a second-round price that
            // must be signed, otherwise the preview control. An existing control of the right kind
            // is kept.
            if (Consts.pdfPriceAttachment == null)
            {
                if (isSecondPrice && isSign)
                {
                    Consts.pdfPriceAttachment = new CtrlPDFSignature();
                }
                else
                {
                    Consts.pdfPriceAttachment = new CtrlPDFPreview();
                }
            }
            else
            {
                if (isSecondPrice && isSign)
                {
                    // The "as" test also accepts subclasses of the signature control, while the
                    // preview case below needs the exact type.
                    if (Consts.pdfPriceAttachment as CtrlPDFSignature == null)
                    {
                        Consts.pdfPriceAttachment = new CtrlPDFSignature();
                    }
                }
                else if (Consts.pdfPriceAttachment.GetType() != typeof(CtrlPDFPreview))
                {
                    Consts.pdfPriceAttachment = new CtrlPDFPreview();
                }
            }
        }
        

        #region 以下为StepStruPdf使用代码
        /// <summary>
        /// 打开PDF界面显示
        /// </summary>
        /// <param name="item">文件索引对象</param>
        private void ShowPdfui(BidFileIndexItem item, bool isPnlExShow = false)
        {
            // Runs on the UI thread; hides pnlMain's other children, then shows the shared PDF
            // control filling pnlMain.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                SetpnlMainControlsVisible(false);

                panelEx1.Visible = isPnlExShow;
                panelEx1.Dock = DockStyle.Top;
                // The shared control is added only once, so repeated previews reuse it.
                if (!pnlMain.Controls.Contains(Consts.pdfPriceAttachment))
                    pnlMain.Controls.Add(Consts.pdfPriceAttachment);

                // The PDF is read from PriceFilePath under the item's FileNameWithExt, the same
                // path SaveDocToPdf checks.
                string fileDocPath = Path.Combine(Consts.PriceFilePath, item.FileNameWithExt);
                Consts.pdfPriceAttachment.Visible = true;
                Consts.pdfPriceAttachment.LoadPDFFile(fileDocPath);
                
                
                Consts.pdfPriceAttachment.Dock = DockStyle.Fill;
                // The size is also set by hand here, and pnlMain_SizeChanged keeps it in step when
                // pnlMain resizes.
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
            }, false);
        }
        #endregion

        /// <summary>
        /// 获取处理对象
        /// </summary>
        /// <returns></returns>
        public string ShowRightToolBarItem()
        {
            // Gives the host no right-toolbar item.
            return "";
        }


        #region IEditProvider 成员

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // The result is the IsFillSuccess flag. It is cleared here and set again only when
            // the PDF is regenerated successfully. SendValueChangeMsg runs after the progress
            // call, so it reads the file just written.
            if (!IsFillData())
            {
                // An unfilled table is rejected before any state changes, so IsFillSuccess keeps
                // its old value.
                FrmMessage.ShowModal("未填写报价项，请填写后合成");
                return false;
            }
            Consts.bidPriceFileItem.IsFillSuccess = false;
            LoadHelper.ShowMsg(msg =>
                {
                    msg.Message = "正在生成报价PDF文件，请稍等...";
                    SavaPdfData();
                },
                null);
            SendValueChangeMsg();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SavaPdfData()
        {
            try
            {
                // A limit price that is missing or cannot be parsed leaves price at 0, so the temp
                // total-grid step runs only for a positive limit, e.g. "5000".
                double price;
                double.TryParse(Consts.limitPrice, out price);
                if (price > 0)
                {
                    bidPriceBase.CreateTempTotalGridXmlToPriceXml();
                }
                bidPriceBase.LostFocus();
                if (bidPriceBase.SaveData())
                {
                    // A newly made PDF has no watermark or signature, so both flags are reset, and
                    // the document is marked changed for the host.
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    Consts.bidPriceFileItem.IsFillSuccess = true;
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder())
                    {
                        // This runs under the progress dialog, so the reminder dialog is sent to
                        // the UI thread.
                        BaseCommonHelper.ControlInvoke(this, () => IsShowAmountReminder());
                    }
                    if (tans != null)
                    {
                        tans("success");
                    }
                    return;
                }
                else
                {
                    // A false from the handler's SaveData leaves IsFillSuccess false, which
                    // SaveData returns.
                    if (tans != null)
                    {
                        tans("failed");
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                string resStr = "生成报价PDF文件异常：" + ex;
                Comm.Library.Log.LogHelper.WriteLog(resStr);
                FrmMessage.ShowModal(resStr);
                if (tans != null)
                {
                    tans("failed");
                }
            }
        }

        /// <summary>
        /// 询问是否需要保存
        /// </summary>
        /// <returns></returns>
        public bool IsChangeData()
        {
            // Null before a handler is loaded, so with no handler there is nothing to save.
            if (bidPriceBase != null)
            {
                //失去焦点 多行多列编辑中数据保存
                lblComposeFile.Focus();
                return bidPriceBase.isChangeData;
            }
            return false;
        }

        /// <summary>
        /// 是否已经编辑完成
        /// </summary>
        /// <returns></returns>
        public bool IsFillData()
        {
            return bidPriceBase.IsFillData();
        }

        /// <summary>
        /// 扩展编辑框
        /// </summary>
        /// <returns></returns>
        public object ExtraEditForm()
        {
            return null;
        }

        /// <summary>
        /// 获取页面
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            // Returns -1 when no PDF editor is set or the page query throws.
            int pageNum = -1;
            try
            {
                if (Consts.PdfEditorSign != null)
                {
                    pageNum = Consts.PdfEditorSign.GetCurrPage() ;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：" + ex);
            }
            return pageNum;
        }

        /// <summary>
        /// 设置页面
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            bool res = false;
            try
            {
                // Returns true only if a PDF editor exists and setting the page did not throw;
                // pageNum is passed on unchecked.
                if (Consts.PdfEditorSign != null)
                {
                    Consts.PdfEditorSign.SetCurrentPage(pageNum);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：" + ex);
            }
            return res;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void CloseDoc()
        {
            // lblEdit shows only while the PDF preview is up, so closing from preview goes back to
            // the edit view; otherwise the shared PDF editor is closed on the UI thread.
            if (lblEdit.Visible)
            {
                this.lblEdit_Click(this, new EventArgs());
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    if (Consts.PdfEditorSign != null)
                    {
                        Consts.PdfEditorSign.ClosePDFFile();
                    }
                }));
            }
        }

        /// <summary>
        /// 取消数据保存
        /// </summary>
        /// <returns></returns>
        public bool CancelSaveData()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// 金额未填写提醒
        /// </summary>
        private void IsShowAmountReminder()
        {
            // Reads BidPrice.xml from BidEditPath, while SendValueChangeMsg reads it from
            // PriceFilePath.
            string bidPriceFile = Consts.BidEditPath + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (File.Exists(bidPriceFile))
            {
                var bidPriceInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(bidPriceFile, "bidPriceList");
                // Only the first price item is checked; with no items or no PriceItem, nothing is
                // shown.
                if (bidPriceInfoList.BidPriceItems != null && bidPriceInfoList.BidPriceItems.Count > 0 && bidPriceInfoList.BidPriceItems[0].PriceItem != null)
                {
                    if (!string.IsNullOrEmpty((string)bidPriceInfoList.BidPriceItems[0].PriceItem.Value) || !string.IsNullOrEmpty((string)bidPriceInfoList.BidPriceItems[0].PriceItem.ContentValue))
                    {
                        // The checks run in order: overflow text in ContentValue, then a zero
                        // value, then the amount with its currency.
                        if ("总报价超出最大范围(范围:0 - 10000亿 之间)".Equals((string)bidPriceInfoList.BidPriceItems[0].PriceItem.ContentValue))
                        {
                            var uc = new UCAmountReminder("总报价超出最大范围(范围:0 - 10000亿 之间)!", "确认");
                            uc.ShowDialog(this);
                            return;
                        }

                        var totalPrice = (string)bidPriceInfoList.BidPriceItems[0].PriceItem.Value;
                        double value;
                        // A value that cannot be parsed, e.g. "abc", becomes 0 and gets the same
                        // "当前报价为0" reminder as a real zero.
                        double.TryParse(totalPrice, out value);
                        if (value == 0)
                        {
                            var uc = new UCAmountReminder("当前报价为0", "确认");
                            uc.ShowDialog(this);
                            return;
                        }
                        string Unit =(string)bidPriceInfoList.BidPriceItems[0].PriceItem.Unit;
                        
                        bool isRMBCurrency;
                        // With no currency code, RMB is guessed from the unit starting with "元" or
                        // "万元"; with a code, any code containing "CNY" counts as RMB.
                        if (string.IsNullOrEmpty((string)bidPriceInfoList.BidPriceItems[0].PriceItem.CurrencyCode))
                        {
                            isRMBCurrency = Unit.StartsWith("元") || Unit.StartsWith("万元");
                        }
                        else
                        {
                            isRMBCurrency = ((string)bidPriceInfoList.BidPriceItems[0].PriceItem.CurrencyCode).Contains("CNY");
                        }
                        var tips = (string)bidPriceInfoList.BidPriceItems[0].PriceItem.Name;
                        // Shows the amount with its unit, its RMB flag and the item name as the
                        // tip.
                        var uc2 = new UCAmountReminder(isRMBCurrency,totalPrice, Unit,tips);
                        uc2.ShowDialog(this);
                        return;
                    }
                    else
                    {
                        // Both Value and ContentValue are empty, so the price counts as not filled
                        // and is reported as zero.
                        var uc = new UCAmountReminder("当前报价为0", "确认");
                        uc.ShowDialog(this);
                        return;
                    }
                }
                
            }
        }
        /// <summary>
        /// 填写报价项，更新总报价
        /// </summary>
        /// <param name="totalPrice"></param>
        public void ModifyTotalPrice(string totalPrice)
        {
            // Passes straight to the handler; bidPriceBase must already be loaded by InitData.
            bidPriceBase.ModifyTotalPrice(totalPrice);           
        }

        /// <summary>
        /// 报价界面显示情况下，需要隐藏报价PDF视图控件或浏览器控件
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetpnlMainControlsVisible(bool isVisible)
        {
            // Each child's visibility is set on the UI thread; this covers the hosted form, the
            // PDF control and the notice panel.
            foreach (Control i in pnlMain.Controls)
            {
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    i.Visible = isVisible;
                }, false);
            }
        }

        /// <summary>
        /// 外部打开
        /// </summary>
        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            // The Tag must hold a BidFileIndexItem; with no Tag the click does nothing.
            if (lblOpenFileOutsite.Tag == null) return;
            BidFileIndexItem item = lblOpenFileOutsite.Tag as BidFileIndexItem;
            // The path is BidEditPath, a backslash, then FileId and FileExtName; Process.Start
            // opens it with the program that Windows links to that extension.
            string doc = Consts.BidEditPath + "\\" + item.FileId + item.FileExtName;
            System.Diagnostics.Process.Start(doc);
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the shared PDF control the same size as pnlMain.
            if (Consts.pdfPriceAttachment != null)
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
        }

        private void panelEx1_VisibleChanged(object sender, EventArgs e)
        {
            // Moves pnlMain's top to just under the bar when it shows, e.g. a bar at Y 0 with
            // height 40 gives Y 40, and to the bar's Y when it is hidden.
            pnlMain.Location = new Point(pnlMain.Location.X, panelEx1.Location.Y + (panelEx1.Visible ? panelEx1.Size.Height : 0));
        }
        
        #region 窗体按钮事件
        private void lblEdit_Click(object sender, EventArgs e)
        {
            // Closes the shown PDF before going back to the edit view.
            if (Consts.pdfPriceAttachment != null)
            {
                Consts.pdfPriceAttachment.ClosePDFFile();
            }

            // Runs on the main maker form's UI thread; shows the edit view with the top bar and
            // swaps the "返回" link for the "合成预览" link.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                SetUiToPriceHtml(true);
                lblComposeFile.Visible = true;
                lblEdit.Visible = false;
            }, false);
        }

        /// <summary>
        /// 表格转PDF并在PDF控件中显示
        /// </summary>
        private void lblComposeFile_Click(object sender, EventArgs e)
        {

            try
            {
                // The host hears "processing" before any check, and then "failed" or "success"
                // when the attempt ends.
                if (tans != null)
                {
                    tans("processing");
                }
                if (!IsFillData())
                {
                    FrmMessage.ShowModal("未填写报价项，请填写后合成");
                    if (tans != null)
                    {
                        tans("failed");
                    }
                    return;
                }
                // SaveDocToPdf runs under the progress dialog, and its bool comes back as
                // checkRes; an exception inside shows its own dialog and gives false.
                var checkRes = LoadHelper.ShowMsg(msg =>
                {
                    bool chkRes = false;
                    try
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        chkRes = SaveDocToPdf();
                    }
                    catch (Exception ex)
                    {
                        string resStr = "合成PDF文件异常：" + ex;
                        Comm.Library.Log.LogHelper.WriteLog(resStr);
                        FrmMessage.ShowModal(resStr);
                    }

                    return chkRes;
                });
                // A false result ends the attempt with no further status message; the finally
                // block still clears the seal flag.
                if (checkRes)
                {
                    ShowPdfui(Consts.bidPriceFileItem, true);

                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        lblComposeFile.Visible = false;
                        lblEdit.Visible = true;
                    }, false);

                    // The order after success: show the PDF, swap the links, mark the file filled,
                    // send "success", show the optional reminder, then broadcast the price.
                    Consts.bidPriceFileItem.IsFillSuccess = true;
                    if (tans != null)
                    {
                        tans("success");
                    }
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder())
                    {
                        IsShowAmountReminder();
                    }
                    SendValueChangeMsg();
                    // True only when SendMessage started this compose with CompleteDoc, so sender
                    // is that BroadcastMsg. A Data value of "CA" picks the CA seal, and any other
                    // value the plain seal.
                    if (isSignAfterCompossing)
                    {
                        bool isAddSuccess = false;
                        // The cast needs the shared control to be the signature kind, which
                        // InitPdfControl picks for a second-round signed price.
                        if ( (sender as BroadcastMsg).Data.Equals("CA"))
                        {
                            BaseCommonHelper.ControlInvoke(this, () => {
                                isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByCA();
                            }, false);
                        }
                        else
                        {
                            BaseCommonHelper.ControlInvoke(this, () => {
                                isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSeal();
                            }, false);
                        }

                        // The seal result goes back to the host as a CompleteDoc broadcast with
                        // "True" or "False".
                        if (ReceiveMessage != null)
                            ReceiveMessage(new BroadcastMsg() { Action = ActionTypeEnum.CompleteDoc,Data= isAddSuccess.ToString() });
                    }

                    isSignAfterCompossing = false;
                }
               
            }
            catch (Exception ex)
            {
                if (tans != null)
                {
                    tans("failed");
                }
                string resStr = "开标一览表预览失败：";
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    resStr = Consts.GetLangHelperInstance().GetValueByKey("FrmPriceTips1", resStr);
                }
                FrmMessage.Show(resStr + ex);

                Consts.bidPriceFileItem.IsFillSuccess = false;
            }
            finally
            {
                // Clearing the flag here as well means a failed or thrown attempt does not leave
                // sealing armed for the next manual click.
                isSignAfterCompossing = false;
            }
        }


        #endregion

        #region 窗体

        /// <summary>
        /// 加载HTML报价表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrice_Load(object sender, EventArgs e)
        {
            // Nothing loads unless InitData succeeded, and isLoaded makes the rest run only once
            // per form.
            if (isInitSuccess)
            {
                if (!isLoaded)
                {
                    isLoaded = !isLoaded;
                    try
                    {
                        // Cleared so that InitPdfControl always builds a new control for this
                        // form.
                        Consts.pdfPriceAttachment = null;
                        InitPdfControl();
                        // An unsigned second-round price only shows the existing PDF, matching
                        // InitData's early return, which loaded no handler.
                        if (isSecondPrice && !isSign)
                        {
                            ShowPdfui(Consts.bidPriceFileItem);
                            return;
                        }
                        // Create must come first so that ShowForm exists when ShowDetail embeds
                        // it. LoadData then fills it under a progress dialog, and InitShowForm
                        // finishes setup after the data is in.
                        bidPriceBase.Create();
                        ShowDetail();
                        LoadHelper.ShowMsg(msg =>
                        {
                            msg.Message = "正在加载报价界面，请稍后......";
                            bidPriceBase.LoadData();
                        });
                        bidPriceBase.InitShowForm();

                    }
                    catch (Exception msge)
                    {
                        Comm.Library.Log.LogHelper.WriteLog(msge.Message, msge);
                    }
                }
            }
        }

        private void FrmPrice_Shown(object sender, EventArgs e)
        {

        }

        #endregion

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            // The left and right edges get a 1-pixel light-gray line; the top and bottom widths
            // are 0, so those sides are not drawn.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid, //左边
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,//上边
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,//右边
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Dashed);//下面 应为虚线
        }

        #region IView 成员

        public Action<object, SysEventArgs> RevCommand { get; set; }

        public bool IsLoaded { get; set; }

        public Size BaseSize
        {
            // Only setting is supported; it resizes the whole form.
            set { Size = value; }
        }

        public void OnSet()
        {
        }

        /// <summary>
        /// Entering and leaving always succeed, so the host never blocks a page change here.
        /// </summary>
        public Result OnEnter()
        {
            return new Result() { IsSuccess = true };
        }

        public Result OnLeave()
        {
            return new Result() { IsSuccess = true };
        }

        #endregion
    }
}

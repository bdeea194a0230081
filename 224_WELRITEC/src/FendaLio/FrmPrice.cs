/*
 * Hosts the bid price table as an editor plugin. InitData reads the settings dictionary and the
 * index XML, picks one IBidPrice handler by reflection and keeps the shared state in Consts;
 * FrmPrice_Load then builds the handler's form inside pnlMain and loads its data. Saving, through
 * SaveData, labSave or the compose label, validates through the handler, writes the price files
 * and PDF, and records which files need encryption. It reports through the tans callback with
 * strings such as 'processing', 'success' and 'failed', and broadcasts the price through
 * ReceiveMessage to every flagged leaf node. Load does nothing unless InitData succeeded first.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.Controls;
using WELRITEC.EditorPlugins;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.PriceModels;
using WELRITEC.SinglePrice.Model;
using WELRITEC.UserService.Model.User;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELRITEC.FendaLio
{
    /// <summary>
    /// 报价表窗体
    /// </summary>
    public partial class FrmPrice : Form, WELRITEC.EditorPlugins.IPluginInterfaceBase
    {
        /// <summary>
        /// TransferMessage回调接口
        /// </summary>
        private TransferMessageHandle tans;
        /// <summary>
        /// 报价处理基类对象
        /// </summary>
        private IBidPrice bidPriceBase;
        /// <summary>
        /// 是否加载成功
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// 是否初始化成功
        /// </summary>
        private bool isInitSuccess;
        /// <summary>
        /// 是否是合成后签章
        /// </summary>
        private bool isSignAfterCompossing;
        /// <summary>
        /// 是否在二次报价签章
        /// </summary>
        private bool isSign;
        /// <summary>
        /// 是否二次报价
        /// </summary>
        private bool isSecondPrice;
        /// <summary>
        /// 是否在显示报价比例控件
        /// </summary>
        private bool isShowProportion;

        /// <summary>
        /// 是否在在新二次报价
        /// </summary>
        private bool isNewSecondPrice;

        /// <summary>
        /// 标识是否时带有限制版二次报价
        /// </summary>
        private bool isRestrictionSecondPrice = false;

        /// <summary>
        /// 是否无CA文件
        /// </summary>
        private bool isNoCaTender = false;

        /// <summary>
        /// 价格同步所有节点集合
        /// </summary>
        private List<BidFileIndexItem> priceSyncFileItems;

        /// <summary>
        /// 限制报价的限制值
        /// </summary>
        private double RestrictionPriceValue = 0.0;

        /// <summary>
        /// 根节点中的报价数据bean
        /// </summary>
        BidFileIndexItem bidFileIndexItem;

        /// <summary>
        /// 用于传送数据给首页组件
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;
        /// <summary>
        /// 窗体中所有插件对象列表
        /// </summary>
        public List<IPluginInterfaceBase> editorList { get; set; }
        /// <summary>
        /// 表格类型
        /// </summary>
        public string PluginName
        {
            // Returns the fixed string 'BidPrice' whatever the form's state.
            get
            {
                return "BidPrice";
            }
        }

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public FrmPrice()
        {
            // InitializeComponent must run first so the designer controls exist. The shared PDF
            // control in Consts is then cleared, so InitPdfControl builds a new one instead of
            // reusing one held from before.
            InitializeComponent();
            Consts.pdfPriceAttachment = null;
            // User painting, all painting in WM_PAINT and the double buffer styles make the form
            // draw off-screen. ResizeRedraw repaints the whole client area on every resize, and
            // UpdateStyles applies the new style bits at once.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            // Only the first FrmPrice becomes BidFileMakerMainForm; later instances leave it as it
            // is. lblEdit_Click and the compose error dialog run their UI work through that form
            // rather than through this one.
            if(BidFileMakerHelper.BidFileMakerMainForm == null)
            {
                BidFileMakerHelper.BidFileMakerMainForm = this;
            }
        }


        /// <summary>
        /// 设置UI界面,价目表按html展示
        /// </summary>
        /// <param name="isPnlExShow">是否显示保存预览切换控件</param>
        /// <returns></returns>
        private void SetUiToPriceHtml(bool isPnlExShow = false)
        {
            // Hides every child of pnlMain, including the PDF viewer, then makes the handler's
            // form visible again through ShowPriceForm, so only the price table stays on screen.
            // panelEx1 holds the compose, back and save labels and is shown only when isPnlExShow
            // is true.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                SetpnlMainControlsVisible(false);
                panelEx1.Visible = isPnlExShow;
                ShowPriceForm();
            });
        }


        /// <summary>
        /// 初始化表格
        /// </summary>
        /// <param name="bidPriceTableIndexFileName"></param>
        /// <param name="dic"></param>
        /// <param name="resStr"></param>
        /// <returns></returns>
        private bool InitPriceTable(string bidPriceTableIndexFileName, Dictionary<string, string> dic, ref string resStr)
        {
            // isPack is true only when the key exists and its value is exactly '01'. Any other
            // value, a blank or a missing key selects the non-pack branch. PackCode and limitPrice
            // are written to Consts before any file check, so they stay set even when
            // initialisation fails.
            bool isPack = dic.ContainsKey("isPack") && !string.IsNullOrEmpty(dic["isPack"]) && dic["isPack"].ToString().Equals("01");
            string strPackId = dic.ContainsKey("PackId") ? dic["PackId"] : string.Empty;
            Consts.PackCode = dic.ContainsKey("PackCode") ? dic["PackCode"] : string.Empty;
            string TenderNo = dic.ContainsKey("TenderNo") ? dic["TenderNo"] : string.Empty;
            string TenderNoNumber = dic.ContainsKey("TenderNoNumber") ? dic["TenderNoNumber"] : string.Empty;

            Consts.limitPrice = dic.ContainsKey("limitPrice") ? dic["limitPrice"] : "";

            // The index file sits directly inside the folder passed in; for example X\EBP gives
            // X\EBP\BidPriceTableIndex.xml.
            string sonthdir = bidPriceTableIndexFileName + "\\BidPriceTableIndex.xml";
            if (!File.Exists(sonthdir))
            {
                // After the modal error and the log entry, Environment.Exit ends the whole process
                // with exit code 0 rather than only closing this form.
                FrmErrorMessage.ShowFileLoseErrorModal("BP001");
                resStr = "初始化报价表失败：" + sonthdir + "文件未找到";
                LogHelper.WriteLog(resStr);
                Environment.Exit(0);
                return false;
            }
            // The list is read from the 'BidPriceTableInfoList' root. A null or empty result is
            // handled like a damaged file and also ends the process.
            List<BidPriceTableItemInfo> bidPriceTableItemInfos = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(sonthdir, "BidPriceTableInfoList");

            if (bidPriceTableItemInfos == null || bidPriceTableItemInfos.Count == 0)
            {
                FrmErrorMessage.ShowDataNotCreateErrorModal("BP002");
                resStr = "初始化报价表失败：" + sonthdir + "文件中数据有误";
                LogHelper.WriteLog(resStr);
                Environment.Exit(0);
                return false;
            }
            LogHelper.WriteLog("BidPriceTableIndex.xml列表数量：" + bidPriceTableItemInfos.Count);

            // The loop returns on the first item it accepts. In pack mode that is the first item
            // whose PackId equals strPackId; otherwise it is simply the first item of the list. If
            // no pack matches, the loop ends and the method returns false with the 'not found'
            // message.
            foreach (BidPriceTableItemInfo item in bidPriceTableItemInfos)
            {
                if (isPack)//如果是分包标，则选取项目报价中对应的报价表
                {
                    if (item.PackId == strPackId)
                    {
                        // Before the item becomes Consts.bidPriceTableItemInfo, its sub-item with
                        // table type '21' is dropped. Find returns the first match, so at most one
                        // entry is removed per call.
                        if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                        {
                            //删除子科目下的全局税金报价表
                            BidPriceTableItemInfo globalTax =
                                item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                            if (globalTax != null)
                                item.SubjectSubItem.Remove(globalTax);
                        }

                        // The chosen item becomes the shared table info that InitIBase,
                        // SetPriceType and SetBidPriceFileItemFileInfo read later. In pack mode
                        // its display name always comes from the language helper, with the
                        // built-in title passed as the default.
                        Consts.bidPriceTableItemInfo = item;
                        Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                        // CopyBidPriceFile copies this table's files from PriceFileBidPath to
                        // PriceFilePath. A failed copy ends the process here too.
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
                    // This is the same '21' removal as in the pack branch, applied to the first
                    // item of the list.
                    if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                    {
                        //删除子科目下的全局税金报价表
                        BidPriceTableItemInfo globalTax =
                            item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                        if (globalTax != null)
                            item.SubjectSubItem.Remove(globalTax);
                    }

                    Consts.bidPriceTableItemInfo = item;
                    // Outside pack mode the language helper is asked only when it reports language
                    // support; otherwise the fixed title stays.
                    Consts.bidPriceTableItemInfo.Name = "开标一览表";//多语言   框架维护文件
                    //多语言
                    if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                    }
                   // A failed copy sets resStr, then ends the process.
                   if (!BidPriceModelHelper.CopyBidPriceFile(Consts.PriceFileBidPath, Consts.PriceFilePath, Consts.bidPriceTableItemInfo))
                    {
                        resStr = "初始化报价表失败：拷贝文件时出错，请尝试重新制作";
                        Environment.Exit(0);
                        return false;
                    }
                    return true;
                }
            }
            resStr = "初始化报价表失败：未找到对应报价表信息";
            return false;
        }

        /// <summary>
        /// Returns true when a handler was chosen and stored in bidPriceBase. resMsg is set only
        /// when an exception occurs.
        /// </summary>
        private bool InitIBase(ref string resMsg)
        {
            try
            {
                // bidPriceBase is cleared first, so a failure anywhere below leaves it null and
                // the final null check returns false.
                bidPriceBase = null;
                if (Consts.bidPriceTableItemInfo == null)
                {
                    return false;
                }

                // SetPriceType can switch PriceTableType to '01_1', so it must run before the
                // handlers are filtered by BidTableType below.
                if (!SetPriceType())
                {
                    LogHelper.WriteLog("SetPriceType:设置报价项类别失败");
                    return false;
                }

                List<IBidPrice> bidPricelistPlugin
                    = new List<IBidPrice>();
                // Every non-abstract type in this assembly that implements an interface named like
                // IBidPrice is created through its parameterless constructor, including handlers
                // that will not match. Matching is by interface name, not by type identity. A type
                // without such a constructor throws, and the catch then returns false.
                var assembly = Assembly.GetExecutingAssembly();
                var types = assembly.GetTypes();
                foreach (var item in types.Where(item => !item.IsAbstract))
                {
                    bidPricelistPlugin.AddRange(item.GetInterfaces()
                        .Where(inter => inter.Name == typeof(IBidPrice).Name)
                        .Select(inter => (IBidPrice)Activator.CreateInstance(item)));
                }
                string resstr = "";
                // A handler is kept when its BidTableType equals the table's PriceTableType. With
                // one match it is used directly. With several, type '02' picks by CalPriceMethod
                // and any other type takes the first one found.
                List<IBidPrice> ibp = bidPricelistPlugin.FindAll(c => c.BidTableType == Consts.bidPriceTableItemInfo.PriceTableType);
                if (ibp != null && ibp.Count > 0)
                {
                    if (ibp.Count == 1)
                    {
                        bidPriceBase = ibp[0];
                    }
                    else if (ibp.Count > 1)
                    {
                        // For '02', the handler whose CalPriceMethodType equals CalPriceMethod
                        // wins. If none matches and CalPriceMethod is empty or '00', the '00'
                        // handler is the fallback. Example: CalPriceMethod '' finds no exact
                        // match, so the '00' handler is taken; a value such as '03' with no match
                        // leaves bidPriceBase null.
                        if (Consts.bidPriceTableItemInfo.PriceTableType == "02")
                        {
                            //合价类型，可选择了采购预算标和计算标
                            bidPriceBase =
                                ibp.Find(
                                    c => c.CalPriceMethodType == Consts.bidPriceTableItemInfo.CalPriceMethod);
                            resstr = string.Format("报价类型：{0} 合价计算类型：{1}",
                                Consts.bidPriceTableItemInfo.PriceTableType,
                                Consts.bidPriceTableItemInfo.CalPriceMethod);
                            if (bidPriceBase == null && (string.IsNullOrEmpty(Consts.bidPriceTableItemInfo.CalPriceMethod) || Consts.bidPriceTableItemInfo.CalPriceMethod == "00"))
                            {
                                bidPriceBase =
                                    ibp.Find(c => c.CalPriceMethodType == "00");
                                resstr = string.Format("报价类型：{0} 合价计算类型：{1}",
                                    Consts.bidPriceTableItemInfo.PriceTableType,
                                    Consts.bidPriceTableItemInfo.CalPriceMethod);
                            }
                        }
                        else
                        {
                            bidPriceBase =
                                ibp[0];
                        }
                    }
                }
                // resstr only gets content in the '02' branch, so for other types the log shows
                // the raw PriceTableType instead.
                if (bidPriceBase == null)
                {
                    if (string.IsNullOrEmpty(resstr))
                    {
                        resstr = Consts.bidPriceTableItemInfo.PriceTableType;
                    }
                    LogHelper.WriteLog("未获取到对应报价业务处理类:" + resstr);
                }
                else
                {
                    // When there is no CA file and the setting is off, the handler is told not to
                    // generate a PDF. SaveData and the compose error path switch their wording for
                    // that same case.
                    if (isNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                    {
                        bidPriceBase.IsGeneratePDF = false;
                    }
                }
            }
            catch (Exception ex)
            {
                resMsg = ex.ToString();
                LogHelper.WriteLog("获取报价处理类异常:" + ex.Message, ex);
                return false;
            }
            return bidPriceBase != null;
        }

        //初始化单项报价表数据
        private bool SetPriceType()
        {
            // The file named by PriceItemXmlFileName under BidEditPath decides single-item pricing
            // on its own. The type is forced to '01_1' even when the base XML below is absent, and
            // in that case the method still returns true.
            string priceItemXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            if (File.Exists(priceItemXmlPath))
            {
                //根据"\\EBP\\PriceItem.xml"【证明该序列化文件存在 】 判断是否需要初始化单项报价表
                Consts.bidPriceTableItemInfo.PriceTableType = "01_1";
                try
                {
                    // The base XML is read, every OtherItems value made only of whitespace is
                    // replaced by an empty string, and the file is written back. For example '   '
                    // becomes '', while ' 12 ' keeps its spaces, because Trim is used only for the
                    // all-blank test.
                    string targetpath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceTableItemInfo.PriceTableBaseFileName + ".xml");
                    if (File.Exists(targetpath))
                    {
                        bidPriceList bidPriceListitem = XmlSerializerHelper.DeserializerFromFile<bidPriceList>(targetpath, "bidPriceList");
                        if (bidPriceListitem != null && bidPriceListitem.BidPrice != null && bidPriceListitem.BidPrice.OtherItems != null)
                        {
                            bidPriceListitem.BidPrice.OtherItems.ForEach(
                                c => c.Value = c.Value.Trim().Equals(String.Empty) ? String.Empty : c.Value);
                        }
                        // Any exception while reading or writing this file is logged and returns
                        // false, which makes InitIBase fail.
                        XmlSerializerHelper.SerializerToFile(bidPriceListitem, "bidPriceList", targetpath);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("初始化单项报价表时出错", ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 限制价显示初始化
        /// </summary>
        private void LimitPriceInit()
        {
            try
            {
                //判断数据是否有值 再显示顶部数据效果
                if (!string.IsNullOrEmpty(Consts.limitPrice))
                {
                    //将字符串转为Double型数据，方便数值类的转换
                    double limitPrice;
                    // TryParse leaves 0 on failure, so unparsable text acts like a zero limit. In
                    // that case pnlBidFormatTitle is not touched and keeps its current visibility,
                    // which the designer sets to hidden.
                    double.TryParse(Consts.limitPrice, out limitPrice);
                    if (limitPrice != 0d)
                    {
                        pnlBidFormatTitle.Visible = true;
                        //定义单位数据格式  元、万元
                        //元 = 01  万元=02
                        string priceUnitConvert = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetPriceUnit();
                        string showLimitPrice = string.Empty;
                        if (!string.IsNullOrEmpty(priceUnitConvert) && priceUnitConvert == "01")
                        {
                            double showLimitPrice1 = limitPrice;
                            showLimitPrice = (decimal)showLimitPrice1 + "元";
                        }
                        else
                        {
                            double limitPrice1 = limitPrice / 10000;
                            showLimitPrice = (decimal)limitPrice1 + "万元";
                        }

                        //分包项目显示 
                        if (!string.IsNullOrEmpty(Consts.PackCode))//分包
                        {
                            lblLimitPriceExplain.Text = "该标段的最高限价为：";
                            lblLimitPrice.Text = showLimitPrice;
                        }
                        else//公开招标
                        {
                            lblLimitPriceExplain.Text = "该项目的最高限价为：";
                            lblLimitPrice.Text = showLimitPrice;
                        }
                    }
                }
                else
                {
                    //设置为不显示
                    pnlBidFormatTitle.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception hides the header rather than leaving it partly set.
                pnlBidFormatTitle.Visible = false;
                LogHelper.WriteLog("异常：" + ex);
            }
        }

        /// <summary>
        /// 优化：展示报价form
        /// </summary>
        private void ShowPriceForm()
        {
            try
            {
                // The handler's form has to stop being top-level before it can sit inside pnlMain,
                // because WinForms rejects a top-level form as a child control. Errors here are
                // only logged.
                bidPriceBase.ShowForm.TopLevel = false;
                bidPriceBase.ShowForm.FormBorderStyle = FormBorderStyle.None;
                bidPriceBase.ShowForm.Visible = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("展示报价表异常：" + ex);
            }
        }

        /// <summary>
        /// 显示内置表格控件
        /// </summary>
        private void ShowDetail()
        {
            //添加之前先删除，防止没清理
            if (bidPriceBase.ShowForm.TopLevel)
            {
                // If the form is not already in pnlMain, any child with the same Name is removed
                // first, so an old copy does not stay next to the new one. The add itself goes
                // through ControlInvoke on pnlMain.
                bidPriceBase.ShowForm.TopLevel = false;
            }
            if (!pnlMain.Controls.Contains(bidPriceBase.ShowForm))
            {
                for (int i = 0; i < pnlMain.Controls.Count; i++)
                {
                    if (pnlMain.Controls[i].Name.Equals(bidPriceBase.ShowForm.Name))
                    {
                        pnlMain.Controls.Remove(pnlMain.Controls[i]);
                    }
                }
                BaseCommonHelper.ControlInvoke(pnlMain, () =>
                    pnlMain.Controls.Add(bidPriceBase.ShowForm));
            }
            // Parent and Dock.Fill make the table fill the panel, and pnlOutOpen, the 'open
            // externally' notice, is hidden.
            bidPriceBase.ShowForm.FormBorderStyle = FormBorderStyle.None;
            bidPriceBase.ShowForm.Parent = pnlMain;
            bidPriceBase.ShowForm.Dock = DockStyle.Fill;

            //重置打开原始文件的状态
            pnlOutOpen.Visible = false;
        }

        /// <summary>
        /// 保存word/pdf文件
        /// </summary>
        private bool SaveDocToPdf()
        {
            // Returns true when the PDF is current. If the handler reports no change and the PDF
            // already exists under PriceFilePath, nothing is regenerated or broadcast and the
            // result is true at once.
            bool isSaveSuccess = false;
            try
            {
                //合成PDF保存路径
                var pdfPath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt);

                // LoseFocus is called before isChangeData is read, the same order the compose and
                // save paths use.
                bidPriceBase.LoseFocus();
                if (bidPriceBase.isChangeData || !File.Exists(pdfPath))
                {
                    //保存数据中
                    try
                    {
                        // On success the order is: evaluation factor index, IsFillSuccess,
                        // encryption file list, price broadcast, then 'success' to tans. A handler
                        // that returns false leaves the result false without resetting anything.
                        // An exception resets the files through RePriceProp.
                        isSaveSuccess = bidPriceBase.SaveData();
                        if (isSaveSuccess)
                        {
                            //创建报价函对应的技术参数和采购需求节点的index文件
                            AutoCreateItemEvaluationFactorList();

                            Consts.bidPriceFileItem.IsFillSuccess = true;
                            SetBidPriceFileItemFileInfo(pdfPath);

                            //通知同步信息，保证一次都修改了价格
                            SendValueChangeMsg();
                            tans?.Invoke("success");
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("合成PDF异常：" + ex);
                        FrmMessage.ShowModal("合成PDF失败：" + ex);
                        tans?.Invoke("failed");
                        RePriceProp();
                        isSaveSuccess = false;
                    }
                }
                else
                {
                    isSaveSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PDF文件保存异常：", ex);
                FrmMessage.ShowModal("PDF文件保存异常：" + ex.Message);
                tans?.Invoke("failed");
                RePriceProp();
                isSaveSuccess = false;
            }
            return isSaveSuccess;
        }

        /// <summary>
        /// 发一个广播，告诉大家报价发生变化了
        /// </summary>
        private void SendValueChangeMsg()
        {
            // Nothing is sent when the tree walk found no flagged leaves. For a second-round price
            // the list is always empty, because InitData skips the walk.
            if (priceSyncFileItems == null || priceSyncFileItems.Count < 1)
            {
                LogHelper.WriteLog("无报价函节点，无需价格同步");
                return;
            }

            // The defaults '0' and '零' are sent when BidPrice.xml is missing or has no items.
            var pricestr = "0";
            var priceDX = "零";
            var unitValue = "";
            var bidBounevalue = "";
            var isHaveBoune = false;

            var bidBouneCode = "";

            // The file is read from PriceFilePath. Each BidPriceItems entry overwrites the values,
            // so the last entry with a PriceItem decides what is sent.
            string bidPriceStr = Path.Combine(Consts.PriceFilePath, "BidPrice.xml");
            if (File.Exists(bidPriceStr))
            {
                var infolist = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(bidPriceStr);
                if (infolist != null && infolist.BidPriceItems != null)
                {
                    foreach (var item in infolist.BidPriceItems)
                    {
                        if (item.PriceItem != null)
                        {
                            pricestr = item.PriceItem.Value;
                            // Type '00' keeps up to six decimals and other types two. A zero or
                            // unparsable value formats as an empty string, because the patterns
                            // have no required digit. Example: '12345.678' gives '12345.68' for a
                            // type other than '00'.
                            if (item.PriceItem.PriceType == "00")
                            {
                                double.TryParse(item.PriceItem.Value, out var result);
                                pricestr = result.ToString(".######");
                            }
                            else
                            {
                                double.TryParse(item.PriceItem.Value, out var result);
                                pricestr = result.ToString(".##");

                                // When the unit setting is on and the unit starts with 万元, the
                                // amount is divided by 10000 and kept to six decimals, so
                                // '12345.678' becomes '1.234568'.
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager()
                                    .GetIsSynchrodataChangePriceByUnit())
                                {
                                    if (item.PriceItem.Unit != null
                                    && item.PriceItem.Unit.Value != null
                                    && item.PriceItem.Unit.Value.ToString().StartsWith("万元"))
                                    {
                                        double.TryParse(item.PriceItem.Value, out var result1);
                                        pricestr = (result1 / 10000).ToString(".######");
                                    }
                                }
                            }

                            // Only type '01' gets the GetCapitalStr text, which is built from the
                            // raw Value; every other type sends an empty string.
                            if (item.PriceItem.PriceType == "01")
                            {
                                priceDX = ItemBase.GetCapitalStr(item.PriceItem.Value, false);
                            }
                            else
                            {
                                priceDX = "";
                            }


                            // The unit is appended to bidPrice only when this setting is on;
                            // otherwise unitValue stays empty.
                            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager()
                                .GetIsSynchrodataAppendUnit())
                            {
                                unitValue = item.PriceItem.Unit;
                            }
                        }

                        // A PriceItems entry with Code 'bidBound' supplies bidBounevalue and adds
                        // the bidBound field to the message.
                        foreach (var item1 in item.PriceItems)
                        {
                            if (item1.Code == "bidBound")
                            {
                                bidBounevalue = item1.Value;
                                isHaveBoune = true;
                            }
                        }
                    }
                }
            }
            //报价函子节点遍历
            priceSyncFileItems.ForEach(c =>
            {
                // Each collected leaf gets its own message with the same values, and the leaf
                // itself is passed as ObjectData.
                ReceiveMessage?.Invoke(CreatePriceBroadcaseMsg(c, isHaveBoune, pricestr, bidBounevalue, unitValue,
                    priceDX));
            });
        }

        /// <summary>
        /// 获取报价函及报价清单节点，存入集合
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        private void GetBidOpeningPriceListInfo(BidFileIndexItem bidFileIndexItem)
        {
            // The recursion descends through BidFileIndexItemList and tests only nodes without
            // children, so a flagged parent is never added. Example: in root > chapter > letter,
            // only the letter can be added, and only if it is flagged.
            if (bidFileIndexItem.BidFileIndexItemList != null && bidFileIndexItem.BidFileIndexItemList.Count > 0)
            {
                bidFileIndexItem.BidFileIndexItemList.ForEach(c => GetBidOpeningPriceListInfo(c));
            }
            else
            {
                if (bidFileIndexItem.IsBidOpeningPriceListAndOfferLetter)
                {
                    priceSyncFileItems.Add(bidFileIndexItem);
                }
            }
        }

        /// <summary>
        /// 构建广播消息对象
        /// </summary>
        /// <param name="c"></param>
        /// <param name="isHaveBoune"></param>
        /// <param name="price"></param>
        /// <param name="bidBounevalue"></param>
        /// <param name="unitValue"></param>
        /// <param name="priceDX"></param>
        /// <returns></returns>
        private BroadcastMsg CreatePriceBroadcaseMsg(BidFileIndexItem c, bool isHaveBoune, string price, string bidBounevalue, string unitValue, string priceDX)
        {
            // Data is JSON built by joining strings, and only the BidEditPath backslashes are
            // doubled, so a path such as X\EBP appears as X\\EBP in the text. bidPrice joins price
            // and unit, so '150' and '万元' give '150万元'. bidPrice_DX and bidPriceDX carry the same
            // text.
            var msg = new BroadcastMsg();
            msg.Action = ActionTypeEnum.SaveData;
            msg.SenderName = Consts.bidPriceFileItem.Name;
            if (isHaveBoune)
            {
                // The bidBound field appears only in this branch, when a 'bidBound' entry was
                // found.
                msg.Data = "{\"Price\":\"" + price + "\",\"bidBound\":\"" + bidBounevalue + "\",\"bidPrice\":\"" + price + unitValue + "\",\"bidPrice_DX\":\"" + priceDX + "\",\"bidPriceDX\":\"" + priceDX + "\",\"bidEditPath\":\"" + Consts.BidEditPath.Replace(@"\", @"\\") + "\"}";
            }
            else
            {
                msg.Data = "{\"Price\":\"" + price + "\",\"bidPrice\":\"" + price + unitValue + "\",\"bidPrice_DX\":\"" + priceDX + "\",\"bidPriceDX\":\"" + priceDX + "\",\"bidEditPath\":\"" + Consts.BidEditPath.Replace(@"\", @"\\") + "\"}";

            }
            msg.ObjectData = c;
            return msg;
        }

        /// <summary>
        /// 初始化pdf控件
        /// </summary>
        private void InitPdfControl()
        {
            // The PDF control depends on the mode. A signing control is used only for a
            // second-round price that is being signed and is not a new-style second price;
            // otherwise a preview control is used. When a control already exists, it is replaced
            // only if its type does not fit the mode.
            if (Consts.pdfPriceAttachment == null)
            {
                if (isSecondPrice && isSign && !isNewSecondPrice)//二次报价
                {
                    Consts.pdfPriceAttachment = new CtrlPDFSignature();
                    if (Consts.pdfPriceAttachment is CtrlPDFSignature control)
                    {
                        // Removing each handler before adding it keeps one subscription per event,
                        // even if this runs again on the same control. Without a CA file, the
                        // signing control is put into preview mode.
                        control.OnAddSignature -= Ctrl_OnAddSignature;
                        control.OnAddSignature += Ctrl_OnAddSignature;
                        control.OnDelSignature -= Ctrl_OnDelSignature;
                        control.OnDelSignature += Ctrl_OnDelSignature;
                        if (isNoCaTender)
                        {

                            control.SetPreview();//设置预览模式

                        }
                    }
                }
                else//首次报价
                {
                    Consts.pdfPriceAttachment = new CtrlPDFPreview();
                }
            }
            else
            {
                if (isSecondPrice && isSign && !isNewSecondPrice)//二次报价
                {
                    // The test is true when the existing control is not a CtrlPDFSignature. Only
                    // then is a new one created and wired, so an existing signing control keeps
                    // its handlers.
                    if (!(Consts.pdfPriceAttachment as CtrlPDFSignature != null))
                    {
                        Consts.pdfPriceAttachment = new CtrlPDFSignature();

                        if (Consts.pdfPriceAttachment is CtrlPDFSignature control)
                        {
                            control.OnAddSignature -= Ctrl_OnAddSignature;
                            control.OnAddSignature += Ctrl_OnAddSignature;
                            control.OnDelSignature -= Ctrl_OnDelSignature;
                            control.OnDelSignature += Ctrl_OnDelSignature;
                            if (isNoCaTender)
                            {

                                control.SetPreview();//设置预览模式

                            }
                        }
                    }
                }
                else//首次报价
                {
                    // The exact type is compared here, so a subclass of CtrlPDFPreview would also
                    // be replaced.
                    if (!(Consts.pdfPriceAttachment.GetType() == typeof(CtrlPDFPreview)))
                    {
                        Consts.pdfPriceAttachment = new CtrlPDFPreview();
                    }
                }
            }
        }

        /// <summary>
        /// 印章删除触发监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_OnDelSignature(object sender, ControlEventArgs e)
        {
            // Both seal handlers send the current seal count from the shared PDF control; they
            // differ only in the action.
            var priceDataObj = new Dictionary<string, object>();
            priceDataObj.Add("signCount", Consts.pdfPriceAttachment.GetSignatureCount());
            ReceiveMessage?.Invoke(new BroadcastMsg()
            {
                Action = ActionTypeEnum.LoadPriceDelSign,
                ObjectData = priceDataObj
            });
        }
        /// <summary>
        /// 印章添加触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_OnAddSignature(object sender, ControlEventArgs e)
        {
            // This sends the same count payload as the delete handler, tagged LoadPriceSign.
            var priceDataObj = new Dictionary<string, object>();
            priceDataObj.Add("signCount", Consts.pdfPriceAttachment.GetSignatureCount());
            ReceiveMessage?.Invoke(new BroadcastMsg()
            {
                Action = ActionTypeEnum.LoadPriceSign,
                ObjectData = priceDataObj
            });
        }

        /// <summary>
        /// 展示界面，并更新数据到对应文件上
        /// </summary>
        /// <returns></returns>
        private void ShowPdfui(BidFileIndexItem item, bool isPnlExShow = false)
        {
            // Runs on the UI thread. It hides the table, adds the shared PDF control to pnlMain
            // only once, loads the file named by the item from PriceFilePath and fills the panel.
            // The LoadControl broadcast carries 'ShowBindBtn', unlike the empty Data that
            // LoadControl and lblEdit_Click send, and only when the price item's Editor is an
            // IPluginInterfaceBase.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                SetpnlMainControlsVisible(false);
                panelEx1.Visible = isPnlExShow;
                panelEx1.Dock = DockStyle.Top;
                if (!pnlMain.Controls.Contains(Consts.pdfPriceAttachment))
                    pnlMain.Controls.Add((Control)Consts.pdfPriceAttachment);
                var str = Path.Combine(Consts.PriceFilePath, item.FileNameWithExt);
                Consts.pdfPriceAttachment.Visible = true;

                Consts.pdfPriceAttachment.LoadPDFFile(str);
                Consts.pdfPriceAttachment.Dock = DockStyle.Fill;
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);

                if (Consts.bidPriceFileItem.Editor != null && Consts.bidPriceFileItem.Editor is WELRITEC.EditorPlugins.IPluginInterfaceBase)
                {
                    ReceiveMessage?.Invoke(new BroadcastMsg()
                    {
                        Action = ActionTypeEnum.LoadControl,
                        Data = "ShowBindBtn",//用于区分是否需要显示合成预览
                        ObjectData = Consts.bidPriceFileItem
                    });
                }
            });
        }

        /// <summary>
        /// 给BidPriceFileItem对象赋PDF值
        /// </summary>
        /// <param name="pdfFilePath"></param>
        private void SetBidPriceFileItemFileInfo(string pdfFilePath)
        {
            // The list is rebuilt on each call and always starts with BidPrice.xml. Types '01' and
            // '01_1' stop there. Other types add the detail index and the tables it lists, or
            // MulPriceGridXMLFileName when the index file is absent.
            Consts.bidPriceFileItem.PdfFileName = Path.GetFileName(pdfFilePath);
            Consts.bidPriceFileItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
            Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
            {
                EncryptFileName = "BidPrice.xml",
                EncryptFileType = "system"
            });
            if (Consts.bidPriceTableItemInfo != null && Consts.bidPriceTableItemInfo.PriceTableType != "01" && Consts.bidPriceTableItemInfo.PriceTableType != "01_1")
            {
                string detailindexfile = Path.Combine(Consts.BidEditPath, "BidPriceTableDetailIndex.xml");
                if (File.Exists(detailindexfile))
                {
                    Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                    {
                        EncryptFileName = "BidPriceTableDetailIndex.xml",
                        EncryptFileType = "system"
                    });

                    // For each table, its detail and total files are added, then each sub-table's
                    // detail file. Sub-table totals are added only outside type '02' and only when
                    // IsHaveTotalXml is set. Example: one type '02' table with two sub-tables
                    // gives BidPrice.xml, the index, two table files and two sub-table files, six
                    // entries.
                    List<BidPriceTable> bptlist = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(detailindexfile, "BidPriceTableInfoList");
                    foreach (var bpt in bptlist)
                    {
                        Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                        {
                            EncryptFileName = bpt.DetailFileName,
                            EncryptFileType = "BidPriceSystemAttachment"
                        });

                        Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                        {
                            EncryptFileName = bpt.TotalFileName,
                            EncryptFileType = "BidPriceSystemAttachment"
                        });

                        if (bpt.SubjectPriceTableType == "02")
                        {
                            foreach (var sbpt in bpt.SubBidPriceTableList)
                            {
                                Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                                {
                                    EncryptFileName = sbpt.DetailFileName,
                                    EncryptFileType = "BidPriceSystemAttachment"
                                });
                            }
                        }
                        else
                        {
                            foreach (var sbpt in bpt.SubBidPriceTableList)
                            {
                                Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                                {
                                    EncryptFileName = sbpt.DetailFileName,
                                    EncryptFileType = "BidPriceSystemAttachment"
                                });
                                if (sbpt.IsHaveTotalXml)
                                {
                                    Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                                    {
                                        EncryptFileName = sbpt.TotalFileName,
                                        EncryptFileType = "BidPriceSystemAttachment"
                                    });
                                }
                            }
                        }
                    }
                }
                else
                {
                    Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                    {
                        EncryptFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName,
                        EncryptFileType = "BidPriceSystemAttachment"
                    });
                }
            }
        }

        /// <summary>
        /// 发送指令用来修改价格
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
            // TranslatePriceItems applies the code-to-value dictionary to the handler on the UI
            // thread, then sends the price out again. A payload of any other type is ignored.
            if (msg.Action.Equals(ActionTypeEnum.TranslatePriceItems))
            {
                Dictionary<string, string> dic = msg.ObjectData as Dictionary<string, string>;
                if (dic != null)
                {
                    BaseCommonHelper.ControlInvoke(this, () => bidPriceBase.SetCodeDataValue(dic));
                    SendValueChangeMsg();
                }
            }
            //显示合成的二次报价函
            else if (msg.Action.Equals(ActionTypeEnum.EditMulRoundPrice))
            {
                try
                {
                    // The new price must pass IsExceedBidPrice and, when 'prevbidprice' is given,
                    // IsCheckSecondPrice. If either returns true, the message is shown and
                    // composing stops. TryParse yields 0 for text that is not a number.
                    var secondBidPrice = msg.ObjectData as Dictionary<string, object>;
                    if (secondBidPrice != null && secondBidPrice.ContainsKey("bidprice") && !string.IsNullOrEmpty(secondBidPrice["bidprice"].ToString()))
                    {
                        double.TryParse(secondBidPrice["bidprice"].ToString(), out double valuePrice);
                        if (bidPriceBase.IsExceedBidPrice(valuePrice))
                        {
                            FrmMessage.ShowModal("投标报价大于初始报价，请重新修改报价信息！");
                            return;
                        }
                    }
                    if (secondBidPrice != null && secondBidPrice.ContainsKey("prevbidprice") && !string.IsNullOrEmpty(secondBidPrice["prevbidprice"].ToString()))
                    {
                        double.TryParse(secondBidPrice["prevbidprice"].ToString(), out double prevPrice);
                        if (bidPriceBase.IsCheckSecondPrice(prevPrice))
                        {
                            FrmMessage.ShowModal("投标报价不能高于上次报价，请重新修改报价信息！");
                            return;
                        }
                    }
                    // The flag tells lblComposeFile_Click to add a seal after composing. The
                    // message is passed as sender so the click handler can read signType,
                    // accessToken and scanUserInfo from it. The flag is cleared here, and the
                    // click handler clears it too after a successful save.
                    isSignAfterCompossing = true;
                    lblComposeFile_Click(msg, null);
                    isSignAfterCompossing = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("打开打开多轮报价PDF失败", ex);
                }
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="editBufferPath"></param>
        /// <param name="docStru"></param>
        /// <param name="dic"></param>
        /// <param name="transferMessage"></param>
        /// <param name="bidFileItemListObj"></param>
        /// <returns></returns>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            // erroeMsg starts with the 'missing price type' text, which is what is shown when
            // PriceTableType is absent.
            string erroeMsg = "缺少报价类型";
            isInitSuccess = false;

            try
            {
                // Removing the callback before combining it keeps tans from calling the same
                // callback twice when InitData runs more than once.
                tans = (TransferMessageHandle)Delegate.Remove(tans, transferMessage);
                tans = (TransferMessageHandle)Delegate.Combine(tans, transferMessage);

                if (dic.ContainsKey("PriceTableType"))
                {
                    // wheelNumber '2' gives '第 2 轮'; a missing or empty value clears it.
                    if (dic.ContainsKey("wheelNumber") && !string.IsNullOrEmpty(dic["wheelNumber"]))
                    {
                        Consts.wheelNumber = "第 " + dic["wheelNumber"] + " 轮";
                    }
                    else
                    {
                        Consts.wheelNumber = string.Empty;
                    }

                    // OrganizationName is required; without it the init fails with a message and
                    // 'failed' is sent.
                    if (!dic.ContainsKey("OrganizationName"))
                    {
                        erroeMsg = "缺少公司名称";
                        LogHelper.WriteLog(erroeMsg);
                        FrmMessage.ShowModal(erroeMsg);
                        tans?.Invoke("failed");
                        return isInitSuccess;
                    }

                    // These flags are set only when their keys are present, and otherwise keep
                    // their values. '01' means true for newSecondPrice, IsBigPrevBidPrice and
                    // IsSign; 'true' in any case means true for ISNoCaTender and isShowProportion.
                    if (dic.ContainsKey("newSecondPrice"))
                    {
                        isNewSecondPrice = dic["newSecondPrice"].Equals("01");
                    }

                    if (dic.ContainsKey("IsBigPrevBidPrice")){
                        isRestrictionSecondPrice = dic["IsBigPrevBidPrice"].Equals("01");
                    }

                    // PrevBidPrice feeds RestrictionPriceValue, the ceiling that SaveData and
                    // lblComposeFile_Click check when isRestrictionSecondPrice is on. Unparsable
                    // text leaves 0.
                    if (dic.ContainsKey("PrevBidPrice"))
                    {
                        double.TryParse(dic["PrevBidPrice"].ToString(), out RestrictionPriceValue);
                    }

                    // The mere presence of IsSign marks a second-round price, whatever its value.
                    // No other line in this form sets isSecondPrice back to false.
                    if (dic.ContainsKey("IsSign"))
                    {
                        isSign = dic["IsSign"].Equals("01");
                        isSecondPrice = true;
                    }

                    if (dic.ContainsKey("ISNoCaTender"))
                    {
                        isNoCaTender = dic["ISNoCaTender"].ToLower().Equals("true");
                    }

                    //是否展示报价比例组建
                    if (dic.ContainsKey("isShowProportion"))
                    {
                        isShowProportion = dic["isShowProportion"].ToLower().Equals("true");
                    }
                    Consts.OrganizationName = dic["OrganizationName"];
                    // bool.Parse throws for a missing key or a value other than true or false in
                    // any case, and that ends in the catch below.
                    Consts.IsHasBill = bool.Parse(dic["IsHasBill"]);
                    Consts.BidEditPath = editBufferPath;
                    //设置投标文件的根路径
                    //若通过editBufferPath.Remove(editBufferPath.LastIndexOf(@"\EBP")来取，
                    //当二次报价或其他情况 editBufferPath包含两个EBP时，取的路径为父文件夹，
                    //故优先通过dic["BidPath"]来取根路径
                    if (dic.ContainsKey("BidPath"))
                    {
                        // The markers are compared without regard to case, and the last occurrence
                        // is cut off. If BidPath is absent and neither marker is found,
                        // BidEditDirectory keeps its previous value.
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

                    //初始化报价项列表
                    priceSyncFileItems = new List<BidFileIndexItem>();
                    //非二次报价时遍历投标文件树
                    if (!isSecondPrice)
                    {
                        // bidFileItemListObj must be a List<BidFileIndexItem> here; null or
                        // another type throws and is caught below. The last item with
                        // IsRootContainPrice becomes bidFileIndexItem, whose file RePriceProp
                        // later deletes.
                        var bidFileItemList = (List<BidFileIndexItem>)bidFileItemListObj;
                        foreach (var item in bidFileItemList)
                        {
                            GetBidOpeningPriceListInfo(item);
                            if (item.IsRootContainPrice)
                                bidFileIndexItem = item;
                        }
                    }

                    //开标一览表赋值
                    Consts.bidPriceFileItem = docStru;
                    // OperType becomes '03', and a missing FileId gets a new GUID without dashes.
                    // AutoCreateItemEvaluationFactorList uses that id in its file name.
                    Consts.bidPriceFileItem.OperType = "03";
                    Consts.bidPriceFileItem.FileId = Consts.bidPriceFileItem.FileId ?? Guid.NewGuid().ToString("N");
                    // A second-round price that is not being signed stops here with success and no
                    // handler; FrmPrice_Load then only shows the existing PDF.
                    if (isSecondPrice && !isSign)
                    {
                        isInitSuccess = true;
                        return true;
                    }


                    //初始化
                    if (InitPriceTable(editBufferPath, dic, ref erroeMsg))
                    {
                        LogHelper.WriteLog("初始化报价表成功,开始加载报价业务处理类");
                        //加载报价处理
                        if (!InitIBase(ref erroeMsg))
                        {
                            erroeMsg = "加载报价业务处理类失败";
                            LogHelper.WriteLog(erroeMsg);
                            FrmMessage.ShowModal(erroeMsg);
                            return isInitSuccess;
                        }

                        LogHelper.WriteLog("加载报价业务处理类成功,开始设置限价数据");
                        //显示顶部限制价
                        LimitPriceInit();
                        LogHelper.WriteLog("设置限价数据成功,报价模块加载完成");
                        isInitSuccess = true;
                        return true;
                    }

                    //进入报价失败,关闭该页面
                    tans?.Invoke("errorCloseWindows");
                    LogHelper.WriteLog(erroeMsg);
                    FrmMessage.ShowModal(erroeMsg);
                    tans?.Invoke("failed");
                }
                else
                {
                    LogHelper.WriteLog(erroeMsg);
                    FrmMessage.ShowModal(erroeMsg);
                    tans?.Invoke("failed");
                }
                return isInitSuccess;
            }
            catch (Exception ex)
            {
                // Any exception, including the bool.Parse and cast failures above, shows the full
                // exception text and sends 'failed'; isInitSuccess stays false.
                erroeMsg = "报价表初始化异常：" + ex;
                LogHelper.WriteLog("异常：" + ex);
                FrmMessage.ShowModal(erroeMsg);
                tans?.Invoke("failed");
                return isInitSuccess;
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <returns></returns>
        public string ShowRightToolBarItem()
        {
            // Adds no toolbar item; the empty string is returned unconditionally.
            return "";
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>如果数据正确则返回TRUE 否认为FALSE</returns>
        public bool SaveData()
        {
            try
            {
                // The checks run in order: something is filled, the required mul and total cells
                // are set, then the previous-round ceiling when the restriction is on. Each
                // failure returns false before any file is written.
                if (!IsFillData())
                {
                    FrmMessage.ShowModal("未填写报价项，请填写后合成");
                    return false;
                }
                if (!CheckMulAndTotalIsMust())
                {
                    return false;
                }
                //校验报价限制
                if (isRestrictionSecondPrice)
                {
                    if (bidPriceBase.IsCheckSecondPrice(RestrictionPriceValue))
                    {
                        FrmMessage.ShowModal("投标报价不能高于上次报价，请重新修改报价信息！");
                        return false;
                    }
                }

                // The loading text drops 'PDF' when no CA file is used and PDF generation is off
                // for that case. SavaPdfData reports through IsFillSuccess and tans, not through a
                // return value.
                FormBase.Common.LoadHelper.ShowMsg(msg =>
                {
                    msg.Message = "正在生成报价PDF文件，请稍等...";
                    if (isNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                    {
                        msg.Message = "正在生成报价文件，请稍等...";
                    }
                    SavaPdfData();
                });


                //发送数据修改消息
                if (Convert.ToBoolean(Consts.bidPriceFileItem.IsFillSuccess))
                {
                    SendValueChangeMsg();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成开标一览表数据失败：", ex);
                FrmMessage.ShowModal("生成开标一览表数据失败：" + ex);
                tans?.Invoke("failed");
                RePriceProp();
                return false;
            }

            return Convert.ToBoolean(Consts.bidPriceFileItem.IsFillSuccess);
        }

        /// <summary>
        /// 保存PDF文件
        /// </summary>
        private void SavaPdfData()
        {
            try
            {
                //判断是否是限价
                //判断数据是否有值 将需要创建数据
                double limitPrice;
                // A positive limit makes the handler copy its temporary total grid into the price
                // XML before saving. An empty or unparsable limit parses to 0 and skips that step.
                double.TryParse(Consts.limitPrice, out limitPrice);
                if (limitPrice > 0)
                {
                    bidPriceBase.CreateTempTotalGridXmlToPriceXml();
                }
                bidPriceBase.LoseFocus();
                if (bidPriceBase.SaveData())
                {
                    //转换后需要改变 IsHaveWaterMark
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    //转换后需要改变 IsHaveSignature
                    Consts.bidPriceFileItem.IsHaveSignature = "false";

                    // isChangedDoc records that the document changed, after the seal and watermark
                    // flags were reset for the newly written PDF.
                    Consts.isChangedDoc = true;
                    //判断金额是否超过配置数字，则弹出提示窗口
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder() && bidPriceBase.IsCheckTotalPrice())
                    {
                        BaseCommonHelper.ControlInvoke(this, () => IsShowAmountReminder());
                    }
                    //创建报价函对应的技术参数和采购需求节点的index文件
                    AutoCreateItemEvaluationFactorList();
                    SetBidPriceFileItemFileInfo(Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt));
                    Consts.bidPriceFileItem.IsFillSuccess = true;
                    tans?.Invoke("success");
                }
                else
                {
                    // A false from the handler marks the item unfilled and sends 'failed'. Neither
                    // this branch nor the catch below calls RePriceProp, so the files stay as they
                    // are.
                    Consts.bidPriceFileItem.IsFillSuccess = false;
                    tans?.Invoke("failed");
                }
            }
            catch (Exception ex)
            {
                var msg = "生成报价PDF文件异常：" + ex;
                LogHelper.WriteLog(msg);
                FrmMessage.ShowModal(msg);
                Consts.bidPriceFileItem.IsFillSuccess = false;
                tans?.Invoke("failed");
            }
        }

        /// <summary>
        /// 判断数据是否修改
        /// </summary>
        /// <returns></returns>
        public bool IsChangeData()
        {
            // Returns false when no handler was loaded, as for an unsigned second-round price.
            // Focus is moved onto the header controls before isChangeData is read.
            if (bidPriceBase != null)
            {
                lblComposeFile.Focus(); //重置失去焦点的时间
                panelEx1.Focus(); //重置失去焦点的时间

                return bidPriceBase.isChangeData;
            }

            return false;
        }

        /// <summary>
        /// 判断数据是否填写完整
        /// </summary>
        /// <returns></returns>
        public bool IsFillData()
        {
            // Delegates to the handler. SaveData and lblComposeFile_Click both stop when it
            // returns false.
            return bidPriceBase.IsFillData();
        }

        /// <summary>
        /// 打开额外的编辑窗体
        /// </summary>
        /// <returns></returns>
        public object ExtraEditForm()
        {
            return null;
        }

        /// <summary>
        /// 获取当前页码
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            // -1 means no page: either PdfEditorSign is not set or reading the page threw, which
            // is only logged.
            var pageNum = -1;
            try
            {
                if (Consts.PdfEditorSign != null)
                {
                    pageNum = Consts.PdfEditorSign.GetCurrPage();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：" + ex);
            }

            return pageNum;
        }

        /// <summary>
        /// 设置页码
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            // Returns true only when PdfEditorSign exists and SetCurrentPage did not throw.
            var retBool = false;
            try
            {
                if (Consts.PdfEditorSign != null)
                {
                    Consts.PdfEditorSign.SetCurrentPage(pageNum);
                    retBool = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：" + ex);
            }

            return retBool;
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        public void CloseDoc()
        {
            // A visible back label means the composed PDF is showing, so closing first returns to
            // the table through lblEdit_Click. Otherwise PdfEditorSign is closed on this form's UI
            // thread through Invoke.
            if (lblEdit.Visible)
            {
                lblEdit_Click(this, new EventArgs());
            }
            else
            {
                Invoke(new MethodInvoker(() =>
                {
                    Consts.PdfEditorSign?.ClosePDFFile();
                }));
            }
        }

        /// <summary>
        /// 是否取消保存
        /// </summary>
        /// <returns></returns>
        public bool CancelSaveData()
        {
            return true;
        }

        /// <summary>
        /// The callback passed in is not stored; messages leave through the ReceiveMessage event
        /// instead.
        /// </summary>
        public void SetReceiveMessageAction(Action<WELRITEC.EditorPlugins.BroadcastMsg> receiveMessage)
        {
        }

        /// <summary>
        /// 窗体加载，通知首页加载加密处理等
        /// </summary>
        /// <returns></returns>
        public bool LoadControl()
        {
            // Sends LoadControl with empty Data and the price item. FrmPrice_Shown calls this
            // after the form first appears.
            ReceiveMessage?.Invoke(new BroadcastMsg
            {
                Action = ActionTypeEnum.LoadControl,
                Data = "",//用于区分是否需要显示合成预览
                ObjectData = Consts.bidPriceFileItem
            });
            return true;
        }

        /// <summary>
        /// 判断金额是否超过配置数字，则弹出提示窗口
        /// </summary>
        private void IsShowAmountReminder()
        {
            // Reads BidPrice.xml under BidEditPath with the root 'bidPriceList', and checks only
            // the first BidPriceItems entry.
            string filePath = Consts.BidEditPath + @"\" + "BidPrice.xml";
            if (File.Exists(filePath))
            {
                BidPriceInfoList bl = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filePath, "bidPriceList");

                if (bl.BidPriceItems != null && bl.BidPriceItems.Count > 0 && bl.BidPriceItems[0].PriceItem != null)
                {
                    // The cases, in order: a ContentValue equal to the out-of-range text shows
                    // that text. A Value that parses to 0 or cannot be parsed shows 'current price
                    // is 0', and so do an empty Value and ContentValue together. Anything else
                    // opens the full reminder with value, unit, name and price type.
                    if (!string.IsNullOrEmpty(bl.BidPriceItems[0].PriceItem.Value) ||
                        !string.IsNullOrEmpty(bl.BidPriceItems[0].PriceItem.ContentValue))
                    {
                        if ("总报价超出最大范围(范围:0 - 10000亿 之间)".Equals(bl.BidPriceItems[0].PriceItem.ContentValue))
                        {
                            UCAmountReminder ucmsg = new UCAmountReminder("总报价超出最大范围(范围:0 - 10000亿 之间)!", "确认");
                            ucmsg.ShowDialog(this);
                        }
                        else
                        {
                            string value =
                            bl.BidPriceItems[0].PriceItem
                                .Value; //格式：请填大写：壹万伍仟贰佰叁拾肆元 (10012.34)
                            double xvalue;
                            double.TryParse(value, out xvalue);
                            if (xvalue == 0)
                            {
                                UCAmountReminder ucmsg_1 = new UCAmountReminder("当前报价为0", "确认");
                                ucmsg_1.ShowDialog(this);
                            }
                            else
                            {
                                //格式：元 或者万元
                                string xunit = bl.BidPriceItems[0].PriceItem.Unit;

                                //需求 默认判定为是人名币
                                bool isCNY;
                                // Without a CurrencyCode, the amount counts as CNY when the unit
                                // starts with 元 or 万元; with a code, the code must contain 'CNY'.
                                // Example: Value '10012.34', unit '元' and no code give isCNY true.
                                if (string.IsNullOrEmpty(bl.BidPriceItems[0].PriceItem.CurrencyCode))
                                {
                                    isCNY = xunit.StartsWith("元") || xunit.StartsWith("万元");
                                }
                                else
                                {
                                    isCNY = bl.BidPriceItems[0].PriceItem.CurrencyCode.ToString().Contains("CNY");
                                }
                                string xname = bl.BidPriceItems[0].PriceItem.Name;
                                //元，万元，出现该情况优化判断                     
                                UCAmountReminder uc = new UCAmountReminder(isCNY, value, xunit, xname, bl.BidPriceItems[0].PriceItem.PriceType);
                                uc.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        UCAmountReminder ucmsg = new UCAmountReminder("当前报价为0", "确认");
                        ucmsg.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// 修改对应合价的值
        /// </summary>
        /// <param name="totalPrice"></param>
        public void ModifyTotalPrice(string totalPrice)
        {
            // Passes the total straight to the handler, which must already be loaded.
            bidPriceBase.ModifyTotalPrice(totalPrice);
        }

        /// <summary>
        /// 判断mul和total必填项是否已填
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // The handler decides which cells are required. The callers show no message of their
            // own when this returns false.
            return bidPriceBase.CheckMulAndTotalIsMust();
        }

        /// <summary>
        /// 重置报价表属性
        /// </summary>
        public void RePriceProp()
        {
            try
            {
                LogHelper.WriteLog("报价表异常重置——Start");
                // bidFileIndexItem is set only outside second-round mode, so this deletion happens
                // only there.
                if (bidFileIndexItem != null)
                {
                    string filePath = Path.Combine(Consts.BidEditPath, (string)bidFileIndexItem.FileName);
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);//将原始文件重新删掉，保证后续打开报价再次从原始文件拷贝
                    }
                }
                //重置报价表的属性值
                Consts.bidPriceFileItem.IsFillSuccess = false;
                Consts.bidPriceFileItem.IsHaveSignature = "false";
                Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                Consts.bidPriceFileItem.PageCount = 0;
                Consts.bidPriceFileItem.PageNumInGenerateFile = 0;
                Consts.bidPriceFileItem.FileSize = 0;
                //删除PDF文件
                string pdfPath = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt);
                if (File.Exists(pdfPath))
                {
                    File.Delete(pdfPath);
                }
                LogHelper.WriteLog("报价表异常重置——End");
            }
            catch (Exception ex)
            {
                // A failure inside the reset is shown but not rethrown, so the caller's own
                // failure handling continues.
                FrmMessage.ShowModal("报价表异常重置失败！\r\n请关闭软件，尝试重新制作投标文件！");
                LogHelper.WriteLog("报价表异常重置失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 设置当前窗体的布局
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetpnlMainControlsVisible(bool isVisible)
        {
            // Each child's visibility goes through its own ControlInvoke on this form. This covers
            // both the PDF control and the handler's form when they are in the panel.
            foreach (Control item in pnlMain.Controls)
            {
                BaseCommonHelper.ControlInvoke(this, () =>
                {

                    item.Visible = isVisible;

                });
            }
        }

        /// <summary>
        /// 打开原始文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            //打开外部文件
            if (lblOpenFileOutsite.Tag == null) return;
            // The file opened is FileId plus FileExtName directly under BidEditPath; for id 'abc'
            // and '.pdf' that is X\EBP\abc.pdf. Process.Start receives the document path itself.
            var bidFileIndexItem = lblOpenFileOutsite.Tag as BidFileIndexItem;
            var filePath = Consts.BidEditPath + "\\" + bidFileIndexItem.FileId + bidFileIndexItem.FileExtName;
            Process.Start(filePath);
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the shared PDF control sized to the panel on every resize. Nothing happens
            // before the control exists.
            if (Consts.pdfPriceAttachment != null)
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
        }

        private void panelEx1_VisibleChanged(object sender, EventArgs e)
        {
            // pnlMain starts right below panelEx1 when the bar is visible and at the bar's top
            // when it is hidden. With the designer values, Y 41 plus height 40 gives 81, or 41
            // when hidden.
            pnlMain.Location = new Point(pnlMain.Location.X, panelEx1.Location.Y + (panelEx1.Visible ? panelEx1.Size.Height : 0));
        }

        private void lblEdit_Click(object sender, EventArgs e)
        {
            // The composed PDF is closed first. Then, through the main form, the table view
            // returns with the bar shown and the compose label replaces the back label.
            // LoadControl is sent with empty Data, unlike the 'ShowBindBtn' that ShowPdfui sends.
            if (Consts.pdfPriceAttachment != null)
            {
                Consts.pdfPriceAttachment.ClosePDFFile();
            }

            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                SetUiToPriceHtml(true);
                lblComposeFile.Visible = true;
                lblEdit.Visible = false;
                if (Consts.bidPriceFileItem.Editor != null && Consts.bidPriceFileItem.Editor is IPluginInterfaceBase)
                {
                    ReceiveMessage?.Invoke(new BroadcastMsg()
                    {
                        Action = ActionTypeEnum.LoadControl,
                        Data = "",//用于区分是否需要显示合成预览
                        ObjectData = Consts.bidPriceFileItem
                    });
                }
            });
        }

        /// <summary>
        /// 创建报价函对应的技术参数和采购需求节点的index文件
        /// 技术参数和采购需求肯定是在前序步骤已经编辑完成，执行本方法之前
        /// </summary>
        private void AutoCreateItemEvaluationFactorList()
        {
            // The result goes to EvaluationFactors plus FileId plus '.xml' under BidEditPath, for
            // example EvaluationFactorsabc.xml for id 'abc'.
            var filePath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + Consts.bidPriceFileItem.FileId + ".xml");
            try
            {
                //组合指标加载
                var anyScoreFactor = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).GetAllFinalPriceFactor();
                // Response items are generated only when exactly one final price factor exists;
                // with any other count the list is written unchanged. Each factor's RespItemsList
                // is replaced by the generated items whose EvalFactorId matches its Id or Code,
                // and is left alone when none match.
                if (anyScoreFactor != null && anyScoreFactor.Count == 1)
                {
                    var respItems = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).AutoAddPriceRespItem(anyScoreFactor, Consts.bidPriceFileItem.Name, Consts.bidPriceFileItem.FileId, Consts.bidPriceFileItem.FileName, 1);
                    foreach (var factor in anyScoreFactor)
                    {
                        var respItemInfos = respItems.FindAll(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);
                        if (respItemInfos != null && respItemInfos.Count > 0)
                        {
                            factor.RespItemsList.Clear();
                            factor.RespItemsList.AddRange(respItemInfos);
                        }
                    }
                }
                XmlSerializerHelper.SerializerToFile(anyScoreFactor, filePath);
            }
            catch (Exception e)
            {
                // Errors are only logged, so a failure here does not stop the save that called
                // this method.
                LogHelper.WriteLog(e.Message, e);
            }
        }


        private void lblComposeFile_Click(object sender, EventArgs e)
        {
            try
            {
                // 'processing' goes to tans before validation, and each validation failure is
                // followed by 'failed'. When SaveDocToPdf finds nothing to regenerate, no
                // 'success' is sent.
                tans?.Invoke("processing");
                bidPriceBase.LoseFocus();
                if (!IsFillData())
                {
                    FrmMessage.ShowModal("未填写报价项，请填写后合成");
                    tans?.Invoke("failed");
                    return;
                }
                if (!CheckMulAndTotalIsMust())
                {
                    tans?.Invoke("failed");
                    return;
                }
                //校验报价限制
                if (isRestrictionSecondPrice)
                {
                    if (bidPriceBase.IsCheckSecondPrice(RestrictionPriceValue))
                    {
                        FrmMessage.ShowModal("投标报价不能高于上次报价，请重新修改报价信息！");
                        tans?.Invoke("failed");
                        return;
                    }
                }
                // ShowMsg returns the lambda's bool here. A thrown save shows its message through
                // the main form, resets the files with RePriceProp and counts as false.
                var loadres = FormBase.Common.LoadHelper.ShowMsg((msg) =>
                {
                    bool res_1 = false;
                    try
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        res_1 = SaveDocToPdf();
                    }
                    catch (Exception ex)
                    {
                        var showMsg = "合成PDF文件异常：" + ex;
                        LogHelper.WriteLog(showMsg, ex);
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            FrmMessage.ShowModal(showMsg);
                        });
                        //重置报价表属性
                        RePriceProp();
                        res_1 = false;
                    }
                    return res_1;
                });
                // Only after a successful save is the PDF shown with the bar, the compose label
                // swapped for the back label, and the amount reminder checked.
                if (loadres)
                {
                    ShowPdfui(Consts.bidPriceFileItem, true);
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        lblComposeFile.Visible = false;
                        lblEdit.Visible = true;
                    });

                    //判断金额是否超过配置数字，则弹出提示窗口
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder() && bidPriceBase.IsCheckTotalPrice())
                    {
                        IsShowAmountReminder();
                    }
                    // Sealing runs only when SendMessage started this click, because only then is
                    // sender a BroadcastMsg. A direct click has the flag unset and skips it.
                    if (isSignAfterCompossing)
                    {
                        var dataObj = (sender as BroadcastMsg).ObjectData;
                        var priceDataObj = dataObj as Dictionary<string, object>;
                        if (priceDataObj != null)
                        {
                            if (priceDataObj != null && priceDataObj.ContainsKey("signType") && !string.IsNullOrEmpty(priceDataObj["signType"].ToString()))
                            {
                                ScanUserInfo scanUser = null;
                                if (priceDataObj.ContainsKey("scanUserInfo") && priceDataObj["scanUserInfo"] != null)
                                {
                                    scanUser = priceDataObj["scanUserInfo"] as ScanUserInfo;
                                }
                                bool isAdd = false;
                                // signType 'CA' or '00' seals by CA, '01' by QR code, and '02'
                                // with an accessToken through AddSealByOthers; other values add no
                                // seal. The control is used as a CtrlPDFSignature, which
                                // InitPdfControl creates for a second-round price that is being
                                // signed.
                                if (priceDataObj["signType"].Equals("CA") || priceDataObj["signType"].Equals("00"))
                                {
                                    BaseCommonHelper.ControlInvoke(this, () =>
                                    {
                                        isAdd = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByCA();
                                    });
                                }
                                else if (priceDataObj["signType"].Equals("01"))
                                {
                                    //二维码签章
                                    BaseCommonHelper.ControlInvoke(this, () =>
                                    {
                                        isAdd = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByQRCode();
                                    });
                                }
                                else if (priceDataObj["signType"].Equals("02") && priceDataObj.ContainsKey("accessToken"))
                                {
                                    //第三方签章
                                    if (scanUser == null)
                                    {
                                        // Without a stored scanUserInfo, the out overload fills
                                        // one in, and it goes back to the host in a
                                        // LoadPriceAddSign message with isAdd as text in Data.
                                        // When one is supplied, the overload that takes it is used
                                        // and nothing is broadcast.
                                        BaseCommonHelper.ControlInvoke(this, () =>
                                        {
                                            isAdd = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByOthers(priceDataObj["accessToken"].ToString(), out scanUser);
                                        });
                                        var scanUseData = new Dictionary<string, object>();
                                        scanUseData.Add("scanUserInfo", scanUser);
                                        ReceiveMessage?.Invoke(new BroadcastMsg()
                                        {
                                            Action = ActionTypeEnum.LoadPriceAddSign,
                                            ObjectData = scanUseData,
                                            Data = isAdd.ToString()
                                        });
                                    }
                                    else
                                    {
                                        BaseCommonHelper.ControlInvoke(this, () =>
                                        {
                                            isAdd = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByOthers(priceDataObj["accessToken"].ToString(), scanUser);
                                        });
                                    }
                                }
                            }
                        }
                    }
                    // The flag is cleared here as well as in SendMessage.
                    isSignAfterCompossing = false;
                }
            }
            catch (Exception ex)
            {
                // The failure text changes to 'save' wording when no CA file is used and PDF
                // generation is off. It may then be replaced by the language resource
                // 'FrmPriceTips1'. The exception text is appended and the item is marked unfilled.
                tans?.Invoke("failed");
                var showmsg = "开标一览表预览失败：";
                if (isNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                {
                    showmsg = "开标一览表保存失败：";
                }
                if (Consts.GetLangHelperInstance()
                    .GetIsSupportLanguage())
                {
                    showmsg = Consts.GetLangHelperInstance()
                                        .GetValueByKey("FrmPriceTips1", showmsg);
                }
                FrmMessage.ShowModal(showmsg + ex);
                Consts.bidPriceFileItem.IsFillSuccess = false;
            }
        }


        /// <summary>
        /// 报价加载完成
        /// </summary>
        private void FrmPrice_Load(object sender, EventArgs e)
        {
            // Runs only after InitData succeeded, and only once per form. isLoaded is set before
            // the work, so an exception below does not allow a second attempt through this
            // handler.
            if (isInitSuccess)
            {
                if (!isLoaded)
                {
                    isLoaded = !isLoaded;
                    try
                    {
                        // Without a CA file and with PDF generation off, the compose and back
                        // labels give way to the save label, whose click calls SaveData directly.
                        if (isNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                        {
                            lblComposeFile.Visible = false;
                            lblEdit.Visible = false;
                            labSave.Visible = true;
                        }

                        // The shared control is cleared so InitPdfControl always builds a new one
                        // for the current mode.
                        Consts.pdfPriceAttachment = null;
                        //设置控件显示状态
                        InitPdfControl();

                        //是二次报价，直接返回
                        if (isSecondPrice && !isSign)
                        {
                            ShowPdfui(Consts.bidPriceFileItem);
                            return;
                        }

                        //添加表格
                        bidPriceBase.Create();

                        //将子表格添加到父级表格中
                        ShowDetail();

                        //报价加加载表单
                        FormBase.Common.LoadHelper.ShowMsg(msg =>
                        {
                            // LoadData runs inside the loading message, after Create and after
                            // ShowDetail has placed the handler's form in pnlMain. InitShowForm
                            // follows once loading is done.
                            msg.Message = "正在加载报价界面，请稍后......";
                            //加载报价表数据
                            bidPriceBase.LoadData();
                            // The revise-price control appears only when isShowProportion was
                            // 'true' in the InitData dictionary.
                            if (isShowProportion)
                            {
                                bidPriceBase.SetRevisePriceVisible(true);
                            }
                        });

                        //加载显示表格
                        bidPriceBase.InitShowForm();
                    }
                    catch (Exception ex)
                    {
                        FrmMessage.ShowModal("初始化报价表表单失败，请关闭后重试，如果还有问题请联系客服！");
                        LogHelper.WriteLog("初始化报价表表单失败", ex);
                    }
                }
            }
        }

        /// <summary>
        /// 报价加载显示完成后，发送指令通知加载加密软件等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrice_Shown(object sender, EventArgs e)
        {
            // LoadControl is sent only after the form first appears, not during Load.
            LoadControl();
        }

        /// <summary>
        /// 画切换面板的边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes left, top, right and bottom in that order. Top and bottom have
            // width 0 and are not drawn, so light grey lines appear only on the left and right.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                        Color.FromArgb(211, 211, 211), 1,
                                        ButtonBorderStyle.Solid,
                                        Color.FromArgb(211, 211, 211), 0,
                                        ButtonBorderStyle.Solid,
                                        Color.FromArgb(211, 211, 211), 1,
                                        ButtonBorderStyle.Solid,
                                        Color.FromArgb(211, 211, 211), 0,
                                        ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// 未开启合成切换时，保存价目表并刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labSave_Click(object sender, EventArgs e)
        {
            // LoseFocus before SaveData matches the compose path; the bool that SaveData returns
            // is not used here.
            bidPriceBase.LoseFocus();
            SaveData();
        }

        /// <summary>
        /// The values are powers of two, so they combine as flags: DELETE | ADD is 5, and all three
        /// together are 7.
        /// </summary>
        [Serializable]
        [Flags]
        [ComVisible(true)]
        public enum OperTypes : int
        {
            DELETE = 1,
            IMPORT = 2,
            ADD = 4,
        }
    }
}

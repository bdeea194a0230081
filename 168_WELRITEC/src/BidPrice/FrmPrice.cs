/*
 * Hosts the bid-price editing plugin and turns its data into a PDF, sharing state with the rest of
 * the program through the static Consts class. InitData reads a string dictionary of options,
 * stores paths and flags, collects the tree nodes that must receive price updates, copies the
 * price table and picks an IBidPrice implementation by reflection. FrmPrice_Load then builds the
 * PDF control and either shows a saved PDF at once (second round without signing) or creates,
 * embeds and loads the price grid in pnlMain. Composing validates, saves on a progress dialog,
 * shows the PDF and can stamp a signature, and it is reached from the compose label or from
 * SendMessage with an Import action. Outcomes leave through the tans delegate as status strings
 * and through ReceiveMessage broadcasts; Load does nothing unless InitData succeeded first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Controls;
using WELRITEC.BidPriceLibrary;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.PriceModels;
using WELRITEC.SinglePrice.Model;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice
{
    public partial class FrmPrice : Form, IPluginInterfaceBase
    {
        #region 字段


        /// <summary>
        /// Status callback set in InitData; it only ever receives the strings "processing",
        /// "success", "failed" and "errorCloseWindows", and every call site checks it for null
        /// first.
        /// </summary>
        private TransferMessageHandle tans;

        /// <summary>
        /// Price-table handler chosen by InitIBase. Most public members call it without a null
        /// check, so they need an InitData run that got as far as loading the table; it stays null
        /// for a second round without signing.
        /// </summary>
        private IBidPrice bidPriceBase;

        /// <summary>
        /// Set on the first Load that passes the init check, so the grid is created and loaded at
        /// most once per form.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Result of InitData; FrmPrice_Load returns at once while it is false, so a failed init
        /// leaves the form empty.
        /// </summary>
        private bool isInitSuccess;

        /// <summary>
        /// Set only by SendMessage for an Import action just before it calls lblComposeFile_Click;
        /// that handler reads it to decide whether to stamp, and clears it both after a successful
        /// compose and in its finally block.
        /// </summary>
        private bool isSignAfterCompossing;

        /// <summary>
        /// True when the IsSign option equals "01"; with isSecondPrice and isNewSecondPrice it
        /// decides between the signature control and the plain preview.
        /// </summary>
        private bool isSign;

        /// <summary>
        /// Set to true whenever the IsSign key is present, whatever its value. While true, InitData
        /// skips collecting the price-sync nodes and the root price node.
        /// </summary>
        private bool isSecondPrice;

        /// <summary>
        /// From the isShowProportion option compared case-insensitively to "true"; when set, Load
        /// asks the handler to show its revise-price part after loading data.
        /// </summary>
        private bool isShowProportion;

        /// <summary>
        /// From newSecondPrice equal to "01"; when true the plain preview control is used even if
        /// isSecondPrice and isSign are both set.
        /// </summary>
        private bool isNewSecondPrice;

        /// <summary>
        /// Leaf tree nodes flagged IsBidOpeningPriceListAndOfferLetter, rebuilt as a new list on
        /// every InitData; SendValueChangeMsg sends each one its own DataUpdate message.
        /// </summary>
        private List<BidFileIndexItem> priceSyncFileItems;

        /// <summary>
        /// From IsBigPrevBidPrice equal to "01"; when set, composing stops if the handler's
        /// IsCheckSecondPrice flags the price against RestrictionPriceValue.
        /// </summary>
        private bool isRestrictionSecondPrice = false;

        /// <summary>
        /// Parsed from the PrevBidPrice option; TryParse leaves it 0 when the key is missing or the
        /// text is not a number.
        /// </summary>
        private double RestrictionPriceValue;

        /// <summary>
        /// From ISNoCaTender compared case-insensitively to "true"; a new signature control is then
        /// switched to preview with SetPreview.
        /// </summary>
        private bool isNoCaTender = false;

        /// <summary>
        /// Root node whose IsRootContainPrice flag is set, the last such root winning; RePriceProp
        /// deletes that node's file from BidEditPath when a save fails.
        /// </summary>
        private BidFileIndexItem bidFileIndexItem;
        #endregion
        #region Enum


        /// <summary>
        /// Flag values are distinct powers of two so they can be OR-ed together, for example DELETE
        /// | ADD gives 0x5, and tested bit by bit.
        /// </summary>
        [Flags]
        [Serializable]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            DELETE = 0x1, //'删除        
            IMPORT = 0x2, //'导入并修改        
            ADD = 0x4 //'新增
        }

        #endregion
        #region IPluginInterfaceBase 成员


        /// <summary>
        /// Builds the controls, clears the shared PDF control so InitPdfControl must create a fresh
        /// one, and turns on double-buffered user painting with redraw on resize.
        /// </summary>
        public FrmPrice()
        {
            InitializeComponent();
            Consts.pdfPriceAttachment = null;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            //  使用双缓存来避免图像的闪烁        
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Only the first instance becomes the main form; later code marshals UI work through
            // it, as in lblEdit_Click and the error path of lblComposeFile_Click.
            if (BaseHelper.BidFileMakerHelper.BidFileMakerMainForm == null)
            {
                BaseHelper.BidFileMakerHelper.BidFileMakerMainForm = this;
            }
        }

        /// <summary>
        /// Switches back from the PDF to the grid on the UI thread: every child of pnlMain is
        /// hidden, the toolbar panel is shown or hidden, then ShowPriceForm makes the grid form
        /// visible again, so only the PDF control stays hidden.
        /// </summary>
        private void SetUiToPriceHtml(bool isPnlExShow = false)
        {
            BaseCommonHelper.ControlInvoke(this, delegate ()
            {
                SetpnlMainControlsVisible(false);
                panelEx1.Visible = isPnlExShow;
                //  控制显示报价单
                ShowPriceForm();
            });
        }

        /// <summary>
        /// 初始化报价表信息
        /// </summary>
        /// <param name="bidPriceTableIndexFileName">报价表索引文件所在目录</param>
        /// <param name="dic"></param>
        /// <param name="resStr"></param>
        /// <returns></returns>
        private bool InitPriceTable(string bidPriceTableIndexFileName, Dictionary<string, string> dic, ref string resStr)
        {
            // isPack is true only when the key exists, is non-empty and equals "01"; missing
            // PackId, PackCode and limitPrice keys fall back to empty strings instead of throwing.
            bool isPack = dic.ContainsKey("isPack") && !string.IsNullOrEmpty(dic["isPack"]) && dic["isPack"].Equals("01");
            string packId = dic.ContainsKey("PackId") ? dic["PackId"] : string.Empty;
            // PackCode and limitPrice are kept in Consts for later: LimitPriceInit picks its
            // wording from PackCode and parses limitPrice, and SavaPdfData parses limitPrice again
            // before saving.
            Consts.PackCode = dic.ContainsKey("PackCode") ? dic["PackCode"] : string.Empty;
            Consts.limitPrice = dic.ContainsKey("limitPrice") ? dic["limitPrice"] : "";

            // The index file must sit directly in the given directory; InitData passes the edit
            // buffer path here.
            string filePath = bidPriceTableIndexFileName + "\\BidPriceTableIndex.xml";
            // A missing index file shows error BP001, logs the path and ends the whole process
            // through Environment.Exit.
            if (!File.Exists(filePath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BP001");
                resStr = "初始化报价表失败：" + filePath + "文件未找到";
                LogHelper.WriteLog(resStr);
                Environment.Exit(0);
                return false;
            }

            // The list is read from the root element "BidPriceTableInfoList"; a null or empty list
            // also ends the process, after error BP002.
            List<BidPriceTableItemInfo> itemList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(filePath, "BidPriceTableInfoList");
            if (itemList == null || itemList.Count == 0)
            {
                FrmErrorMessage.ShowDataNotCreateErrorModal("BP002");
                resStr = "初始化报价表失败：" + filePath + "文件中数据有误";
                LogHelper.WriteLog(resStr);
                Environment.Exit(0);
                return false;
            }

            LogHelper.WriteLog("BidPriceTableIndex.xml列表数量：" + itemList.Count);
            // The first fitting item wins: in pack mode the first item whose PackId equals the
            // PackId option, otherwise the very first item in the file. Example: items with PackId
            // A then B and option B select the second item.
            foreach (BidPriceTableItemInfo item in itemList)
            {
                if (isPack)
                {
                    if (item.PackId == packId)
                    {
                        // Only the first sub-item with SubjectItemPriceTableType "21" is removed,
                        // since Find returns one match; the change is made to the item before it
                        // is stored.
                        if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                        {
                            BidPriceTableItemInfo subItem = item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                            if (subItem != null)
                            {
                                item.SubjectSubItem.Remove(subItem);
                            }
                        }
                        // The chosen item becomes the shared table info that InitIBase,
                        // SetPriceType and SetBidPriceFileItemFileInfo read later.
                        Consts.bidPriceTableItemInfo = item;
                        // In pack mode the name always comes from the language lookup with the
                        // Chinese default, while the non-pack branch looks it up only when
                        // language support is on.
                        Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                        // A failed copy from PriceFileBidPath to PriceFilePath ends the process;
                        // in this branch resStr is left as the caller set it.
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
                    // Same removal of the first "21" sub-item as in the pack branch, applied to
                    // the first item of the list.
                    if (item.SubjectSubItem != null && item.SubjectSubItem.Count > 0)
                    {
                        BidPriceTableItemInfo subItem = item.SubjectSubItem.Find(s => s.SubjectItemPriceTableType == "21");
                        if (subItem != null)
                        {
                            item.SubjectSubItem.Remove(subItem);
                        }
                    }
                    Consts.bidPriceTableItemInfo = item;
                    Consts.bidPriceTableItemInfo.Name = "开标一览表";
                    if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                    {
                        Consts.bidPriceTableItemInfo.Name = Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_BidPriceTableItemInfoName", "开标一览表");
                    }
                    // Copy failure sets a message asking the user to make the file again and then
                    // ends the process.
                    if (!BidPriceModelHelper.CopyBidPriceFile(Consts.PriceFileBidPath, Consts.PriceFilePath, Consts.bidPriceTableItemInfo))
                    {
                        resStr = "初始化报价表失败：拷贝文件时出错，请尝试重新制作";
                        Environment.Exit(0);
                        return false;
                    }
                    return true;
                }
            }
            // Reached only in pack mode when no item has the requested PackId, because the
            // non-pack branch returns on the first item of a list already known to be non-empty.
            resStr = "初始化报价表失败：未找到对应报价表信息";
            return false;
        }

        /// <summary>
        /// 初始化报价表IBase实例
        /// </summary>
        /// <returns></returns>
        private bool InitIBase(ref string resMsg)
        {
            try
            {
                // Cleared first so that any failed lookup below leaves the field null rather than
                // holding an earlier handler.
                bidPriceBase = null;
                if (Consts.bidPriceTableItemInfo == null)
                {
                    return false;
                }
                // SetPriceType can rewrite PriceTableType to "01_1" before matching, so the
                // handler search below uses the rewritten code.
                if (!SetPriceType())
                {
                    LogHelper.WriteLog("SetPriceType:设置报价项类别失败");
                    return false;
                }
                List<IBidPrice> ilist = new List<IBidPrice>();
                // Every non-abstract type in this assembly is checked; interfaces count as
                // abstract and are skipped.
                Assembly assemblyObj = Assembly.GetExecutingAssembly();
                Type[] types = assemblyObj.GetTypes();
                // A type qualifies when one of its interfaces has the same simple name as
                // IBidPrice, and each qualifying type is built with its parameterless constructor,
                // even if it is not chosen; a constructor failure lands in the catch below.
                foreach (Type item in types.Where(item => !item.IsAbstract))
                {
                    ilist.AddRange(
                        item.GetInterfaces()
                        .Where(inter => inter.Name == typeof(IBidPrice).Name)
                        .Select(inter => (IBidPrice)Activator.CreateInstance(item))

                    );
                }
                string priceType = "";
                // Candidates are the handlers whose BidTableType equals the table's PriceTableType
                // code.
                List<IBidPrice> list = ilist.FindAll(c => c.BidTableType == Consts.bidPriceTableItemInfo.PriceTableType);

                if (list != null && list.Count > 0)
                {
                    // One candidate is taken as is. Several candidates are split by
                    // CalPriceMethodType only for type "02"; any other type takes the first one in
                    // assembly order.
                    if (list.Count == 1)
                    {
                        bidPriceBase = list[0];
                    }
                    else if (list.Count > 1)
                    {
                        // Example: type "02" with an empty CalPriceMethod and candidates "00" and
                        // "01" finds no exact match, so the fallback below selects the "00"
                        // handler.
                        if (Consts.bidPriceTableItemInfo.PriceTableType == "02")
                        {
                            bidPriceBase = list.Find(c => c.CalPriceMethodType == Consts.bidPriceTableItemInfo.CalPriceMethod);
                            priceType = string.Format("报价类型：{0} 合价计算类型：{1}", Consts.bidPriceTableItemInfo.PriceTableType, Consts.bidPriceTableItemInfo.CalPriceMethod);
                            if (bidPriceBase == null && (string.IsNullOrEmpty(Consts.bidPriceTableItemInfo.CalPriceMethod) || Consts.bidPriceTableItemInfo.CalPriceMethod == "00"))
                            {
                                bidPriceBase = list.Find(c => c.CalPriceMethodType == "00");
                                priceType = string.Format("报价类型：{0} 合价计算类型：{1}", Consts.bidPriceTableItemInfo.PriceTableType, Consts.bidPriceTableItemInfo.CalPriceMethod);
                            }
                        }
                        else
                        {
                            bidPriceBase = list[0];
                        }
                    }

                }
                // With no handler the log shows the type and method text from the "02" branch when
                // it ran, otherwise just the table type code.
                if (bidPriceBase == null)
                {
                    if (string.IsNullOrEmpty(priceType))
                    {
                        priceType = Consts.bidPriceTableItemInfo.PriceTableType;
                    }
                    LogHelper.WriteLog("未获取到对应报价业务处理类:" + priceType);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // The full exception text goes back through resMsg, and InitData shows it to the
                // user in a modal box.
                resMsg = e.ToString();
                LogHelper.WriteLog("获取报价处理类异常:" + e.Message, e);
                return false;
            }


        }

        /// <summary>
        /// 设置存在单项报价表格的标志类型
        /// </summary>
        /// <returns></returns>
        private bool SetPriceType()
        {
            // The presence of the table's PriceItemXmlFileName under BidEditPath switches the type
            // code to "01_1"; without that file the code is left alone and true is returned.
            string filexml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceItemXmlFileName);
            if (File.Exists(filexml))
            {
                Consts.bidPriceTableItemInfo.PriceTableType = "01_1";
                try
                {

                    // The base price file in PriceFilePath is read, its extra items tidied and
                    // written back to the same file under the same root element.
                    string file = System.IO.Path.Combine(Consts.PriceFilePath, Consts.bidPriceTableItemInfo.PriceTableBaseFileName + ".xml");
                    if (File.Exists(file))
                    {
                        var model = XmlSerializerHelper.DeserializerFromFile<bidPriceList>(file, "bidPriceList");
                        if (model != null && model.BidPrice != null && model.BidPrice.OtherItems != null)
                        {
                            // Whitespace-only values become empty while other values keep their
                            // spaces: "  " becomes "" but " 12 " stays " 12 ". A null Value makes
                            // Trim throw, which the catch turns into false.
                            model.BidPrice.OtherItems.ForEach(c => c.Value = c.Value.Trim().Equals(string.Empty) ? string.Empty : c.Value);
                        }
                        XmlSerializerHelper.SerializerToFile(model, "bidPriceList", file);
                    }
                    return true;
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
        /// 报价部分最高限价初始化
        /// </summary>
        private void LimitPriceInit()
        {
            try
            {
                if (!string.IsNullOrEmpty(Consts.limitPrice))
                {
                    // TryParse leaves 0 on bad text, so unparseable text and "0" alike skip the
                    // banner, which keeps the hidden state set in InitializeComponent.
                    double limitprices = 0;
                    double.TryParse(Consts.limitPrice, out limitprices);
                    if (limitprices != 0)
                    {
                        pnlBidFormatTitle.Visible = true;
                        // Unit setting "01" shows yuan; any other value divides by 10000 for 万元.
                        // Example: "1500000" shows 1500000元 or 150万元. The decimal cast prints
                        // plain digits where double would switch to exponent form for large
                        // values.
                        var unittype = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetPriceUnit();
                        string pricestr = string.Empty;
                        if (!string.IsNullOrEmpty(unittype) && unittype == "01")
                        {
                            pricestr = ((decimal)limitprices).ToString() + "元";
                        }
                        else
                        {
                            double priceresult = limitprices / 10000;
                            pricestr = ((decimal)priceresult).ToString() + "万元";
                        }
                        // A non-empty PackCode switches the wording to the section form; the
                        // amount text is the same in both branches.
                        if (!string.IsNullOrEmpty(Consts.PackCode))
                        {
                            lblLimitPriceExplain.Text = "该标段的最高限价为：";
                            lblLimitPrice.Text = pricestr;
                        }
                        else
                        {
                            lblLimitPriceExplain.Text = "该项目的最高限价为：";
                            lblLimitPrice.Text = pricestr;
                        }
                    }
                }
                else
                {
                    // An empty limit hides the banner; any exception above hides it too.
                    pnlBidFormatTitle.Visible = false;
                }

            }
            catch (Exception exception)
            {
                pnlBidFormatTitle.Visible = false;
                LogHelper.WriteLog("异常：" + exception);
            }
        }

        /// <summary>
        /// 详细展示页面添加
        /// </summary>
        private void ShowPriceForm()
        {
            try
            {
                // A Form can only sit inside another control once TopLevel is false; failures,
                // including a null handler, are only logged.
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
        /// 详细展示页面添加
        /// </summary>
        private void ShowDetail()
        {
            // TopLevel must be false before the handler's form can be parented into pnlMain, or
            // WinForms throws.
            if (bidPriceBase.ShowForm.TopLevel == true)
            {
                bidPriceBase.ShowForm.TopLevel = false;
            }
            // When the form is not yet a child, children with the same Name are removed first so
            // the panel never holds two copies, then the form is added on the panel's thread.
            if (!pnlMain.Controls.Contains(bidPriceBase.ShowForm))
            {
                #region 报价界面移除，重新添加
                for (int i = 0; i < pnlMain.Controls.Count; i++)
                {
                    if (pnlMain.Controls[i].Name.Equals(bidPriceBase.ShowForm.Name))
                    {
                        pnlMain.Controls.Remove(pnlMain.Controls[i]);
                    }
                }
                #endregion
                BaseCommonHelper.ControlInvoke(pnlMain, delegate ()
                {
                    pnlMain.Controls.Add(bidPriceBase.ShowForm);
                });
            }
            // The form is parented and docked to fill pnlMain, and the PDF-only notice panel is
            // hidden so the grid takes the whole area.
            bidPriceBase.ShowForm.FormBorderStyle = FormBorderStyle.None;

            //控件模式

            bidPriceBase.ShowForm.Parent = pnlMain;


            bidPriceBase.ShowForm.Dock = DockStyle.Fill;
            pnlOutOpen.Visible = false;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 将Word文档转换为pdf
        /// </summary>
        /// <returns></returns>
        private bool SaveDocToPdf()
        {
            // Regenerates output only when the handler reports changed data or the price file is
            // missing in PriceFilePath; otherwise it returns true at once and the existing file is
            // shown as is.
            bool result = false;
            try
            {
                string priceFile = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt);
                // Focus is taken from the grid before isChangeData is read, the same order
                // IsChangeData keeps by focusing the compose label first.
                bidPriceBase.LoseFocus();
                if (bidPriceBase.isChangeData || !File.Exists(priceFile))
                {
                    try
                    {
                        result = bidPriceBase.SaveData();
                        if (result)
                        {
                            // On a successful save the steps run in order: evaluation factors,
                            // fill flag, file info, price broadcast, then "success"; the broadcast
                            // reads BidPrice.xml written by the save.
                            AutoCreateItemEvaluationFactorList();
                            Consts.bidPriceFileItem.IsFillSuccess = true;
                            SetBidPriceFileItemFileInfo(priceFile);
                            SendValueChangeMsg();
                            if (tans != null)
                                tans("success");
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failed save shows the error, sends "failed" and runs RePriceProp,
                        // which deletes the generated files and clears the fill flags.
                        LogHelper.WriteLog("合成PDF异常：" + ex);
                        FrmMessage.ShowModal("合成PDF失败：" + ex);
                        if (tans != null)
                            tans("failed");
                        RePriceProp();
                        result = false;

                    }
                }
                else
                {
                    result = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("PDF文件保存异常：", ex);
                FrmMessage.ShowModal("PDF文件保存异常：" + ex.Message);
                if (tans != null)
                    tans("failed");
                RePriceProp();
                return false;
            }
        }

        /// <summary>
        /// 给关联的文件节点发送报价信息
        /// </summary>
        private void SendValueChangeMsg()
        {
            // With no price-sync nodes only a log line is written and nothing is broadcast.
            if (priceSyncFileItems == null || priceSyncFileItems.Count < 1)
            {
                LogHelper.WriteLog("无报价函节点，无需价格同步");
            }
            else
            {
                // Defaults sent when BidPrice.xml is absent or empty: price "0", capital text "零",
                // no unit and no bidBound field.
                string pricestr = "0";
                string priceDX = "零";
                string unitValue = "";
                string bidBounevalue = "";
                // isHaveBoune turns true once a bidBound entry is read, and the message built
                // below then includes the bidBound field.
                bool isHaveBoune = false;
                // The file is read from PriceFilePath; IsShowAmountReminder reads a file of the
                // same name from BidEditPath instead.
                string path = Path.Combine(Consts.PriceFilePath, "BidPrice.xml");
                if (File.Exists(path))
                {
                    BidPriceInfoList model = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(path);
                    if (model != null && model.BidPriceItems != null)
                    {
                        // Every entry overwrites the values, so the last entry with a PriceItem
                        // decides the price, while bidBound is taken from any entry that has that
                        // code.
                        foreach (var priceInfo in model.BidPriceItems)
                        {
                            if (priceInfo.PriceItem != null)
                            {
                                pricestr = (string)priceInfo.PriceItem.Value;
                                // Type "00" keeps up to six decimals and drops trailing zeros:
                                // "1234.500" becomes "1234.5". The pattern has no leading zero
                                // digit, so 0.5 becomes ".5" and 0 becomes an empty string.
                                if (priceInfo.PriceItem.PriceType == (CData)"00")
                                {
                                    double price;
                                    double.TryParse((string)priceInfo.PriceItem.Value, out price);
                                    pricestr = price.ToString(".######");
                                }
                                else
                                {
                                    double price;
                                    double.TryParse((string)priceInfo.PriceItem.Value, out price);
                                    // Other types round to two decimals: "1234.567" becomes
                                    // "1234.57".
                                    pricestr = price.ToString(".##");
                                    // When the setting is on and the unit text starts with 万元, the
                                    // raw value is divided by 10000 with up to six decimals:
                                    // "1500000" becomes "150".
                                    if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataChangePriceByUnit())
                                    {
                                        if (priceInfo.PriceItem.Unit != null && priceInfo.PriceItem.Unit.Value != null && priceInfo.PriceItem.Unit.Value.ToString().StartsWith("万元"))
                                        {
                                            double wanPrice;
                                            double.TryParse((string)priceInfo.PriceItem.Value, out wanPrice);
                                            pricestr = (wanPrice / 10000).ToString(".######");
                                        }
                                    }
                                }
                                // Capital text is made only for type "01", from the raw Value
                                // string through ItemBase.GetCapitalStr; every other type sends an
                                // empty string.
                                if (priceInfo.PriceItem.PriceType == (CData)"01")
                                {
                                    priceDX = ItemBase.GetCapitalStr((string)priceInfo.PriceItem.Value, false);
                                }
                                else
                                {
                                    priceDX = "";
                                }
                                // The unit is appended only when the setting asks for it; it later
                                // joins the price in the bidPrice field.
                                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsSynchrodataAppendUnit())
                                {
                                    unitValue = (string)priceInfo.PriceItem.Unit;
                                }
                            }
                            // Entries with code "bidBound" set the bound value and switch the
                            // message to the form that carries the bidBound field.
                            foreach (var priceItem in priceInfo.PriceItems)
                            {
                                if (priceItem.Code == (CData)"bidBound")
                                {
                                    bidBounevalue = (string)priceItem.Value;
                                    isHaveBoune = true;
                                }
                            }
                        }
                    }
                }
                // One message per synced node, all with the same payload; only ObjectData differs,
                // carrying the target node.
                priceSyncFileItems.ForEach(c =>
                {
                    if (ReceiveMessage != null)
                        ReceiveMessage(CreatePriceBroadcaseMsg(c, isHaveBoune, pricestr, bidBounevalue, unitValue, priceDX));
                });

            }
        }

        /// <summary>
        /// 创建一个通用的报价信息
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
            // The message is a DataUpdate sent in the name of the current price file item; Data is
            // JSON assembled by string joining.
            BroadcastMsg msg = new BroadcastMsg();
            msg.Action = ActionTypeEnum.DataUpdate;
            msg.SenderName = Consts.bidPriceFileItem.Name;
            // bidBound appears only when an entry with that code was found. bidPrice joins price
            // and unit: "150" and "万元" give "150万元", while Price stays "150".
            if (isHaveBoune)
            {
                // Backslashes in BidEditPath are doubled so the JSON string decodes back to the
                // real path: C:\Bid becomes C:\\Bid in the text.
                msg.Data = "{\"Price\":\"" + price + "\",\"bidBound\":\"" + bidBounevalue + "\",\"bidPrice\":\"" + price + unitValue + "\",\"bidPrice_DX\":\"" + priceDX + "\",\"bidPriceDX\":\"" + priceDX + "\",\"bidEditPath\":\"" + Consts.BidEditPath.Replace("\\", "\\\\") + "\"}";
            }
            else
            {
                msg.Data = "{\"Price\":\"" + price + "\",\"bidPrice\":\"" + price + unitValue + "\",\"bidPrice_DX\":\"" + priceDX + "\",\"bidPriceDX\":\"" + priceDX + "\",\"bidEditPath\":\"" + Consts.BidEditPath.Replace("\\", "\\\\") + "\"}";
            }
            // The target node travels as ObjectData so the receiver knows which tree node to
            // update.
            msg.ObjectData = c;
            return msg;
        }

        /// <summary>
        /// 递归查找报价函节点，和报价文件所在的节点
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        private void GetBidOpeningPriceListInfo(BidFileIndexItem bidFileIndexItem)
        {
            // Depth-first walk: only nodes without children are tested, so a flagged node that has
            // children is not collected itself, only its flagged leaves.
            if (bidFileIndexItem.BidFileIndexItemList != null && bidFileIndexItem.BidFileIndexItemList.Count > 0)
            {
                bidFileIndexItem.BidFileIndexItemList.ForEach(c => GetBidOpeningPriceListInfo(c));
            }
            else
            {
                // Appends to priceSyncFileItems, so InitData creates that list before the walk
                // starts.
                if (bidFileIndexItem.IsBidOpeningPriceListAndOfferLetter)
                {
                    priceSyncFileItems.Add(bidFileIndexItem);
                }
            }

        }
        /// <summary>
        /// 根据是否第二轮报价有无签名，初始化pdf控件
        /// </summary>
        private void InitPdfControl()
        {
            // Keeps one shared PDF control in Consts.pdfPriceAttachment: the signature control
            // when isSecondPrice and isSign are set and isNewSecondPrice is not, otherwise the
            // plain preview.
            if (Consts.pdfPriceAttachment == null)
            {
                if (isSecondPrice && isSign && !isNewSecondPrice)
                {
                    //2.0报价需要签章
                    Consts.pdfPriceAttachment = new CtrlPDFSignature();
                    CtrlPDFSignature Ctrl = Consts.pdfPriceAttachment as CtrlPDFSignature;
                    if (Ctrl != null)
                    {
                        // Removing each handler before adding it keeps one subscription per event
                        // even when the same control is set up again.
                        Ctrl.OnAddSignature -= Ctrl_OnAddSignature;
                        Ctrl.OnAddSignature += Ctrl_OnAddSignature;
                        Ctrl.OnDelSignature -= Ctrl_OnDelSignature;
                        Ctrl.OnDelSignature += Ctrl_OnDelSignature;
                        // For a no-CA tender the signature control is put into preview mode right
                        // after creation.
                        if (isNoCaTender)
                        {
                            Ctrl.SetPreview();
                        }
                    }
                }
                else
                {
                    Consts.pdfPriceAttachment = new CtrlPDFPreview();
                }
            }
            else
            {
                // An existing control is kept when its type already fits; a preview control is
                // replaced by a new signature control when signing is needed.
                if (isSecondPrice && isSign && !isNewSecondPrice)
                {
                    if (Consts.pdfPriceAttachment as CtrlPDFSignature == null)
                    {
                        Consts.pdfPriceAttachment = new CtrlPDFSignature();
                        CtrlPDFSignature Ctrl = Consts.pdfPriceAttachment as CtrlPDFSignature;
                        if (Ctrl != null)
                        {
                            Ctrl.OnAddSignature -= Ctrl_OnAddSignature;
                            Ctrl.OnAddSignature += Ctrl_OnAddSignature;
                            Ctrl.OnDelSignature -= Ctrl_OnDelSignature;
                            Ctrl.OnDelSignature += Ctrl_OnDelSignature;
                            if (isNoCaTender)
                            {
                                Ctrl.SetPreview();
                            }
                        }
                    }
                }
                else if (!Consts.pdfPriceAttachment.GetType().Equals(typeof(CtrlPDFPreview)))
                {
                    Consts.pdfPriceAttachment = new CtrlPDFPreview();
                }
            }

        }

        /// <summary>
        /// Reports the signature count after a deletion as a Response message; the add handler
        /// below sends the same data as an Export message, so the receiver tells them apart by
        /// Action.
        /// </summary>
        private void Ctrl_OnDelSignature(object sender, ControlEventArgs e)
        {

            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("signCount", Consts.pdfPriceAttachment.GetSignatureCount());
            if (ReceiveMessage != null)
                ReceiveMessage(new BroadcastMsg() { Action = ActionTypeEnum.Response, ObjectData = result });
        }

        private void Ctrl_OnAddSignature(object sender, ControlEventArgs e)
        {

            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("signCount", Consts.pdfPriceAttachment.GetSignatureCount());
            if (ReceiveMessage != null)
                ReceiveMessage(new BroadcastMsg() { Action = ActionTypeEnum.Export, ObjectData = result });
        }
        /// <summary>
        /// 报价表自动拼接后台方法
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isPnlExShow"></param>
        private void ShowPdfui(BidFileIndexItem item, bool isPnlExShow = false)
        {
            // Shows the composed PDF on the UI thread: pnlMain's children are hidden, the toolbar
            // is shown or hidden, and the shared control is added once and loaded from
            // PriceFilePath plus the item's FileNameWithExt. InitPdfControl must have run, since
            // the shared control is used without a null check.
            BaseCommonHelper.ControlInvoke(this, delegate ()
            {
                SetpnlMainControlsVisible(false);
                panelEx1.Visible = isPnlExShow;
                panelEx1.Dock = DockStyle.Top;
                if (!pnlMain.Controls.Contains(Consts.pdfPriceAttachment))
                    pnlMain.Controls.Add(Consts.pdfPriceAttachment);
                string pdfFilePath = Path.Combine(Consts.PriceFilePath, item.FileNameWithExt);
                // Made visible again after the hiding loop, which also hides this control whenever
                // it was already a child of pnlMain.
                Consts.pdfPriceAttachment.Visible = true;
                Consts.pdfPriceAttachment.LoadPDFFile(pdfFilePath);
                Consts.pdfPriceAttachment.Dock = DockStyle.Fill;
                // The size is set explicitly as well as docked; pnlMain_SizeChanged keeps it in
                // step afterwards.
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
            });
        }

        /// <summary>
        /// 给BidPriceFileItem对象赋PDF值
        /// </summary>
        /// <param name="pdfFilePath"></param>
        private void SetBidPriceFileItemFileInfo(string pdfFilePath)
        {
            // The list of files to encrypt is rebuilt from scratch on every call, always starting
            // with BidPrice.xml as a "system" file.
            Consts.bidPriceFileItem.PdfFileName = Path.GetFileName(pdfFilePath);
            Consts.bidPriceFileItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
            Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
            {
                EncryptFileName = "BidPrice.xml",
                EncryptFileType = "system"
            });
            // Table types "01" and "01_1" end with that single entry; every other type adds its
            // detail files as well.
            if (Consts.bidPriceTableItemInfo != null && Consts.bidPriceTableItemInfo.PriceTableType != "01" && Consts.bidPriceTableItemInfo.PriceTableType != "01_1")
            {
                string detailindexfile = Path.Combine(Consts.BidEditPath, "BidPriceTableDetailIndex.xml");
                // With a detail index, the index itself, each table's detail and total file and
                // its sub-tables' files are listed. Example: one "02" table with two sub-tables
                // gives six entries including BidPrice.xml.
                if (File.Exists(detailindexfile))
                {
                    Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                    {
                        EncryptFileName = "BidPriceTableDetailIndex.xml",
                        EncryptFileType = "system"
                    });

                    // A null result makes the loop throw; both callers run this method inside try
                    // blocks that mark the save as failed.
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

                        // For type "02" only each sub-table's detail file is listed; other types
                        // also list a sub-table's total file when IsHaveTotalXml is set.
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
                    // Without a detail index the single multi-price grid file named by the table
                    // info is listed instead.
                    Consts.bidPriceFileItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                    {
                        EncryptFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName,
                        EncryptFileType = "BidPriceSystemAttachment"
                    });
                }
            }
        }
        #endregion

        #region IPluginInterfaceBase Members
        /// <summary>
        /// Outbound broadcast to the host; every raise in this form checks it for null first.
        /// </summary>
        public event WELRITEC.EditorPlugins.ReceiveMessageHandle ReceiveMessage;

        // The three members of the editor interface this version of the form lacks, as the other
        // version of the same form (224's FendaLio.FrmPrice) holds them.
        /// <summary>
        /// 窗体中所有插件对象列表
        /// </summary>
        public List<IPluginInterfaceBase> editorList { get; set; }

        public void SetReceiveMessageAction(Action<WELRITEC.EditorPlugins.BroadcastMsg> receiveMessage)
        {
        }

        /// <summary>
        /// 窗体加载，通知首页加载加密处理等
        /// </summary>
        /// <returns></returns>
        public bool LoadControl()
        {
            // Tells the host the plugin has loaded by sending the current price file item; the
            // method always returns true.
            ReceiveMessage?.Invoke(new BroadcastMsg
            {
                Action = ActionTypeEnum.LoadControl,
                Data = "",//用于区分是否需要显示合成预览
                ObjectData = Consts.bidPriceFileItem
            });
            return true;
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get { return "BidPrice"; }
        }

        /// <summary>
        /// 发送消息给插件
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
            // Search carries a code-to-value dictionary that the handler applies on the UI thread,
            // after which the price read back from BidPrice.xml is broadcast to the synced nodes.
            if (msg.Action.Equals(ActionTypeEnum.Search))
            {
                Dictionary<string, string> dic = msg.ObjectData as Dictionary<string, string>;
                if (dic != null)
                {
                    BaseCommonHelper.ControlInvoke(this, delegate ()
                    {
                        bidPriceBase.SetCodeDataValue(dic);
                    });
                    SendValueChangeMsg();
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.Import))
            {
                try
                {
                    Dictionary<string, object> dic = msg.ObjectData as Dictionary<string, object>;
                    // Import checks the new price against the initial price and the previous-round
                    // price; either check failing shows a message and stops without sending any
                    // status through tans.
                    if (dic != null && dic.ContainsKey("bidprice") && !String.IsNullOrEmpty(dic["bidprice"].ToString()))
                    {
                        double currentBidPrice = 0;
                        // A non-numeric value parses to 0 before the handler's check.
                        Double.TryParse(dic["bidprice"].ToString(), out currentBidPrice);
                        if (bidPriceBase.IsExceedBidPrice(currentBidPrice))
                        {
                            FrmMessage.ShowModal("投标报价大于初始报价，请重新修改报价信息！");
                            return;
                        }
                    }
                    if (dic != null && dic.ContainsKey("prevbidprice") && !String.IsNullOrEmpty(dic["prevbidprice"].ToString()))
                    {
                        double prevbidprice = 0;
                        Double.TryParse(dic["prevbidprice"].ToString(), out prevbidprice);
                        if (bidPriceBase.IsCheckSecondPrice(prevbidprice))
                        {
                            FrmMessage.ShowModal("投标报价不能高于上次报价，请重新修改报价信息！");
                            return;
                        }
                    }

                    // Marks this compose as one that must stamp a signature afterwards.
                    isSignAfterCompossing = true;//设置为需要签名的
                    // The message itself is passed as sender, which lets lblComposeFile_Click cast
                    // it back and read signType, accessToken and scanUserInfo.
                    lblComposeFile_Click(msg, null);
                }
                catch (Exception ex)
                {
                    // Failures here are only logged; the host gets no status string from this
                    // path.
                    LogHelper.WriteLog("打开打开多轮报价PDF失败", ex);
                }
            }
        }

        /// <summary>
        /// 完成一些初始化工作
        /// </summary>
        /// <param name="editBufferPath"></param>
        /// <param name="docStru"></param>
        /// <param name="dic"></param>
        /// <param name="transferMessage"></param>
        /// <param name="bidFileItemListObj">增加招标文件树数据传入</param>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            // The default message is the one shown when the PriceTableType key is missing.
            string resMsg = "缺少报价类型";//报价类型共用入口
            isInitSuccess = false;
            try
            {
                // Removing before combining keeps one copy of the callback even when InitData runs
                // again with the same delegate.
                tans = (TransferMessageHandle)Delegate.Remove(tans, transferMessage);
                tans = (TransferMessageHandle)Delegate.Combine(tans, transferMessage);//广播消息委托

                #region 报价数据初始化
                // Only the presence of PriceTableType is checked; its value is not read here.
                if (dic.ContainsKey("PriceTableType"))
                {
                    #region  E4使用参数
                    {
                        if (dic.ContainsKey("wheelNumber") && !String.IsNullOrEmpty(dic["wheelNumber"]))
                        {
                            // Example: wheelNumber "2" gives "第 2 轮"; a missing or empty value
                            // clears the round text.
                            Consts.wheelNumber = "第 " + dic["wheelNumber"] + " 轮";
                        }
                        else
                        {
                            Consts.wheelNumber = string.Empty;
                        }

                        // OrganizationName is required: without it the user is told, "failed" is
                        // sent and false returned.
                        if (!dic.ContainsKey("OrganizationName"))
                        {
                            resMsg = "缺少公司名称";
                            LogHelper.WriteLog(resMsg);
                            FrmMessage.ShowModal(resMsg);
                            if (tans != null)
                                tans("failed");
                            return isInitSuccess;
                        }
                        if (dic.ContainsKey("newSecondPrice"))
                        {
                            isNewSecondPrice = dic["newSecondPrice"].Equals("01");
                        }
                        if (dic.ContainsKey("IsBigPrevBidPrice"))
                        {
                            isRestrictionSecondPrice = dic["IsBigPrevBidPrice"].Equals("01");
                        }

                        if (dic.ContainsKey("PrevBidPrice"))
                        {
                            Double.TryParse(dic["PrevBidPrice"].ToString(), out RestrictionPriceValue);
                        }
                        // The mere presence of IsSign marks a second round. Example: IsSign "00"
                        // gives isSecondPrice true and isSign false, so init stops early without
                        // loading any table.
                        if (dic.ContainsKey("IsSign"))
                        {
                            isSign = dic["IsSign"].Equals("01");
                            isSecondPrice = true;
                        }
                        if (dic.ContainsKey("ISNoCaTender"))
                        {
                            isNoCaTender = dic["ISNoCaTender"].ToLower().Equals("true");
                        }
                        if (dic.ContainsKey("isShowProportion"))
                        {
                           isShowProportion = dic["isShowProportion"].ToLower().Equals("true");
                        }
                        Consts.OrganizationName = dic["OrganizationName"];
                        // Boolean.Parse throws when IsHasBill is missing or is not "True" or
                        // "False" in any case; the outer catch then reports failure.
                        Consts.IsHasBill = Boolean.Parse(dic["IsHasBill"]);//是否有票
                        #endregion E4使用参数
                    }


                    Consts.BidEditPath = editBufferPath;
                    //根据editBufferPath上上级目录 获取BidPath
                    if (dic.ContainsKey("BidPath"))
                    {
                        // BidPath wins when given; otherwise the path is cut at the last "\EBP" or
                        // "\EditBuffer", ignoring case. Example: D:\Bid\X\EBP\1 gives D:\Bid\X.
                        // With neither marker the directory keeps its earlier value.
                        Consts.BidEditDirectory = dic["BidPath"];
                    }
                    else if (editBufferPath.IndexOf("\\EBP", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        Consts.BidEditDirectory = editBufferPath.Remove(editBufferPath.LastIndexOf("\\EBP", StringComparison.OrdinalIgnoreCase));
                    }
                    else if (editBufferPath.IndexOf("\\EditBuffer", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        Consts.BidEditDirectory = editBufferPath.Remove(editBufferPath.LastIndexOf("\\EditBuffer", StringComparison.OrdinalIgnoreCase));
                    }
                    // A new list on every call, so sync nodes from an earlier init are dropped.
                    priceSyncFileItems = new List<BidFileIndexItem>();
                    if (!isSecondPrice)
                    {
                        // bidFileItemListObj must be a List of BidFileIndexItem here; null or
                        // another type throws and the catch reports failure.
                        foreach (BidFileIndexItem item in (List<BidFileIndexItem>)bidFileItemListObj)
                        {
                            GetBidOpeningPriceListInfo(item);
                            if (item.IsRootContainPrice)
                            {
                                bidFileIndexItem = item;
                            }
                        }
                    }
                    //报价文件对象
                    Consts.bidPriceFileItem = docStru;
                    // The file item is marked with operation type "03" and given a new 32-digit
                    // hex GUID without hyphens when it has no FileId yet.
                    Consts.bidPriceFileItem.OperType = "03";
                    Consts.bidPriceFileItem.FileId = Consts.bidPriceFileItem.FileId ?? Guid.NewGuid().ToString("N");

                    //是否二次报价
                    if (isSecondPrice && !isSign)
                    {
                        // A second round without signing succeeds here without reading any price
                        // table or handler; Load then just shows the existing PDF.
                        isInitSuccess = true;
                        return true;
                    }

                    // The edit buffer path is the directory that must hold BidPriceTableIndex.xml.
                    if (InitPriceTable(editBufferPath, dic, ref resMsg))
                    {
                        LogHelper.WriteLog("初始化报价表成功,开始加载报价业务处理类");
                        //初始化C#文件
                        resMsg = "加载报价业务处理类失败";
                        // Handler lookup runs only after the table info is stored, since it reads
                        // Consts.bidPriceTableItemInfo.
                        if (!InitIBase(ref resMsg))
                        {
                            LogHelper.WriteLog(resMsg);
                            FrmMessage.ShowModal(resMsg);
                            if (tans != null)
                                tans("failed");
                            return isInitSuccess;
                        }
                        LogHelper.WriteLog("加载报价业务处理类成功,开始设置限价数据");
                        // The limit banner is set last; failures inside it are caught there and do
                        // not affect the init result.
                        LimitPriceInit();
                        LogHelper.WriteLog("设置限价数据成功,报价模块加载完成");
                        isInitSuccess = true;
                        return true;
                    }
                    else
                    {
                        // "errorCloseWindows" is sent before the message box and "failed" after
                        // it.
                        if (tans != null)
                            tans("errorCloseWindows");//发送广播。10s后关闭程序
                        LogHelper.WriteLog(resMsg);
                        FrmMessage.ShowModal(resMsg);
                        if (tans != null)
                            tans("failed");
                    }
                }
                else
                {
                    // Without PriceTableType the default "missing price type" message is shown and
                    // false returned.
                    LogHelper.WriteLog(resMsg);
                    FrmMessage.ShowModal(resMsg);
                    if (tans != null)
                        tans("failed");
                }
                #endregion
                return isInitSuccess;
            }
            catch (Exception fs)
            {
                // Any exception during init is shown with its full text and reported as "failed";
                // isInitSuccess stays false unless set before the throw.
                resMsg = "报价表初始化异常：" + fs;
                LogHelper.WriteLog("异常：" + fs);
                FrmMessage.ShowModal(resMsg);
                if (tans != null)
                    tans("failed");
                return isInitSuccess;
            }
        }
        #endregion


        #region BaseForm 成员
        /// <summary>
        /// 处理报价表在右边工具栏中显示的选择项
        /// </summary>
        /// <returns></returns>

        public string ShowRightToolBarItem()
        {
            return "";
        }

        /// <summary>
        /// 保存报价表数据
        /// 
        /// </summary>
        public bool SaveData()
        {
            // Unlike composing, this always saves whatever isChangeData says and does not show the
            // PDF afterwards.
            bool result = false;
            try
            {

                // Failed checks return false without sending a status string through tans.
                if (!IsFillData())
                {
                    FrmMessage.ShowModal("未填写报价项，请填写后合成");
                    return false;
                }
                if (!CheckMulAndTotalIsMust())
                {
                    return false;
                }
                // SavaPdfData runs inside the progress dialog, with msg.Message as the text shown
                // while it works.
                LoadHelper.ShowMsg(delegate (MsgStatus msg)
                {
                    msg.Message = "正在生成报价PDF文件，请稍等...";
                    SavaPdfData();
                }); //进度条开启
                // The price is broadcast only when the save left the fill flag set.
                if (Consts.bidPriceFileItem.IsFillSuccess)
                    SendValueChangeMsg();  //发送消息
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成开标一览表数据失败：", ex);
                FrmMessage.ShowModal("生成开标一览表数据失败：" + ex);
                if (tans != null)
                    tans("failed");
                RePriceProp();
                return false;
            }

            // The result is the fill flag that SavaPdfData sets.
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        private void SavaPdfData()
        {
            try
            {
                // A limit price that parses above zero makes the handler build its temporary total
                // grid data into the price XML before saving.
                double value = 0;
                Double.TryParse(Consts.limitPrice, out value);
                #region 限价值处理
            {
                    if (value > 0)
                    {
                        bidPriceBase.CreateTempTotalGridXmlToPriceXml();
                    }
                }

                #endregion

                // Focus is taken from the grid before SaveData, as SaveDocToPdf also does.
                bidPriceBase.LoseFocus();
                if (bidPriceBase.SaveData())
                {
                    // A fresh save clears the watermark and signature flags, stored as the text
                    // "false", and marks the document changed.
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    // The amount reminder appears only when the system setting is on and the
                    // handler's total-price check passes; it is marshalled to the UI thread
                    // because this runs inside the progress dialog.
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder() && bidPriceBase.IsCheckTotalPrice())
                    {
                        BaseCommonHelper.ControlInvoke(this, delegate ()
                        {
                            IsShowAmountReminder();
                        });
                    }
                    // Evaluation factors and file info are written before the fill flag is set; an
                    // exception in either leaves the flag false through the catch.
                    AutoCreateItemEvaluationFactorList();
                    SetBidPriceFileItemFileInfo(Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt));
                    Consts.bidPriceFileItem.IsFillSuccess = true;
                    if (tans != null)
                        tans("success");
                }
                else
                {
                    // A failed save clears the fill flag, which SaveData returns as its result.
                    Consts.bidPriceFileItem.IsFillSuccess = false;
                    if (tans != null)
                        tans("failed");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成报价PDF文件异常：" + ex);
                FrmMessage.ShowModal("生成报价PDF文件异常：" + ex);
                Consts.bidPriceFileItem.IsFillSuccess = false;
                if (tans != null)
                    tans("failed");
            }
        }

        /// <summary>
        /// 是否有未保存的数据
        /// </summary>
        /// <returns></returns>
        public bool IsChangeData()
        {
            // With no handler, as in a second round without signing, there is never unsaved data.
            if (bidPriceBase != null)
            {
                // Focus moves to the compose label first so the grid has left its editors before
                // the flag is read.
                lblComposeFile.Focus();//为了便于获取变更数据
                return bidPriceBase.isChangeData;
            }

            return false;
        }

        /// <summary>
        /// 判断该模块中的数据是否填写
        /// </summary>
        /// <returns>true填写，false未填写</returns>
        public bool IsFillData()
        {
            // Needs a loaded handler; it is called before every compose and save.
            return bidPriceBase.IsFillData();
        }

        /// <summary>
        /// 获取扩展区的编辑模式
        /// </summary>
        /// <returns></returns>
        public object ExtraEditForm()
        {
            return null;
        }

        //业务逻辑接口方法
        /// <summary>
        /// 获取报价表当前页码
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            // Returns -1 when Consts.PdfEditorSign is null or its call throws.
            int page = -1;
            try
            {
                #region 展示报价单——总表关联表格
                {
                    if (Consts.PdfEditorSign != null)
                    {
                        return Consts.PdfEditorSign.GetCurrPage();
                    }
                }
                #endregion

            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("异常：" + exception);
            }
            return page;
        }

        /// <summary>
        /// 将报价表定位到某一页
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            // True only when Consts.PdfEditorSign exists and SetCurrentPage returned without
            // throwing.
            bool isSuccess = false;
            try
            {
                #region 展示报价单——总表关联表格
                {
                    if (Consts.PdfEditorSign != null)
                    {
                        Consts.PdfEditorSign.SetCurrentPage(pageNum);
                        isSuccess = true;
                    }
                }
                #endregion

            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("异常：" + exception);
            }
            return isSuccess;
        }

        /// <summary>
        /// 关闭该文档
        /// </summary>
        public void CloseDoc()
        {
            // While the PDF is shown, lblEdit_Click closes it and switches back to the grid;
            // otherwise Consts.PdfEditorSign is closed through a blocking Invoke on this form's
            // thread.
            if (lblEdit.Visible)
            {
                lblEdit_Click(this, new EventArgs());
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate ()
               {
                   if (Consts.PdfEditorSign != null)
                   {
                       Consts.PdfEditorSign.ClosePDFFile();
                   }
               }));
            }
        }

        /// <summary>
        /// 取消退出时报价数据的保存
        /// </summary>
        /// <returns></returns>
        public bool CancelSaveData()
        {
            return true;
        }

        /// <summary>
        /// 数据格式检查：数据变更并且满足问题条件，提示用户。。。
        /// </summary>
        private void IsShowAmountReminder()
        {
            // Reads BidPrice.xml from BidEditPath with the root element "bidPriceList" and looks
            // only at the first entry's price item.
            string filepath = Consts.BidEditPath + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (File.Exists(filepath))
            {
                BidPriceInfoList model = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filepath, "bidPriceList");
                if (model.BidPriceItems != null && model.BidPriceItems.Count > 0 && model.BidPriceItems[0].PriceItem != null)
                {
                    var priceItem = model.BidPriceItems[0].PriceItem;
                    if (!string.IsNullOrEmpty((string)priceItem.Value) || !string.IsNullOrEmpty((string)priceItem.ContentValue))
                    {
                        // Four outcomes: the out-of-range text in ContentValue gives that warning;
                        // a value that parses to 0 or fails to parse gives "当前报价为0"; any other
                        // value gives the full reminder; an empty value and empty content also
                        // give "当前报价为0".
                        if ("总报价超出最大范围(范围:0 - 10000亿 之间)".Equals((string)priceItem.ContentValue))
                        {
                            UCAmountReminder reminder = new UCAmountReminder("总报价超出最大范围(范围:0 - 10000亿 之间)!", "确认");
                            reminder.ShowDialog(this);
                        }
                        else
                        {
                            double resultPrice;
                            string bidPrice = (string)priceItem.Value;
                            double.TryParse(bidPrice, out resultPrice);
                            if (resultPrice == 0)
                            {
                                UCAmountReminder reminder = new UCAmountReminder("当前报价为0", "确认");
                                reminder.ShowDialog(this);
                            }
                            else
                            {
                                string unit = (string)priceItem.Unit;
                                bool isRMB;
                                // Without a currency code, a unit starting with 元 or 万元 counts as
                                // RMB; with one, the code must contain "CNY". Example: unit "万元"
                                // gives true, code "USD" gives false.
                                if (string.IsNullOrEmpty((string)priceItem.CurrencyCode))
                                {
                                    isRMB = unit.StartsWith("元") || unit.StartsWith("万元");
                                }
                                else
                                {
                                    isRMB = priceItem.CurrencyCode.ToString().Contains("CNY");
                                }
                                string plusUnit = (string)priceItem.Name;
                                // The item's Name is passed as the extra unit text, and the value,
                                // unit and price type go to the reminder as well.
                                UCAmountReminder reminder = new UCAmountReminder(isRMB, bidPrice, unit, plusUnit, (string)priceItem.PriceType);
                                reminder.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        UCAmountReminder reminder = new UCAmountReminder("当前报价为0", "确认");
                        reminder.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// 修改总报价
        /// </summary>
        /// <param name="totalPrice"></param>
        public void ModifyTotalPrice(string totalPrice)
        {
            // Passes the total straight to the handler, which must be loaded.
            bidPriceBase.ModifyTotalPrice(totalPrice);
        }

        /// <summary>
        /// 分项的，要不满足，管理模块不让合成完成
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // Callers stop composing or saving when this returns false; the handler shows any
            // message itself.
            return bidPriceBase.CheckMulAndTotalIsMust();
        }

        /// <summary>
        /// 发送报价表异常的时候，发生该方法恢复报价状态
        /// </summary>
        public void RePriceProp()
        {
            // Undoes a failed save: deletes the root price node's file in BidEditPath and the
            // generated price file in PriceFilePath, and clears the fill, signature, watermark,
            // page and size fields.
            try
            {
                LogHelper.WriteLog("报价表异常重置——Start");
                //删除原始文件
                if (bidFileIndexItem != null)
                {
                    // Skipped when InitData found no root price node, as in a second round.
                    string path = Path.Combine(Consts.BidEditPath, bidFileIndexItem.FileName);
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                // The signature and watermark flags hold the text "false", not booleans.
                Consts.bidPriceFileItem.IsFillSuccess = false;
                Consts.bidPriceFileItem.IsHaveSignature = "false";
                Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                Consts.bidPriceFileItem.PageCount = 0;
                Consts.bidPriceFileItem.PageNumInGenerateFile = 0;
                Consts.bidPriceFileItem.FileSize = 0;

                // A failed delete lands in the catch, which asks the user to close the software
                // and make the bid file again.
                string file = Path.Combine(Consts.PriceFilePath, Consts.bidPriceFileItem.FileNameWithExt);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }

                LogHelper.WriteLog("报价表异常重置——End");
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("报价表异常重置失败！\r\n请关闭软件，尝试重新制作投标文件！");
                LogHelper.WriteLog("报价表异常重置失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 设置面板可见性
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetpnlMainControlsVisible(bool isVisible)
        {

            // Each child of pnlMain, grid form and PDF control alike, gets the same visibility,
            // set on the form's thread.
            foreach (Control item in pnlMain.Controls)
            {
                // Each delegate captures its own copy, so every invocation sets the control of its
                // own iteration.
                Control tempCtrl = item;
                BaseCommonHelper.ControlInvoke(this, delegate ()
                {
                    tempCtrl.Visible = isVisible;
                });
            }
        }
        #endregion

        #region 事件绑定
        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            // Does nothing while no node is stored in Tag.
            if (lblOpenFileOutsite.Tag == null)
                return;
            BidFileIndexItem bidFileIndexItem = lblOpenFileOutsite.Tag as BidFileIndexItem;
            // The path is BidEditPath, a backslash, then the node's FileId and FileExtName joined
            // without a separator, e.g. a FileId "ab12" and ".pdf" give ab12.pdf.
            string pdfFilePath = Consts.BidEditPath + "\\" + bidFileIndexItem.FileId + bidFileIndexItem.FileExtName;
            // The file opens in whatever program the shell associates with its extension.
            System.Diagnostics.Process.Start(pdfFilePath);
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the shared PDF control the same size as pnlMain whenever the panel resizes.
            if (Consts.pdfPriceAttachment != null)
                Consts.pdfPriceAttachment.Size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
        }

        private void panelEx1_VisibleChanged(object sender, EventArgs e)
        {
            // Places pnlMain just below panelEx1 when the toolbar is visible and at its top
            // otherwise. Example: toolbar at y 41 with height 40 puts pnlMain at y 81, or y 41
            // when hidden.
            pnlMain.Location = new Point(pnlMain.Location.X, panelEx1.Location.Y + (panelEx1.Visible ? panelEx1.Size.Height : 0));
        }

        /// <summary>
        /// 返回--切换页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEdit_Click(object sender, EventArgs e)
        {
            // Closes the PDF first, then swaps back to the grid on the main form's thread and
            // trades the return label for the compose label.
            if (Consts.pdfPriceAttachment != null)
            {
                Consts.pdfPriceAttachment.ClosePDFFile();
            }
            BaseCommonHelper.ControlInvoke(BaseHelper.BidFileMakerHelper.BidFileMakerMainForm, delegate ()
            {
                SetUiToPriceHtml(true);
                lblComposeFile.Visible = true;
                lblEdit.Visible = false;

            });
        }

        private void AutoCreateItemEvaluationFactorList()
        {
            // Factor file name joins "EvaluationFactors", the price file's FileId and ".xml", in
            // BidEditPath.
            string respItemFilePath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + Consts.bidPriceFileItem.FileId + ".xml");

            try
            {
                //报价部分的总报价部分信息
                var evalList = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).GetAllFinalPriceFactor();
                // Response items are generated only when exactly one final-price factor exists;
                // each factor's list is then replaced by the generated items matching its Id or
                // its Code.
                if (evalList != null && evalList.Count == 1)
                {
                    var respItemList = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).AutoAddPriceRespItem(evalList, Consts.bidPriceFileItem.Name, Consts.bidPriceFileItem.FileId, Consts.bidPriceFileItem.FileName, 1);
                    foreach (var factor in evalList)
                    {
                        var respItemInfoList = respItemList.FindAll(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);
                        if (respItemInfoList != null && respItemInfoList.Count > 0)
                        {
                            factor.RespItemsList.Clear();
                            factor.RespItemsList.AddRange(respItemInfoList);
                        }
                    }
                }

                //自动生成评审因素，并且入配置文件
                XmlSerializerHelper.SerializerToFile(evalList, respItemFilePath);
            }
            catch (Exception e)
            {
                // The factor list is written back whatever its count; errors are only logged, so a
                // failure here does not fail the save.
                LogHelper.WriteLog(e.Message, e);
            }
        }
        /// <summary>
        /// 报价表合成展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblComposeFile_Click(object sender, EventArgs e)
        {
            // Steps in order: "processing", leave the grid, fill check, mandatory check, optional
            // previous-price check, save on the progress dialog, show the PDF and swap labels,
            // optional amount reminder, optional stamp. Each failed check sends "failed" and
            // returns.
            try
            {
                if (tans != null)
                    tans("processing");
                bidPriceBase.LoseFocus();
                if (!IsFillData())
                {
                    FrmMessage.ShowModal("未填写报价项，请填写后合成");
                    if (tans != null)
                        tans("failed");
                    return;
                }
                if (!CheckMulAndTotalIsMust())
                {
                    if (tans != null)
                        tans("failed");
                    return;
                }
                // Only set when InitData got IsBigPrevBidPrice "01"; the check uses PrevBidPrice,
                // or 0 when that was absent.
                if (isRestrictionSecondPrice)
                {
                    if (bidPriceBase.IsCheckSecondPrice(RestrictionPriceValue))
                    {
                        FrmMessage.ShowModal("投标报价不能高于上次报价，请重新修改报价信息！");
                        if (tans != null)
                            tans("failed");
                        return;
                    }
                }
                // ShowMsg returns the lambda's result, so success is SaveDocToPdf's answer or
                // false after an exception.
                var success = LoadHelper.ShowMsg(msg =>
                {
                    bool result = false;
                    try
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        result = SaveDocToPdf();//先生成报价文件，在拼接报价文件和总表
                    }
                    catch (Exception ex)
                    {
                        string showMsg = "合成PDF文件异常：" + ex;
                        LogHelper.WriteLog(showMsg);
                        // The error box is shown through the main form's thread because this runs
                        // inside the progress dialog.
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate ()
                        {
                            FrmMessage.ShowModal(showMsg);
                        });
                        RePriceProp();
                        result = false;
                    }
                    return result;
                });
                // The PDF is shown with the toolbar visible so the user can return to the grid.
                if (success)
                {
                    ShowPdfui(Consts.bidPriceFileItem, true);
                    BaseCommonHelper.ControlInvoke(this, delegate ()
                    {
                        lblComposeFile.Visible = false;
                        lblEdit.Visible = true;

                    });
                    // Here the reminder is called on the current thread, while SavaPdfData
                    // marshals it to the form.
                    if (SettingConfig.SystemConfigManager().GetIsShowAmountReminder() && bidPriceBase.IsCheckTotalPrice())
                    {
                        IsShowAmountReminder();
                    }
                    // Stamping happens only when SendMessage set the flag; sender is then the
                    // BroadcastMsg, and its dictionary supplies the signing details.
                    if (isSignAfterCompossing)
                    {
                        var box = sender as BroadcastMsg;
                        object boxData = box.ObjectData;
                        Dictionary<string, object> dic = boxData as Dictionary<string, object>;
                        if (dic != null)
                        {
                            if (dic != null && dic.ContainsKey("signType") && !String.IsNullOrEmpty(dic["signType"].ToString()))
                            {
                                ScanUserInfo scanUserInfo = null;
                                if (dic.ContainsKey("scanUserInfo") && dic["scanUserInfo"] != null)
                                {
                                    scanUserInfo = dic["scanUserInfo"] as ScanUserInfo;
                                }
                                bool isAddSuccess = false;
                                // signType "CA" or "00" uses the CA seal, "01" the stand-alone
                                // seal, "02" with an accessToken the cloud seal, and "03" the SM2
                                // seal; any other value adds no seal.
                                if (dic["signType"].Equals("CA") || dic["signType"].Equals("00"))
                                {
                                    #region CA
                                    BaseCommonHelper.ControlInvoke(this, delegate ()
                                    {
                                        isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByCA();
                                    });

                                    #endregion CA
                                }
                                else if (dic["signType"].Equals("01"))
                                {
                                    #region 单机版签章
                                    BaseCommonHelper.ControlInvoke(this, delegate ()
                                    {
                                        isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSeal();
                                    });
                                    #endregion 单机版签章
                                }
                                else if (dic["signType"].Equals("02") && dic.ContainsKey("accessToken"))
                                {
                                    #region 云签章


                                    // Without stored user info the cloud seal fetches it through
                                    // its out parameter, and the info plus the success text "True"
                                    // or "False" go back to the host as InitOneUIInfo; with info
                                    // already known it is reused and no message is sent.
                                    if (scanUserInfo == null)
                                    {
                                        BaseCommonHelper.ControlInvoke(this, delegate ()
                                       {
                                           isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByOthers(dic["accessToken"].ToString(), out scanUserInfo);
                                       }); //签章
                                        Dictionary<string, object> response = new Dictionary<string, object>();
                                        response.Add("scanUserInfo", scanUserInfo);
                                        if (ReceiveMessage != null)
                                            ReceiveMessage(new BroadcastMsg() { Action = ActionTypeEnum.InitOneUIInfo, ObjectData = response, Data = isAddSuccess.ToString() });
                                    }
                                    else
                                    {
                                        BaseCommonHelper.ControlInvoke(this, delegate ()
                                        {
                                            isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealByOthers(dic["accessToken"].ToString(), scanUserInfo);
                                        });
                                    }

                                    #endregion 云签章
                                }
                                else if (dic["signType"].Equals("03"))
                                {
                                    #region SM2 签章                                   
                                    // Each seal call runs on the form's thread, and its result is
                                    // written into isAddSuccess by the delegate.
                                    BaseCommonHelper.ControlInvoke(this, delegate ()
                                    {
                                        isAddSuccess = (Consts.pdfPriceAttachment as CtrlPDFSignature).AddSealBySM2();
                                    });
                                    #endregion SM2 签章
                                }
                            }
                        }
                    }
                    // Cleared after a successful compose, and again in finally, so a later manual
                    // click never stamps.
                    isSignAfterCompossing = false;
                }
            }
            catch (Exception ex)
            {
                if (tans != null)
                    tans("failed");
                // The message is replaced by the localized FrmPriceTips1 text when language
                // support is on; the fill flag is cleared as well.
                string errorMsg = "开标一览表预览失败：";
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    errorMsg = Consts.GetLangHelperInstance().GetValueByKey("FrmPriceTips1", errorMsg);
                }
                FrmMessage.ShowModal(errorMsg + ex);
                Consts.bidPriceFileItem.IsFillSuccess = false;
            }
            finally
            {
                isSignAfterCompossing = false;
            }
        }

        private void FrmPrice_Load(object sender, EventArgs e)
        {
            // Load runs only after a successful InitData, and only once.
            if (!isInitSuccess)
            {
                return;
            }
            if (isLoaded)
            {
                return;
            }
            isLoaded = !isLoaded;
            try
            {
                // The shared control is dropped so InitPdfControl builds a new one that fits the
                // current round and signing flags.
                Consts.pdfPriceAttachment = null;
                InitPdfControl();
                // A second round without signing only shows the existing PDF, with the toolbar
                // hidden; no grid is built.
                if (isSecondPrice && !isSign)
                {
                    ShowPdfui(Consts.bidPriceFileItem);
                    return;
                }
                // Create runs before ShowDetail, which embeds the handler's ShowForm into pnlMain.
                bidPriceBase.Create();//初始化表格
                ShowDetail(); //显示出来                
                // Data loads inside the progress dialog, and the revise-price part is shown only
                // when isShowProportion is set.
                LoadHelper.ShowMsg(delegate (MsgStatus msg)
                {
                    msg.Message = "正在加载报价界面，请稍后......";
                    bidPriceBase.LoadData();
                    if (isShowProportion)
                    {
                        bidPriceBase.SetRevisePriceVisible(true);
                    }
                });
                // InitShowForm runs after the data has loaded; any failure in these steps shows a
                // generic retry message and is logged.
                bidPriceBase.InitShowForm();
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("初始化报价表表单失败，请关闭后重试，如果还有问题请联系客服！");
                LogHelper.WriteLog("初始化报价表表单失败", ex);
            }
        }
        private void FrmPrice_Shown(object sender, EventArgs e)
        {
          }



        #endregion

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel light gray line on the left and right edges only; the top and bottom
            // widths are 0, so nothing is drawn there.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                Color.FromArgb(211, 211, 211),
                1,
                ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211),
                0,
                ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211),
                1,
                ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211),
                0,
                ButtonBorderStyle.Dashed);
        }
    }
}

/*
 * Runs the price step of the bid wizard. On load it finds the price table and embeds one of three
 * price editors (FrmPriceHtml, FrmMulPrice or FrmPRIRILORPrice) in pnlMain, then fills the left
 * tree with the price files and attachments. Selecting a row switches pnlMain between the embedded
 * editor, a PDF preview and an open-externally panel. SaveData controls leaving the step: it has
 * the active editor write its price XML, checks the first price against the limit and the budget,
 * regenerates the HTML when it changed, and returns false to block leaving. Attachments are
 * imported on a worker thread that sends every UI update through Invoke, and most state is shared
 * through Common.Consts, so OpenBidTabelFile must run before SaveData or the tree setup.
 */
using Base.HtmlToPdf;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.Bill;
using WELRITEC.BillProject.BQZB;
using WELRITEC.BillProject.RALVOBEX;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Controls;
using WELRITEC.Res;
using HtmlAgilityPack;
using ObjectListViewEx;
using PDF.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmPrice : Form
    {
        #region 属性

 
        //mht文件名
        private string sourFileName;
        /// <summary>
        /// Path of the .htm sibling that CopyEditDoc sets; SaveData passes it to
        /// frmPrice.SaveHtmlFile as the target of the regenerated page.
        /// </summary>
        private string sourHtmlFileName;
        /// <summary>
        /// Used here for the id of the open bid file, which names the .htm and .pdf in the edit
        /// folder, and for the attachment size checks and the document listing.
        /// </summary>
        FrmMainControl frmBidMakerControl = new FrmMainControl();
        public PDF.Interface.IPdf PDFEditor = null;
        /// <summary>
        /// Created once by OpenBidTabelFile when the table info is null or PriceTableType is "01",
        /// and reused on later calls, so its load-finished handler is subscribed only once.
        /// </summary>
        FrmPriceHtml frmPrice;
        List<BidFileIndexItem> dsList = new List<BidFileIndexItem>();
        /// <summary>
        /// This and frmPRIRILORPrice are rebuilt on each OpenBidTabelFile call in the multi-price
        /// branch; SaveData and SetUiToPriceHtml dereference whichever one the table type selects.
        /// </summary>
        FrmMulPrice frmMulPrice = null;
        FrmPRIRILORPrice frmPRIRILORPrice = null;
        /// <summary>
        /// Body HTML of the embedded price page when it last finished loading or was last saved;
        /// SaveData compares the live body with it to decide whether to regenerate.
        /// </summary>
        private string priceContent = "";
        /// <summary>
        /// Cleared while SaveData regenerates the HTML and restored in its finally block; because
        /// DoEvents runs in that window, a SaveData entered meanwhile sees false and skips
        /// regeneration.
        /// </summary>
        public bool IsCanLeave = true;

        #endregion

        public FrmPrice()
        {
            try
            {
                InitializeComponent();

                // The limit banner appears only when Consts.LimitPrice parses to a non-zero
                // number; an unparsable string leaves d at 0 and the banner hidden.
                if (!string.IsNullOrEmpty(Common.Consts.LimitPrice))
                {
                    double d;
                    double.TryParse(Common.Consts.LimitPrice, out d);
                    if (d != 0)
                    {
                        panelRound1.Visible = true;
                        // With price unit "01" the limit is shown unchanged followed by 元; any
                        // other unit divides by 10000 and appends 万元, e.g. 1500000 becomes 150万元.
                        var unit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPriceUnit();
                        string limitStr = string.Empty;
                        if (!string.IsNullOrEmpty(unit) && unit == "01")
                        {
                            limitStr = (decimal)d + "元";
                        }
                        else
                        {
                            limitStr = (decimal)(d / 10000) + "万元";
                        }

                        // With a pack code the caption is built from the localized PackName
                        // resource before the language helper gets the key; without one the
                        // project-wide caption is used.
                        if (!string.IsNullOrEmpty(Common.Consts.PackCode))
                        {
                            var packName ="";
                            LangRes.Instance().GetKeyRes("PackName",out packName);
                            lblLimitPriceExplain.Text = "该"+ packName + "的最高限价为：";
                            lblLimitPriceExplain.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_lblLimitPriceExplain_01", lblLimitPriceExplain.Text);
                            lblLimitPrice.Text = limitStr;
                        }
                        else
                        {
                            lblLimitPriceExplain.Text = "该项目的最高限价为：";
                            lblLimitPriceExplain.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_lblLimitPriceExplain", lblLimitPriceExplain.Text);
                            lblLimitPrice.Text = limitStr;
                        }
                    }
                }

                InitLangusgeUI();
            }
            catch (COMException comException)
            {
                // Only COM errors are logged and swallowed here; any other exception from the
                // setup reaches the code that creates the form.
                LogHelper.WriteLog("异常",comException);
            }
            
        }

        private void InitLangusgeUI()
        {
            // Each lookup passes the key together with the current designer text.
            this.lblTile.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_lblTile", this.lblTile.Text);
            this.lblAddFile.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPrice_lblAddFile", this.lblAddFile.Text);
        }

        /// <summary>
        /// Called from FrmPrice_Load after OpenBidTabelFile. It sets the colours and the icon and
        /// attribute getters, fills the tree from Consts.BidPriceFileInfoList, and selects row 0,
        /// which raises SelectedIndexChanged and fills pnlMain.
        /// </summary>
        private void InitializetlvBiddingFiles()
        {
            tlvBidFiles.HighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            tlvBidFiles.UnfocusedHighlightBackgroundColor = GlobalColors.NaviActiveBackColor;
            tlvBidFiles.UnfocusedHighlightForegroundColor = GlobalColors.NaviActiveForeColor;
            tlvBidFiles.HideSelection = false;
            tlvBidFiles.CheckBoxes = false;
            tlvBidFiles.TreeColumnRenderer.IsShowLines = false;
            var helper = new SysImageListHelper(this.tlvBidFiles);
            // The icon comes from the system image list, looked up by the item's file name with
            // extension; a null row gets no image.
            treeColumnName.ImageGetter = (x) =>
            {
                if (x != null)
                {
                    var file = x as BidFileIndexItem;
                    return helper.GetImageIndex(file.FileNameWithExt);
                }
                return null;
            };
            var fr = new FlagRendererEx();
            fr.Add(OperTypes.Delete, Properties.Resources.pointDelete, Common.Consts.deleteStr);
            treeColumnAttributes.Renderer = fr;
            // The attribute cell returns the delete flag only for a hovered non-price row (the
            // mouse handlers set IsShowDelPic). The price file gets none, and evaluating its cell
            // also sets its FileSize to -1.
            treeColumnAttributes.AspectGetter = x =>
            {
                var file = x as BidFileIndexItem;
                if (file.IsBidPriceFile)
                {
                    file.FileSize = -1;
                    return null;
                }
                if (file.IsShowDelPic && !file.IsBidPriceFile)
                {
                    return OperTypes.Delete;
                }
                return null;
            };
            LoadPriceFileList();
            this.tlvBidFiles.SelectedIndex = 0;
        }

        private void LoadPriceFileList()
        {
            // Replaces the tree's rows with the shared list; later adds and removes call AddObject
            // or RemoveObject together with the list so both stay in step.
            this.tlvBidFiles.SetObjects(Common.Consts.BidPriceFileInfoList);
            this.Refresh();
        }

        /// <summary>
        /// 加载报价文件
        /// </summary>
        public void  OpenBidTabelFile()
        {

            // Stays empty when there is no table info, no price XML, or no item with a price item;
            // the empty unit is then passed to the bookmark rewrite.
            string priceUnit = "";

            if (Common.Consts.BidPriceTableItemInfo != null)
            {
                //取出来单位
                var bidPriceXmlSig = Path.Combine(Consts.BidEditPath, Consts.BidPriceTableItemInfo.PriceTableXMLFileName);
                if (System.IO.File.Exists(bidPriceXmlSig))
                {
                    var bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(bidPriceXmlSig, "bidPriceList");
                    if(bidPriceList != null)
                    {
                        if (bidPriceList.BidPriceItems.Count > 0)
                        {
                            // Takes the unit of the first item that has a price item, publishes it
                            // as Consts.PriceUnit and stops.
                            foreach (var bidPriceInfo in bidPriceList.BidPriceItems)
                            {
                                if (bidPriceInfo.HasPriceItem())
                                {
                                    priceUnit = (string)bidPriceInfo.PriceItem.Unit;
                                    Consts.PriceUnit = priceUnit;
                                    break;
                                }
                            }
                        }
                    }
   
                }
            }
            
            // The price page is named after the open bid file's id, as <BidEditPath>\<id>.htm;
            // JugePricePdfFileIsExist checks the same id with .pdf.
            string openFilePath = Common.Consts.BidEditPath + "\\" + this.frmBidMakerControl.GetOpenBidFileId() + ".htm";

            if (System.IO.File.Exists(openFilePath))
            {
                #region 打开HTML文件
                // The bookmark-to-input rewrite runs once per session: Consts.IsConverted is set
                // afterwards, so a later call leaves the already converted file alone.
                if (!Consts.IsConverted)
                {
                    string htmlpath = openFilePath;
                    string htmlContent = "";
                    string resultHtmlContent = "";

                    // The detected encoding is reused for the write, so the rewritten file keeps
                    // the encoding it had when read.
                    Encoding htmlEncoding = EncodingType.GetTypeByFile(htmlpath);
                    FileStream fs = new FileStream(htmlpath, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs, htmlEncoding);
                    htmlContent = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();

                    HtmlHelper.ReplaceBookmarkToInput(htmlContent, priceUnit, out resultHtmlContent);

                    StreamWriter sw = null;
                    // Overwrites the same file in place because append is false.
                    sw = new StreamWriter(htmlpath, false, htmlEncoding);
                    sw.Write(resultHtmlContent);
                    sw.Flush();
                    sw.Close();

                    Consts.IsConverted = true;
                }

                // The form is chosen by PriceTableType, then by SubjectPriceTableType (empty or
                // "00" means FrmMulPrice, anything else FrmPRIRILORPrice). SaveData and
                // SetUiToPriceHtml repeat the same choice and must stay in step with it.
                if (Common.Consts.BidPriceTableItemInfo == null || Common.Consts.BidPriceTableItemInfo.PriceTableType == "01")
                {
                    // The load-finished event, not this method, shows the editor and records the
                    // baseline body that SaveData compares with.
                    if (frmPrice == null)
                    {
                        frmPrice = new FrmPriceHtml();
                        frmPrice.LoadDataFinishEvent += priceForm_LoadFileFinishEvent;
                    }
                    frmPrice.LoadHtml(openFilePath);
                }
                else
                {
                    //判断文件是否存在，有的有些文件缺少
                    var filex1 = Consts.BidEditPath + "\\" + Common.Consts.BidPriceTableItemInfo.MulPriceItemXmlFileName;
                    var filex2 = Consts.BidEditPath + "\\" + Common.Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName;
                    var filex3 = Consts.BidEditPath + "\\" + Common.Consts.BidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
                    // If any of the three XML files is missing, ShowErrorMsg ends the program when
                    // a form handle or the splash exists. Otherwise it returns and the editor is
                    // still built with those paths.
                    if (File.Exists(filex1) &&
                        File.Exists(filex2) &&
                        File.Exists(filex3))
                    {
                    }
                    else
                    {
                        var msg = "缺少报价文件！";
                        LogHelper.WriteLog(msg);
                        ShowErrorMsg(msg);
                    }


                    if (string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "00")
                    {
                        frmMulPrice = new FrmMulPrice(filex1, filex2, filex3);
                        // 168's table reads the edit folder, the table and the price chapter (its PDF's name) from its own
                        // Consts, and is filled as 168's MultiplePriceBll fills it (LoadData, then InitForm).
                        WELRITEC.BidPrice.Common.Consts.BidEditPath = Consts.BidEditPath;
                        WELRITEC.BidPrice.Common.Consts.bidPriceTableItemInfo = Common.Consts.BidPriceTableItemInfo;
                        WELRITEC.BidPrice.Common.Consts.bidPriceFileItem = Common.Consts.BidPriceFileItem;
                        frmMulPrice.LoadData();
                        frmMulPrice.InitForm();

                    }
                    else
                    {
                        // This branch passes no file paths to the editor.
                        frmPRIRILORPrice = new FrmPRIRILORPrice();
                    }

                }
                #endregion
                // Runs for every branch: it hides pnlMain's other children and docks the chosen
                // editor.
                SetUiToPriceHtml();
            }
            else
            {
                // A missing .htm produces separate messages for the cases with and without table
                // info; both go through ShowErrorMsg.
                if (Common.Consts.BidPriceTableItemInfo == null)
                {
                    var msg = "未找到该项目或标段下的报价文件。";
                    LogHelper.WriteLog(msg);
                    ShowErrorMsg(msg);
                }
                else
                {
                    var msg = "报价文件未找到,请尝试关闭 360、电脑管家等安全软件 后重新制作报价。";
                    LogHelper.WriteLog(msg);
                    ShowErrorMsg(msg);
                }
            }
        }

        /// <summary>
        /// Shows msg modally and then ends the process with exit code 0. Once this form's handle
        /// exists, it switches to the form's UI thread when needed. Before that it uses the
        /// splash's thread and clears TopMost so the splash does not cover the dialog. With neither
        /// a handle nor a splash it shows nothing and returns.
        /// </summary>
        public void ShowErrorMsg(string msg)
        {
            if (this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        FrmMessage.ShowModal(msg);
                        System.Environment.Exit(0);

                    }));
                }
                else
                {
                    FrmMessage.ShowModal(msg);
                    System.Environment.Exit(0);
                }
            }
            else
            {
                if (FrmSplash.Instance != null)
                {
                    FrmSplash.Instance.Invoke(new MethodInvoker(delegate ()
                    {
                        FrmSplash.Instance.TopMost = false;
                        FrmMessage.ShowModal(msg);

                    }));
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// FrmPriceHtml raises this when LoadHtml finishes. The body captured here is the baseline,
        /// so a page left unchanged, with its PDF present, is not regenerated by SaveData.
        /// </summary>
        void priceForm_LoadFileFinishEvent()
        {
            if (frmPrice != null)
            {
                frmPrice.Show();
            }

            if (frmPrice != null)
            {
                priceContent = frmPrice.webBrwPrice.Document.Body.OuterHtml;
            }
        }


        /// <summary>
        /// 复制到临时文件夹相应目录中
        /// </summary>
        /// <param name="editName"></param>
        /// <returns></returns>
        private string CopyEditDoc(string editName)
        {
            // Both source fields are set before the existence check, so they change even when this
            // returns early.
            string sourceDir = Consts.BidEditPath;
            this.sourFileName = System.IO.Path.Combine(Consts.BidEditPath, editName);

            // The .htm sibling shares the base name, e.g. price.mht gives price.htm in the edit
            // folder.
            this.sourHtmlFileName =  System.IO.Path.Combine(Consts.BidEditPath, Path.GetFileNameWithoutExtension(editName) + ".htm");

            // Returns an empty string when the source file is missing, so callers have to check
            // for it.
            if (!System.IO.File.Exists(this.sourFileName))
            {
                return string.Empty;
            }
            // Each call gets a fresh folder, named by a 32-character hex GUID, under the project
            // data temp directory, so copies from different calls do not collide.
            string dir = System.IO.Path.Combine(
                WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(),
                (Consts.BidEditTempDirectory + "\\" + Guid.NewGuid().ToString("N")));
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);

            string destFileName = System.IO.Path.Combine(dir, editName);
            string destHtmlFileName = System.IO.Path.Combine(dir, System.IO.Path.GetFileName(sourHtmlFileName));

            if (System.IO.File.Exists(destFileName))
            {
                System.IO.File.Delete(destFileName);
            }

            System.IO.File.Copy(this.sourFileName, destFileName);

            // The .htm copy is optional; only the main file has to exist.
            if (System.IO.File.Exists(sourHtmlFileName))
                System.IO.File.Copy(sourHtmlFileName, destHtmlFileName);

            return destFileName;
        }

        /// <summary>
        /// 保存报价数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            double limitPrice;
            // An empty or unparsable LimitPrice yields 0, which skips the whole limit check.
            double.TryParse(Common.Consts.LimitPrice, out limitPrice);


            if (limitPrice > 0)
            {
                var jugeFileName = Consts.BidEditPath + System.IO.Path.DirectorySeparatorChar + "BidPriceTemp.xml";
                //如果重新生成了报价，那么就
                bool isReCreate = false;
                // The active editor is asked to write its temp price XML, which is then read back
                // from BidPriceTemp.xml. For SubjectPriceTableType "01" or "02" nothing is written
                // and the comparison is skipped.
                if (Common.Consts.BidPriceTableItemInfo == null || Common.Consts.BidPriceTableItemInfo.PriceTableType == "01")
                {
                    // Relies on frmPrice having been created by OpenBidTabelFile for this table
                    // type.
                    frmPrice.CreateTempPriceXML();
                }
                else
                {
                    if (string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "00")
                    {
                        frmMulPrice.CreateTempTotalGridXmlToPriceXml();
                    }
                    else if (!string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) && (Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "01" || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "02"))
                    {
                        isReCreate = true;
                    }
                }

                //不是重新创建才跳过
                if (!isReCreate)
                {
                    // Only the first item's value is compared. With limit 1000000 and a first
                    // value of "1200000" the user is asked, and answering No returns false before
                    // anything is saved; a value that does not parse counts as 0 and passes.
                    if (File.Exists(jugeFileName))
                    {
                        var bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(jugeFileName, "bidPriceList");
                        if (bidPriceList != null)
                        {
                            //和上一个文件的第一条比较
                            if (bidPriceList.BidPriceItems.Count > 0 && bidPriceList.BidPriceItems[0].PriceItem != null)
                            {
                                var priceValue = (string)bidPriceList.BidPriceItems[0].PriceItem.Value;
                                double.TryParse(priceValue, out double price);
                                if (price > limitPrice)
                                {
                                    var r = MessageBox.Show(this, String.Format("您填写的报价超过了最高限价，是否继续？"), "提示", MessageBoxButtons.YesNo);
                                    if (r == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        // A missing temp file counts as a failed generation and blocks leaving.
                        MessageBox.Show("报价文件生成失败！");
                        return false;
                    }

                }

            }
            //当报价类型选择了单价的时候
            if (Common.Consts.BidPriceTableItemInfo == null || Common.Consts.BidPriceTableItemInfo.PriceTableType == "01")
            {
                // Regeneration happens when the live body differs from the baseline or the PDF is
                // missing, and only while no other regeneration is running.
                bool IsExistsPDF= JugePricePdfFileIsExist();
                if (frmPrice != null)
                {
                    //先判断文字是否发生变化，以及判斷文件是否存在
                    if ((priceContent != frmPrice.webBrwPrice.Document.Body.OuterHtml || !IsExistsPDF) && IsCanLeave)
                    {
                        //如果开标一览表内容已经发生变化则进行提示
                        if (IsExistsPDF && priceContent != frmPrice.webBrwPrice.Document.Body.OuterHtml)
                        {
                            // The re-sign notice appears only when a PDF already exists, the text
                            // changed and signatures are required.
                            if(Common.Consts.IsNeedSignature)
                            FrmMessage.Show("开标一览表内容已发生变化，需要重新签章。");
                        }
                        IsCanLeave = false;
                        try
                        {
                            //生成HTML，修改里面的值
                            try
                            {
                                // The snapshot is taken before saving; if SaveHtmlFile throws,
                                // it is cleared so the next call sees a change and regenerates.
                                priceContent = frmPrice.webBrwPrice.Document.Body.OuterHtml;
                                
                                // Centres the loader horizontally in pnlMain and paints it, and
                                // DoEvents lets it render before the save blocks the UI thread.
                                CreatePriceLoding.Left = (pnlMain.Width - CreatePriceLoding.Width) / 2;
                                CreatePriceLoding.BringToFront();
                                CreatePriceLoding.Visible = true;
                                CreatePriceLoding.Refresh();
                                System.Windows.Forms.Application.DoEvents();
                                frmPrice.SaveHtmlFile(sourHtmlFileName);
                                CreatePriceLoding.Visible = false;
                                // A regenerated page drops any earlier watermark and signature
                                // marks and flags the document as changed.
                                Common.Consts.BidPriceFileItem.IsHaveWaterMark = "false";
                                Common.Consts.BidPriceFileItem.IsHaveSignature = "false";
                                Common.Consts.IsChangedDoc = true;
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog(ex.Message,ex);
                                priceContent = string.Empty;
                                CreatePriceLoding.Visible = false;
                                MessageBox.Show("报价文件生成失败！");
                                return false;
                            }
                        }
                        finally
                        {
                            IsCanLeave = true;
                        }
                    }
                }
            }
            //当报价类型选择了多份报价的时候
            else
            {
                if (string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "00")
                {
                    // The multi-price editors save their own data; this path has no HTML change
                    // check and no loader.
                    frmMulPrice.SaveData();
                }
                else if (!string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) && (Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "01" || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "02"))
                {
                    frmPRIRILORPrice.SavePRIRILORBidPriceTableData();
                }
            }


            //根据预算，判断报价超出合理预算值
            if (Common.Consts.IsBudgetTips)
            {
                // The budget check reads the final BidPrice.xml, not the temp file. It rejects a
                // first price more than 100 times the budget or below a hundredth of it: with
                // budget 50000, both 6000000 and 400 fail, while 500 passes because 500*100 equals
                // the budget. A budget or price of 0, or one that does not parse, skips the check.
                double .TryParse(Common.Consts.BiddingBudget, out double budget);

                string jugeFileName = Consts.BidEditPath + System.IO.Path.DirectorySeparatorChar + "BidPrice.xml";
                if (File.Exists(jugeFileName))
                {
                    var bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(jugeFileName, "bidPriceList");
                    if (bidPriceList != null)
                    {
                        //和上一个文件的第一条比较
                        if (bidPriceList.BidPriceItems.Count > 0 && bidPriceList.BidPriceItems[0].PriceItem != null)
                        {
                            var priceValue = (string)bidPriceList.BidPriceItems[0].PriceItem.Value;
                            double.TryParse(priceValue, out double price);

                            if (budget > 0 && price > 0)
                            {

                                if (price > budget*100 || price * 100 < budget )
                                {
                                    //金额超出合理预算范围，请核对！
                                    FrmMessage.Show("报价超出合理范围，请核对！");
                                    return false;
                                }


                            }
                        }
                    }

                }
                else
                {
                    // With budget tips on, a missing BidPrice.xml blocks leaving.
                    MessageBox.Show("报价文件生成失败！");
                    return false;
                }

            }

            //强弱电金额提醒
            if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsShowAmountReminder())
            {
                // The reminder only informs; SaveData returns true whatever the user does in it.
                IsShowAmountReminder();

            }
            return true;
        }

        //金额提醒
        private void IsShowAmountReminder()
        {
            // Shows nothing when BidPrice.xml is missing or has no first price item.
            string jugeFileName = Consts.BidEditPath + System.IO.Path.DirectorySeparatorChar + "BidPrice.xml";
            if (File.Exists(jugeFileName))
            {
                var bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(jugeFileName, "bidPriceList");
                if (bidPriceList != null && bidPriceList.BidPriceItems != null && bidPriceList.BidPriceItems.Count>0 && bidPriceList.BidPriceItems[0].PriceItem!=null)
                {
                    if (!string.IsNullOrEmpty((string)bidPriceList.BidPriceItems[0].PriceItem.Value))
                    {
                        var priceValue = (string)bidPriceList.BidPriceItems[0].PriceItem.Value;
                        double.TryParse(priceValue, out double price);
                        // A value that does not parse also ends up as 0, so "abc" gets the
                        // zero-price reminder.
                        if (price == 0)
                        {
                            var a = new UCAmountReminder("当前报价为0", "确认");
                            a.ShowDialog(this);
                        }
                        else
                        {

                            //判断当前报价是否为人民币
                            var unit = (string)bidPriceList.BidPriceItems[0].PriceItem.Unit;
                            bool jugeIsMoneyModel = false;
                            // Without a currency code, money mode depends on the unit starting
                            // with 元 or 万元; both tests are needed because 万元 does not start with
                            // 元. With a code, money mode means the code contains CNY.
                            if (string.IsNullOrEmpty((string)bidPriceList.BidPriceItems[0].PriceItem.CurrencyCode))
                            {
                                jugeIsMoneyModel = unit.StartsWith("元") || unit.StartsWith("万元");
                            }
                            else
                            {
                                jugeIsMoneyModel = ((object)bidPriceList.BidPriceItems[0].PriceItem.CurrencyCode).ToString().Contains("CNY");
                            }

                            var name = (string)bidPriceList.BidPriceItems[0].PriceItem.Name;
                            var a = new UCAmountReminder(jugeIsMoneyModel, priceValue, unit, name);

                            a.ShowDialog(this);
                        }
                    }
                    else
                    {
                        //报价为空
                        var a = new UCAmountReminder("当前报价为0", "确认");
                        a.ShowDialog(this);
                    }
                    
                }
            }

        }


        /// <summary>
        /// 判断pdf文件是否存在
        /// </summary>
        public bool  JugePricePdfFileIsExist()
        {
            // Uses the same open bid file id as the .htm; SaveData treats a missing PDF as a
            // reason to regenerate.
            string fileName = Consts.BidEditPath + "\\" + this.frmBidMakerControl.GetOpenBidFileId() + ".pdf";
           return System.IO.File.Exists(fileName);
        }

        private void FrmPrice_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loader on the whole form and moves it up by 30 pixels; e.g. a width of
            // 954 and a loader width of 380 give x = 287.
            int x = (this.Width - CreatePriceLoding.Width) / 2;
            int y = (this.Height - CreatePriceLoding.Height) / 2-30;
            CreatePriceLoding.Location = new Point(x, y);
        }

        private void SetUiToPriceHtml()
        {
            // The editor is chosen by the same table-type tests as OpenBidTabelFile, and the
            // matching field has to be set already, or the first dereference throws.
            SetpnlMainControlsVisible(false);
            if (Common.Consts.BidPriceTableItemInfo == null || Common.Consts.BidPriceTableItemInfo.PriceTableType == "01")
            {
                // TopLevel has to be false before a form can be added as a child control, because
                // Windows Forms rejects adding a top-level control.
                frmPrice.TopLevel = false;//设置成一个非顶级窗体
                if (!pnlMain.Controls.Contains(frmPrice))
                    pnlMain.Controls.Add(frmPrice);

                frmPrice.Parent = pnlMain;
                frmPrice.Dock = System.Windows.Forms.DockStyle.Fill;
                frmPrice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmPrice.Visible = true;//窗体是否可视
            }
            else
            {
                if (string.IsNullOrEmpty(Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType) || Common.Consts.BidPriceTableItemInfo.SubjectPriceTableType == "00")
                {
                    frmMulPrice.TopLevel = false;//设置成一个非顶级窗体
                    if (!pnlMain.Controls.Contains(frmMulPrice))
                        pnlMain.Controls.Add(frmMulPrice);
                    frmMulPrice.Parent = pnlMain;
                    frmMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmMulPrice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmMulPrice.Visible = true;//窗体是否可视

                    pnlMain.Controls.Add(frmMulPrice);
                }
                else
                {
                    frmPRIRILORPrice.TopLevel = false;//设置成一个非顶级窗体
                    if (!pnlMain.Controls.Contains(frmPRIRILORPrice))
                        pnlMain.Controls.Add(frmPRIRILORPrice);
                    frmPRIRILORPrice.Parent = pnlMain;
                    frmPRIRILORPrice.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmPRIRILORPrice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmPRIRILORPrice.Visible = true;//窗体是否可视

                    pnlMain.Controls.Add(frmPRIRILORPrice);
                }
            }
        }

        #region 左侧树选择
        /// <summary>
        /// 选中报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBiddingFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so SelectedItem is the whole selection.
            if (tlvBidFiles.SelectedItem != null)
            {
                object selectedGroup = tlvBidFiles.SelectedItem.RowObject;


                BidFileIndexItem item = (BidFileIndexItem)tlvBidFiles.SelectedItem.RowObject;
                // On the price row, an existing .htm shows the embedded editor again; without it
                // the row's id and name are cleared and the external-open panel is hidden.
                if (item.IsBidPriceFile)
                {
                    string oldPath = Common.Consts.BidEditPath + "\\" + this.frmBidMakerControl.GetOpenBidFileId() + ".htm";
                    if (System.IO.File.Exists(oldPath))
                    {
                        SetUiToPriceHtml();
                    }
                    else
                    {
                        item.FileId = "";
                        item.FileName = "";
                        pnlOutOpen.Visible = false;
                    }
                }
                else
                {
                    // Items whose IsPDFFile is true are previewed inside the form; any other item
                    // gets the open-externally panel.
                    if (item.IsPDFFile())
                    {
                        ShowPDFUI(item);
                    }
                    else
                    {
                        ShowOutOpenUI(item);
                    }
                }
            }
        }



        private void ShowPDFUI(BidFileIndexItem item)
        {
            // The preview engine is created once and kept in Consts.PDFPriceAttachment for later
            // selections; if creation returns null, pnlMain is left with every child hidden.
            if (Common.Consts.PDFPriceAttachment == null)
            {
                Common.Consts.PDFPriceAttachment = PdfHelper.GetPDF(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
            }
            SetpnlMainControlsVisible(false);
            string fileName = System.IO.Path.Combine(Consts.BidEditPath, item.FileNameWithExt);
            if (Common.Consts.PDFPriceAttachment != null)
            {
                Common.Consts.PDFPriceAttachment.SetPreview();
                Common.Consts.PDFPriceAttachment.Control.Visible = true;
                if (!pnlMain.Controls.Contains(Common.Consts.PDFPriceAttachment.Control))
                    pnlMain.Controls.Add(Common.Consts.PDFPriceAttachment.Control);
                Common.Consts.PDFPriceAttachment.LoadFile(fileName);
                Common.Consts.PDFPriceAttachment.Control.Dock = System.Windows.Forms.DockStyle.Fill;
                Common.Consts.PDFPriceAttachment.ShowDefMenu = false;
                Common.Consts.PDFPriceAttachment.ShowToolBar = false;
                Common.Consts.PDFPriceAttachment.ShowScrollBarButton = 1;
                Common.Consts.PDFPriceAttachment.ShowView = 128;
                // The viewer is made 23 pixels taller than pnlMain and moved up by 23, so its top
                // 23 pixels sit above the panel; pnlMain_SizeChanged keeps the same extra height
                // on resize.
                Common.Consts.PDFPriceAttachment.Control.Size = new System.Drawing.Size(this.pnlMain.Size.Width, this.pnlMain.Size.Height + 23);
                Common.Consts.PDFPriceAttachment.Control.Location = new System.Drawing.Point(0, -23);
                // A signed PDF marks its list item as signed.
                if (Common.Consts.PDFPriceAttachment.IsHaveSigned)
                {
                    item.IsHaveSignature = "true";
                }
            }

        }

        /// <summary>
        /// 设置框架里所有控件可见性
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetpnlMainControlsVisible(bool isVisible)
        {
            // This includes the loader and the external-open panel, so each view starts from an
            // empty pnlMain.
            foreach (Control c in pnlMain.Controls)
            {
                c.Visible = isVisible;
            }
        }

        private void ShowOutOpenUI(BidFileIndexItem item)
        {
            SetpnlMainControlsVisible(false);
            pnlOutOpen.Visible = true;
            // Stores the item in the label's Tag so that lblOpenFileOutsite_Click can open it
            // later.
            this.lblOpenFileOutsite.Tag = item;
        }


        /// <summary>
        /// 添加报价附件
        /// </summary>
        private void AddBidPriceFileAttachment()
        {

            // Runs on the thread that lblAddFile_Click starts, so every UI step goes through
            // Invoke. b carries the stop signal out of those delegates, because their return
            // leaves only the delegate.
            string fullFileName = "";
            string fileName = "";
            bool b = false;
            this.Invoke(new MethodInvoker(delegate
            {
                // Shows the dialog again until a file with an accepted extension is chosen or the
                // dialog is cancelled.
                while (true)
                {
                    var openFileDialog = new OpenFileDialog();
                    openFileDialog.Title = "导入附件";
                    openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    openFileDialog.Filter = "支持的文档格式(*.doc;*.docx;*.pdf;*.xls;*.ppt;*.pptx;*.xlsx;*.png;*.jpg)|*.doc;*.docx;*.pdf;*.xls;*.ppt;*.pptx;*.xlsx;*.png;*.jpg";
                    // A configured Consts.ImportBidFileType replaces the default filter.
                    if (!string.IsNullOrEmpty( Consts.ImportBidFileType))
                    {
                        openFileDialog.Filter= Consts.ImportBidFileType;
                    }
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FilterIndex = 1;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filter = openFileDialog.Filter;
                        var ext = Path.GetExtension(openFileDialog.FileName).ToLower();
                        // Acceptance is a substring test on the filter text: a filter containing
                        // *.* takes any file; otherwise .docx, for example, passes because the
                        // filter contains "*.docx".
                        if(openFileDialog.Filter.Contains("*.*")||
                            filter.Contains(ext))
                        {
                            fullFileName = openFileDialog.FileName;
                            fileName = Path.GetFileName(openFileDialog.FileName);
                            break;
                        }
                        else
                        {
                            MessageBox.Show("不支持该格式的文件！");
                        }
                    }
                    else
                    {
                        b = true;
                        return;
                    }

                }
                this.panelLoading.Visible = true;
                label9.Text = "正在导入报价相关文件...";
                // The loading panel belongs to the form, so it is centred over pnlMain by adding
                // the left panel's width.
                this.panelLoading.Top = (this.pnlMain.Height - this.panelLoading.Height) / 2;
                this.panelLoading.Left = (this.pnlMain.Width - this.panelLoading.Width) / 2 + this.pnlLeft.Width;
            }));
            if (b) return;
            var nameStr = Path.GetFileNameWithoutExtension(fileName);
            this.Invoke(new MethodInvoker(delegate
            {
                // Duplicates are found by comparing the name without extension, before & is
                // replaced, with every row's Name; e.g. report.pdf is refused if a row named
                // report exists.
                foreach (BidFileIndexItem v in this.tlvBidFiles.Objects)
                {
                    if ((string)v.Name == nameStr)
                    {
                        this.panelLoading.Visible = false;
                        FrmMessage.Show("已存在同名文件！");
                        b = true;
                    }
                }
            }));

            if (b) return;
            FileInfo attachment = new FileInfo(fullFileName);
            // Both size checks run on the original file, before any conversion; either failure
            // hides the loader and stops the import.
            if (frmBidMakerControl.CheckFileSizeIsLimited(attachment, out int oFileSizeLimit))
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.panelLoading.Visible = false;
                    FrmMessage.ShowModal("单个文件尺寸超过" + oFileSizeLimit + "M最大限制！");
                }));
                return;
            }
            List<BidFileIndexItem> aList = frmBidMakerControl.ReadDocsBarringSystem();
            if (frmBidMakerControl.CheckTotalSizeLimited(aList, attachment, out int totalLimit))
            {
                this.Invoke(new MethodInvoker(delegate {
                    this.panelLoading.Visible = false;
                    FrmMessage.ShowModal("投标文件总大小超过" + totalLimit + "M最大限制！");
                }));
                return;
            }
            string name = Path.GetFileNameWithoutExtension(fileName);
            // Ampersands become spaces in the stored name, so a&b.pdf is listed as a b.
            name = name.Replace('&', ' ');
            string ext2 = Path.GetExtension(fileName).ToLower();
            BidFileIndexItem fileItem = new BidFileIndexItem();
            fileItem.Name = name;
            fileItem.FileName = fileName;
            fileItem.FileId = Guid.NewGuid().ToString("N");
            fileItem.Type = "BidPriceAttachment";
            // Word formats, including .wps, which only a configured filter can admit, are
            // converted to a PDF named by the new FileId in the edit folder; the item then records
            // a .pdf file name and the PDF's size.
            if (ext2 == ".doc" || ext2 == ".docx" || ext2 == ".wps")
            {
                MethodInvoker mi = null;
                fileItem.FileName = name + ".pdf";
                this.Invoke(new MethodInvoker(delegate ()
                {
                    label9.Text = "正在转换pdf文件...";
                    label9.Refresh();
                    this.panelLoading.Refresh();
                }));
                // A file that is held open elsewhere is refused before conversion starts.
                if (HtmlToPdfReflection.FileIsUsed(fullFileName))
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.panelLoading.Visible = false;
                        FrmMessage.Show(fullFileName + "文件已打开，请先关闭该文件后再试");
                    }));
                    return;
                }
                IHtmlToPdf iWordToPDFActive = HtmlToPdfReflection.GetHtmlToPdfInterface();
                string message = "";
                string path = Consts.BidEditPath+"\\"+fileItem.FileId + ".pdf";
                iWordToPDFActive.ToPdf(fullFileName, out message, path);
                iWordToPDFActive.Dispose();
                // Success is judged only by whether the output PDF exists; on failure the
                // converter's message is logged.
                if (!File.Exists(path))
                {
                    if (mi == null) mi = new MethodInvoker(delegate ()
                    {
                        this.panelLoading.Visible = false;
                        FrmMessage.Show("导入文件失败，建议您先将文件中的图片压缩变小，然后用Word转换为PDF文件后再上传");
                        LogHelper.WriteLog("导入文件失败:" + message);
                    });
                    this.Invoke(mi);
                    return;
                }
                FileInfo pdfAttachment = new FileInfo(path);
                fileItem.FileSize = pdfAttachment.Length;
            }
            else 
            {
                // Other files are copied unchanged, keeping the original size; a copy failure is
                // reported as the file being open.
                fileItem.FileSize = attachment.Length;
                string saveDirFileName = Path.Combine(Consts.BidEditPath, fileItem.FileNameWithExt);
                try
                {
                    File.Copy(fullFileName, saveDirFileName);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.panelLoading.Visible = false;
                        FrmMessage.Show(fullFileName + "文件已打开，请先关闭该文件后再试");
                    }));
                    return;
                }
            }
            // The item joins the shared list and, on the UI thread, the tree only after its file
            // is in place, which keeps the two in step.
            Common.Consts.BidPriceFileInfoList.Add(fileItem);

            Common.Consts.IsChangedDoc = true;
            this.Invoke(new MethodInvoker(delegate {
                this.tlvBidFiles.AddObject(fileItem);
                this.panelLoading.Visible = false;
            }));
        }
        #endregion

        private void lblAddFile_Click(object sender, EventArgs e)
        {
            // The thread keeps the size checks, the copy and the PDF conversion off the UI thread;
            // this handler returns at once.
            System.Threading.Thread thread = new Thread(AddBidPriceFileAttachment);
            thread.Start();
        }

        private void tlvBiddingFiles_CellClick(object sender, CellClickEventArgs e)
        {

            // Column 2 is the attribute column that shows the delete icon; the price file row
            // cannot be deleted.
            if (e.ColumnIndex == 2)
            {
                //判断是否点中小叉叉
                BidFileIndexItem model = (BidFileIndexItem)e.Model;
                if (model.IsBidPriceFile) return;
                if (FrmMessage.Instance.ShowMessageBox("请确认是否删除[" + (string)model.Name + "]？ ", "", FrmMessageType.YesNo, WELRITEC.BaseLibrary.ImageType.Question) == DialogResult.Yes)
                {

                    int rowIndex = e.RowIndex;

                    try
                    {
                        // For PDFs, both the signing viewer and the attachment preview close their
                        // documents before the file is deleted.
                        if (model.IsPDFFile())
                        {
                            Common.Consts.PDFEditorSign.CloseDoc(1);
                            Common.Consts.PDFPriceAttachment.CloseDoc(1);
                        }

                        string saveDirFileName = Path.Combine(Consts.BidEditPath, model.FileNameWithExt);
                        File.Delete(saveDirFileName);
                    }
                    catch (Exception ex)
                    {
                        // If deleting throws, the row stays in both the tree and the shared list.
                        LogHelper.WriteLog(ex.Message,ex);
                        FrmMessage.Instance.ShowMessageBox(String.Format("删除失败！{0}",ex.Message));
                        return;
                    }
                    
                    this.tlvBidFiles.RemoveObject(model);
                    Common.Consts.IsChangedDoc = true;
                    Common.Consts.BidPriceFileInfoList.Remove(model);
                    // Selection moves to the same index, limited to the last row: deleting row 2
                    // of 3 leaves 2 rows and selects row 1.
                    int count = tlvBidFiles.GetItemCount();
                    if (rowIndex > count - 1) rowIndex = count - 1;
                    tlvBidFiles.SelectedIndex = rowIndex;
                }
            }
        }

        private void tlvBiddingFiles_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears only over the delete column of non-price rows.
            if (e.HitTest.ColumnIndex == 2)
            {
                BidFileIndexItem item = e.Item.RowObject as BidFileIndexItem;
                if (item.IsBidPriceFile) return;
                ((ObjectListView)sender).Cursor = Cursors.Hand;
                // Removing the handler before adding it again stops the number of CellClick
                // subscriptions from growing as the pointer hovers.
                tlvBidFiles.CellClick -= tlvBiddingFiles_CellClick;
                tlvBidFiles.CellClick += tlvBiddingFiles_CellClick;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Row whose delete icon is currently shown; the mouse handlers clear its flag when the
        /// pointer moves to another row or leaves the list.
        /// </summary>
        OLVListItem preItem = null;
        private void tlvBiddingFiles_MouseLeave(object sender, EventArgs e)
        {
            if (preItem != null)
            {
                BidFileIndexItem re = (BidFileIndexItem)preItem.RowObject;
                re.IsShowDelPic = false;
                this.tlvBidFiles.Invalidate(preItem.Bounds);
                preItem = null;
            }
        }

        private void tlvBiddingFiles_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OlvListViewHitTestInfo info = this.tlvBidFiles.OlvHitTest(e.X, e.Y);
            if (info.Item != null)
            {

                // Work is done only when the hovered row changes: the new row's flag is set, the
                // old row's flag is cleared, and both rows are invalidated so the attribute getter
                // draws them again.
                if (preItem == null || info.Item.RowObject != preItem.RowObject)
                {
                    if (preItem != null)
                    {
                        this.tlvBidFiles.Invalidate(preItem.Bounds);
                    }
                    BidFileIndexItem re = (BidFileIndexItem)info.Item.RowObject;

                    re.IsShowDelPic = true;
                    if (preItem != null)
                    {
                        BidFileIndexItem re2 = (BidFileIndexItem)preItem.RowObject;
                        re2.IsShowDelPic = false;
                    }
                    this.tlvBidFiles.Invalidate(info.Item.Bounds);
                    preItem = info.Item;
                }

            }
            else
            {
                // A pointer over empty space clears the current row in the same way as MouseLeave.
                if (preItem != null)
                {
                    BidFileIndexItem re = (BidFileIndexItem)preItem.RowObject;
                    re.IsShowDelPic = false;
                    this.tlvBidFiles.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }

        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            if (this.lblOpenFileOutsite.Tag == null) return;
            BidFileIndexItem item = this.lblOpenFileOutsite.Tag as BidFileIndexItem;
            // Opens the stored copy, named by FileId plus extension in the edit folder, through
            // the shell's default program.
            string file = Consts.BidEditPath + "\\" + item.FileId + item.FileExtName;
            System.Diagnostics.Process.Start(file);
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the preview 23 pixels taller than pnlMain, matching ShowPDFUI.
            if(Common.Consts.PDFPriceAttachment!=null)
            Common.Consts.PDFPriceAttachment.Control.Size = new System.Drawing.Size(this.pnlMain.Size.Width, this.pnlMain.Size.Height + 23);
        }

        private void tlvBidFiles_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            var column = e.Column;
            // Hides the tooltip for the attribute column only; other columns keep the default.
            if (column == this.treeColumnAttributes)
            {
                e.Text = "";
                e.Handled = true;
            }
        }

        private void FrmPrice_Load(object sender, EventArgs e)
        {
            // The order matters: OpenBidTabelFile creates the editor that SetUiToPriceHtml and the
            // tree's first selection depend on.
            OpenBidTabelFile();
            InitializetlvBiddingFiles();
        }

        /// <summary>
        /// 弱电费大写金额触发
        /// </summary>
        public void ModifyTotalPrice()
        {

            // Does nothing until the HTML editor exists; the four Modify methods differ only in
            // which Consts total they pass.
            if (frmPrice != null)
            {
                frmPrice.ModifiyLowerPriceValue(Common.Consts.TotalPriceFromBridatoBill);
            }
        }

        /// <summary>
        /// 转换大写金额
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private static string ConvertUpperPrice(String lowerPrice)
        {
            try
            {
                // Any parse or conversion failure, such as "abc" or null, is logged and returns an
                // empty string.
                Decimal moneyInt = Decimal.Parse(lowerPrice);

                RMBConvert convert = new RMBConvert();
                return convert.RMBMoney(moneyInt);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message,e);
                return String.Empty;
            }
        }

        /// <summary>
        /// 弱电费大写金额触发
        /// </summary>
        internal void ModifyTotalPriceRALVOBEX()
        {

            if (frmPrice != null)
            {
                frmPrice.ModifiyLowerPriceValue(Consts.TotalPriceFromRALVOBEXBill);
            }
        }

        internal void ModifyTotalPriceYT()
        {

            if (frmPrice != null)
            {
                frmPrice.ModifiyLowerPriceValue(Consts.TotalPriceFromYTBill);
            }

        }

        internal void ModifyTotalPriceBQZB()
        {

            if (frmPrice != null)
            {
                frmPrice.ModifiyLowerPriceValue(Consts.TotalPriceFromBQZBBill);
            }

        }
    }

}

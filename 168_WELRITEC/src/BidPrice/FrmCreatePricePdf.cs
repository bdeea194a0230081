/*
 * Builds the price PDF on a background thread while a borderless, zero-size form waits. Loading
 * the form starts the work. CreatePdf checks the Aspose license, then CreateDoc builds an A4
 * document: a title, a unit line, the itemized and total price tables read from XML files in the
 * bid edit folder, a signature line and optional instruction text. The result is saved as the bid
 * file id plus ".pdf". Outcomes are marshalled back to the UI thread, which shows any error
 * message and sets DialogResult to OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Words;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using Font = System.Drawing.Font;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 生成报价Pdf
    /// </summary>
    public class FrmCreatePricePdf : Form
    {
        /// <summary>
        /// These paths are built when the form is constructed, so Consts.BidEditPath and
        /// Consts.bidPriceTableItemInfo must already be set by then.
        /// </summary>
        string mulPriceFileItemPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName);
        string mulPriceXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
        string totalPriceXml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);

        private IContainer components = null;

        List<int> rightColumnIndexList;//右对齐的列索引
        List<int> centerColumnIndexList;//居中的列索引
        List<int> numberSetTableIndexList;//数据表格中采用千分位格式的列索引
        public FrmCreatePricePdf(List<int> rightColumnIndexList,
           List<int> centerColumnIndexList, List<int> numberSetTableIndexList)
        {
            InitializeComponent();
            this.rightColumnIndexList = rightColumnIndexList;
            this.centerColumnIndexList = centerColumnIndexList;
            this.numberSetTableIndexList = numberSetTableIndexList;
        }


        /// <summary>
        /// 生成Pdf
        /// </summary>
        public void CreatePdf()
        {
            // This runs on the worker thread started in the Load handler, so every message box and
            // DialogResult change goes through ControlInvoke; any unexpected exception is logged
            // and reported as a generic failure with Cancel.
            try
            {
                if (!AsposeHelper.AuthorizationLicense())
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal("加载授权License失败！");
                    }), false);
                    return;
                }
                string msg = "";
                if (!CreateDoc(out msg))
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal(msg);
                        this.DialogResult = DialogResult.Cancel;
                    }), false);
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                    {
                        this.DialogResult = DialogResult.OK;
                    }), false);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成报价文件失败", ex);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("Pdf报价文件生成失败！");
                    this.DialogResult = DialogResult.Cancel;
                }), false);
            }
        }

        private void FrmCreatePricePdf_Load(object sender, EventArgs e)
        {
            // The zero size keeps the form effectively invisible, and the separate thread lets
            // Load return so the UI keeps pumping messages while the document is built.
            this.Size = new Size(0, 0);
            Thread thread = new Thread(new ThreadStart(this.CreatePdf));
            thread.Start();
        }
        private bool CreateDoc(out string msg)
        {
            // For example, a FileId of "abc" gives BidEditPath\abc.pdf; Aspose picks the PDF save
            // format from this extension.
            string bidDafaultPdfPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");

            // The item info is read before the document is created because its Name is used in the
            // error messages below.
            MulPriceFileItem priceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);

            msg = string.Empty;
            string errorMsg;
            // The helper reports success by setting errorMsg to "OK", and WaringFunc is handed in
            // as its warning callback.
            Document doc = AsposeHelper.CreateDocument(out errorMsg, new Action<string, int>(WaringFunc), false, 1, true);
            if (errorMsg != "OK")
            {
                msg = "创建" + priceFileItem.Name + "文档失败：" + errorMsg;
                return false;
            }
            DocumentBuilder builder = new DocumentBuilder(doc);
            try
            {           //设置页面格式         
                PageSetup pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = PaperSize.A4;
                // Left and right margins are 13 mm each, converted to the points that PageSetup
                // expects.
                pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13);
                pageSetup.PageStartingNumber = 1;   //设置起始页数
                pageSetup.PageNumberStyle = NumberStyle.Arabic; //设置页码显示格式为阿拉伯数字

                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", Consts.wheelNumber + priceFileItem.Name);

                // With Unit "yuan" and CurrencyName "CNY" the line reads "单位：yuan(CNY)"; without a
                // currency it is just "单位：yuan".
                if (string.IsNullOrEmpty(priceFileItem.CurrencyName))
                {
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}", priceFileItem.Unit));
                }
                else
                {
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}({1})", priceFileItem.Unit, priceFileItem.CurrencyName));
                }
                //构建分项报价表格
                if (!AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, this.mulPriceXmlPath, 10, true, false, true))
                {
                    // The itemized table is inserted before the total table; if either insertion
                    // fails, the method returns before Save, so no PDF is written.
                    msg = "生成分项报价文件失败！";
                    return false;
                }

                //构造总报价表格

                if (!AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, this.totalPriceXml, 100, false, true, false))
                {
                    msg = "生成总报价文件失败！";
                    return false;
                }
                // 添加底部文字
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", "投标单位签章：         ");

                if (priceFileItem.Instruction != null && priceFileItem.Instruction.ToString() != "")
                {
                    // Newlines and spaces are stripped, so the instruction text is inserted as one
                    // unbroken run.
                    AsposeHelper.InsertTextToDocNotParagraph(doc, builder, "StyleContent", priceFileItem.Instruction.ToString().Replace("\n", "").Replace(" ", ""));
                }

                doc.Save(bidDafaultPdfPath);
                return true;
            }
            catch (Exception ex)
            {
                // Concatenating the exception puts its full text, including the stack trace, into
                // the message shown to the user.
                msg = "保存" + priceFileItem.Name + "文档异常：" + ex;
                return false;
            }
        }


        //回调函数
        private void WaringFunc(string msg, int count)
        {
            // Only the "ImageWaring" message with a count of 0 or 1 reacts, by raising an
            // exception inside the UI-thread delegate.
            if (msg == "ImageWaring" && count < 2)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }), false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the borderless form with no taskbar entry and wires the Load handler that starts
        /// the PDF work.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0, 0);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximumSize = new Size(460, 137);
            this.Name = "FrmCreatePricePdf";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmCreatePricePdf";
            this.Load += new EventHandler(this.FrmCreatePricePdf_Load);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds a price quote PDF from a hidden form. On load the form shrinks to zero size and starts a
 * background thread that runs CreatePdf. CreatePdf checks the Aspose license and then calls
 * CreateDoc. CreateDoc reads the item metadata from XML and lays out an A4 page with a title, a
 * unit line, the item price table, the total price table, a signature line and optional
 * instructions. It saves the result as a PDF named by the file id in the bid edit folder. Results
 * reach the UI thread through ControlInvoke, which sets DialogResult to OK or Cancel so the
 * caller's modal dialog closes.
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
using WELRITEC.FendaLio.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;

namespace WELRITEC.FendaLio
{
    /// <summary>
    /// 生成pdf报价文件
    /// </summary>
    public class FrmCreatePricePdf : Form
    {
        private readonly List<int> rightColumnIndexList;
        private readonly List<int> centerColumnIndexList;
        private readonly List<int> numberSetTableIndexList;
        /// <summary>
        /// These paths are fixed when the form is built: item metadata, the item price grid, and
        /// the total price grid, all under the bid edit folder.
        /// </summary>
        private string mulPriceFileItemPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName);
        private string mulPriceXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
        private string totalPriceXml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
        private IContainer components = null;

        /// <summary>
        /// 生成投标文件控件的构造函数
        /// </summary>
        public FrmCreatePricePdf(List<int> rightColumnIndexList,List<int> centerColumnIndexList,List<int> numberSetTableIndexList)
        {
            InitializeComponent();
            this.rightColumnIndexList = rightColumnIndexList;
            this.centerColumnIndexList = centerColumnIndexList;
            this.numberSetTableIndexList = numberSetTableIndexList;
        }

        public void CreatePdf()
        {
            try
            {
                // If the license cannot be loaded, only a message is shown and no document is
                // built.
                if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    FrmMessage.ShowModal("加载授权License失败！")), false);
                    return;
                }
                // CreateDoc fills msg through its out parameter, and the lambda captures it so the
                // text is shown on the UI thread.
                string msg = "";
                if (!CreateDoc(out msg))
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal(msg);

                        DialogResult = DialogResult.Cancel;
                    }), false);
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => DialogResult = DialogResult.OK), false);
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception is logged, the user gets a generic failure message, and
                // the dialog is cancelled.
                LogHelper.WriteLog("生成报价文件失败", ex);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("Pdf报价文件生成失败！");
                    DialogResult = DialogResult.Cancel;
                }), false);
            }
        }

        private void FrmCreatePricePdf_Load(object sender, EventArgs e)
        {
            // A zero size keeps the form invisible while it hosts the work. The separate thread
            // lets Load return, so every UI access from CreatePdf goes through ControlInvoke.
            this.Size = new Size(0, 0);
            new Thread(this.CreatePdf).Start();         
        }

        /// <summary>
        ///生成报价文件
        /// </summary>
        /// <returns>true 成功 false 失败</returns>
        private bool CreateDoc(out string msg)
        {
            string dest = Path.Combine(Consts.BidEditPath, Consts.bidPriceFileItem.FileId + ".pdf");
            MulPriceFileItem mulPriceFileItem;
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(this.mulPriceFileItemPath);
            msg = string.Empty;
            string licenseState;
            // CreateDocument reports the license result through licenseState and gets WaringFunc
            // as its warning callback. Any value other than "OK" stops the build before anything
            // is written.
            Document doc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out licenseState, this.WaringFunc,false, 1, true);
            if (licenseState != "OK")
            {
                msg = "创建" + (string)mulPriceFileItem.Name + "文档失败：" + licenseState;
                return false;
            }
            
            DocumentBuilder builder = new DocumentBuilder(doc);

            try
            {
                PageSetup ps = doc.Sections[0].PageSetup;
                //设置纸张大小为A4
                ps.PaperSize = PaperSize.A4;
                //设置左右留白
                ps.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                ps.RightMargin = ConvertUtil.MillimeterToPoint(13);
                ps.PageStartingNumber = 1; //设置页码起始页
                ps.PageNumberStyle = NumberStyle.Arabic;
                //标题
                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", Consts.wheelNumber + (string)mulPriceFileItem.Name);
                // With Unit "X" and no currency the line reads "单位：X". With currency "Y" it reads
                // "单位：X(Y)".
                if (string.IsNullOrEmpty((string)mulPriceFileItem.CurrencyName))
                {
                    Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}", mulPriceFileItem.Unit));
                }
                else
                {
                    Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}({1})", mulPriceFileItem.Unit, mulPriceFileItem.CurrencyName));
                }
                //插入报价表
                if (!Comm.Library.AsposeHelper.AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, this.mulPriceXmlPath, 10, true, false, true))
                {
                    msg = "生成分项报价文件失败！";
                    return false; ;
                }
                //插入总价表
                if (!Comm.Library.AsposeHelper.AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, this.totalPriceXml, 100, false, true, true))
                {
                    msg = "生成总报价文件失败！";
                    return false; ;
                }

                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", "投标单位签章：         ");
                // Instructions are appended only when they are non-empty, and newlines and spaces
                // are stripped first.
                if (mulPriceFileItem.Instruction != null && mulPriceFileItem.Instruction.ToString() != "")
                {
                    Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDocNotParagraph(doc, builder, "StyleContent", mulPriceFileItem.Instruction.ToString().Replace("\n", "").Replace(" ", ""));
                }
                // Saving is reached only after every step succeeds. The ".pdf" extension in dest
                // sets the output format.
                doc.Save(dest);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions during layout or saving are returned as message text that includes
                // the full exception rather than being rethrown.
                msg = "保存" + (string)mulPriceFileItem.Name + "文档异常：" + ex;
                return false;
            }
        }

        /// <summary>
        /// 在加载投标文件的时候，可能文件中使用了大量的扫描图片，提示是否继续(在导出为HTML文件的时候出现)
        /// </summary>
        private void WaringFunc(string msg, int count)
        {
            // This reacts only to the "ImageWaring" notice with a count below 2, and raises the
            // exception on the UI thread through ControlInvoke.
            if (msg == "ImageWaring" && count < 2)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }), false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has no border, no taskbar entry, zero client size and is centred on its parent.
        /// The Load handler hooked up here starts the PDF work.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmCreatePricePdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(460, 137);
            this.Name = "FrmCreatePricePdf";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmCreatePricePdf";
            this.Load += new System.EventHandler(this.FrmCreatePricePdf_Load);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Decides whether an imported bid document may be added, showing a borderless progress form while
 * it checks. When the form loads it rejects the file if it carries a signature and sets
 * DialogResult from that check. The page-count check is separate: it adds the file's pages to the
 * running count for its section, compares the sum with Consts.GenerateFileCountLimit, and reports
 * the outcome through DialogResult as well. Both checks show any rejection message through Invoke,
 * so the message runs on the form's UI thread.
 */
using Aspose.Pdf.Facades;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBuilder.Controller;
using WELRITEC.FrmMessageBox;
using System;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidMakerController.BidFileBuilder.View
{
    /// <summary>
    /// 检查导入文档的页数和签章
    /// </summary>
    public partial class FrmCheckPageCountAndSignatures : Form
    {
        /// <summary>
        /// Pages already counted for each section. Nothing here assigns them, so the caller must
        /// set them before CheckBidFilePageCount runs; each one pairs with one bfii.Type value.
        /// </summary>
        public int busiFileCount { get; set; }

        public int techFileCount { get; set; }

        public int btFileCount { get; set; }

        public int ecoFileCount { get; set; }

        public int billFileCount { get; set; }

        public int btpFileCount { get; set; }

        public string fullFileName { get; set; }

        public BidFileIndexItem bfii { get; set; }

        /// <summary>
        /// After a page check, temp holds the page count of the last file checked and fileType
        /// holds its section type, left readable by callers.
        /// </summary>
        public int temp = 0;

        public string fileType = string.Empty;

        public FrmCheckPageCountAndSignatures()
        {
            InitializeComponent();
        }

        private void FrmCheckPageCountAndSignatures_Load(object sender, EventArgs e)
        {
            // Load runs only the signature check; the page limit is checked through
            // CheckFileSignatureAndPageCount.
            bool hasSignature = this.CheckHasSignature(this.fullFileName);//是否通过签章检查
            if (hasSignature == true)
            {
                // When the form is shown modally, setting DialogResult closes it, so it closes
                // right after loading.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 导入文件 页码数量检查
        /// </summary>
        public void CheckFileSignatureAndPageCount()
        {

            // Both the file and the section rules come from the properties, so bfii and
            // fullFileName must be set before this call.
            if (this.CheckBidFilePageCount(this.bfii, this.fullFileName) == true)
            {
                this.Invoke(new MethodInvoker(() => { this.DialogResult = DialogResult.OK; }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => { this.DialogResult = DialogResult.Cancel; }));

            }
        }

        /// <summary>
        /// 如果PDF 文件含有签章则不能导入
        /// </summary>
        /// <param name="fullFileName">要检查的文件</param>
        /// <returns>如果有，返回假，如果无，返回真</returns>
        public bool CheckHasSignature(string fullFileName)
        {
            // Returns false (rejected) only when a signature is found; the caller must treat false
            // as "cannot import".
            bool flag = DocTreeController.HasSignature(fullFileName);
            if (flag == true)
            {
                this.Invoke(new MethodInvoker(() =>
                 FrmMessage.ShowModal("文件存在签章，无法导入！请选择不含有签章的PDF文件！")
                ));
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 返回是否通过页码检测
        /// </summary>
        /// <param name="bfii">包含类型，也页码数量限制</param>
        /// <param name="fullFileName">文件名称</param>
        /// <returns>通过返回真，否则不通过</returns>
        public bool CheckBidFilePageCount(BidFileIndexItem bfii, string fullFileName)
        {
            this.temp = 0;
            // The extension is lower-cased, so ".PDF" and ".pdf" match alike. A name with no
            // extension gives an empty string and falls to the default case. A null name would
            // throw, so fullFileName must be set.
            switch (Path.GetExtension(fullFileName).ToLower())
            {
                case ".pdf":
                    this.temp = Comm.Library.AsposeHelper.AsposePdfHelper.GetPdfPageCount(fullFileName);
                    break;
                case ".doc":
                case ".docx":
                case ".wps":
                    this.temp = BidFileIndexHelper.GetPageCount(fullFileName);
                    break;
                default:
                    // Any other file type counts as one page.
                    this.temp = 1;
                    break;
            }
            this.fileType = bfii.Type;

            bool result = false;
            // Type names are matched exactly and are case-sensitive. An unknown type leaves result
            // false, so it always passes.
            switch (bfii.Type)
            {
                case "Business":
                    // The limit is exceeded only when the sum is strictly greater. For example,
                    // with a limit of 100, 95 existing pages plus a 10-page file give 105 and the
                    // file is rejected, while 90 plus 10 gives exactly 100 and passes.
                    if (this.busiFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                case "Technology":
                    if (this.techFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                case "BusinessTechnology":
                    if (this.btFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                case "BidPrice":
                    if (this.ecoFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                case "Bill":
                    if (this.billFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                case "BusinessTechnologyPrice":
                    if (this.btpFileCount + this.temp > Consts.GenerateFileCountLimit)
                    {
                        result = true;
                    }
                    break;
                default:
                    break;
            }
            // The message is shown on the UI thread before returning false.
            if (result)
            {
                this.Invoke(new MethodInvoker(() =>
                                FrmMessage.ShowModal(string.Format("导入文件后页码将超过{0}页，将导致合成失败，请重新选择文件", Consts.GenerateFileCountLimit))));


                return false;
            }
            return true;
        }

       
    }
}

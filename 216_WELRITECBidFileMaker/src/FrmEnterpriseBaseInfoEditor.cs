/*
 * Imports a Word document as the enterprise base info and shows its PDF rendering. A file can come
 * from a file dialog (Add_Click) or from the reference library dialog (btnRefre_Click →
 * RefFileList). Either way AddFile converts it into the fixed pair enterpriseBaseInfo.docx and
 * enterpriseBaseInfo.pdf under _editPath, updates the index item and raises
 * QualificationInfoChangeEvent. WordShowPdf then shows the PDF in the shared Consts.EQPDFEditor,
 * hosted in pnlPDF, or shows the empty-state panel when there is no PDF. dele_Click removes both
 * files and clears the item. Init must run before these handlers, because all of them build paths
 * from the item and folder that Init stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.BidFileMaker.Common;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.Bid.Struct;
using Aspose.Words;
using Aspose.Words.Saving;
using Comm.Library.AsposeHelper;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmEnterpriseBaseInfoEditor : Form, WELRITEC.Bid.Struct.Operation.IEnterpriseQualiUIController
    {
        #region IEnterpriseQualiUIController成员

        /// <summary>  
        /// 事件：企业基本信息内容已经发生改变
        /// </summary>  
        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        /// Index item being edited; AddFile, dele_Click and the Load handler rewrite its FileName,
        /// FileId and IsCombine in place.
        /// </summary>
        BidFileIndexItem _eqBidFileIndexItem;

        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        } 

        #endregion

        #region 成员变量
        /// <summary>
        /// Folder that holds the edited files; every path here is built as _editPath + "\\" + name,
        /// so it is null until Init sets it.
        /// </summary>
        string _editPath = null;
        #endregion

        #region 构造函数

        public FrmEnterpriseBaseInfoEditor()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="eqBidFileIndexItem"></param>
        /// <param name="editPath"></param>
        /// <param name="userId"></param>
        /// <param name="passWord"></param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string editPath, string userId, string passWord)
        {
            // Both fields are assigned before InitPdf because WordShowPdf, called at its end,
            // reads them to build the PDF path; the item therefore has to be non-null.
            _eqBidFileIndexItem = eqBidFileIndexItem;
            _editPath = editPath;
            InitPdf();
        }

        //显示关联标签
        public void addRelevance(string name)
        { 
            // The banner height follows the text wrapped at the label's width: a measured height
            // of exactly 20 keeps the designer height of 25, while any other value gets 4 added,
            // e.g. 38 becomes 42.
            relelbl.Text = name;

            int height;
            using (Graphics g = this.CreateGraphics())
            {
                height = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            }
            pnlSignUpSummary.Height = height == 20 ? 25 : height + 4;
            pnlSignUpSummary.Visible = true;
        } 
         
        /// <summary>
        /// 无关联
        /// </summary>
        public void delRelevance()
        {
            // Only hides the banner; relelbl keeps its last text until addRelevance runs again.
            pnlSignUpSummary.Visible = false;
        }
        /// <summary>
        /// The editor in Consts is shared. It is added to pnlPDF only when pnlPDF does not already
        /// contain it, so repeated calls neither re-add it nor reset its settings. The control is
        /// sized to the panel with Dock None before Dock is set to Fill. WordShowPdf runs whether
        /// or not the editor was added.
        /// </summary>
        public void InitPdf()
        {
            //查看是否已经初始化PDF控件
            if (Consts.EQPDFEditor != null)
            {
                //查看是否将PDF编辑器加载到了当前页面
                if (!pnlPDF.Controls.Contains(Consts.EQPDFEditor.Control))
                {
                    pnlPDF.Controls.Add(Consts.EQPDFEditor.Control);
                    //调整PDF编辑器
                    Consts.EQPDFEditor.Control.Dock = DockStyle.None;
                    //编辑控件的按钮样式
                    Consts.EQPDFEditor.ShowScrollBarButton = 1;
                    Consts.EQPDFEditor.ShowView = 0;
                    Consts.EQPDFEditor.ShowDefMenu = false;
                    Consts.EQPDFEditor.ShowToolBar = false;
                    Size size = new Size(pnlPDF.Size.Width, pnlPDF.Size.Height);
                    Consts.EQPDFEditor.Control.Location = new Point(0, 0);
                    Consts.EQPDFEditor.Control.Size = size;
                    Consts.EQPDFEditor.Control.Dock = DockStyle.Fill;
                }
            }

            WordShowPdf();
        }

        public Form MainControl
        {
            get { return this; }
        }

        #region 交互逻辑

        public void WordShowPdf()
        {
            // The PDF path is the item's file name with its extension swapped:
            // "enterpriseBaseInfo.docx" gives _editPath\enterpriseBaseInfo.pdf. An empty FileName
            // gives _editPath\.pdf, and when that file is missing the empty panel is shown.
            string editfilepath = _editPath + "\\" + _eqBidFileIndexItem.FileName;
            string fileName = Path.GetFileNameWithoutExtension(editfilepath);
            string pdffile = _editPath + "\\" + fileName + ".pdf";
            if (!System.IO.File.Exists(pdffile))
            {
                Consts.EQPDFEditor.CloseDoc(1);//供pdf编辑器恢复未加载文件时的状态
                pnlPDF.Visible = false;
                panelEmp.Visible = true;
                panelEmp.Focus();
            }
            else
            {
                //打开文件时也需要加载PDF文件
                Consts.EQPDFEditor.LoadFile(pdffile);
                pnlPDF.Visible = true;
                pnlPDF.Dock = DockStyle.Fill;
                // Written to the shared Consts only on the branch where a PDF was loaded.
                Consts.EQEditorType = "01";
                panelEmp.Visible = false;
                pnlPDF.Focus();
            }
        }

        /// <summary>
        /// A failed license check only shows a message and the method carries on. A missing edit
        /// file makes it return silently. CreateDocument reports its outcome through errotInfo, and
        /// only the exact text "OK" counts as success. The restyled document then overwrites the
        /// file it was read from.
        /// </summary>
        public void BuildWordDoc()
        {
            string errotInfo = string.Empty;
            if (AsposeHelper.AuthorizationLicense() == false)
            {
                FrmMessage.ShowModal("授权基本信息资质License失败！");

            }
            string editfilepath = _editPath + "\\" + _eqBidFileIndexItem.FileName;
            if (!System.IO.File.Exists(editfilepath)) return;
            Document doc =AsposeHelper.CreateDocument(editfilepath, out errotInfo);
            if (errotInfo != "OK")
            {
                FrmMessage.ShowModal("创建基本信息文档失败！");
            }
            else
            {
                try
                {
                    AsposeHelper.ReplaceDocumentStyle(doc);
                    doc.Save(editfilepath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    FrmMessage.ShowModal("合并基本信息数据异常");
                }
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.Title = "请导入企业基本信息";  //对话框的标题
            OpenFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);  //浏览文件的起始目录，此处是桌面。
            // One string serves as both the dialog filter and the extension check below, so a new
            // format must be added here only.
            string fileType = "*.doc;*.docx;";
            OpenFileDialog1.Filter = "支持的文档格式|" + fileType;  //filter属性表示对话框中类型的下拉菜单里显示的内容如果不设置的话默认显示所有的文件（*.*）
            OpenFileDialog1.RestoreDirectory = true;
            OpenFileDialog1.FilterIndex = 1;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(OpenFileDialog1.FileName);
                // Extension includes the dot (".docx") and is matched, lower-cased, as a
                // substring of fileType, the same string the dialog filter uses.
                if (fileType.Contains(fileInfo.Extension.ToLowerInvariant()))
                {
                    // Goes through the same AddFile path as a file chosen from the reference
                    // library.
                    AddFile(OpenFileDialog1.FileName);
                }
                else
                {
                    MessageBox.Show("不支持该格式的文件，请上传  *.doc;*.docx; 格式的文件", "提示");
                    return;
                }

            }
        }

        /// <summary>
        /// 删除企业基本信息数据 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dele_Click(object sender, EventArgs e)
        {
            // Fixed names matching those AddFile writes; the item's FileName is not used to locate
            // the files.
            string oFileName = "enterpriseBaseInfo.docx";
            string pFileName = "enterpriseBaseInfo.pdf";

            try
            {
                string oFilePath = _editPath + "\\" + oFileName;
                string pFilePath = _editPath + "\\" + pFileName;

                if (System.IO.File.Exists(oFilePath))
                {
                    System.IO.File.Delete(oFilePath);
                    // IsCombine is set only when a docx actually existed to delete.
                    _eqBidFileIndexItem.IsCombine = true;
                }
                if (System.IO.File.Exists(pFilePath))
                {
                    // The editor's document is closed first and the PDF is deleted afterwards.
                    Consts.EQPDFEditor.CloseDoc(0);
                    System.IO.File.Delete(pFilePath);
                }

                // The item is cleared and the event raised even when neither file existed.
                this._eqBidFileIndexItem.FileName = "";
                this._eqBidFileIndexItem.FileId = "";
               
                if (QualificationInfoChangeEvent != null)
                {
                    QualificationInfoChangeEvent(null, null);
                }

                // With the PDF gone this call takes the branch that shows the empty panel.
                WordShowPdf();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmEnterpriseBaseInfoEditor_Load(object sender, EventArgs e)
        {
            // Only the docx is checked here, not the PDF. If it is missing, the item is reset as
            // in dele_Click and listeners are notified with null sender and args.
            if (_eqBidFileIndexItem != null && !string.IsNullOrEmpty(_eqBidFileIndexItem.FileName))
            { 
                string editfilepath = _editPath + "\\" + _eqBidFileIndexItem.FileName ;
                try
                {
                    if (System.IO.File.Exists(editfilepath))
                    {
                        panelEmp.Visible = false; 
                    }
                    else
                    {
                        _eqBidFileIndexItem.FileName = string.Empty;
                        _eqBidFileIndexItem.FileId = string.Empty;
                        _eqBidFileIndexItem.IsCombine = true;
                        panelEmp.Visible = true;
                        if (QualificationInfoChangeEvent != null)
                        {
                            QualificationInfoChangeEvent(null, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show("企业基本信息加载出错！ " + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// 打开外部文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOpenFileOutsite_Click(object sender, EventArgs e)
        {
            string editQfilepath = _editPath + "\\" + _eqBidFileIndexItem.FileName;

            // Opens the file with the program associated with its extension in the shell.
            System.Diagnostics.Process.Start(editQfilepath);
        }

        private void btnRefre_Click(object sender, EventArgs e)
        {
            // The string argument selects the enterprise-info category of the reference dialog;
            // only an OK result with a non-null RefModel leads to an import.
            WELRITEC.BidLibrary.Frmain frmain = new WELRITEC.BidLibrary.Frmain("EQ_EnterpriseInfo");
            if (frmain.ShowDialog() == DialogResult.OK)
            {
                if (frmain.RefModel != null)
                {
                    RefFileList(frmain.RefModel.ToString());
                }

            }
        }

        public void RefFileList(string filepath)
        {
            if (!string.IsNullOrEmpty(filepath))
            {

                // The reference string must contain at least one '-'. Only the text between the
                // first and second '-' is used, taken as a file under the qualifications data
                // folder: "x-info.docx" gives info.docx, while "a-b-c" gives "b".
                string ossFilePath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationQualificationsDataPath(), filepath.Split('-')[1]);
                AddFile(ossFilePath); 
            }

        }

        #endregion

        private void AddFile(string fileName)
        { 
           
                // The license is applied before the Document is constructed, and only when not
                // already licensed; "Aspose.Words.lic" is a relative file name.
                Aspose.Words.License license = new Aspose.Words.License();
                if (!license.IsLicensed)
                    license.SetLicense("Aspose.Words.lic");
                string oFileName = "enterpriseBaseInfo.docx";
                string pFileName = "enterpriseBaseInfo.pdf";
                try
                {
                    string oFilePath = _editPath + "\\" + oFileName;
                    string pFilePath = _editPath + "\\" + pFileName;
                    //处理文件
                    Document doc = new Document(fileName);
                    //根据路径将对应的文件删除
                    if (System.IO.File.Exists(oFilePath))
                    {
                        System.IO.File.Delete(oFilePath);
                    }
                    if (System.IO.File.Exists(pFilePath))
                    {
                        Consts.EQPDFEditor.CloseDoc(0);
                        System.IO.File.Delete(pFilePath);
                    }


                    
                    //保存成docx文件
                    SaveOptions Option = SaveOptions.CreateSaveOptions(SaveFormat.Docx);

                    // The docx is written first, then the PDF, with JPEG image compression at
                    // quality 60 on a 0 to 100 scale.
                    doc.Save(Path.Combine(_editPath, oFileName),Option);
                    //保存成的PDF文件 
                    PdfSaveOptions pdfOption = new PdfSaveOptions();
                    pdfOption.ImageCompression = PdfImageCompression.Jpeg;
                    pdfOption.JpegQuality = 60;
                    doc.Save(Path.Combine(_editPath, pFileName), pdfOption);


                    // FileId is set to the same fixed docx name as FileName.
                    this._eqBidFileIndexItem.FileName = oFileName;
                    this._eqBidFileIndexItem.FileId = this._eqBidFileIndexItem.FileName;
                    this._eqBidFileIndexItem.IsCombine = true;
                    //将管理树上的内容修改为上传或删除的文件
                    if (QualificationInfoChangeEvent != null)
                    {
                        QualificationInfoChangeEvent(null, null);
                    }

                    // Reloads the newly written PDF into the shared editor and shows pnlPDF.
                    WordShowPdf();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }



    }
}

/*
 * Sets up the main window. The designer builds two nested split containers, and the constructor
 * then places a QuaProveFrm inside the right half of the inner splitter before calling LoadTLV.
 * TestWriteWord builds a Word document with Aspose.Words: two HTML headings, a 5×5 table, an
 * appended document, then a save to disk.
 */
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.Bid.Struct.View;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.Bid.Struct
{
    /// <summary>
    ///企业资质基本信息维护
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 查看
        /// </summary>
        public MainForm()
        {
            // InitializeComponent has to run first, because LoadInit uses Qua_SC, which the
            // designer creates.
            InitializeComponent();
            LoadInit();
        }
        /// <summary>
        /// 载入
        /// </summary>
        private void LoadInit()
        {
            // A Form can only be parented inside another control when TopLevel is false. Dock Fill
            // then makes it follow the panel's size.
            QuaProveFrm quaProveFrm = new QuaProveFrm() { TopLevel = false, Parent = Qua_SC.Panel2, Dock = DockStyle.Fill };
            quaProveFrm.Show();
            LoadTLV();
        }
        private void LoadTLV()
        {
        }
        private void TestWriteWord()
        {
            //新建生成word
            Aspose.Words.Document doc = new Aspose.Words.Document();//生成document对象;
            Aspose.Words.DocumentBuilder build = new Aspose.Words.DocumentBuilder(doc);////生成DocumentBuilde对象;
            //写入标题;
            build.InsertHtml("<h1>这是一级标题</h1>");
            build.InsertHtml("<h2>这是二级标题</h2>");
            //绘制并填充表格;
            for (int row = 0; row < 5; row++)
            {
                // Each row holds five cells, and each cell's text is its column index, so every
                // row reads 0 1 2 3 4.
                for (int col = 0; col < 5; col++)
                {
                    build.InsertCell();
                    build.Write(col.ToString());
                }
                build.EndRow();
            }
            build.EndTable();

            Aspose.Words.Document doc1 = new Aspose.Words.Document(@"C:\Users\Administrator\Desktop\最新带比对结果13计价规范-16范本-参考范本投标清单表比对结果.pdf");
            // KeepDifferentStyles keeps the appended document's own formatting where its style
            // names clash with doc's styles.
            doc.AppendDocument(doc1, Aspose.Words.ImportFormatMode.KeepDifferentStyles);
            //save
            doc.Save(@"D:\sampleuser.docx");
        }
    }
}

/*
 * Manages invoice PDFs for one step: each chosen file is copied into an "InvoiceFile" folder under
 * Consts.BidEditPath under a new GUID name, and its display name, extension and size go into the
 * in-memory list fileInfoModels. That list is mirrored to InvoiceFileIndex.xml. Load reads the
 * index, while import and delete rewrite it in full, call SetDocPropEncryptAttr(true) and rebind
 * the grid. Selecting a row previews the stored copy in the viewer held in static
 * InvoiceVerConsts.PDFViewer, which is created once and docked into pnlMain on demand. Most
 * step-navigation members return true or do nothing; LeaveCurrentStep asks for confirmation when
 * no invoice was added.
 */
using Aspose.Pdf;
using Comm.Library.AsposeHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidFileBaseData; 
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile; 
using WELRITEC.FileInfoModel;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceVerification.Properties;
using WELRITEC.Res;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.PDFSignatureLibrary;
using ObjectListViewEx;

namespace WELRITEC.InvoiceVerification
{
    public partial class FrmInvoiceVerification : Form, ISetpNaviPluginInterfaceBase
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            /// <summary>
            /// The only operation value; SetCloumn's AspectGetter returns it for every row, so the
            /// operation column shows the delete icon on each row.
            /// </summary>
            DELETE = 1,//删除
        }

        /// <summary>
        /// 发票文件列表
        /// </summary>
        List<InvoiceFileInfo> fileInfoModels = new List<InvoiceFileInfo>();

        /// <summary>
        /// Backing field for IsHaveMainFunctions; defaults to true, and this class only stores and
        /// returns it.
        /// </summary>
        private bool isHaveMainFunctions = true;
        public bool IsHaveMainFunctions
        {
            get { return isHaveMainFunctions; }
            set { isHaveMainFunctions = value; }
        }

        public FrmInvoiceVerification()
        {
            InitializeComponent();
        }

        public string PluginName
        {
            // Returns the control's Name, which the designer sets to "FrmInvoiceVerification".
            get { return this.Name; }
        }

        //插件发消息委托（发送消息用）
        public SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
        /// <summary>
        /// 添加发票文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labImportAttFile_Click(object sender, EventArgs e)
        {

            // Both lists are filled by the picker helper, but only fileinfos is read below; when
            // the helper returns false (for example on cancel) nothing is copied and the index is
            // not rewritten.
            var filenames = new List<string>();
            var fileinfos = new List<FileInfo>();
            //选择文件
            if (!FileOperateHelper.IsOpenMultiFileMultiCanImport(this, "导入附件", "*.pdf;", filenames, fileinfos))
            {

                return;
            }
            try
            {
                // Every method in this form rebuilds this same folder path, so renaming the folder
                // or index file has to be done in all of them.
                string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                foreach (var fileinfo in fileinfos)
                {
                    // Breaking here ends the whole batch. Files accepted earlier in the loop are
                    // already copied and added to fileInfoModels, and are still written to the
                    // index and shown in the grid below.
                    if (Path.GetFileName(fileinfo.Name).Length > 80)
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            FrmMessage.ShowModal("文件名称长度不能超过80！");
                        });
                        break;
                    }

                    // Names are compared without extension against the whole list, including files
                    // appended earlier in this same batch; "a.pdf" is rejected when a row named
                    // "a" already exists, even if that row came from "a.PDF".
                    if (fileInfoModels.Any(o => o.FileName == Path.GetFileNameWithoutExtension(fileinfo.Name)))
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            FrmMessage.ShowModal("已存在相同名称的文件，请确认后再试。");
                        });
                        break;
                    }


                    // When the helper returns null, the page-count check is skipped and the file
                    // is still copied and listed.
                    Document doc = AsposePdfHelper.GetDocumentByFilePath(fileinfo.FullName);
                    if (doc != null)
                    {
                        if (doc.Pages.Count > 1)
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                            {
                                 FrmMessage.ShowModal("发票文件不能超过一页，请重新上传");
                            });
                            break;
                        }


                    }
                    // Format "N" gives 32 hex digits without hyphens, so the stored name never
                    // depends on the user's file name; FileId plus FileExtName is what every other
                    // method uses to find the file on disk.
                    string newGuid = Guid.NewGuid().ToString("N");
                    string des = System.IO.Path.Combine(path, newGuid + fileinfo.Extension.ToLower()); ;
                    // If a file with this GUID name already existed, the copy is skipped but the
                    // model is still added.
                    if (!System.IO.File.Exists(des))
                    {
                        File.Copy(fileinfo.FullName, des, true);
                    }

                    InvoiceFileInfo model = new InvoiceFileInfo();
                    model.FileId = newGuid;
                    model.FileName = Path.GetFileNameWithoutExtension(fileinfo.Name);
                    model.FileExtName = Path.GetExtension(fileinfo.Name).ToLower();
                    // Length in bytes, taken from the source file at pick time.
                    model.FileSize = fileinfo.Length;

                    fileInfoModels.Add(model);
                }

                // Runs after the loop even when it broke early or added nothing, so the index is
                // rewritten to match fileInfoModels in every non-failing case.
                string fileIndeIPath = System.IO.Path.Combine(path, "InvoiceFileIndex.xml");
                //序列化为XML
                XmlSerializerHelper.SerializerToFile(fileInfoModels, "InvoiceFileInfos", fileIndeIPath);
                //同步到编制文件里
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                // Selecting the last row raises SelectedIndexChanged, which previews the most
                // recently added file.
                attFileGrid.SetObjects(fileInfoModels);
                if (fileInfoModels.Count > 0)
                {
                    attFileGrid.SelectedIndex = fileInfoModels.Count - 1;
                }
            }
            catch (Exception ex)
            {
                // Models appended before an exception stay in fileInfoModels and the grid is not
                // rebound, so memory, index and grid can differ until the next successful import
                // or delete.
                LogHelper.WriteLog("导入文件时失败", ex);
                FrmMessage.ShowModal("添发票失败，请检查文件没有问题后重试。");
            }
        }

        /// <summary>
        /// 设定列
        /// </summary>
        void SetCloumn()
        {

            //附件列表中的颜色
            var flagRenderer = new FlagRendererEx();
            // Registers the delete flag with its icon, caption and a red text colour; the renderer
            // draws this entry for every row whose aspect is DELETE.
            flagRenderer.Add(OperTypes.DELETE, Properties.Resources.delete, "删除",
                    System.Drawing.Color.FromArgb(0xff, 97, 97));
            clmOp.Renderer = flagRenderer;
            // Ignores the row object, so every row maps to the same DELETE aspect.
            clmOp.AspectGetter = delegate (object x)
            {
                return OperTypes.DELETE;
            };

        }

        /// <summary>
        /// Called from Load, so these values override the designer's settings at runtime; for
        /// example the row height becomes 30 instead of 35 and all four grid lines are turned on.
        /// </summary>
        public void SetOLVGridSttyle(ObjectListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            //表格的默认样式
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            //表头正常样式
            var headerStateStyle = new HeaderStateStyle();
            headerStateStyle.Font = TableStyles.TABLE_HEADER_FONT;
            headerStateStyle.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            headerStateStyle.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            //表头边框颜色
            headerStateStyle.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            // The same HeaderStateStyle instance is assigned to Hot, Normal and Pressed below, so
            // the header looks identical in every state and a change to one changes all three.
            headerStateStyle.FrameWidth = 0.25f;
            //表头悬浮样式
            headerFormatStyle.Hot = headerStateStyle;
            //表头正常样式（同步上方 为方便插件嵌入后不乱应用第三方样式）
            headerFormatStyle.Normal = headerStateStyle;
            //表头选中样式
            headerFormatStyle.Pressed = headerStateStyle;

            olvListView.HeaderFormatStyle = headerFormatStyle;
            //全行选中
            olvListView.FullRowSelect = true;
            //表格分割线的样式
            olvListView.GridLineStyle = new ObjectListViewEx.TGridLineStyle()
            {
                HasBottomLine = true,
                HasLeftLine = true,
                HasRightLine = true,
                HasTopLine = true,
                LineColor = TableStyles.TABLE_GRIDLINE_COLOR
            };
            //选中行的背景颜色
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            //选中行的字体颜色
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            //表头的最大高度
            olvListView.HeaderMaximumHeight = 35;
            //表头的最低高度
            olvListView.HeaderMinimumHeight = 35;
            //表的行高
            olvListView.RowHeight = 30;
        }

        private void attFileGrid_CellOver(object sender, CellOverEventArgs e)
        {
            // Sets the form's cursor rather than the grid's, showing a hand only while the pointer
            // is over the operation column.
            this.Cursor = e.ColumnIndex == clmOp.Index ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// 附件列表鼠标单击事件，点击操作列删除发票文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void attFileGrid_CellClick(object sender, CellClickEventArgs e)
        {
            InvoiceFileInfo attFileInfo;
            // Only clicks in the operation column act here; clicks in other columns fall through
            // to normal row selection.
            if (e.ColumnIndex == clmOp.Index)
            {
                try
                {
                    if (e.Item != null && (attFileInfo = e.Item.RowObject as InvoiceFileInfo) != null)
                    {
                        if (FrmMessage.Show("是否要删除这个发票文件？", FrmMessageType.YesNo) == DialogResult.Yes)
                        {
                            string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");

                            string filename = System.IO.Path.Combine(path, attFileInfo.FileId + attFileInfo.FileExtName);
                            //判断删除的文件是否正在预览
                            if (InvoiceVerConsts.PDFViewer != null && ArePathsEqual(filename, InvoiceVerConsts.PDFViewer.PdfFile))
                            {
                                CloseDoc();
                            }
                            // A file already missing from disk does not block removing the row; a
                            // locked file returns early with the list, index and grid unchanged.
                            if (File.Exists(filename))
                            {
                                if (FileOperateHelper.IsFileLocked(filename))
                                {
                                    LogHelper.WriteLog("删除附件时失败，文件被占用。");
                                    FrmMessage.ShowModal("删除附件失败，请检查文件是否被打开占用后重试。");
                                    return;
                                }
                                File.Delete(filename);
                            }
                            // Removes by reference, so only the exact object bound to the clicked
                            // row is taken out.
                            fileInfoModels.Remove(attFileInfo);

                            string fileIndeIPath = System.IO.Path.Combine(path, "InvoiceFileIndex.xml");

                            //序列化为XML
                            XmlSerializerHelper.SerializerToFile(fileInfoModels, "InvoiceFileInfos", fileIndeIPath);
                            //同步到编制文件里
                            BidFileIndexHelper.SetDocPropEncryptAttr(true);
                            attFileGrid.SetObjects(fileInfoModels);
                            // With no rows left, the viewer is hidden and the import placeholder
                            // is shown again; otherwise selecting the last row triggers a fresh
                            // preview through SelectedIndexChanged.
                            if (fileInfoModels.Count == 0)
                            {
                                if (InvoiceVerConsts.PDFViewer != null) InvoiceVerConsts.PDFViewer.Visible = false;
                                panelImp.Visible = true;
                            }
                            else
                            {
                                if (fileInfoModels.Count > 0)
                                {
                                    attFileGrid.SelectedIndex = fileInfoModels.Count - 1;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除文件时异常", ex);
                    FrmMessage.ShowModal("删除文件时出错。" + ex.Message);
                }
            }
        }

        public bool InitData(bool isSelectFristIndexItem = true)
        {
            // Does nothing and always succeeds; the list is loaded in the Load handler instead.
            return true;
        }
        private void FrmInvoiceVerification_Load(object sender, EventArgs e)
        {
            // Styling and column setup run before binding so the operation column has its renderer
            // and aspect getter when rows first appear.
            SetOLVGridSttyle(attFileGrid, headerFormatStyle1);
            //初始化列格式
            SetCloumn();
            string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");
            string fileIndeIPath = System.IO.Path.Combine(path, "InvoiceFileIndex.xml");
            if (File.Exists(fileIndeIPath))
            {
                // Replaces the initial empty list with the saved index; without an index file the
                // list stays empty and the placeholder stays visible.
                fileInfoModels = XmlSerializerHelper.DeserializerFromFile<List<InvoiceFileInfo>>(fileIndeIPath, "InvoiceFileInfos");
            }
            attFileGrid.SetObjects(fileInfoModels);
            if (fileInfoModels.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which opens that file in
                // the preview.
                attFileGrid.SelectedIndex = 0;
            }
        }
        public void InitView(bool isView = false)
        {

        }

        /// <summary> 
        /// 离开当前步骤
        /// </summary>
        /// <returns>带出信息是否允许离开，true为可以离开，false阻止离开</returns>
        public bool LeaveCurrentStep()
        {
            // Returning false keeps the user on this step when they decline the prompt; a
            // non-empty list always lets them leave.
            if (fileInfoModels == null || fileInfoModels.Count == 0)
            {

                if (!(DialogResult.Yes == FrmMessage.Show("您的发票还没有添加，是否继续？", "提示", FrmMessageType.YesNo)))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 接收步骤导航的广播消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {

        }

        /// <summary>
        /// 其它地方打开文件的时候，关闭PDF的文件
        /// </summary>
        public void ClosePdfDoc()
        {
            if (InvoiceVerConsts.PDFViewer != null)
            {
                // Only closes the loaded file; the viewer stays docked and visible.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => InvoiceVerConsts.PDFViewer.ClosePDFFile());
            }
        }



        public void RestFactor()
        {

        }

        /// <summary>
        /// 打开当前选中的发票文件
        /// </summary>

        public void OpenPdfDoc()
        {
            InvoiceFileInfo attFileInfo;
            if (attFileGrid.SelectedObject != null && (attFileInfo = attFileGrid.SelectedObject as InvoiceFileInfo) != null)
            {

                string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");

                string filename = System.IO.Path.Combine(path, attFileInfo.FileId + attFileInfo.FileExtName);

                ShowPdfFile(filename);
            }
        }

        /// <summary>
        /// 重载：解除当前步骤，关闭窗口前事件
        /// </summary>
        /// <returns>是否可以关闭，true为可以关闭，false不可以关闭</returns>
        public bool FormCloseBefore()
        {
            return true;
        }

        /// <summary>
        /// 初始化PDF预览界面
        /// </summary>
        /// <returns></returns>
        private void InitPdfCtrl()
        {
            // The viewer is static and shared, so it is created once through the main form and
            // reused on later calls.
            if (InvoiceVerConsts.PDFViewer == null)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    InvoiceVerConsts.PDFViewer = new CtrlPDFPreview(); ;
                });
            }

            // Runs on every call, so each load in ShowPdfFile starts from a docked, visible viewer
            // with no file open.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => ShowEmptyPdfControl());
        }

        /// <summary>
        /// pdf控件属性设置，及加载页面
        /// </summary>
        private void ShowEmptyPdfControl()
        {
            try
            {
                if (InvoiceVerConsts.PDFViewer != null)
                {
                    InvoiceVerConsts.PDFViewer.Visible = true;
                    // Adding a control to a new Controls collection removes it from its previous
                    // parent, so this moves the shared viewer into this form's panel; the Contains
                    // check avoids adding it again.
                    if (!pnlMain.Contains(InvoiceVerConsts.PDFViewer))
                    {
                        pnlMain.Controls.Add(InvoiceVerConsts.PDFViewer);
                    }
                    InvoiceVerConsts.PDFViewer.Dock = DockStyle.Fill;
                    InvoiceVerConsts.PDFViewer.ClosePDFFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置PDF控件属性出错", ex);
            }

        }

        /// <summary>
        /// 显示PDF文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="page"></param>
        private void ShowPdfFile(string path, int page = 1)
        {
            try
            {
                // For a missing file only the loaded document is closed; the viewer stays visible
                // and the placeholder is not shown.
                if (System.IO.File.Exists(path))
                {
                    InitPdfCtrl();
                    panelImp.Visible = false;
                    InvoiceVerConsts.PDFViewer.Visible = true;
                    // The page is set only after a successful load; page defaults to 1, which fits
                    // the one-page rule enforced on import.
                    if (InvoiceVerConsts.PDFViewer.LoadPDFFile(path))
                    {
                        InvoiceVerConsts.PDFViewer.SetCurrentPage(page);
                    }
                }
                else
                {
                    CloseDoc();
                }
            }
            catch (Exception ex)
            {
                // On any error the viewer is reset to an empty, docked state and the error is
                // logged without a message to the user.
                ShowEmptyPdfControl();
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }
        /// <summary>
        /// Same body as ClosePdfDoc: closes the loaded document through the main form while leaving
        /// the viewer visible.
        /// </summary>
        public void CloseDoc()
        {

            if (InvoiceVerConsts.PDFViewer != null)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => InvoiceVerConsts.PDFViewer.ClosePDFFile());
            }
        }
        public void HiddenContextMenu(System.Drawing.Point MousePosition)
        {
            return;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            return true;
        }
        /// <summary>
        /// 查看文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lablook_Click(object sender, EventArgs e)
        {
            InvoiceFileInfo attFileInfo;
            if (attFileGrid.SelectedObject != null && (attFileInfo = attFileGrid.SelectedObject as InvoiceFileInfo) != null)
            {

                string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");

                string filename = System.IO.Path.Combine(path, attFileInfo.FileId + attFileInfo.FileExtName);
                if (System.IO.File.Exists(filename))
                {
                    // Opens the stored GUID-named copy with the shell's default handler for its
                    // extension, not the user's original file.
                    System.Diagnostics.Process.Start(filename);
                }
                else
                {
                    FrmMessage.ShowModal("该文件不存在");
                }
            }
            else
            {
                FrmMessage.ShowModal("请选中要查看的发票");
            }
        }
        /// <summary>
        /// pdf文件显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void attFileGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvoiceFileInfo attFileInfo;
            // Deselecting leaves SelectedObject null, so nothing runs and the previous preview
            // stays on screen.
            if (attFileGrid.SelectedObject != null && (attFileInfo = attFileGrid.SelectedObject as InvoiceFileInfo) != null)
            {

                string path = System.IO.Path.Combine(Consts.BidEditPath, "InvoiceFile");

                string filename = System.IO.Path.Combine(path, attFileInfo.FileId + attFileInfo.FileExtName);

                ShowPdfFile(filename);
            }

        }
        public static bool ArePathsEqual(string path1, string path2)
        {
            // 检查输入是否为空
            if (string.IsNullOrEmpty(path1) || string.IsNullOrEmpty(path2))
            {
                // Two empty or null paths count as equal, while one empty and one non-empty path
                // are not.
                return string.IsNullOrEmpty(path1) && string.IsNullOrEmpty(path2);
            }

            try
            {
                // GetFullPath resolves relative parts against the current directory, so
                // "C:\A\..\b.pdf" and "c:\B.PDF" both become the same path and compare equal under
                // OrdinalIgnoreCase.
                string fullPath1 = Path.GetFullPath(path1); // 规范化路径（处理 ".."、分隔符）
                string fullPath2 = Path.GetFullPath(path2);
                return string.Equals(fullPath1, fullPath2, StringComparison.OrdinalIgnoreCase);
            }
            catch (ArgumentException)
            {
                // Malformed or over-long paths return false instead of throwing, so the caller
                // simply skips closing the preview.
                return false; // 非法路径
            }
            catch (PathTooLongException)
            {
                return false; // 路径超长
            }
        }
    }
}

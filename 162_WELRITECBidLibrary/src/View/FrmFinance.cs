/*
 * Lists financial reports read from an XML file, lets the user add, edit, delete and view them,
 * and in reference mode passes one checked report to a subscriber. Load starts a worker thread
 * that reads the XML, loads the form's column layout into FrmInfo and fills the list, handing
 * every control update to the UI thread through Invoke. The add, edit and view dialogs send
 * results back through events that replace the list's contents, and a delete writes the whole list
 * back to the XML file. The row selection and check-box handlers keep at most one report marked
 * IsSelect, which the reference button reads.
 */
using Comm.Controls;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.Interface;
using WELRITEC.BidLibrary.Model;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using ObjectListViewEx;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmFinance : Form, IReference
    {
        /// <summary>
        /// 列表操作项
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum ItemOperate
        {
            /// <summary>
            /// The look column's cells always hold this value, 1; the hover and click handlers test
            /// the hit's user data against the string "1".
            /// </summary>
            look = 0x01,
            empty = 0x10
        }

        #region 引用时回调事件
        /// <summary>
        /// Raised by the reference button with the first checked report as sender and null event
        /// args.
        /// </summary>
        public event EventHandler RefFile;
        #endregion

        #region 成员变量
        //当前财务报表文件
        private List<Finance> _FinanceList = new List<Finance>();
        //当前文件路径
        private string _FilePath;
        //Xml文件路径
        private string FinanceXmlPath = Frmain.strpath + "\\Finance\\Finance.xml";
        /// <summary>
        /// Folder holding attachment images; a delete removes each attachment's file from here by
        /// its FullFileName.
        /// </summary>
        private string FinanceImgPath = Frmain.strpath + "\\Finance\\Images";
        /// <summary>
        /// Passed unchanged to the add and edit dialogs.
        /// </summary>
        private string UpLoadFileType = "";
        /**窗体公共信息**/
        private FormInfos FrmInfo = null;
        #endregion

        //构造函数
        public FrmFinance(string FilePath, string upLoadFileType)
        {
            InitializeComponent();
            //获取多语言
            InitializeUIResContext();
            //设置上次上是文件类型
            UpLoadFileType = upLoadFileType;
            // Subfolder under Frmain.strpath where InitDisPlay looks for FinanceFrm.xml.
            _FilePath = FilePath;
        }

        #region 多语言
        /// <summary>
        /// 获取多语言资源内容
        /// </summary>
        private void InitializeUIResContext()
        {
            // Any failure in language lookup is swallowed, so the designer texts stay as they are.
            try
            {
                //遍历化界面上的控件
                WELRITEC.BidLibrary.Common.Consts.GetLangHelperInstance().GetControls(this);
                //遍历初始化列表中列名信息
                SetOlvColText(objectListViewF);
            }
            catch (Exception) { }
        }

        //区分编辑、新建、加载不同窗体Key值
        public void SetOlvColText(ObjectListView olv)
        {
            string s;
            foreach (OLVColumn clm in olv.Columns)
            {
                s = clm.Text;
                // The key joins the form name and the column's AspectName, e.g. the Annual column
                // looks up "FrmFinance_Annual"; the text is passed by ref so the lookup can
                // replace it.
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmFinance", clm.AspectName), ref s);
                clm.Text = s;
            }
        }
        #endregion
        #region 加载窗体
        private void FrmFinance_Load(object sender, EventArgs e)
        {
            foreach (OLVColumn item in objectListViewF.Columns)
            {
                item.HeaderFormatStyle = headerFormatStyle1;
                item.HeaderTextAlign = HorizontalAlignment.Center;
            }
            // Every row gets the same look icon, because the AspectGetter below returns
            // ItemOperate.look whatever the row object is.
            FlagRendererEx flagRenderer = new FlagRendererEx();
            flagRenderer.Add(ItemOperate.look, global::WELRITEC.BidLibrary.Properties.Resources.Look, "", Color.Blue);
            this.clmLook.Renderer = flagRenderer;
            clmLook.AspectGetter = new AspectGetterDelegate(x => ItemOperate.look);
            // The XML is read off the UI thread; GetDataFromXml marshals its own control updates
            // back through Invoke.
            Thread thd = new Thread(GetDataFromXml);
            thd.Start();
        }
        #endregion

        #region 增加单个财务报表文件
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // Needs FrmInfo, which InitDisPlay sets only after loading has reached that step.
            FrmAddF frmaddf = new FrmAddF(FrmInfo.FrmControllist,"", UpLoadFileType);
            //把FrmAddF页面传过来的财务报表值放到Finance中
            frmaddf.EventGetFinance += new FrmAddF.delFinance(Frmaddf_EventGetFinance);
            frmaddf.ShowDialog();
        }
        #endregion

        #region 删除财务报表文件
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // A delete also requires the list to hold focus, not only a selected row.
                if (!objectListViewF.Focused)
                {
                    MessageBox.Show("请选择要删除的项", "提示");
                    return;
                }
                if (objectListViewF.SelectedItem != null)
                {
                    //提示信息
                    if (MessageBox.Show("此记录删除后不可恢复，是否确认删除该记录?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        Finance finance = objectListViewF.SelectedItem.RowObject as Finance;
                        if (_FinanceList.Contains(finance))
                        {
                            // Attachment image files are deleted from disk before the record
                            // leaves the list; if any step throws, the catch shows the message and
                            // the XML is not rewritten.
                            if (finance.ScanCertificateList != null)
                            {
                                string strFileName;
                                foreach (AttachmentFileWithSign fileName in finance.ScanCertificateList)
                                {
                                    strFileName = FinanceImgPath + "\\" + fileName.FullFileName;
                                    if (File.Exists(strFileName))
                                    {
                                        File.Delete(strFileName);
                                    }
                                }
                            }
                            _FinanceList.Remove(finance);
                        }
                        // The row is taken off the view even when the report was not found in
                        // _FinanceList.
                        objectListViewF.Items.Remove((ListViewItem)objectListViewF.SelectedItem);
                        //保存修改
                        UpDataXml(_FinanceList);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请选择要删除的项", "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }
        #endregion

        #region 编辑单个财务报表文件
        private void tsbtnEditor_Click(object sender, EventArgs e)
        {
            if (objectListViewF.SelectedItem != null)
            {
                Finance Finance = objectListViewF.SelectedItem.RowObject as Finance;
                // The editor gets only the report's Id; edited results come back as a whole list
                // through EventGetFinancelist.
                FrmEditorF frmEditor = new FrmEditorF(FrmInfo.FrmControllist, Finance.Id, UpLoadFileType);
                frmEditor.EventGetFinancelist += new FrmEditorF.delFinancelist(frmEditor_EventGetFinancelist);
                frmEditor.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选择要编辑的项", "提示");
            }
        }
        #endregion

        #region 从xml中获取数据
        //存放财务报表值
        private void Frmaddf_EventGetFinance(Finance finance)
        {
            // Called by the add dialog with the new report; the whole list is then rebound to the
            // view.
            _FinanceList.Add(finance);
            // The view holds this list itself (SetObjects): shown again, the report is listed once.
            objectListViewF.SetObjects(_FinanceList);
        }
        //把编辑的finance中的值放到Financelist中
        void frmEditor_EventGetFinancelist(List<Finance> Financelist)
        {
            //_FinanceList改变为编辑之后的值
            _FinanceList = Financelist;
            // _FinanceList now refers to the editor's list, so later deletes and saves work on
            // that list.
            objectListViewF.SetObjects(Financelist);
        }
        //从xml中获取财务报表值
        private void GetDataFromXml()
        {
            try
            {
                //显示加载提示
                this.Invoke(new MethodInvoker(delegate()
                {
                    // The toolbar is disabled during the load so add, edit and delete cannot run
                    // before FrmInfo and the list are set; finally re-enables it even after an
                    // error.
                    toolStrip1.Enabled = false;
                    panelLoading.Visible = true;
                    lblLoading.Text = "正在加载数据，请稍等...";
                }));
                // Runs on the worker thread; only the read happens here, every control touch goes
                // through Invoke.
                _FinanceList = OperationData.GetFinancelist(FinanceXmlPath);
                //初始化列表列的显示
                this.Invoke(new MethodInvoker(delegate()
                {
                    InitDisPlay();
                }));
                //_FinanceList为从xml中得到的数据
                this.Invoke(new MethodInvoker(delegate()
                {
                    objectListViewF.SetObjects(_FinanceList);
                }));
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    MessageBox.Show(ex.Message, "提示");
                }));
            }
            finally
            {
                //隐藏加载提示
                this.Invoke(new MethodInvoker(delegate()
                {
                    toolStrip1.Enabled = true;
                    panelLoading.Visible = false;
                }));
            }
        }
        //取多语言的值
        public void InitDisPlay()
        {
            //从页面文件中获取控件名
            string strXmlPath = Path.Combine(Frmain.strpath, _FilePath + "\\FinanceFrm.xml");
            // FrmInfo supplies the column layout here and the control list that the add and edit
            // dialogs take.
            FrmInfo = OperationData.GetQualificationFormInfos(strXmlPath);
            List<OLVColumn> olvlist = new List<OLVColumn>();
            OLVColumn clm;
            // A column stays visible only if its AspectName matches a ClmAspectName in the layout,
            // and it takes that entry's ClmText as its header.
            foreach (OLVColumn item in this.objectListViewF.Columns)
            {
                clm = item;
                foreach (var item2 in FrmInfo.ColumnList)
                {
                    if (clm.AspectName == item2.ClmAspectName)
                    {
                        olvlist.Add(clm);
                        clm.Text = item2.ClmText;
                    }
                }
            }
            // The look column has no AspectName, so it is added by hand to keep it visible.
            olvlist.Add(clmLook);
            foreach (object item in this.objectListViewF.Columns)
            {
                clm = (OLVColumn)item;
                if (!olvlist.Contains(clm))
                {
                    // Width and both limits are set to 0 so unlisted columns stay collapsed;
                    // clmIsSelect is collapsed too unless the layout lists IsSelect, even after
                    // InitInRefrence has widened it.
                    clm.Width = 0;
                    clm.MaximumWidth = 0;
                    clm.MinimumWidth = 0;
                }
            }
        }
        #endregion
    
        #region 保存更改
        //保存更改
        private void UpDataXml(List<Finance> FinanceList)
        {
            // Writes the whole list under the root name "Finances", so each save carries every
            // record, not just the changed one.
            XmlSerializerHelper.SerializerToFile<List<Finance>>(FinanceList, "Finances", FinanceXmlPath);
        }
        #endregion
        #region 绘制导航按钮底边线
        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {
            // Left, top and right widths are 0 and the bottom is 2, so only a 2-pixel light grey
            // line under the toolbar is drawn.
            ControlPaint.DrawBorder(e.Graphics, toolStrip1.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 2, ButtonBorderStyle.Solid);
        }
        #endregion
        #region 引用
        /// <summary>
        /// 财务报表引用
        /// </summary>
        public void InitInRefrence()
        {
            // Switches the form into reference mode by showing the reference button and a 60-pixel
            // check-box column.
            btnRefrence.Visible = true;
            clmIsSelect.IsVisible = true;
            clmIsSelect.Width = 60;
            clmIsSelect.MaximumWidth = 60;
            clmIsSelect.MinimumWidth = 60;
        }
        //引用按钮
        private void btnRefrence_Click(object sender, EventArgs e)
        {
            List<Finance> chk = new List<Finance>();
            foreach (Finance item in _FinanceList)
            {
                // The selection handlers keep at most one report marked, so chk[0] is the marked
                // one.
                if (item.IsSelect == true)
                {
                    chk.Add(item);
                }
            }
            if (chk.Count > 0)
            {
                if (RefFile != null)
                {
                    RefFile(chk[0], null);
                }

            }
            else
            {
                MessageBox.Show("请选择要引用的文件", "提示");
                return;
            }
        }
        private void objectListViewCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no row is selected; the old marks are then left as they are.
            if (objectListViewF.SelectedIndex != -1)
            {
                // Clears every mark first so only the newly selected report stays marked.
                foreach (Finance _Finance in objectListViewF.Objects)
                {
                    _Finance.IsSelect = false;
                }
                Finance _cFilex = (Finance)objectListViewF.SelectedObject;
                _cFilex.IsSelect = true;
            }
        }

        private void objectListViewCI_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            foreach (Finance _Finance in objectListViewF.Objects)
            {
                // Rows are compared by Id, so every other row is unmarked and unchecked and the
                // checked row keeps its state.
                if (((Finance)e.RowObject).Id != _Finance.Id)
                {
                    _Finance.IsSelect = false;
                    objectListViewF.UncheckSubItem(_Finance, e.Column);

                }
            }
            // Selecting the checked row keeps the highlighted row and the checked row the same.
            objectListViewF.SelectedIndex = e.ListViewItem.Index;

        }
        #endregion
        #region 查看详情
        /// <summary>
        /// 查看详情操作
        /// </summary>
        private void objectListViewF_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor shows only over a hit whose user data reads "1", the look value.
            if (e.HitTest.UserData != null &&  e.HitTest.UserData.ToString() == "1")
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void objectListViewF_CellClick(object sender, CellClickEventArgs e)
        {
            // RowIndex -1 is a click outside any row, e.g. on the header.
            if (e.RowIndex != -1)
            {
                //查看
                if (e.HitTest.UserData != null)
                {
                    if (e.HitTest.UserData.ToString() == "1")
                    {
                        Finance Finance = e.Item.RowObject as Finance;
                        FrmEditorF frmEditor = new FrmEditorF(FrmInfo.FrmControllist, Finance.Id, UpLoadFileType);
                        // Opens the same editor as the edit button, with IsLook set to true and
                        // results returned through the same list callback.
                        frmEditor.IsLook = true;
                        frmEditor.EventGetFinancelist += new FrmEditorF.delFinancelist(frmEditor_EventGetFinancelist);
                        frmEditor.ShowDialog();
                    }
                }
            }
        }
        #endregion
    }
}

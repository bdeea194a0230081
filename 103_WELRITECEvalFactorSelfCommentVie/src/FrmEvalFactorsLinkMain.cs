/*
 * Shows scoring evaluation factors as a tree, records a self-evaluation text for each leaf factor,
 * and previews the linked bid document PDF in a left panel. InitEvalFactor runs on Load, or again
 * from InitData once the handle exists: it styles the grid, deserializes the factor, response and
 * self-evaluation XML from the bid edit folder, installs the column getters, fills the tree,
 * builds one tab per bid file and updates the answered count. CellEditStarting builds the editor
 * for a leaf cell, and CellEditFinished passes a changed value to SaveSelfEvaluateItem, which
 * rewrites the XML file and recounts. Clicking the evaluation point column lists the linked
 * points, and choosing one goes through OpenPdfFile and ShowSelectedBidFile to ShowPdfFile, which
 * reuses one lazily created PDF control and remembers the open path. The step plugin members let
 * the host reload data, switch to view-only mode and confirm leaving while factors are unanswered.
 */
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using EvaluationContent = WELRITEC.BaseModel.EvaluationFactors.EvaluationContent;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.EvalFactorSelfComment.Properties;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.Res;
using WELRITEC.SetpNaviPlugins;
using static WELRITEC.SetpNaviPlugins.SetpNaviPluginHelper;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Controls;
using WELRITEC.EvalFactorSelfComment.Controls;
using WELRITEC.BaseHelper;

namespace WELRITEC.EvalFactorSelfComment.View
{
    public partial class FrmEvalFactorsLinkMain : Form, ISetpNaviPluginInterfaceBase
    {
        #region 变量
        /// <summary>
        /// Imports user32 ReleaseCapture, which releases the mouse capture held by a window of the
        /// calling thread; SendMessage below posts a raw window message to a handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public const int WM_SYSCOMMAND = 0x0112;//指示发送消息给窗体或应用程序
        public const int SC_MOVE = 0xF010;//指示移动窗体
        public const int HTCAPTION = 0x0002;//指示鼠标位置
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Placeholder for a leaf self-evaluation cell with no saved value. The text editor clears
        /// it on open, FormatCell paints it red, and CheckSelfEvaluateValues treats a stored copy
        /// of it as unanswered, so changing it changes all three.
        /// </summary>
        private string hintText = "请单击填写";
        /// <summary>
        /// Placeholder for factors whose BidFillType is "02" and whose BidFillMemo is non-empty;
        /// the pick-list editor offers it as its first entry, and CellEditFinished stores an empty
        /// string when it is still chosen.
        /// </summary>
        private string hintTextCmb = "请单击选择";
        /// <summary>
        /// Caption drawn by the flag renderer of the evaluation point column;
        /// CreateDropdownListForGrid treats a cell value equal to it as no previous choice.
        /// </summary>
        private string olvTenderStructNameHintText = "查看关联的评审点";

        // 评审因素信息
        private PackEvalFactors evalFactors = null;

        // 响应清单
        private RespItems respItems = null;

        // 自我评审信息
        private SelfEvaluates selfEvaluateValues = null;

        //商务指标列表
        List<Factor> complianceFactorList = new List<Factor>();

        //技术指标列表
        List<Factor> scoreFactorList = new List<Factor>();
        /// <summary>
        /// Leaves found by GetEndNodeList over the filtered factors; GetAnswerFactorCount counts
        /// answered and unanswered items from this list.
        /// </summary>
        List<Factor> scoreFactorListByAnswer = new List<Factor>();

        /// <summary>
        /// Top-level scoring factors kept after filtering by make type; LoadTreeData uses them as
        /// the tree roots.
        /// </summary>
        List<Factor> filtertScoreFactorList = new List<Factor>();

        /// <summary>
        /// Holds the message text shown when the evaluation factor file is missing.
        /// </summary>
        private string lagValue = "";

        //右键粘贴时需要的文本框名
        string cmsSourceControl = "";

        //是否可编辑标志
        bool isCellCanEdit = true;
        /// <summary>
        /// Created lazily by InitPdfCtrl and reused for every preview; while it is null,
        /// ShowPdfFile shows lblShowNoPdf instead of a document.
        /// </summary>
        private CtrlPDFPreview PDFEditor = null;
        /// <summary>
        /// Path of the PDF last loaded successfully; when the same path is requested again,
        /// ShowPdfFile only changes the page instead of reopening the file.
        /// </summary>
        private string currentFilePath = "";

        /// <summary>
        /// Set in LoadXmlFile to the list held by BidFileIndexHelper; OpenPdfFile searches it for
        /// the file and parent entry of an evaluation point.
        /// </summary>
        public List<BidFileIndexItem> bidFileIndexTreeList = new List<BidFileIndexItem>();

        /// <summary>
        /// Chapter types whose content is filled automatically, loaded from configuration once by
        /// IsNoEdit while the list is still empty.
        /// </summary>
        private List<string> chapterTypeList = new List<string>();
        /// <summary>
        /// Background and text colours that FormatCell gives self-evaluation cells of read-only
        /// factors.
        /// </summary>
        private Color NoEditBackColor = Color.FromArgb(215, 215, 215);
        private Color NoEditForeColor = Color.FromArgb(121, 121, 121);
        /// <summary>
        /// Value returned by the evaluation point column getter; the flag renderer draws the look
        /// icon and caption for it.
        /// </summary>
        public enum OperTypes { look = 1}
        #endregion

        /// <summary>
        /// Turns on user painting and double buffering before the designer controls are created, so
        /// the form paints itself in one buffered pass.
        /// </summary>
        public FrmEvalFactorsLinkMain()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        #region 公共方法
        /// <summary>
        /// 重新加载数据
        /// </summary>
        /// <returns></returns>
        public bool LoadXmlFile()
        {
            // Returns false when the factor file is missing, after a message, or when any step
            // throws, after logging. A missing response list or self-evaluation file gives an
            // empty object, so later lookups and additions work before anything is saved.
            try
            {
                // The factor file is required; without it the method stops before reading the
                // other two files.
                if (File.Exists(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, "EvaluationFactors.xml")))
                {
                    this.evalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, @"EvaluationFactors.xml"));
                    // If deserialization yields null, the three factor lists keep whatever they
                    // held before.
                    if (evalFactors != null)
                    {
                        //技术分因素列表
                        filtertScoreFactorList = EvalFactorHelper.FiltertScoreFactorByMakeType(evalFactors.ScoreFactors);
                        // scoreFactorList comes from the model's own leaf method and serves the
                        // save check and the "02" pick-list lookups. The answer count uses the
                        // separate GetEndNodeList result on the next line.
                        scoreFactorList = evalFactors.GetLeafNodeList(filtertScoreFactorList);
                        scoreFactorListByAnswer = GetEndNodeList(filtertScoreFactorList);
                    }
                }
                else
                {
                    lagValue = "评审指标文件路径错误!";
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal(lagValue);
                    return false;
                }
                if (File.Exists(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, Consts.RespItemXmlFileName)))
                {
                    //读取响应清单
                    this.respItems = XmlSerializerHelper.DeserializerFromFile<RespItems>(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, Consts.RespItemXmlFileName));
                }
                else {
                    this.respItems = new RespItems();
                }

                if (File.Exists(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, Consts.SelfEvaluatesPath)))
                {
                    //读取自我评审数据
                    this.selfEvaluateValues = XmlSerializerHelper.DeserializerFromFile<SelfEvaluates>(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, Consts.SelfEvaluatesPath));
                }
                else {
                    this.selfEvaluateValues = new SelfEvaluates();
                }

                // Shares the helper's list rather than building a new one, so changes made through
                // the helper are seen here.
                this.bidFileIndexTreeList = BidFileIndexHelper.BidFileIndexItemList;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载指标数据出错！", ex);
                return false;
            }
        }

        //设置表格各列
        public void SetColumn()
        {
            // The factor key is Code, or Id when Code is empty; for example Code "" and Id "A1"
            // look up "A1". Parent rows show an empty cell. A leaf shows its saved value when that
            // value's text is non-empty, otherwise one of the two placeholders.
            this.clmSelfEvaluate.AspectGetter = delegate (object x)
            {
                if (this.selfEvaluateValues != null)
                {
                    Factor factorTemp = (Factor)x;
                    string evalFactorId = string.IsNullOrEmpty(factorTemp.Code) ? factorTemp.Id : factorTemp.Code;
                    SelfEvaluateItem selfEvaluateItemTemp = this.selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(evalFactorId);
                    if(factorTemp.ChildFactorList.Count > 0)
                    {
                        return "";
                    }
                    else
                    {
                        // A stored item only counts when its value object exists and its Value
                        // text is not empty; an item saved with "" falls back to a placeholder.
                        if ((selfEvaluateItemTemp != null) && (selfEvaluateItemTemp.SelfEvaluateValue != null) && selfEvaluateItemTemp.SelfEvaluateValue.Value.ToString()!="")
                        {
                            return selfEvaluateItemTemp.SelfEvaluateValue;
                        }
                        else
                        {
                            // This is the same condition on which CellEditStarting chooses the
                            // pick-list editor, so the placeholder matches the editor the user
                            // will get.
                            if (!string.IsNullOrEmpty(factorTemp.BidFillType) && factorTemp.BidFillType == "02" && !string.IsNullOrEmpty(factorTemp.BidFillMemo))
                            {
                                return hintTextCmb;
                            }
                            else
                            {
                                return hintText;
                            }
                        }
                    }
                }
                else
                    return null;
            };

            // Draws the look icon with its blue caption in any cell whose value is OperTypes.look.
            FlagRendererEx olvTenderStructNameHintRendererEx = new FlagRendererEx();
            olvTenderStructNameHintRendererEx.Add(OperTypes.look, Resources.look, olvTenderStructNameHintText, Color.Blue);
            this.clmEvalPointName.Renderer = olvTenderStructNameHintRendererEx;
            // Marks only factors that have linked evaluation contents; other rows, and all rows
            // while self-evaluation data is null, get an empty cell, and clicking them opens
            // nothing.
            this.clmEvalPointName.AspectGetter = delegate (object x)
            {
                if (this.selfEvaluateValues != null)
                {
                    Factor factorTemp = (Factor)x;
                    if (factorTemp.EvaluationContentList?.Count > 0)
                    {
                        return OperTypes.look;
                    }
                }
                return null;
            };
        }

        //加载树
        public void LoadTreeData()
        {
            try
            {
                // A row can expand when HasChildFactor is true, and its children are read straight
                // from ChildFactorList.
                this.tlvEvalFactors.CanExpandGetter = delegate (object x) { return (((Factor)x).HasChildFactor); };
                this.tlvEvalFactors.ChildrenGetter = delegate (object x)
                {
                    try
                    {
                        return ((Factor)x).ChildFactorList;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        this.BeginInvoke(new MethodInvoker(delegate ()
                        {
                            tlvEvalFactors.Collapse(x);
                            MessageBox.Show(this, ex.Message, "数据加载异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }));
                        return new System.Collections.ArrayList();
                    }
                };
                // Copies the filtered roots into an ArrayList for the Roots property; an empty
                // filter result gives an empty tree with the designer's empty-list message.
                System.Collections.ArrayList result = new System.Collections.ArrayList();
                foreach (Factor f in filtertScoreFactorList)
                {
                    result.Add(f);
                }
                //反填充
                this.tlvEvalFactors.Roots = result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载树结构失败", ex);
            }
            //展开所有节点
            this.tlvEvalFactors.ExpandAll();
        }

        /// <summary>
        /// Rebuilds the row of file tabs above the PDF preview, one tab per bid file index item,
        /// and opens the first file at once.
        /// </summary>
        public void LoadLeftPdfFile()
        {
            // Walks backwards because disposing a control removes it from its parent's collection;
            // a forward walk would skip the entry that shifts into the freed slot.
            for (int i = panBidFileItemRoot.Controls.Count - 1; i >= 0; i--)
            {
                LabelRound oldLabel = panBidFileItemRoot.Controls[i] as LabelRound;
                if (oldLabel != null)
                {
                    oldLabel.Dispose();
                }
            }
            if (BidFileIndexHelper.BidFileIndexItemList?.Count > 0)
            {
                // indexTemp counts down from the item count, so tabs are placed right to left from
                // the panel edge. With width 410 and three items, x is 410 − 3×85 = 155, then 240,
                // then 325, and the last tab ends at 402, leaving an 8-pixel margin.
                var indexTemp = BidFileIndexHelper.BidFileIndexItemList.Count;
                foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    LabelRound label = new LabelRound();
                    panBidFileItemRoot.Controls.Add(label);
                    label.BackColor = Color.White;
                    label.BorderColor = Color.Silver;
                    label.Size = new Size(77, 26);
                    label.Cursor = Cursors.Hand;
                    label.Radius = 0;
                    label.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                    label.ForeColor = Color.Black;
                    label.Location = new Point(panBidFileItemRoot.Width - indexTemp * (label.Width + 8), (panBidFileItemRoot.Height - label.Height) / 2);
                    // The tab's Name is the item's ChapterType, and ModifyLabSelectColor matches
                    // tabs by this name.
                    label.Name = item.ChapterType;
                    label.Text = item.Name + "文件";
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Tag = item;
                    label.Click += new EventHandler(label_Click);
                    label.Anchor = AnchorStyles.Right;
                    // Only the first item satisfies this test, so it is highlighted and shown at
                    // page 1 through label_Click.
                    if (indexTemp == BidFileIndexHelper.BidFileIndexItemList.Count)
                    {
                        label_Click(label, null);
                    }
                    indexTemp--;
                }
            }
            else
            { 
                // With no bid file items there is nothing to preview, so the left panel is hidden.
                panLeft.Visible = false;
            }
        }

        //设置列表头样式
        public void SetOLVGridSttyle(TreeListView olvListView, HeaderFormatStyle headerFormatStyle)
        {
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            HeaderStateStyle hs = new HeaderStateStyle();
            hs.Font = TableStyles.TABLE_HEADER_FONT;
            hs.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
            hs.BackColor = TableStyles.TABLE_HEADER_BACKCOLOR;
            hs.FrameColor = TableStyles.TABLE_GRIDLINE_COLOR;
            hs.FrameWidth = 0.25f;
            headerFormatStyle.Hot = hs;
            headerFormatStyle.Normal = hs;
            headerFormatStyle.Pressed = hs;

            foreach (OLVColumn column in this.tlvEvalFactors.Columns)
            {
                column.HeaderFormatStyle = headerFormatStyle;
                column.HeaderTextAlign = HorizontalAlignment.Center;
            }
            olvListView.FullRowSelect = true;
            olvListView.GridLineStyle = new TGridLineStyle
            {
                HasBottomLine = true,
                HasLeftLine = true,
                HasRightLine = true,
                HasTopLine = true,
                LineColor = TableStyles.TABLE_GRIDLINE_COLOR
            };            
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            olvListView.HeaderMaximumHeight = 40;
            olvListView.HeaderMinimumHeight = 40;
            // Rows become 90 pixels high, and the cell editors built in CellEditStarting take
            // their height from this value.
            olvListView.RowHeight = 90;
            // Draws the tree connector lines with a thin solid light-gray pen.
            TreeListView.TreeRenderer tr = olvListView.TreeColumnRenderer;
            tr.LinePen = new Pen(Color.FromArgb(225, 225, 225), 0.25f);
            tr.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }

        //获取响应文件所在文件的路径
        public string GetFileItemInfo(string evaluationFactorCode)
        {
            if (this.respItems != null)
            {
                string resText = "";
                List<RespItemInfo> respItemInfoListTemp = respItems.GetRespItemListByEvalFactorId(evaluationFactorCode);
                if (respItemInfoListTemp != null)
                {
                    foreach (var item in respItemInfoListTemp)
                    {
                        var bidFileItemTemp = BidFileIndexHelper.BidFileIndexItemList.Find(o => o.FileId == item.FileId);
                        if (bidFileItemTemp != null)
                        {
                            resText += "详见《" + bidFileItemTemp.Name + "》" + " 第" + item.PageNumber + "页 " + Environment.NewLine;
                        }
                    }
                }
                return resText;
            }
            else
                return "";
        }

        //保存自我评审数据
        public bool SaveAllSelfEvaluateItem()
        {
            try
            {
                if (this.selfEvaluateValues != null && this.selfEvaluateValues.SelfEvaluateItemList.Count > 0)
                {
                    XmlSerializerHelper.SerializerToFile(this.selfEvaluateValues
                    , @"selfEvaluates"
                    , Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, Consts.SelfEvaluatesPath)
                    );
                }

                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                return true;
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("保存数据时出错：" + ex.Message);
                LogHelper.WriteLog("保存数据时出错：" + ex.ToString());
                return false;
            }
        }

        //是否选择了所有自我评审值
        public bool CheckSelfEvaluateValues()
        {
            if (this.scoreFactorList != null && scoreFactorList.Count > 0)
            {
                foreach (Factor itemCheck in scoreFactorList)
                {
                    if (itemCheck.ChildFactorList.Count > 0)
                    {
                        continue;
                    }
                    else
                    {
                        string itemId = string.IsNullOrEmpty(itemCheck.Code) ? itemCheck.Id : itemCheck.Code; //如果指标编码为空，则以指标id作为指标编码
                        //获取自我评审值
                        SelfEvaluateItem selfEvaluateItemTemp = this.selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(itemId);
                        if ((selfEvaluateItemTemp == null) || string.IsNullOrEmpty(selfEvaluateItemTemp.SelfEvaluateValue) || selfEvaluateItemTemp.SelfEvaluateValue == hintText)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                LogHelper.WriteLog("打分指标列表为空");
                return false;
            }
        }
        #endregion

        #region 私有方法
        //创建编辑控件:下拉框
        private void CreateDropdownListForGrid(CellEditEventArgs e, Factor factor)
        {
            Panel panel = new Panel();
            // The panel starts at the cell but takes the full row height rather than the cell
            // height.
            panel.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, this.tlvEvalFactors.RowHeight);
            //设置父控件背景色
            panel.BackColor = Color.FromArgb(233, 243, 251);
            ComboBox cmb = new ComboBox();
            cmb.SelectedIndexChanged += Cmb_SelectedIndexChanged;
            //加载标书结构列表
            if (factor.EvaluationContentList?.Count > 0)
            {
                foreach (var item in factor.EvaluationContentList)
                {
                    cmb.Items.Add(item.TenderStructName);
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
            cmb.Tag = factor;
            cmb.Name = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code; //如果指标编码为空，则以指标id作为指标编码
            cmb.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, this.tlvEvalFactors.RowHeight);
            cmb.BackColor = Color.White;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo box is as wide as the panel, so x is 0, and y centres it vertically; with
            // a 90-pixel row and a 26-pixel box, y is 32.
            cmb.Location = new Point((panel.Width - cmb.Width) / 2, (panel.Height - cmb.Height) / 2);
            //如果之前已经选择了对应值，需要提前显示
            if (e.Value != null && !e.Value.ToString().Equals(olvTenderStructNameHintText))
            {
                cmb.Text = e.Value.ToString();
            }
            else
            {
                cmb.Text = "";
            }
            panel.Controls.Add(cmb);
            e.Control = panel;
        }

        /// <summary>
        /// Disposes the previous menu and builds a new one on each click, so MouseClick handlers
        /// never pile up. The factor's contents are filtered first, and the list is kept in Tag for
        /// cmsLook_MouseClick; a factor with no contents shows no menu.
        /// </summary>
        private void ShowCmsLook(CellClickEventArgs e, Factor factor)
        {
            cmsLook?.Dispose();
            cmsLook = new ContextMenuStrip();
            if (factor.EvaluationContentList?.Count > 0)
            {
                EvalFactorHelper.Instance().FilterEvalSeparatePerformance(factor);
                foreach (var item in factor.EvaluationContentList)
                {
                    cmsLook.Items.Add(item.EvalPointName);
                }
                cmsLook.Tag = factor.EvaluationContentList;
                cmsLook.MouseClick += new MouseEventHandler(cmsLook_MouseClick);
                cmsLook.Show(tlvEvalFactors, e.Location.X, e.Location.Y);
            }
        }

        /// <summary>
        /// Maps the chosen TenderStructName to its RelChapterType, finds the bid file index entry
        /// for it, then the entry whose Type matches, and shows that file at the entry's page in
        /// the generated file. Any exception, such as no content matching the text, hides the left
        /// panel and is logged.
        /// </summary>
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmb = sender as ComboBox;
                Factor factorTemp = new Factor();
                var txt = cmb.SelectedItem.ToString();
                if (cmb.Tag != null && !string.IsNullOrEmpty(txt))
                {
                    factorTemp = cmb.Tag as Factor;
                    var relChapterType = factorTemp.EvaluationContentList.Find(o => o.TenderStructName == txt).RelChapterType;
                    var fileIndexItem = BidFileIndexHelper.GetBidFileIndexByRelChapterType(BidFileIndexHelper.BidFileIndexItemList, relChapterType);
                    // When the found entry has no Type, this empty item is what
                    // ShowSelectedBidFile receives.
                    var parentTemp = new BidFileIndexItem();
                    if (!string.IsNullOrEmpty(fileIndexItem.Type))
                    {
                        parentTemp = BidFileIndexHelper.BidFileIndexItemList.Find(m => m.Type == fileIndexItem.Type);
                    }
                    ShowSelectedBidFile(parentTemp, fileIndexItem.PageNumInGenerateFile);
                }
                else
                {
                    LogHelper.WriteLog("选中的评审点为空");
                }
            }
            catch (Exception ex)
            {
                panLeft.Visible = false;
                LogHelper.WriteLog("选中评审点异常：" + ex.Message);
            }
        }

        private void FrmEvalFactorsLinkMain_Load(object sender, EventArgs e)
        {
            InitEvalFactor();
        }

        /// <summary>
        /// Order matters: the XML must be loaded before SetColumn and LoadTreeData, because the
        /// getters read selfEvaluateValues and the tree roots come from the filtered list; the tabs
        /// and the count come last.
        /// </summary>
        public void InitEvalFactor()
        {
            SetOLVGridSttyle(this.tlvEvalFactors, this.headerFormatStyle1);
            //加载XML文件
            this.LoadXmlFile();
            //设置各列的AspectGetter
            this.SetColumn();

            //填充树结构
            this.LoadTreeData();

            this.LoadLeftPdfFile();
            this.CalcAnswerCount();
        }

        /// <summary>
        /// Activating a row, by double-click or Enter, expands or collapses the selected factor.
        /// </summary>
        private void tlwEvalFactors_ItemActivate(object sender, EventArgs e)
        {
            object x = this.tlvEvalFactors.SelectedObject;
            if (x != null)
            {
                this.tlvEvalFactors.ToggleExpansion(x);
            }
        }

        /// <summary>
        /// Cancels the edit in view-only mode, for parent factors, and for any column other than
        /// self-evaluation. A leaf's self-evaluation cell gets a CtrlComBox of sample answers when
        /// scoreFactorList has a "02" factor with a memo under the same key, and a multiline text
        /// box otherwise. Any exception cancels the edit.
        /// </summary>
        private void tlwEvalFactors_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                if (!isCellCanEdit)
                {
                    e.Cancel = true;
                    return;
                }
                object x = e.RowObject;

                // Only rows whose runtime type name is exactly Factor are handled; any other row
                // object goes on to build no editor.
                if (x.GetType().Name == "Factor")
                {
                    Factor factorTemp = (Factor)x;
                    if (factorTemp.ChildFactorList.Count > 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        if (e.Column.Index == clmSelfEvaluate.Index)
                        {
                            if (IsNoEdit(factorTemp))
                            {
                                FrmMessage.ShowModal("此数据是在第一步《标书制作》时，根据您所填写的资质内容，自动生成，不可编辑！\r\n如想修改，请切换步骤从新填写数据！");
                                e.Cancel = true;
                            }
                            //如果指标编码为空，则以指标id作为指标编码
                            string factorId = string.IsNullOrEmpty(factorTemp.Code) ? factorTemp.Id : factorTemp.Code;
                            // Matches on either Id or Code against the key, and requires fill type
                            // "02", as CellEditFinished does, so both handlers choose the same
                            // editor kind.
                            var selectFactorTemp = this.scoreFactorList.Find(o => (o.Id == factorId || o.Code == factorId) && (!string.IsNullOrEmpty(o.BidFillType) && o.BidFillType == "02"));
                            if (selectFactorTemp != null && !string.IsNullOrEmpty(selectFactorTemp.BidFillMemo))
                            {
                                Panel panel = new Panel();
                                panel.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, this.tlvEvalFactors.RowHeight);
                                panel.BackColor = Color.FromArgb(233, 243, 251);
                                CtrlComBox cmb = new CtrlComBox();
                                cmb.ComBoxWidth = panel.Width - 2;
                                // Splitting on each of the characters '\r' and '\n' turns "A\r\nB"
                                // into "A", "" and "B"; the empty pieces are dropped below, giving
                                // the list placeholder, "A", "B".
                                string[] demoArray = selectFactorTemp.BidFillMemo.Split(Environment.NewLine.ToCharArray());
                                List<string> demoList = new List<string>();
                                demoList.Add(hintTextCmb);
                                foreach (string item in demoArray)
                                {
                                    if (!string.IsNullOrEmpty(item))
                                    {
                                        demoList.Add(item);
                                    }
                                }
                                cmb.SelectList = demoList;
                                cmb.Name = string.IsNullOrEmpty(factorTemp.Code) ? factorTemp.Id : factorTemp.Code;
                                cmb.BackColor = Color.White;
                                cmb.Location = new Point((panel.Width - cmb.Width) / 2, (panel.Height - cmb.Height) / 2);
                                // Grows the panel so the list can open inside it: 25 pixels per
                                // entry up to 100 in all, minus the combo's top offset. With a
                                // 90-pixel row, a 26-pixel box and three entries, the height is 90
                                // + 75 − 32 = 133.
                                panel.Height += (demoList.Count >= 4 ? 100 : (demoList.Count * 25)) - (panel.Height - cmb.Height) / 2;
                                //如果之前已经选择了对应值，需要提前显示
                                if (e.Value != null && !e.Value.ToString().Equals(hintTextCmb))
                                {
                                    cmb.SelectText = e.Value.ToString();
                                }
                                else
                                {
                                    cmb.Text = hintTextCmb;
                                }
                                panel.Controls.Add(cmb);
                                e.Control = panel;
                            }
                            else
                            {
                                TextBox txt = new TextBox();
                                // The "txt" plus key name lets tsmPaste_Click find this box again
                                // through the name recorded when cmsMenu opens.
                                txt.Name = "txt" + factorId;
                                txt.Multiline = true;
                                // The same 2000-character limit that CheckCopyLength applies to
                                // pasting.
                                txt.MaxLength = 2000;
                                txt.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, this.tlvEvalFactors.RowHeight);
                                txt.KeyDown += Txt_KeyDown;
                                txt.ContextMenuStrip = cmsMenu;
                                //如果之前已经选择了对应值，需要提前显示
                                if (e.Value != null && !e.Value.ToString().Equals(hintText))
                                {
                                    txt.Text = e.Value.ToString();
                                }
                                else
                                {
                                    txt.Text = "";
                                }
                                e.Control = txt;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// On Ctrl+V, marks the key as handled when CheckCopyLength rejects the clipboard text for
        /// this box.
        /// </summary>
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                TextBox txt = sender as TextBox;
                if (txt != null)
                {
                    if (!CheckCopyLength(txt))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the editor choice of CellEditStarting. For the pick-list it reads SelectText
        /// from the control whose name is the factor key and saves it when it differs from the old
        /// value, storing "" for the placeholder. For the text box it saves when old and new values
        /// are both non-null and differ. Only the self-evaluation column is saved; errors,
        /// including those rethrown by SaveSelfEvaluateItem, are shown and logged.
        /// </summary>
        private void tlwEvalFactors_CellEditFinished(object sender, CellEditEventArgs e)
        {
            try
            {
                if (!isCellCanEdit)
                {
                    return;
                }
                object x = e.RowObject;

                if (x.GetType().Name == "Factor")
                {
                    Factor factorTemp = (Factor)x;
                    string factorId = string.IsNullOrEmpty(factorTemp.Code) ? factorTemp.Id : factorTemp.Code; //如果指标编码为空，则以指标id作为指标编码
                    var selectFactorTemp = this.scoreFactorList.Find(o => (o.Id == factorId || o.Code == factorId) && (!string.IsNullOrEmpty(o.BidFillType) && o.BidFillType == "02"));
                    if (selectFactorTemp != null && !string.IsNullOrEmpty(selectFactorTemp.BidFillMemo))
                    {
                        Panel p = (Panel)e.Control;
                        if (p != null)
                        {
                            // The search is recursive inside the panel and finds the CtrlComBox
                            // named with the factor key; no match gives an empty string, which is
                            // then compared with the old value.
                            Control[] cs = p.Controls.Find(string.IsNullOrEmpty(factorTemp.Code) ? factorTemp.Id : factorTemp.Code, true);
                            string str = cs != null && cs.Length > 0 ? ((CtrlComBox)cs[0]).SelectText.ToString() : "";
                            //以文本框为编辑控件时需判断文本框的值和单元格中之前的值是否一样，因为有时候用户选择了一个值后又将其删除了，显然当前编辑的单元格的值已经不是之前的值了，需要保存最新的值
                            if (e.Value != null && !e.Value.ToString().Equals(str))
                            {
                                if (e.Column.Index == clmSelfEvaluate.Index)
                                {
                                    SaveSelfEvaluateItem(str.Equals(hintTextCmb) ? "" : str, "SelfEvaluates", factorTemp);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (e.Value != null && e.NewValue != null && !e.Value.ToString().Equals(e.NewValue.ToString()))
                        {
                            if (e.Column.Index == clmSelfEvaluate.Index)
                            {
                                SaveSelfEvaluateItem(e.NewValue.ToString(), "SelfEvaluates", factorTemp);
                            }
                        }
                    }
                }
                else
                {
                    //对于指标类型的行，根本不会显示编辑控件，下面这行代码也就没起作用。只是为了形式上的完美。
                    e.NewValue = e.Value;
                    return;
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("保存数据时出错：" + ex.Message);
                LogHelper.WriteLog("编辑结束赋值异常：" + ex);
            }
        }

        /// <summary>
        /// Gives each cell its own text as tooltip so wrapped text can be read in full; the
        /// evaluation point column keeps its default tooltip.
        /// </summary>
        private void tlwEvalFactors_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null && e.ColumnIndex != clmEvalPointName.Index)
            {
                e.Text = e.SubItem.Text;
            }
        }
        /// <summary>
        /// Rebuilds the columns once the form is first shown.
        /// </summary>
        private void FrmEvalFactorsLinkMain_Shown(object sender, EventArgs e)
        {
            this.tlvEvalFactors.RebuildColumns();
        }
        /// <summary>
        /// Looks up the text box recorded when the menu opened, searching all nested controls, and
        /// pastes only when the result stays within the length limit.
        /// </summary>
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            Control[] controlArray = Controls.Find(this.cmsSourceControl, true);
            if (controlArray != null && controlArray.Length > 0)
            {
                TextBox txt = controlArray[0] as TextBox;
                if (txt != null)
                {
                    if (CheckCopyLength(txt))
                    {
                        txt.Paste();
                    }
                }
            }
        }

        /// <summary>
        /// The text after pasting would be clipboard plus current text minus the selection it
        /// replaces. For example, 20 + 1990 − 5 = 2005 exceeds 2000, so the text is restored, the
        /// clipboard cleared, a message shown and false returned. Empty clipboard text returns
        /// true.
        /// </summary>
        private bool CheckCopyLength(TextBox textBox)
        {
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                if (textBox != null)
                {
                    int maxLength = 2000;
                    string textBeforeCopy = textBox.Text;
                    int textBoxSelectLength = textBox.SelectionLength;
                    int textBoxLength = textBox.Text.Length;
                    if (str.Length + textBoxLength - textBoxSelectLength > maxLength)
                    {
                        textBox.Text = textBeforeCopy;
                        Clipboard.Clear();
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0},系统将清空您复制的内容。", maxLength));
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Records the name of the control the menu opened on, which is the cell text box, for
        /// tsmPaste_Click.
        /// </summary>
        private void cmsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.cmsSourceControl = (sender as ContextMenuStrip).SourceControl.Name;
        }
        #endregion

        /// <summary>
        /// 文档查看
        /// </summary>
        private void tlvEvalFactors_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            //文档查看
            if (e.SubItem != null && (e.ColumnIndex == clmEvalPointName.Index || e.ColumnIndex == clmBidFillMemo.Index))
            {
                tlvEvalFactors.Cursor = Cursors.Hand;
            }
            else
            {
                tlvEvalFactors.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both branches read the selected row's factor, not the clicked item. The evaluation point
        /// column opens the list of linked points, and the fill-example column opens the copy menu
        /// with the memo held in its Tag; an empty memo shows nothing.
        /// </summary>
        private void tlvEvalFactors_CellClick(object sender, CellClickEventArgs e)
        {
            Factor factor = new Factor(); ;
            //查看关联评审点
            if (e.SubItem != null && e.ColumnIndex == clmEvalPointName.Index)
            {
                //选中单元格对应行
                if (this.tlvEvalFactors.SelectedObject != null)
                {
                    factor = this.tlvEvalFactors.SelectedObject as Factor;
                    ShowCmsLook(e, factor);
                }
            }

            //填写示例
            if (e.SubItem != null && e.ColumnIndex == clmBidFillMemo.Index)
            {
                if (this.tlvEvalFactors.SelectedObject != null)
                {
                    factor = this.tlvEvalFactors.SelectedObject as Factor;
                    if (!string.IsNullOrEmpty(factor.BidFillMemo))
                    {
                        cmsCopy.Tag = factor.BidFillMemo;
                        cmsCopy.Show(tlvEvalFactors, e.Location.X, e.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the PDF for the first menu item that is selected when the menu is clicked, using
        /// the content list stored in the menu's Tag.
        /// </summary>
        private void cmsLook_MouseClick(object sender, MouseEventArgs e)
        {
            foreach (ToolStripItem toolStripItem in cmsLook.Items)
            {
                if (toolStripItem.Selected)
                {
                    if (cmsLook.Tag != null)
                    {
                        var evaluationContentList = cmsLook.Tag as List<EvaluationContent>;
                        OpenPdfFile(toolStripItem.Text, evaluationContentList);
                    }
                    else
                    {
                        LogHelper.WriteLog("选中的评审点为空");
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Hides the preview; panLeft_VisibleChanged then updates the toggle icon and position.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            panLeft.Visible = false;
        }

        /// <summary>
        /// Draws a one-pixel gray frame Width − 1 by Height − 1, so the right and bottom edges land
        /// inside the borderless form.
        /// </summary>
        private void FrmPact_Paint(object sender, PaintEventArgs e)
        {
            Point point = PointToClient(this.Location);
            Rectangle rect = new Rectangle(point.X, point.Y, Width - 1, Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        /// <summary>
        /// Collapsing always works, but expanding needs an open PDF; without one the user is asked
        /// to pick an evaluation point first. The toggle is then recentred on the splitter.
        /// </summary>
        private void lblShowHide_Click(object sender, EventArgs e)
        {
            if (panLeft.Visible)
            {
                lblShowHide.Image = Resources.zhankai;
                panLeft.Visible = false;
            }
            else
            {
                if (PDFEditor != null && PDFEditor.GetPDFIsOpenning())
                {
                    lblShowHide.Image = Resources.zhedie;
                    panLeft.Visible = true;
                }
                else
                {
                    FrmMessage.ShowModal("请先选择关联的评审点！");
                }
            }
            // Keeps the toggle at the splitter's x and vertically centred; a 625-pixel splitter
            // and a 50-pixel toggle give y = 287.
            pnlShowHide.Location = new Point(splitter1.Location.X, (splitter1.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// On hover the toggle widens from 27 to 57 pixels and shows a collapse or expand caption
        /// that matches the panel's state; MouseLeave undoes both.
        /// </summary>
        private void lblShowHide_MouseEnter(object sender, EventArgs e)
        {
            if (panLeft.Visible)
            {
                lblShowHide.Image = Resources.zhedie;
                lblShowHide.Text = "收起 ";
            }
            else
            {
                lblShowHide.Image = Resources.zhankai;
                lblShowHide.Text = "展开 ";
            }
            pnlShowHide.Width = 57;
        }

        private void lblShowHide_MouseLeave(object sender, EventArgs e)
        {
            lblShowHide.Text = "";
            pnlShowHide.Width = 27;
        }

        /// <summary>
        /// Shared recentring handler, wired to the size changes of the splitter, the left panel and
        /// the toggle label, so the toggle follows every layout change.
        /// </summary>
        private void pnlShowHide_SizeChanged(object sender, EventArgs e)
        {
            pnlShowHide.Location = new Point(splitter1.Location.X, (splitter1.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// Keeps the toggle icon in step with the panel whenever its visibility changes, whichever
        /// code changed it.
        /// </summary>
        private void panLeft_VisibleChanged(object sender, EventArgs e)
        {
            if (panLeft.Visible)
            {
                lblShowHide.Image = Resources.zhedie;
            }
            else
            {
                lblShowHide.Image = Resources.zhankai;
            }
            pnlShowHide.Location = new Point(splitter1.Location.X, (splitter1.Height - pnlShowHide.Height) / 2);
        }

        private void splitter1_LocationChanged(object sender, EventArgs e)
        {
            pnlShowHide.Location = new Point(splitter1.Location.X, (splitter1.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// Highlights the clicked tab and shows its file from page 1; tabs that share a ChapterType
        /// name are highlighted together.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            LabelRound labRound = sender as LabelRound;
            ModifyLabSelectColor(labRound.Name);
            BidFileIndexItem bf = labRound.Tag as BidFileIndexItem;
            ShowSelectedBidFile(bf, 1);
        }

        /// <summary>
        /// Gives the tab whose Name equals labName the selected blue style and resets every other
        /// tab; a name that matches no tab leaves all tabs unselected.
        /// </summary>
        private void ModifyLabSelectColor(string labName)
        {
            foreach (var item in panBidFileItemRoot.Controls)
            {
                LabelRound label = item as LabelRound;
                if (label != null)
                {
                    if (label.Name == labName)
                    {
                        label.BackColor = Color.FromArgb(28, 99, 195);
                        label.ForeColor = Color.White;
                        label.BorderColor = Color.Transparent;
                    }
                    else
                    {
                        label.BackColor = Color.White;
                        label.ForeColor = Color.Black;
                        label.BorderColor = Color.Silver;
                    }
                }
            }
        }

        /// <summary>
        /// Caps the preview at half the form width, which replaces the designer maximum of 800; a
        /// 1183-pixel form gives 591.
        /// </summary>
        private void FrmEvalFactorsLinkMain_SizeChanged(object sender, EventArgs e)
        {
            this.panLeft.MaximumSize = new Size(this.Size.Width / 2, 0);
        }

        /// <summary>
        /// Greys the self-evaluation cells of read-only factors, then turns placeholder text red.
        /// The red is applied second, so a placeholder in a read-only cell is red on gray.
        /// </summary>
        private void tlvEvalFactors_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == clmSelfEvaluate.Index)
            {
                Factor factorTemp = e.Model as Factor;
                if(IsNoEdit(factorTemp))
                {
                    e.SubItem.BackColor = NoEditBackColor;
                    e.SubItem.ForeColor = NoEditForeColor;
                }
                if(e.SubItem.Text.Equals(hintText) || e.SubItem.Text.Equals(hintTextCmb))
                {
                    e.SubItem.ForeColor = Color.FromArgb(230, 0, 18);
                }
            }
        }
        /// <summary>
        /// Copies the fill example stored in the copy menu's Tag when the menu was opened.
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(cmsCopy.Tag != null ? cmsCopy.Tag.ToString() : "");
        }

        #region 【--接口方法--】

        /// <summary>
        /// The plugin is identified by the form's Name.
        /// </summary>
        public string PluginName { get { return this.Name; } }

        /// <summary>
        /// 当前插件中需要给主界面或者别的插件发送消息的事件
        /// </summary>
        public StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 当前插件是否有需要生成的文件
        /// </summary>
        public bool IsHaveMainFunctions { get; set; }

        /// <summary>
        /// 初始化功能插件数据
        /// </summary>
        /// <param name="isSelectFristIndexItem">是否默认选中第一个索引项</param>
        /// <returns></returns>
        public bool InitData(bool isSelectFristIndexItem = true)
        {
            if (this.IsHandleCreated)
            {
                InitEvalFactor();
            }
            return true;
        }
        /// <summary>
        /// View mode blocks both starting and finishing cell edits through isCellCanEdit.
        /// </summary>
        public void InitView(bool isView = false)
        {
            this.isCellCanEdit = !isView;
        }
        /// <summary>
        /// 离开当前步骤时调用
        /// </summary>
        /// <returns>是否可以离开</returns>
        public bool LeaveCurrentStep()
        {
            this.panelEx3.Focus();
            if (this.CheckSelfEvaluateValues())
            {
                if (this.PDFEditor != null && this.PDFEditor.GetPDFIsOpenning())
                {
                    this.PDFEditor.ClosePDFFile();
                }
                return true;
            }
            else
            {
                if (WELRITEC.FrmMessageBox.FrmMessage.Show("您还有未应答的指标，是否继续?", WELRITEC.BaseLibrary.FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    if (this.PDFEditor != null && this.PDFEditor.GetPDFIsOpenning())
                    {
                        this.PDFEditor.ClosePDFFile();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Broadcast messages are ignored by this plugin.
        /// </summary>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
        }

        /// <summary>
        /// Closes the document through ControlInvoke; errors are logged rather than thrown.
        /// </summary>
        public void ClosePdfDoc()
        {
            try
            {
                this.ControlInvoke(delegate()
                {
                    if (this.PDFEditor != null)
                    {
                        this.PDFEditor.ClosePDFFile();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关闭文档失败！", ex);
            }
        }

        public void RestFactor()
        {
        }

        public void OpenPdfDoc()
        {
        }

        public bool FormCloseBefore()
        {
            return true;
        }

        public void HiddenContextMenu(Point MousePosition)
        { }

        /// <summary>
        /// Each committed cell is already written to disk by SaveSelfEvaluateItem, so this reports
        /// success without doing more.
        /// </summary>
        public bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// Keeps the PDF control the same size as its panel.
        /// </summary>
        private void pnlPdf_SizeChanged(object sender, EventArgs e)
        {
            if (this.PDFEditor != null)
            {
                this.PDFEditor.Size = this.pnlPdf.Size;
            }
            this.pnlPdf.Refresh();
        }

        //初始化PDF控件
        private void InitPdfCtrl()
        {
            try
            {
                if (this.PDFEditor == null)
                {
                    this.PDFEditor = new CtrlPDFPreview();
                    this.PDFEditor.SetBookMark(1);
                }
                this.ShowEmptyPdfControl();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("指标界面初始化PDF控件失败", ex);
            }
        }

        //添加空白PDF控件
        private void ShowEmptyPdfControl()
        {
            try
            {
                if (this.PDFEditor != null)
                {
                    this.ControlInvoke(() =>
                    {
                        if (!this.pnlPdf.Controls.Contains(this.PDFEditor))
                        {
                            this.pnlPdf.Controls.Add(this.PDFEditor);
                        }
                        else
                        {
                            this.PDFEditor.Visible = true;
                            this.PDFEditor.BringToFront();
                            return;
                        }
                        this.PDFEditor.Size = this.pnlPdf.Size;
                    });
                }
                else
                {
                    this.InitPdfCtrl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置PDF控件属性出错", ex);
            }
        }

        /// <summary>
        /// Four cases: no control shows the centred install hint; the current file loads again if
        /// it was closed and jumps to the page; another existing file replaces the open one and
        /// becomes currentFilePath; a missing file closes the document and hides the panel. Any
        /// exception hides the panel and shows and logs an error.
        /// </summary>
        private void ShowPdfFile(string path, int page = 0)
        {
            try
            {
                if (this.PDFEditor == null)
                {
                    this.lblShowNoPdf.Visible = true;
                    this.lblShowNoPdf.Location = new Point((this.pnlPdf.Width - this.lblShowNoPdf.Width) / 2, (this.pnlPdf.Height - this.lblShowNoPdf.Height) / 2);
                    this.lblShowNoPdf.BringToFront();
                }
                else if (File.Exists(path))
                {
                    // Switching tabs or points within the same file therefore only changes the
                    // page and never reloads the document.
                    if (!string.IsNullOrEmpty(currentFilePath) && path == currentFilePath)
                    {
                        if (!this.PDFEditor.GetPDFIsOpenning())
                        {
                            this.PDFEditor.LoadPDFFile(path);
                        }
                        this.panLeft.Visible = true;
                        this.PDFEditor.SetCurrentPage(page);
                        return;
                    }
                    this.PDFEditor.ClosePDFFile();
                    if (this.PDFEditor.LoadPDFFile(path))
                    {
                        this.panLeft.Visible = true;
                        currentFilePath = path;
                        // A negative page keeps the viewer's own starting page after a new load;
                        // the same-file branch above sets the page without this test.
                        if (page >= 0)
                        {
                            this.PDFEditor.SetCurrentPage(page);
                        }
                    }
                }
                else
                {
                    if (this.PDFEditor.GetPDFIsOpenning())
                    {
                        this.PDFEditor.ClosePDFFile();
                    }
                    this.panLeft.Visible = false;
                }
            }
            catch (Exception ex)
            {
                this.panLeft.Visible = false;
                FrmMessage.ShowModal("显示PDF文件失败");
                LogHelper.WriteLog("显示PDF文件出错", ex);
            }
        }

        /// <summary>
        /// For a PDF entry, the path is FileName under the bid edit folder, or FileId plus ".pdf"
        /// when that file is absent; the extension test ignores case. A non-PDF entry hides the
        /// preview contents. A null entry hides all preview children and closes the document. Each
        /// case reactivates the form.
        /// </summary>
        private void ShowSelectedBidFile(BidFileIndexItem bii, int page = 0)
        {
            if (bii != null)
            {
                if (bii.FileExtName.ToLower() == ".pdf")
                {
                    ShowEmptyPdfControl();
                    string path = Path.Combine(Consts.BidEditPath, bii.FileName);
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(Consts.BidEditPath, bii.FileId + ".pdf");
                    }
                    ShowPdfFile(path, page);
                }
                else
                {
                    BidFileIndexHelper.SetControlVisible(this.pnlPdf, false);
                }
                Activate();
            }
            else {
                foreach (Control ctrl in this.pnlPdf.Controls)
                {
                    ctrl.Visible = false;
                }
                ClosePdfDoc();
                Activate();
            }
        }

        /// <summary>
        /// Finds the content with this point name, strips every "_00", "_01" and "_02" from its
        /// chapter type ("ABC_01" becomes "ABC"), and looks up the matching bid file entry. Without
        /// a file name or with a page of 0 or less, the user is asked to answer that point first.
        /// Otherwise the entry with the same Type is shown at the entry's page, and its tab is
        /// highlighted.
        /// </summary>
        private void OpenPdfFile(string evalPointName, List<EvaluationContent> evaluationContents)
        {
            string relChapterType = evaluationContents.Find(o => o.EvalPointName == evalPointName).RelChapterType;
            relChapterType = string.IsNullOrEmpty(relChapterType)? "" : relChapterType.Replace("_00", "").Replace("_01", "").Replace("_02", "");
            // 通过节点类型获取到对应文件的pdf
            var fileIndexItem = BidFileIndexHelper.GetBidFileIndexByRelChapterType(this.bidFileIndexTreeList, relChapterType);
            if (fileIndexItem == null || string.IsNullOrEmpty(fileIndexItem?.FileName) || fileIndexItem?.PageNumInGenerateFile <= 0)
            {
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未找到对应的文档！请尝试响应《"+ evalPointName +"》后再试！");
            }
            else
            {
                var parentTemp = new BidFileIndexItem();
                if (!string.IsNullOrEmpty(fileIndexItem.Type))
                {
                    parentTemp = this.bidFileIndexTreeList.Find(m => m.Type == fileIndexItem.Type);
                }
                this.ShowSelectedBidFile(parentTemp, fileIndexItem.PageNumInGenerateFile);
                ModifyLabSelectColor(parentTemp?.ChapterType);
            }
        }

        /// <summary>
        /// Reads BidFileIndexTree.xml, root bidFileItemList. Children of each qualification node
        /// take the top item's Type, and their positive pages are shifted by the node's page minus
        /// 1: a node on page 5 moves a child on page 3 to page 7. Pages of 0 stay 0, and a missing
        /// or empty tree gives null.
        /// </summary>
        private List<BidFileIndexItem> GetBidFileIndexTree()
        {
            List<BidFileIndexItem> bidFileIndexTree = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, "BidFileIndexTree.xml"), "bidFileItemList");
            if (bidFileIndexTree?.Count > 0)
            {
                //处理资质需要加上专业资质的页码偏移
                //查找专业，反向查找资质
                foreach (BidFileIndexItem item in bidFileIndexTree)
                {
                    List<BidFileIndexItem> qualityItemList = item.BidFileIndexItemList?.FindAll(child => child.ChapterType == Consts.EnterpriseQualificationNodeName || child.ChapterType == Consts.TEC_EnterpriseQualificationNodeName || child.ChapterType == Consts.Honor_EnterpriseQualificationNodeName);
                    foreach (BidFileIndexItem itemCheck in qualityItemList)
                    {
                        if (itemCheck?.BidFileIndexItemList?.Count > 0)
                        {
                            foreach (BidFileIndexItem itemTemp in itemCheck.BidFileIndexItemList)
                            {
                                itemTemp.Type = item.Type;
                                if (itemTemp.PageNumInGenerateFile > 0)
                                {
                                    itemTemp.PageNumInGenerateFile += (itemCheck.PageNumInGenerateFile - 1);
                                }
                            }
                        }
                    }
                }
                return bidFileIndexTree;
            }
            else
                return null;
        }

        /// <summary>
        /// Updates the stored item for the factor key, or adds a new one carrying the factor's
        /// name, bid type, memo and score. The file is then written, with root name selfEvaluates
        /// when it does not exist yet, the count is recalculated and the encrypt attribute set.
        /// Other typeName values skip the update but still write. Errors are logged and rethrown to
        /// the caller.
        /// </summary>
        public void SaveSelfEvaluateItem(string newValue, string typeName, Factor factor)
        {
            try
            {
                string evalFactorId = string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code; //如果指标编码为空，则以指标id作为指标编码
                SelfEvaluateItem selfEvaluateItem = this.selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(evalFactorId);
                if (typeName.Equals("SelfEvaluates"))
                {
                    //缓存中存在对应指标Id,修改缓存值
                    if (selfEvaluateItem != null && !string.IsNullOrEmpty(selfEvaluateItem.EvalFactorId))
                    {
                        selfEvaluateItem.SelfEvaluateValue = new CData(newValue);
                    }
                    else//不存在，，添加缓存值
                    {
                        this.selfEvaluateValues.SelfEvaluateItemList.Add(new SelfEvaluateItem()
                        {
                            EvalFactorId = evalFactorId,
                            SelfEvaluateValue = new CData(newValue.ToString()).Value,
                            EvalFactorName = new CData(factor.Name),
                            EvalFactorBidType = new CData(factor.EvalBidType),
                            EvalFactorMemo = new CData(factor.Memo),
                            EvalFactorScore = new CData(factor.Score)
                        });
                    }
                }
                string fileName = Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, WELRITEC.BidFileBaseData.Consts.SelfEvaluatesPath);
                if (File.Exists(fileName))
                {
                    XmlSerializerHelper.SerializerToFile(this.selfEvaluateValues
                    , Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, WELRITEC.BidFileBaseData.Consts.SelfEvaluatesPath)
                    );
                }
                else
                {
                    string filePath = Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, WELRITEC.BidFileBaseData.Consts.SelfEvaluatesPath);
                    XmlSerializerHelper.SerializerToFile(this.selfEvaluateValues, "selfEvaluates", filePath);
                }
                CalcAnswerCount();
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存数据时出错：" + ex.ToString());
                throw ex;
            }
        }
        private bool IsNoEdit(Factor factor)
        {
            // The configured types are split on '|' and cached on the first call; later
            // configuration changes are not read while the form lives.
            if (chapterTypeList?.Count < 1)
            {
                var preWordConfig = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager();
                var chapterTypesStr = preWordConfig.GetStructAutoValueChapterType();
                var chapterTypes = chapterTypesStr.Split('|');
                if (chapterTypes.Length < 1)
                {
                    return false;
                }
                foreach (var chapterType in chapterTypes)
                {
                    chapterTypeList.Add(chapterType);
                }
            }
            // A factor is read-only only when the number of linked contents that contain a
            // configured type equals the number of linked contents. For example, two contents that each
            // contain one configured type give 2 == 2, so the factor is read-only. A content
            // matching two types counts once. A factor with no linked contents is always
            // editable.
            if (factor != null && factor.EvaluationContentList?.Count > 0)
            {
                var count = 0;
                foreach (var item in factor.EvaluationContentList)
                {
                    foreach (var chapterType in this.chapterTypeList)
                    {
                        // Substring matching, so a content type "X_01" counts for a configured
                        // type "X".
                        if (item.RelChapterType.Contains(chapterType))
                        {
                            count++;
                            break;
                        }
                    }
                }
                if (count == factor.EvaluationContentList.Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The total is every leaf in scoreFactorListByAnswer, and an answer is any stored item
        /// with a non-empty value; the self-evaluation set comes in as a parameter. An empty leaf
        /// list leaves both counts at 0 and hides the count label.
        /// </summary>
        private void GetAnswerFactorCount(out int resCount, out int allItemCount, SelfEvaluates selfEvaluateValues)
        {
            resCount = 0;
            allItemCount = 0;
            if (scoreFactorListByAnswer?.Count > 0)
            {
                allItemCount = scoreFactorListByAnswer.Count;
                foreach (Factor itemCheck in scoreFactorListByAnswer)
                {
                    //如果指标编码为空，则以指标id作为指标编码
                    string itemId = string.IsNullOrEmpty(itemCheck.Code) ? itemCheck.Id : itemCheck.Code;
                    //获取自我评审值
                    if (selfEvaluateValues != null)
                    {
                        SelfEvaluateItem selfEvaluateItemTemp = selfEvaluateValues.GetSelfEvaluateItemByEvalFactorId(itemId);
                        if (selfEvaluateItemTemp != null)
                        {
                            if (!string.IsNullOrEmpty(selfEvaluateItemTemp.SelfEvaluateValue))
                            {
                                resCount++;
                            }
                        }
                    }
                }
            }
            else {
                lblAnswerCount.Visible = false;
            }
        }

        /// <summary>
        /// 获取所有最末级节点
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        public static List<Factor> GetEndNodeList(List<Factor> factorList)
        {
            List<Factor> factorResList = new List<Factor>();
            foreach (var item in factorList)
            {
                if (item.ChildFactorList != null && item.ChildFactorList.Count > 0)
                {
                    factorResList.AddRange(GetEndNodeList(item.ChildFactorList));
                }
                else if (item.ChildFactorList != null && item.ChildFactorList.Count <= 0)
                {
                    factorResList.Add(item);
                }
            }
            return factorResList;
        }

        /// <summary>
        /// 计算应答个数
        /// </summary>
        private void CalcAnswerCount()
        {
            try
            {
                int resCount = 0;
                int noCount = 0;
                int allItemCount = 0;
                this.GetAnswerFactorCount(out resCount, out allItemCount, this.selfEvaluateValues);
                noCount = allItemCount - resCount;
                this.lblAnswerCount.Text = $"已应答{resCount}个，未应答{noCount}个";
            }
            catch (Exception ex)
            {
                this.lblAnswerCount.Visible = false;
                LogHelper.WriteLog("计算应答和未应答个数错误：" + ex.Message);
            }
        }
        #endregion
    }
}

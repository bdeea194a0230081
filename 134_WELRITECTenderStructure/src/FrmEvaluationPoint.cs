/*
 * Lets the user choose which parts of a tender document structure become evaluation points. Each
 * chapter is linked either as a whole file or through chosen tables and data items. The
 * constructor puts the edit path and flags into the shared static Consts and builds the list
 * columns. The Load handler then deserializes the structure XML, disables chapters exempt from the
 * response check, and replays saved EvaluationContent entries onto the ChapterItem tree. Tree
 * checkbox events cascade IsSelected through three levels; selecting a node fills the right-hand
 * lists and sets a radio button whose handler rewrites that node's selections. On OK the selected
 * level-2 items are gathered into SelectedTenderStruct.
 */
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.FrmMessageBox;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.Res;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SkinForm.FormUI;


namespace WELRITEC.TenderStructure
{
    public partial class FrmEvaluationPoint : FrmSkin
    {

        /// <summary>
        /// Full path of the structure XML. The Load handler builds it by joining Consts.EditPath,
        /// the chapter folder and the structure file name.
        /// </summary>
        string _tenderStructFileName = null;

        /// <summary>
        /// Deserialized structure whose ChapterItems form the tree. Top-level items are level "1",
        /// with level-2 children and, for some types, level-3 children, linked through SubItemList
        /// and ParentNode. Every handler here reads and changes IsSelected and the Selected...List
        /// collections on these objects, and BtnOK_Click reads them back, so this is the form's
        /// whole selection state.
        /// </summary>
        public ChapterList _tenderStructList;



        List<ChapterItem> _tenderStructDetailsList;

        string FileId;

        /// <summary>
        /// 记录当前的lbl，返回查询条件显示时需要
        /// </summary>
        System.Windows.Forms.Label _currentLbl;

        /// <summary>
        /// Saved evaluation points passed in by the caller. SetSelectedItem applies them to the
        /// tree once, in the Load handler, after the structure file has been read.
        /// </summary>
        private List<EvaluationContent> _evaluationContentList;

        /// <summary>
        /// Every chapter item whose IsNeedResponseCheck is false, collected in OpenTenderStruct.
        /// These rows are disabled in the tree. The cascading check logic skips them by reference,
        /// so they never get selected through a parent.
        /// </summary>
        private List<ChapterItem> _noResponseList;

        private Comm.Controls.VCL.PanelEx GridMain;
        /// <summary>
        /// Chapter tree on the left. Its SelectedObject is the node that every right-hand handler
        /// edits.
        /// </summary>
        public ObjectListViewEx.TreeListView olvListTree;
        private System.Windows.Forms.ImageList imageList1;
        private Comm.Controls.VCL.PanelEx pnlExBody;
        private Comm.Controls.VCL.PanelEx pnlExSplit2;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// Shows the selected node's TableInfoList with a checkbox column bound to
        /// TableItem.IsSelected. The rows are the model's own TableItem objects, so their check
        /// state survives switching nodes.
        /// </summary>
        private ObjectListViewEx.ObjectListView olvTableBookmarkList;
        /// <summary>
        /// Shows the data items read from the selected node's file. LoadTableBookmarkByItem
        /// deserializes new DataItem objects for it every time a node is shown.
        /// </summary>
        private ObjectListViewEx.ObjectListView olvDataList;
        private Comm.Controls.VCL.PanelEx panelEx2;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOK;
        private Comm.Controls.VCL.PanelEx pnlDataList;
        private Comm.Controls.VCL.PanelEx pnlTableBookmarkList;
        private System.Windows.Forms.Label lblNavTechnology;
        private System.Windows.Forms.Label lblNavBuss;
        private System.Windows.Forms.Panel pnlNavIndicator;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Label lblNavTechnology2;
        private System.Windows.Forms.Label lblNavBuss2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// rbtnNoRelation, rbtnFile and rbtnStruct share panelEx5, so checking one unchecks the
        /// others. rbtnStruct is disabled in the designer, so only code checks it, when a table or
        /// data item becomes checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnStruct;
        private System.Windows.Forms.RadioButton rbtnFile;
        private System.Windows.Forms.Label lblDataListCount;
        private System.Windows.Forms.Label lblTableBookmarkCount;
        private Comm.Controls.VCL.PanelEx pnlLeftNull;
        private Comm.Controls.VCL.PanelEx pnlLeft;
        private System.Windows.Forms.Label lblTips;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtnNoRelation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Button btnNavTechnology;
        public System.Windows.Forms.Button btnNavBuss;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;

        int _maxIndex = -1;

        /// <summary>
        /// 获取或者设置当前选中项
        /// </summary>
        public ChapterItem selectedChapterItem { get; set; }

        /// <summary>
        /// 当前选中的投标文档结构
        /// </summary>
        public List<ChapterItem> SelectedTenderStruct = new List<ChapterItem>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// editPath, isPrequalification and professionalTypeCode go into static Consts fields, not
        /// instance fields. Every other reader of Consts sees them, including the FrmTenderStruct
        /// created in olvListTree_CellClick, and they replace values set by any earlier dialog. No
        /// file is read here; the structure is loaded in the Load handler.
        /// </summary>
        public FrmEvaluationPoint(string editPath, bool isPrequalification, List<EvaluationContent> evaluationContentList, string fileId = "", string professionalTypeCode = "")
        {
            FileId = fileId;
            _evaluationContentList = evaluationContentList;
            // Must be set before Load runs: OpenTenderStruct reads IsPrequalification to drop the
            // qualification letters, and every file lookup builds its path from Consts.EditPath.
            Consts.IsPrequalification = isPrequalification;
            Consts.EditPath = editPath;
            Consts.ProfessionalTypeCode = professionalTypeCode;

            // InitializeComponent has to run first because every following line touches
            // designer-created controls.
            InitializeComponent();

            // Collapses the table list until LoadTableBookmarkByItem sizes it for a node's tables.
            pnlTableBookmarkList.Height = 0;

            // rbtnStruct is already unchecked from the designer, so this raises no CheckedChanged.
            rbtnStruct.Checked = false;
            // The right side starts on the tip panel. pnlLeft, with the radio buttons and lists,
            // appears only after a linkable node is selected.
            pnlLeftNull.Dock = DockStyle.Fill;
            pnlLeftNull.Visible = true;
            pnlLeft.Visible = false;

            // Tree columns are set up before InitControl. Both paths call SetOlvStyle, which also
            // configures olvListTree's key behaviour each time.
            InitItemListTreeControl();
            InitControl();
        }


        /// <summary>
        /// 设置之前选择的项
        /// </summary>
        /// <param name="evaluationContentList"></param>
        private void SetSelectedItem(List<EvaluationContent> evaluationContentList)
        {
            // Replays saved evaluation points onto the loaded tree in five passes, one per kind of
            // saved entry. Entries are matched to chapter items by RelChapterType, DataCode and
            // TreePath. Every match sets IsSelected on the item and its ancestors, so the tree
            // shows the whole path checked. This needs OpenTenderStruct to have filled
            // _tenderStructList first. Null or empty input leaves every item as loaded.
            if (evaluationContentList == null || evaluationContentList.Count == 0)
            {
                return;
            }
            //判断是否包含-不关联
            List<EvaluationContent> tempList = evaluationContentList.FindAll(x => string.IsNullOrEmpty(x.DataCategory) && string.IsNullOrEmpty(x.TreePath));

            // Pass 1: entries with neither DataCategory nor TreePath link a whole level-2 chapter.
            // A level-2 item is checked, together with its level-1 parent, when any such entry has
            // the same RelChapterType. Only direct children of top-level items are compared.
            if (tempList != null && tempList.Count != 0)
            {
                //找到相关联的目录章节，设置当前章节及父节点均为选中状态
                foreach (ChapterItem item in _tenderStructList.ChapterItems)
                {
                    if (item.SubItemList != null)
                    {
                        item.SubItemList.ForEach(x =>
                        {
                            if (tempList.Exists(y => y.RelChapterType == x.RelChapterType))
                            {
                                x.IsSelected = true;
                                item.IsSelected = true;//父节点也要设置选中态
                            }
                        });
                    }
                }
            }

            // Pass 2: entries without DataCategory and with TreePath "0201" name attachment
            // tables. If any exist, the Technology chapter and its AttachmentTable child are
            // checked regardless of further matches.
            tempList = evaluationContentList.FindAll(x => string.IsNullOrEmpty(x.DataCategory) && x.TreePath == "0201");
            if (tempList != null && tempList.Count != 0)
            {
                foreach (ChapterItem item in _tenderStructList.ChapterItems)
                {
                    if (item.RelChapterType == "Technology")
                    {
                        item.IsSelected = true;
                        if (item.SubItemList != null)
                        {
                            item.SubItemList.ForEach(x =>
                            {
                                if (x.RelChapterType == "AttachmentTable")
                                {
                                    x.IsSelected = true;
                                    if (x.SubItemList != null)
                                    {
                                        x.SubItemList.ForEach(y =>
                                        {
                                            // For these entries DataCode, not RelChapterType,
                                            // carries the RelChapterType of the level-3 attachment
                                            // table to check.
                                            if (tempList.Exists(z => z.DataCode == y.RelChapterType))
                                            {
                                                y.IsSelected = true;
                                            }
                                        });
                                    }
                                }
                            });
                        }
                    }
                }
            }


            //表格相关性
            tempList = evaluationContentList.FindAll(x => x.DataCategory == "TDI");
            // Pass 3: "TDI" entries are data items. For each level-2 item, skipping only the one
            // whose type is exactly EnterpriseQualification, and for each of its level-3 children,
            // the data item schema in the item's file is deserialized. Every DataItem whose
            // DataItemId equals an entry's DataCode, with matching RelChapterType, goes into that
            // item's SelectedDataList. Empty TreePath targets level-2 items; TreePath "020101"
            // targets level-3 items.
            if (tempList != null && tempList.Count != 0)
            {
                foreach (ChapterItem item in _tenderStructList.ChapterItems)
                {
                    if (item.SubItemList != null)
                    {
                        foreach (ChapterItem subItem in item.SubItemList)
                        {
                            //不处理企业信誉，企业信誉为固定内容
                            if (subItem.RelChapterType == "EnterpriseQualification") continue;

                            // Items without a FilePath, or whose file is missing or holds an empty
                            // schema, produce no matches.
                            if (!string.IsNullOrEmpty(subItem.FilePath))
                            {
                                // The path is Consts.EditPath, a backslash, then the item's
                                // relative FilePath.
                                string tempFileName = Consts.EditPath + "\\" + subItem.FilePath;
                                if (File.Exists(tempFileName))
                                {
                                    // Each file's schema is read once per item, even when no entry
                                    // refers to it. The DataItem instances stored here are not the
                                    // ones olvDataList later shows, which is why the data list
                                    // handlers match selections by DataItemId.
                                    string dataItemStr = FrmMainControl.Manager.GetDataItemSchema(tempFileName);
                                    if (!string.IsNullOrEmpty(dataItemStr))
                                    {
                                        // Root element "dataItemList" in the namespace given as
                                        // the third argument; LoadTableBookmarkByItem deserializes
                                        // with the same arguments.
                                        List<DataItem> tempDataItemList = XmlSerializerHelper.Deserializer<List<DataItem>>(dataItemStr, "dataItemList", "http://www.e-bidding.org");
                                        if (tempDataItemList != null)
                                        {
                                            foreach (DataItem dataItem in tempDataItemList)
                                            {
                                                if (tempList.Exists(x => string.IsNullOrEmpty(x.TreePath) && x.DataCode == dataItem.DataItemId && x.RelChapterType == subItem.RelChapterType))
                                                {
                                                    if (subItem.SelectedDataList == null)
                                                    {
                                                        // SelectedDataList is created only on the first
                                                        // match, so null means nothing was chosen for the
                                                        // item.
                                                        subItem.SelectedDataList = new List<DataItem>();
                                                    }
                                                    subItem.SelectedDataList.Add(dataItem);
                                                    subItem.IsSelected = true;
                                                    item.IsSelected = true;
                                                }
                                            }

                                        }
                                    }
                                }
                            }

                            // Level-3 children are searched whether or not the level-2 item itself
                            // matched.
                            if (subItem.SubItemList != null)
                            {
                                foreach (ChapterItem subSubItem in subItem.SubItemList)
                                {
                                    if (!string.IsNullOrEmpty(subSubItem.FilePath))
                                    {
                                        string tempFileName = Consts.EditPath + "\\" + subSubItem.FilePath;
                                        if (File.Exists(tempFileName))
                                        {
                                            string dataItemStr = FrmMainControl.Manager.GetDataItemSchema(tempFileName);
                                            if (!string.IsNullOrEmpty(dataItemStr))
                                            {
                                                List<DataItem> tempDataItemList = XmlSerializerHelper.Deserializer<List<DataItem>>(dataItemStr, "dataItemList", "http://www.e-bidding.org");
                                                if (tempDataItemList != null)
                                                {
                                                    foreach (DataItem dataItem in tempDataItemList)
                                                    {
                                                        if (tempList.Exists(x => x.TreePath == "020101" && x.DataCode == dataItem.DataItemId && x.RelChapterType == subSubItem.RelChapterType))
                                                        {
                                                            if (subSubItem.SelectedDataList == null)
                                                            {
                                                                subSubItem.SelectedDataList = new List<DataItem>();
                                                            }
                                                            subSubItem.SelectedDataList.Add(dataItem);

                                                            subSubItem.IsSelected = true;
                                                            // A level-3 match also checks its level-2 parent
                                                            // through ParentNode, which has to be set on the
                                                            // loaded items.
                                                            subSubItem.ParentNode.IsSelected = true;
                                                            item.IsSelected = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }


            //表格书签选中
            tempList = evaluationContentList.FindAll(x => x.DataCategory == "TT");
            // Pass 4: "TT" entries are table bookmarks, matched when TableItem.BookMarkName equals
            // DataCode and RelChapterType agrees. Empty TreePath targets tables of level-2 items;
            // "020102" targets tables of level-3 items. Matched TableItem objects are the ones the
            // table list binds to, so their IsSelected shows as checked later without more work.
            if (tempList != null && tempList.Count != 0)
            {
                foreach (ChapterItem item in _tenderStructList.ChapterItems)
                {
                    if (item.SubItemList != null)
                    {
                        foreach (ChapterItem subItem in item.SubItemList)
                        {
                            //不处理企业信誉，企业信誉为固定内容
                            if (subItem.RelChapterType == "EnterpriseQualification") continue;

                            // A level-2 item's tables and its level-3 children's tables are
                            // checked independently; a match in either marks the top-level item.
                            if (subItem.TableInfoList != null)
                            {
                                foreach (TableItem tableItem in subItem.TableInfoList)
                                {
                                    //能找到关联的东西就选中它
                                    if (tempList.Exists(x => string.IsNullOrEmpty(x.TreePath) && x.DataCode == tableItem.BookMarkName && x.RelChapterType == subItem.RelChapterType))
                                    {
                                        tableItem.IsSelected = true;
                                        if (subItem.SelectedTableInfoList == null)
                                        {
                                            subItem.SelectedTableInfoList = new List<TableItem>();
                                        }
                                        subItem.SelectedTableInfoList.Add(tableItem);

                                        subItem.IsSelected = true;
                                        item.IsSelected = true;
                                    }
                                }
                            }


                            //findBookmark
                            if (subItem.SubItemList != null)
                            {
                                foreach (ChapterItem subSubItem in subItem.SubItemList)
                                {
                                    if (subSubItem.TableInfoList != null)
                                    {
                                        foreach (TableItem tableItem in subSubItem.TableInfoList)
                                        {
                                            if (tempList.Exists(x => x.TreePath == "020102" && x.DataCode == tableItem.BookMarkName && x.RelChapterType == subSubItem.RelChapterType))
                                            {
                                                tableItem.IsSelected = true;
                                                if (subSubItem.SelectedTableInfoList == null)
                                                {
                                                    subSubItem.SelectedTableInfoList = new List<TableItem>();
                                                }
                                                subSubItem.SelectedTableInfoList.Add(tableItem);

                                                subSubItem.IsSelected = true;
                                                subSubItem.ParentNode.IsSelected = true;
                                                item.IsSelected = true;
                                            }
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
            //单位相关性
            tempList = evaluationContentList.FindAll(x => x.DataCategory == "MD");
            // Pass 5: "MD" entries select children of every level-2 item whose type starts with
            // EnterpriseQualification. A child matches when an entry's DataCode equals its
            // RelChapterType, and it is added to the parent's SelectedQuaCertList. Unlike passes 3
            // and 4, this pass includes the plain EnterpriseQualification item.
            if (tempList != null && tempList.Count != 0)
            {
                foreach (ChapterItem item in _tenderStructList.ChapterItems)
                {
                    if (item.SubItemList != null)
                    {
                        foreach (ChapterItem subItem in item.SubItemList)
                        {
                            if (subItem.RelChapterType.StartsWith("EnterpriseQualification"))
                            {
                                //选中某个企业信誉
                                if (subItem.SubItemList != null)
                                {
                                    foreach (ChapterItem qcItem in subItem.SubItemList)
                                    {
                                        if (tempList.Exists(x => x.DataCode == qcItem.RelChapterType))
                                        {
                                            qcItem.IsSelected = true;
                                            if (subItem.SelectedQuaCertList == null)
                                            {
                                                subItem.SelectedQuaCertList = new List<ChapterItem>();
                                            }
                                            subItem.SelectedQuaCertList.Add(qcItem);
                                            subItem.IsSelected = true;
                                            item.IsSelected = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 初始化通用控件的各种属性、数据
        /// </summary>
        private void InitControl()
        {
            // Styles both right-hand lists. Each gets a text column that fills the free width and
            // a centred checkbox column bound to IsSelected. The checking handlers read IsSelected
            // as the state before the click.
            GridMain.BorderRenderStyle.LineColor = GlobalColors.NaviActiveBackColor;

            btnNavBuss.BackColor = GlobalColors.NaviActiveBackColor;

            SetOlvStyle(olvTableBookmarkList);
            SetOlvStyle(olvDataList);

            olvTableBookmarkList.Columns.Add(SetOlvColumn("表格名称", "TableName", true, 80, HorizontalAlignment.Left, this.headerFormatStyle));
            // olvColumn is assigned inside the Add call so CheckBoxes can then be set on the
            // column just added; the same variable is reused for the data list.
            var olvColumn = new OLVColumn();
            olvTableBookmarkList.Columns.Add(olvColumn = SetOlvColumn("选择关联", "IsSelected", false, 80, HorizontalAlignment.Center, this.headerFormatStyle));
            olvColumn.CheckBoxes = true;

            olvDataList.Columns.Add(SetOlvColumn("数据项名称", "DataItemName", true, 80, HorizontalAlignment.Left, this.headerFormatStyle));
            olvDataList.Columns.Add(olvColumn = SetOlvColumn("选择关联", "IsSelected", false, 80, HorizontalAlignment.Center, this.headerFormatStyle));
            olvColumn.CheckBoxes = true;
        }


        /// <summary>
        /// 项列表树状结构中的Olv初始化
        /// </summary>
        private void InitItemListTreeControl()
        {
            // The tree gets three columns: the title, a zero-width placeholder, and a checkbox
            // column bound to IsSelected.
            SetOlvStyle(this.olvListTree);

            this.olvListTree.Columns.Add(SetOlvColumn("投标文档结构项", "Title", true, 80, HorizontalAlignment.Center, this.headerFormatStyle));

            var tempColumn = new OLVColumn();
            this.olvListTree.Columns.Add(tempColumn = SetOlvColumn("", "", false, 80, HorizontalAlignment.Center, this.headerFormatStyle));
            tempColumn.Width = 0;
            // Width, maximum and minimum are all 0, so the placeholder column cannot be dragged
            // open.
            tempColumn.MaximumWidth = tempColumn.MinimumWidth = 0;

            this.olvListTree.Columns.Add(tempColumn = SetOlvColumn("选择关联", "IsSelected", false, 80, HorizontalAlignment.Center, this.headerFormatStyle));
            tempColumn.CheckBoxes = true;
            // With TriStateCheckBoxes off, a parent with only some children checked still shows a
            // plain box driven by its own IsSelected.
            tempColumn.TriStateCheckBoxes = false;

            // Any item with children that is not at level "2" gets an expander. Level-2 items get
            // one only for EnterpriseQualification types and AttachmentTable, so other level-2
            // items show as leaves even when their SubItemList has entries.
            olvListTree.CanExpandGetter = x =>
            {
                bool retValue = false;

                var item = x as ChapterItem;

                //一级节点都需要有展开图标
                if (item != null && item.SubItemList != null && item.SubItemList.Count > 0 && item.Level != "2")
                {
                    retValue = true;
                }

                //对于二级节点是企业信誉的需要有展开节点
                if (item != null && item.SubItemList != null && item.SubItemList.Count > 0 && item.Level == "2" && (item.RelChapterType.StartsWith("EnterpriseQualification") || item.RelChapterType == "AttachmentTable"))
                {
                    retValue = true;
                }

                return retValue;
            };

            // Returns the live SubItemList, not a copy, so tree rows are the same model objects
            // the handlers change. Returns null when the list is null or empty.
            olvListTree.ChildrenGetter = x =>
            {
                List<ChapterItem> retChildren = null;

                var item = x as ChapterItem;

                if (item != null && item.SubItemList != null && item.SubItemList.Count > 0)
                {
                    retChildren = item.SubItemList;
                }

                return retChildren;
            };
        }


        /// <param name="title">标题</param>
        /// <param name="aspectName">数据绑定的字段名</param>
        /// <param name="isFillFreeSpace">是否填充剩余空间</param>
        /// <param name="width">宽度</param>
        /// <param name="textAlignType">文字排列</param>
        /// <returns></returns>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            // MinimumWidth equals width, so width is also the narrowest the column can be; a
            // FillsFreeSpace column then grows beyond it. Every caller in this form leaves name at
            // its default.
            OLVColumn olvColumn = new OLVColumn();
            olvColumn.Name = name;
            olvColumn.Text = title;
            olvColumn.AspectName = aspectName;
            olvColumn.FillsFreeSpace = isFillFreeSpace;
            olvColumn.Width = width;
            olvColumn.MinimumWidth = width;
            olvColumn.TextAlign = textAlignType;
            olvColumn.HeaderFormatStyle = headerFormatStyle;
            olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
            // The header font is a fixed 12-pixel face, independent of the list's own font.
            olvColumn.HeaderFont = new Font("Microsoft Yahei", 12, GraphicsUnit.Pixel);
            return olvColumn;
        }


        /// <summary>
        /// 设置Olv的样式
        /// </summary>
        public void SetOlvStyle(ObjectListView olv)
        {
            // Shared styling comes from FrmMainControl.Manager with 30 and 23 passed unchanged;
            // the colours below then override it for the passed list.
            olv.HeaderUsesThemes = false;
            FrmMainControl.Manager.SetOlvStyle(olv, 30, 23);
            olv.AlternateRowBackColor = Color.FromArgb(252, 252, 252);

            olv.ForeColor = Color.FromArgb(85, 85, 85);
            olv.SelectedBackColor = Color.LightGray;
            olv.SelectedForeColor = Color.Black;
            olv.UnfocusedSelectedBackColor = Color.LightGray;
            olv.UnfocusedSelectedForeColor = Color.Black;


            //设置Enter键可以进行编辑的功能
            this.olvListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Return, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.EndEdit);
            //设为On之后，上下左右键也可以触发
            this.olvListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Up, CellEditCharacterBehaviour.ChangeRowUp, CellEditAtEdgeBehaviour.ChangeRow);
            // Like the Return and Up bindings above, this targets olvListTree whatever list was
            // passed in. Each of the three calls therefore re-applies the same tree key setup, and
            // olvListTree must exist before any call.
            this.olvListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Down, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.ChangeRow);
            this.olvListTree.UseSubItemCheckBoxes = true;

            // Hides the tree's connector lines.
            this.olvListTree.TreeColumnRenderer.IsShowLines = false;
        }


        /// <summary>
        /// 打开投标文档结构,把选中得项以树形结构显示出来
        /// </summary>
        /// <param name="fileName">投标文档结构</param>
        public void OpenTenderStruct(string fileName)
        {
            // Order matters here. Response flags are set on the loaded objects before the items
            // are collected and disabled. The final list is shown only after the prequalification
            // filter and the adapter have produced ChapterItems.
            try
            {
                // Reads the whole structure file into a ChapterList under
                // ChapterList.XMlListRootName; any read or parse error jumps to the catch below.
                _tenderStructList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileName, ChapterList.XMlListRootName);

                //设置偏离表章节不需要检查响应性
                ChapterItem business = _tenderStructList.ChapterItems.Find(x => x.RelChapterType == "Business");
                // Only the BusFactorTable child of Business and the TecFactorTable child of
                // Technology are exempted; missing chapters are skipped.
                if (business != null && business.SubItemList != null)
                {
                    ChapterItem bussFactorTable = business.SubItemList.Find(x => x.RelChapterType == "BusFactorTable");
                    if (bussFactorTable != null)
                    {
                        bussFactorTable.IsNeedResponseCheck = false;
                    }
                }

                ChapterItem technology = _tenderStructList.ChapterItems.Find(x => x.RelChapterType == "Technology");
                if (technology != null && technology.SubItemList != null)
                {
                    ChapterItem tecFactorTable = technology.SubItemList.Find(x => x.RelChapterType == "TecFactorTable");
                    if (tecFactorTable != null)
                    {
                        tecFactorTable.IsNeedResponseCheck = false;
                    }
                }


                _noResponseList = new List<ChapterItem>();
                // Flattens the whole tree. Each list is added before its items' sub-lists, so
                // top-level items come first. For example, tops [Business, Technology] with
                // children [A, BusFactorTable] and [T, TecFactorTable] give [Business, Technology,
                // A, BusFactorTable, T, TecFactorTable]. If the others still need a response
                // check, the filter leaves [BusFactorTable, TecFactorTable].
                GetAllChapterItem(_tenderStructList.ChapterItems, _noResponseList);

                _noResponseList = _noResponseList.FindAll(x => (!x.IsNeedResponseCheck));


                // Disabled rows cannot be checked by the user. The cascade in
                // olvListTree_SubItemChecking consults _noResponseList with Contains, which
                // compares references, so it matches only these object instances.
                this.olvListTree.DisableObjects(_noResponseList);

                List<ChapterItem> tempChapterItems = new List<ChapterItem>();


                // In prequalification mode, top-level items whose type equals
                // Consts.Const_QualificationChangeInstructionLetter or
                // Consts.Const_QualificationCommitmentLetter are dropped; otherwise the loaded
                // list is used as is.
                if (Consts.IsPrequalification)
                {
                    tempChapterItems = _tenderStructList.ChapterItems.FindAll(x => x.RelChapterType != Consts.Const_QualificationChangeInstructionLetter && x.RelChapterType != Consts.Const_QualificationCommitmentLetter);
                }
                else
                {
                    tempChapterItems = _tenderStructList.ChapterItems;
                }

                // The adapter's result replaces ChapterItems, so every later lookup, navigation
                // filter and BtnOK_Click works on that list.
                _tenderStructList.ChapterItems = FrmMainControl.Manager.TenderStructItemListAdapater(tempChapterItems);


                this.olvListTree.ClearObjects();
                // Reuses the vertical Business tab handler to show the Business chapters and reset
                // the right side; null EventArgs are fine because the handler ignores them.
                LblNavBuss2_Click(lblNavBuss2, null);

                this.olvListTree.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure is logged, a message is shown and the form closes itself. The
                // exception is not rethrown, so the Load handler goes on to SetSelectedItem.
                LogHelper.WriteLog("异常：", ex);
                FrmMessage.Show("文件存在异常，打开失败");
                this.Close();
            }
        }



        /// <summary>
        /// 将树状结构中所有的ChapterItem放到一个独立的列表里
        /// </summary>
        /// <param name="chapterItemList"></param>
        /// <param name="allChapterItem"></param>
        private void GetAllChapterItem(List<ChapterItem> chapterItemList, List<ChapterItem> allChapterItem)
        {
            // Recursive collector that fills the list the caller passes, in place. A null
            // chapterItemList adds nothing, and items with a null SubItemList end the descent.
            if (allChapterItem == null)
            {
                allChapterItem = new List<ChapterItem>();
            }
            if (chapterItemList != null)
            {

                allChapterItem.AddRange(chapterItemList);

                chapterItemList.ForEach(x =>
                {
                    if (x.SubItemList != null)
                    {
                        GetAllChapterItem(x.SubItemList, allChapterItem);
                    }
                });

            }
        }

        void olvListTree_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            // Events without a column are ignored.
            if (e.Column == null)
            {
                return;
            }

            //设置olv当前选中项为e.RowObject，每选中状态改变时调用OLVListTree_SelectedIndexChanged事件
            olvListTree.SelectedObject = e.RowObject;

            // IsSelected still holds the pre-click state: true means this click unchecks, false
            // means it checks. Where a branch does not set the clicked item's own IsSelected, the
            // checkbox column writes it.
            ChapterItem selectedItem = (ChapterItem)e.RowObject;

            if (selectedItem.IsSelected)//之前没选中状态为true
            {
                // Unchecking a level-1 item first clears the level-3 items under its
                // EnterpriseQualification and AttachmentTable children, then all its level-2
                // children. Items in _noResponseList keep their state.
                if (selectedItem.Level == "1")//处理一级节点,同时处理下级节点
                {
                    if (selectedItem.SubItemList != null)
                    {
                        selectedItem.SubItemList.ForEach(item =>
                        {
                            if (item.RelChapterType.StartsWith("EnterpriseQualification") == true
                            || item.RelChapterType == "AttachmentTable")
                            {
                                if (item.SubItemList != null)
                                {
                                    item.SubItemList.ForEach(x =>
                                    {
                                        if (!_noResponseList.Contains(x))//不响应的就不用能选中了
                                        {
                                            x.IsSelected = false;
                                        }
                                    });
                                }
                            }
                        });
                        selectedItem.SubItemList.ForEach(item =>
                        {
                            if (!_noResponseList.Contains(item))//不响应的就不用能选中了
                            {
                                item.IsSelected = false;
                            }
                        });
                    }
                }
                else if (selectedItem.Level == "2")//处理二级节点
                {
                    // Level-3 items are cleared with the parent only for these three exact
                    // EnterpriseQualification types and AttachmentTable.
                    if (selectedItem.RelChapterType == "EnterpriseQualification" ||
                        selectedItem.RelChapterType == "EnterpriseQualification_technology" ||
                        selectedItem.RelChapterType == "EnterpriseQualification_honor" ||
                        selectedItem.RelChapterType == "AttachmentTable")
                    {
                        if (selectedItem.SubItemList != null)
                        {
                            selectedItem.SubItemList.ForEach(item =>
                            {
                                if (!_noResponseList.Contains(item))//不响应的就不用能选中了
                                {
                                    item.IsSelected = false;
                                }
                            });
                        }
                    }
                    //当前节点取消选中
                    selectedItem.IsSelected = false;
                    //若二级节点的所有子节点均没有选中，需要把其父节点的选中也取消
                    {
                        // The clicked item was set false just above so that All includes it. For
                        // example, with siblings A (checked) and the clicked B, the parent stays
                        // checked; if B was the only checked one, the parent is cleared.
                        if (selectedItem.ParentNode.SubItemList.All(x => x.IsSelected == false))
                        {
                            selectedItem.ParentNode.IsSelected = false;
                            this.olvListTree.Refresh();
                        }
                    }
                }
                else if (selectedItem.Level == "3")
                {
                    // The level-3 item is cleared first so the sibling test includes it. If its
                    // level-2 parent is left with no checked child, the parent is cleared, and
                    // then the level-1 grandparent once all of its children are unchecked too.
                    selectedItem.IsSelected = false;
                    //若三级节点的所有子节点均没有选中，需要把其父节点的选中也取消
                    if (selectedItem.ParentNode.SubItemList.All(x => x.IsSelected == false))
                    {
                        selectedItem.ParentNode.IsSelected = false;
                        //三级节点只有一个二级节点，所以，二级级节点 和二级节点下面的所有三级节点都不选中的时候，二级节点的父，即：一级节点也不应该选中
                        if (selectedItem.ParentNode.ParentNode.SubItemList.All(x => x.IsSelected == false))
                        {
                            selectedItem.ParentNode.ParentNode.IsSelected = false;
                        }
                    }
                    // Ancestors changed only in the model, so the tree is refreshed to redraw
                    // them.
                    this.olvListTree.Refresh();
                }

            }
            else//之前已经选中取消选中状态
            {
                //若是一级节点,把下级节点全部选中
                if (selectedItem.Level == "1")
                {
                    // Checking a level-1 item checks its level-2 children and the level-3 items
                    // under EnterpriseQualification and AttachmentTable children, again leaving
                    // _noResponseList items alone.
                    if (selectedItem.SubItemList != null)
                    {
                        selectedItem.SubItemList.ForEach(item =>
                        {
                            if (item.RelChapterType.StartsWith("EnterpriseQualification") || item.RelChapterType == "AttachmentTable")
                            {
                                item.SubItemList.ForEach(x =>
                                {
                                    if (!_noResponseList.Contains(x))//不响应的就不用能选中了
                                    {
                                        x.IsSelected = true;
                                    }
                                });
                            }
                        });
                        selectedItem.SubItemList.ForEach(item =>
                        {
                            if (!_noResponseList.Contains(item))//不响应的就不用能选中了
                            {
                                item.IsSelected = true;
                            }
                        });
                    }
                }
                else if (selectedItem.Level == "2")
                {
                    // Checking a level-2 item also checks its level-3 items for
                    // EnterpriseQualification and AttachmentTable types, and always checks its
                    // level-1 parent.
                    if (selectedItem.RelChapterType.StartsWith("EnterpriseQualification") || selectedItem.RelChapterType == "AttachmentTable")
                    {
                        if (selectedItem.SubItemList != null)
                        {
                            selectedItem.SubItemList.ForEach(item =>
                            {
                                if (!_noResponseList.Contains(item))//不响应的就不用能选中了
                                {
                                    item.IsSelected = true;
                                }
                            });
                        }
                    }
                    selectedItem.ParentNode.IsSelected = true;
                }
                else if (selectedItem.Level == "3")
                {
                    // Checking a level-3 item checks both ancestors, so the path to it shows as
                    // selected.
                    selectedItem.ParentNode.IsSelected = true;
                    selectedItem.ParentNode.ParentNode.IsSelected = true;
                    this.olvListTree.Refresh();
                }

            }
        }

        //当选中状态改变时，设置olv当前选中项
        private void olvListTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the navigation handlers clear the selection, this returns early and the right
            // side is left as it is.
            if (olvListTree.SelectedItem == null) return;
            // olvListTree_CellClick also reads this property.
            selectedChapterItem = (ChapterItem)(olvListTree.SelectedItem.RowObject);

            //一级节点或没有关联时或关联了附件表才显示树上的空
            if (selectedChapterItem.Level == "1")
            {
                // Level-1 items, AttachmentTable items, and EnterpriseQualification items or their
                // children cannot be linked; each shows the tip and skips loading lists.
                ShowTipsPanel("当前节点无可关联项");
                return;
            }

            if (selectedChapterItem.RelChapterType == "AttachmentTable")
            {
                ShowTipsPanel("当前节点无可关联项");
                return;
            }
            //企业信誉不能关联为评审点
            if (selectedChapterItem.RelChapterType.StartsWith("EnterpriseQualification")
                || (selectedChapterItem.ParentNode != null && selectedChapterItem.ParentNode.RelChapterType.StartsWith("EnterpriseQualification")))
            {
                ShowTipsPanel("当前节点无可关联项");
                return;
            }
            // Attachment tables, the children of AttachmentTable, offer only tables: the data list
            // and its header panelEx8 are hidden. Any other node shows them again.
            if (selectedChapterItem.ParentNode != null && selectedChapterItem.ParentNode.RelChapterType == "AttachmentTable")
            {

                pnlDataList.Visible = false;
                panelEx8.Visible = false;
            }
            else
            {
                pnlDataList.Visible = true;
                panelEx8.Visible = true;
            }
            // Fills the lists and sets the radio button for the node, which can change the node's
            // selection through the radio handlers.
            LoadTableBookmarkByItem(selectedChapterItem);
        }

        /// <summary>
        /// 显示当前树上是空的
        /// </summary>
        /// <param name="tips"></param>
        private void ShowTipsPanel(string tips)
        {
            // Shows the message and swaps pnlLeftNull, filling the right panel, in for pnlLeft.
            lblTips.Text = tips;
            pnlLeftNull.Dock = DockStyle.Fill;
            pnlLeftNull.Visible = true;
            pnlLeft.Visible = false;
        }
               
        /// <summary>
        /// 单击每一行对三种操作响应作相应的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListTree_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null) return;
                if (e.Item.RowObject == null) return;
                // Only rows without child items go on; any exception in this handler is logged by
                // the catch below.
                if (((ChapterItem)e.Item.RowObject).SubItemList.Count > 0) return;

                var rowObject = (ChapterItem)e.Item.RowObject;//点击行对应的对象

                //需要根据章节类型显示对应target得界面中的内容
                TenderStructureControl structControl = new TenderStructureControl(new FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification))
                {
                    chapterName = selectedChapterItem.RelChapterType,
                    currentSelectItem = rowObject
                };

                // Builds an IChapter for a TenderStructureControl that wraps a new
                // FrmTenderStruct. The chapter name comes from selectedChapterItem, the node set
                // by the last SelectedIndexChanged, while the clicked row is rowObject.
                IChapter iTenderChapter = Factory.Manager.CreateChapterInfo(structControl);

                //上传
                if (e.Column.Name == "OperateColumn")
                {
                    // Acts only when the hit test carries an OperTypes value in UserData: EnterPrj
                    // uploads through the chapter, and DelPrj removes the linked file.
                    if (e.HitTest.UserData is WELRITEC.TenderStructure.Enums.OperTypes switchTypes)
                    {
                        switch (switchTypes)
                        {
                            case WELRITEC.TenderStructure.Enums.OperTypes.EnterPrj:
                                iTenderChapter.UploadChapter();
                                break;
                            case WELRITEC.TenderStructure.Enums.OperTypes.DelPrj:
                                // Deletion runs only when the row has a FilePath or fileName and
                                // the user answers Yes.
                                if (!string.IsNullOrEmpty(rowObject.FilePath) || !string.IsNullOrEmpty(rowObject.fileName))
                                {
                                    string txt = "是否删除该文件？";
                                    DialogResult result = FrmMessage.Show(txt, "删除", FrmMessageType.ConfirmError);
                                    if (result != DialogResult.Yes)
                                        return;

                                    // The file under Consts.EditPath is deleted if present, then
                                    // the model's fileName and FilePath are emptied, even when no
                                    // file existed on disk.
                                    string relationFileName = Path.Combine(Consts.EditPath, rowObject.FilePath);
                                    if (File.Exists(relationFileName))
                                    {
                                        File.Delete(relationFileName);
                                    }
                                    ((ChapterItem)e.Model).fileName = string.Empty;
                                    ((ChapterItem)e.Model).FilePath = string.Empty;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                //编辑
                else if (e.Column.Name == "fileName")
                {
                    // A click in the fileName column opens the chapter for editing.
                    iTenderChapter.EditChapter();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void olvListTree_CellOver(object sender, CellOverEventArgs e)
        {
            // Hand cursor over fileName and OperateColumn cells of a row; arrow everywhere else,
            // including areas where Model is null.
            if (e.Model != null)
            {
                if (e.Column.Name == "fileName")
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                    return;
                }
                else if (e.Column.Name == "OperateColumn")
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                    return;
                }
            }

            ((ObjectListView)sender).Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 1、表格选择状态改变时保存表格对象；
        /// 2、数据项选择状态改变时保存数据项对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvTableBookmarkList_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            // IsSelected is the table's state before the click. The edited chapter is the tree's
            // SelectedObject, which SelectedIndexChanged made the node whose tables are listed.
            var selectedTable = (TableItem)e.RowObject;
            if (selectedTable.IsSelected)//之前没选中状态为true
            {
                //当前选中项中包含选中的表格或者数据项时将该表格或者数据项移除
                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                // With no SelectedTableInfoList there is nothing to remove.
                if (listTreeSelectedItem.SelectedTableInfoList == null)
                {
                    return;
                }

                if (listTreeSelectedItem.SelectedTableInfoList.Contains(selectedTable))
                {
                    listTreeSelectedItem.SelectedTableInfoList.Remove(selectedTable);
                }

                // When neither tables nor data items remain, the node falls back to linking the
                // whole file. Checking rbtnFile runs RbtnFile_CheckedChanged, which sets
                // IsSelected true and clears both already empty lists.
                if ((listTreeSelectedItem.SelectedTableInfoList == null || listTreeSelectedItem.SelectedTableInfoList.Count == 0) && (listTreeSelectedItem.SelectedDataList == null || listTreeSelectedItem.SelectedDataList.Count == 0))
                {
                    rbtnFile.Checked = true;
                }
            }
            else//之前已经选中取消选中状态
            {
                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                if (listTreeSelectedItem.SelectedTableInfoList == null)
                {
                    listTreeSelectedItem.SelectedTableInfoList = new List<TableItem>();
                }
                // The list stores the model's own TableItem objects, so the reference check keeps
                // each table in it once.
                if (!listTreeSelectedItem.SelectedTableInfoList.Contains(selectedTable))
                {
                    listTreeSelectedItem.SelectedTableInfoList.Add(selectedTable);
                }


                // A level-3 attachment table checks itself, its AttachmentTable parent and the
                // level-1 grandparent. Any other node checks itself and its level-1 parent.
                if (listTreeSelectedItem.ParentNode.RelChapterType == "AttachmentTable")//附表需要把父节点也选中
                {
                    listTreeSelectedItem.IsSelected = true;
                    listTreeSelectedItem.ParentNode.IsSelected = true;
                    listTreeSelectedItem.ParentNode.ParentNode.IsSelected = true;
                    this.olvListTree.Refresh();
                }
                else
                {
                    listTreeSelectedItem.IsSelected = true;
                    listTreeSelectedItem.ParentNode.IsSelected = true;
                    this.olvListTree.Refresh();
                }

                // Switches the radio to structured. RbtnStruct_CheckedChanged then sets IsSelected
                // from the lists, true here because one is non-empty. If rbtnStruct was already
                // checked, no event fires and the flags set above stand.
                rbtnStruct.Checked = true;
            }
        }

        private void OlvDataList_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            // Same flow as the table handler, applied to data items.
            DataItem selectedItem = (DataItem)e.RowObject;

            if (selectedItem.IsSelected)//之前没选中状态为true
            {

                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                if (listTreeSelectedItem.SelectedDataList == null)
                {
                    return;
                }

                // Matched by DataItemId, not by reference. The rows shown are new instances from
                // LoadTableBookmarkByItem, while SelectedDataList may hold instances from
                // SetSelectedItem or an earlier display; RemoveAll drops every entry with that id.
                if (listTreeSelectedItem.SelectedDataList.Exists(x => x.DataItemId == selectedItem.DataItemId))
                {
                    listTreeSelectedItem.SelectedDataList.RemoveAll(x => x.DataItemId == selectedItem.DataItemId);
                }

                if ((listTreeSelectedItem.SelectedTableInfoList == null || listTreeSelectedItem.SelectedTableInfoList.Count == 0) && (listTreeSelectedItem.SelectedDataList == null || listTreeSelectedItem.SelectedDataList.Count == 0))
                {
                    rbtnFile.Checked = true;
                }
            }
            else//之前已经选中取消选中状态
            {

                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                if (listTreeSelectedItem.SelectedDataList == null)
                {
                    listTreeSelectedItem.SelectedDataList = new List<DataItem>();
                }
                if (!listTreeSelectedItem.SelectedDataList.Contains(selectedItem))
                {
                    listTreeSelectedItem.SelectedDataList.Add(selectedItem);
                }

                // Marks ancestors the same way as the table handler: attachment tables also mark
                // their level-1 grandparent.
                if (listTreeSelectedItem.ParentNode.RelChapterType == "AttachmentTable")//附表需要把父节点也选中
                {
                    listTreeSelectedItem.IsSelected = true;
                    listTreeSelectedItem.ParentNode.IsSelected = true;
                    listTreeSelectedItem.ParentNode.ParentNode.IsSelected = true;
                    this.olvListTree.Refresh();
                }
                else
                {
                    listTreeSelectedItem.IsSelected = true;
                    listTreeSelectedItem.ParentNode.IsSelected = true;
                    this.olvListTree.Refresh();
                }
                // As in the table handler, this runs RbtnStruct_CheckedChanged, which keeps
                // IsSelected true while either list is non-empty.
                rbtnStruct.Checked = true;
            }
        }


        /// <summary>
        /// 投标文档结构节点移动
        /// </summary>
        /// <param name="selectedId"></param>
        /// <param name="chapterList"></param>
        public void NavigationTreeMove(ChapterItem selectedChapterItem, List<ChapterItem> chapterList, bool isLeafNode, string selectedId, bool moveUp)
        {
            try
            {
                // Finds the entry whose id equals selectedId and stops at the first match. For a
                // leaf move, selectedId names the parent, and the call recurses once into that
                // parent's SubItemList looking for selectedChapterItem.id. Otherwise the item
                // swaps places with its neighbour above (moveUp) or below.
                for (int i = 0; i < chapterList.Count; i++)
                {
                    if (chapterList[i].id == selectedId)
                    {
                        if (isLeafNode)
                        {
                            NavigationTreeMove(selectedChapterItem, chapterList[i].SubItemList, false, selectedChapterItem.id, moveUp);
                        }
                        else
                        {
                            // Moving the first item up or the last item down leaves the list
                            // unchanged.
                            if (moveUp && i == 0)
                            {
                                break;
                            }
                            if (!moveUp && (i == chapterList.Count - 1)) { break; }
                            // For example, in [A, B, C] with B selected and moveUp, i is 1 and
                            // relativeIndex is 0, giving [B, A, C].
                            var relativeIndex = moveUp ? i - 1 : i + 1;//相对位置
                            //交换数据
                            ChapterItem tempChapterItem = (ChapterItem)chapterList[i].Clone();
                            chapterList[i] = (ChapterItem)chapterList[relativeIndex].Clone();
                            chapterList[relativeIndex] = (ChapterItem)tempChapterItem.Clone();

                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the list is left as it stands at that point.
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }

        /// <summary>
        /// 根据节点加载表格书签，满足相关性的选中。
        /// </summary>
        /// <param name="info"></param>
        private void LoadTableBookmarkByItem(ChapterItem info)
        {
            // For non-EnterpriseQualification nodes, pnlLeft is shown and the radio button is set
            // from the node. A checked node with chosen tables or data items gets rbtnStruct, a
            // checked node without them gets rbtnFile, and an unchecked node gets rbtnNoRelation.
            // Checking a button runs its handler against the tree's SelectedObject. Re-checking
            // the button that is already checked raises no event.
            if (info.RelChapterType.StartsWith("EnterpriseQualification") == false)
            {
                pnlLeft.Dock = DockStyle.Fill;
                pnlLeft.Visible = true;
                pnlLeftNull.Visible = false;

                if (info.IsSelected)
                {
                    if ((info.SelectedDataList != null && info.SelectedDataList.Count > 0) || (info.SelectedTableInfoList != null && info.SelectedTableInfoList.Count > 0))
                    {
                        rbtnStruct.Checked = true;
                    }
                    else
                    {
                        rbtnFile.Checked = true;
                    }
                }
                else
                {
                    rbtnNoRelation.Checked = true;
                }
            }
            else
            {
                ShowTipsPanel("当前节点无可关联项");
                return;
            }


            // Both lists are cleared and the counts reset to zero first, so a node without tables
            // or a file shows empty lists.
            olvTableBookmarkList.Items.Clear();
            olvDataList.Items.Clear();
            lblDataListCount.Text = "（共0项）";
            lblTableBookmarkCount.Text = "（共0项）";
            if (info == null)
                return;
           
            if (info.TableInfoList != null)
            {
                lblTableBookmarkCount.Text = "（共" + info.TableInfoList.Count.ToString() + "项）";
                olvTableBookmarkList.SetObjects(info.TableInfoList);
                // Sizes the panel to show every row without scrolling: header height, plus 30 per
                // row (RowHeight from the designer), plus one pixel per row and one more. Three
                // tables give HeaderMaximumHeight + 90 + 4. Scrolling is left to panelEx6, which
                // stacks both lists with AutoScroll.
                pnlTableBookmarkList.Height = olvTableBookmarkList.HeaderMaximumHeight + olvTableBookmarkList.RowHeight * info.TableInfoList.Count + (info.TableInfoList.Count + 1);
                olvTableBookmarkList.Scrollable = false;
            }
            if (!string.IsNullOrEmpty(info.FilePath))
            {
                // Data items come from the schema stored in the node's file under Consts.EditPath;
                // a missing file is only logged and the data list stays empty.
                string fileName = Consts.EditPath + "\\" + info.FilePath;
                if (File.Exists(fileName))
                {
                    //数据项
                    string schemaString = FrmMainControl.Manager.GetDataItemSchema(fileName);
                    List<DataItem> resList = null;
                    {
                        try
                        {
                            // A schema that fails to deserialize is logged with its text and
                            // treated as having no data items.
                            if (!string.IsNullOrEmpty(schemaString))
                            {
                                resList = XmlSerializerHelper.Deserializer<List<DataItem>>(schemaString, "dataItemList", "http://www.e-bidding.org");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("反序列化word变量中的dataitemlist异常\r\ndataitemstr为：" + schemaString, ex);
                            resList = null;
                        }
                    }

                    if (resList != null)
                    {

                        // Rows are new DataItem objects on every call, so earlier selections are
                        // restored by id. For each row id found in the node's SelectedDataList,
                        // the first row with that id gets IsSelected true and shows checked.
                        ChapterItem selectedChapter = olvListTree.SelectedObject as ChapterItem;
                        if (selectedChapter != null && selectedChapter.SelectedDataList != null)
                        {
                            //处理之前选中的项
                            foreach (var item in resList)
                            {
                                DataItem tempDataItem = (DataItem)selectedChapter.SelectedDataList.Find(x => x.DataItemId == item.DataItemId);
                                if (tempDataItem != null)
                                {

                                    tempDataItem = (DataItem)resList.Find(x => x.DataItemId == tempDataItem.DataItemId);
                                    tempDataItem.IsSelected = true;
                                }
                            }
                        }

                        lblDataListCount.Text = "（共" + resList.Count.ToString() + "项）";
                        olvDataList.SetObjects(resList);
                        // Uses the same height rule as the table list. When no items are read, the
                        // panel keeps its previous height over an empty list.
                        pnlDataList.Height = olvDataList.HeaderMaximumHeight + olvDataList.RowHeight * resList.Count + (resList.Count + 1);
                        olvDataList.Scrollable = false;
                    }
                }
                else
                {
                    LogHelper.WriteLog("未找到投标文档结构对应的文件");
                }
            }
        }


        /// <summary>
        /// 对话框打开后初始化对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTenderStruct_Load(object sender, EventArgs e)
        {
            try
            {
                // A plain concatenation of Consts.EditPath, Consts.CONST_CHAPTER_FOLDER and
                // Consts.TenderStruct_XmlFileName, so any separators must already be part of those
                // values.
                _tenderStructFileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                OpenTenderStruct(_tenderStructFileName);

                // Saved selections are replayed only after the structure is loaded and shown. An
                // exception from either step is only logged, leaving the form in whatever state it
                // reached, unless OpenTenderStruct closed it.
                SetSelectedItem(_evaluationContentList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 设置当前导航条的位置及文本
        /// </summary>
        /// <param name="label"></param>
        private void SetCurrentNav(System.Windows.Forms.Label label)
        {
            // Moves and resizes pnlNavIndicator under the given label, keeping its own height and
            // vertical position.
            pnlNavIndicator.Size = new Size(label.Width, pnlNavIndicator.Height);
            pnlNavIndicator.Location = new Point(label.Location.X, pnlNavIndicator.Location.Y);
        }

        /// <summary>
        /// 设置当前导航按钮的选中样式
        /// </summary>
        /// <param name="btn"></param>
        private void SetCurrentNav(System.Windows.Forms.Button btn)
        {
            // Resets both navigation buttons to the unselected colours from Consts, then
            // highlights btn, which must not be null.
            btnNavTechnology.BackColor = WELRITEC.TenderStructure.Common.Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;
            btnNavBuss.BackColor = WELRITEC.TenderStructure.Common.Consts.EVALUATION_FACTORS_UNSELECT_BACKCOLOR;

            btnNavBuss.ForeColor = WELRITEC.TenderStructure.Common.Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;
            btnNavTechnology.ForeColor = WELRITEC.TenderStructure.Common.Consts.EVALUATION_FACTORS_UNSELECT_FORECOLOR;

            btn.BackColor = GlobalColors.NaviActiveBackColor;
            btn.ForeColor = WELRITEC.TenderStructure.Common.Consts.EVALUATION_FACTORS_SELECT_FORECOLOR;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without DialogResult OK, so SelectedTenderStruct stays empty.
            this.Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Rebuilt on each click. Only level-2 items are collected, level-1 items never appear
            // in the result, and the order follows ChapterItems and then each SubItemList.
            SelectedTenderStruct = new List<ChapterItem>();

            foreach(ChapterItem chapterItem in _tenderStructList.ChapterItems)
            {
                // Requires every top-level item to have a non-null SubItemList.
                List<ChapterItem> selectedSubItemList = chapterItem.SubItemList.FindAll(x => x.IsSelected == true);

                if (selectedSubItemList == null || selectedSubItemList.Count == 0)
                {
                    continue;
                }

                SelectedTenderStruct.AddRange(selectedSubItemList);

                //对于二级节点是企业信誉的需要记录下来
                foreach (ChapterItem subItem in selectedSubItemList)
                {
                    // For EnterpriseQualification types, the checked children go into a new
                    // SelectedQuaCertList, replacing any list from SetSelectedItem. With none
                    // checked, the existing list is left as it was.
                    if (subItem.RelChapterType.StartsWith("EnterpriseQualification"))
                    {
                        List<ChapterItem> selectedSubItemList1 = subItem.SubItemList.FindAll(x => x.IsSelected == true);
                        if (selectedSubItemList1 != null && selectedSubItemList1.Count > 0)
                        {
                            subItem.SelectedQuaCertList = new List<ChapterItem>();
                            subItem.SelectedQuaCertList.AddRange(selectedSubItemList1);
                        }
                    }

                    // AttachmentTable items get the same treatment, with their checked children
                    // going into SelectedAttachmentTableList.
                    if(subItem.RelChapterType == "AttachmentTable")
                    {
                        List<ChapterItem> selectedSubItemList1 = subItem.SubItemList.FindAll(x => x.IsSelected == true);
                        if (selectedSubItemList1 != null && selectedSubItemList1.Count > 0)
                        {
                            subItem.SelectedAttachmentTableList = new List<ChapterItem>();
                            subItem.SelectedAttachmentTableList.AddRange(selectedSubItemList1);
                        }
                    }
                }
            }

            // On a modally shown form, setting DialogResult closes it and returns OK to the
            // caller, which then reads SelectedTenderStruct.
            this.DialogResult = DialogResult.OK;
        }


        private void lblNavBuss_Click(object sender, EventArgs e)
        {
            // Wired to both btnNavBuss and lblNavBuss. Clears the tree selection, highlights the
            // sender through SetCurrentNav(Button), and shows only the Business top-level
            // chapters, expanded.
            olvListTree.SelectedIndex = -1;
            SetCurrentNav(sender as System.Windows.Forms.Button);
            List<ChapterItem> chapterList = this._tenderStructList.ChapterItems.FindAll(x => x.RelChapterType == "Business");
            this.olvListTree.SetObjects(chapterList);
            this.olvListTree.ExpandAll();
        }

        private void lblNavTechnology_Click(object sender, EventArgs e)
        {
            // Technology counterpart of lblNavBuss_Click, showing only the Technology top-level
            // chapters.
            olvListTree.SelectedIndex = -1;
            SetCurrentNav(sender as System.Windows.Forms.Button);
            List<ChapterItem> chapterList = this._tenderStructList.ChapterItems.FindAll(x => x.RelChapterType == "Technology");
            this.olvListTree.SetObjects(chapterList);
            this.olvListTree.ExpandAll();
        }

        private void LblNavBuss2_Click(object sender, EventArgs e)
        {
            // OpenTenderStruct also calls this to show the first view. The right side goes back to
            // the tip panel because the tree selection is cleared.
            olvListTree.SelectedIndex = -1;
            ShowTipsPanel("当前节点无可关联项");

            // The active tab is drawn with background 255,97,96 and white text, the inactive one
            // with 214,230,253 and black text.
            lblNavBuss2.BackColor = Color.FromArgb(255, 97, 96);
            lblNavBuss2.ForeColor = Color.White;

            lblNavTechnology2.BackColor = Color.FromArgb(214, 230, 253);
            lblNavTechnology2.ForeColor = Color.Black; ;

            List<ChapterItem> chapterList = this._tenderStructList.ChapterItems.FindAll(x => x.RelChapterType == "Business");
            this.olvListTree.SetObjects(chapterList);
            this.olvListTree.ExpandAll();
        }

        private void LblNavTechnology2_Click(object sender, EventArgs e)
        {
            // Technology counterpart of LblNavBuss2_Click, with the tab colours swapped.
            olvListTree.SelectedIndex = -1;
            ShowTipsPanel("当前节点无可关联项");

            lblNavBuss2.BackColor = Color.FromArgb(214, 230, 253);
            lblNavBuss2.ForeColor = Color.Black;

            lblNavTechnology2.BackColor = Color.FromArgb(255, 97, 96);
            lblNavTechnology2.ForeColor = Color.White; ;

            List<ChapterItem> chapterList = this._tenderStructList.ChapterItems.FindAll(x => x.RelChapterType == "Technology");
            this.olvListTree.SetObjects(chapterList);
            this.olvListTree.ExpandAll();
        }

        private void RbtnNoRelation_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton selectedRadioButton = sender as RadioButton;
            // Only the newly checked button acts; the button being unchecked also raises
            // CheckedChanged and is ignored.
            if (selectedRadioButton.Checked)
            {
                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                // Unlinks the node: IsSelected becomes false, then every chosen data item and
                // table is unflagged and removed. Ancestors keep their state, unlike in the tree
                // cascade.
                listTreeSelectedItem.IsSelected = false;


                this.olvListTree.Refresh();

                //数据项本身
                if (listTreeSelectedItem.SelectedDataList != null)
                {
                    listTreeSelectedItem.SelectedDataList.ForEach(x => x.IsSelected = false);
                    listTreeSelectedItem.SelectedDataList.Clear();
                    this.olvDataList.Refresh();
                }

                //表格
                if (listTreeSelectedItem.SelectedTableInfoList != null)
                {
                    listTreeSelectedItem.SelectedTableInfoList.ForEach(x => x.IsSelected = false);
                    listTreeSelectedItem.SelectedTableInfoList.Clear();
                    this.olvTableBookmarkList.Refresh();
                }
            }
        }

        private void RbtnStruct_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton selectedRadioButton = sender as RadioButton;
            if (selectedRadioButton.Checked)
            {
                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                // With no selected node there is nothing to update.
                if (listTreeSelectedItem == null)
                {
                    return;
                }
                // Structured items: the node counts as linked while it holds chosen data items or tables.
                listTreeSelectedItem.IsSelected = (listTreeSelectedItem.SelectedDataList != null && listTreeSelectedItem.SelectedDataList.Count > 0)
                    || (listTreeSelectedItem.SelectedTableInfoList != null && listTreeSelectedItem.SelectedTableInfoList.Count > 0);
                this.olvListTree.Refresh();
            }
        }

        private void RbtnFile_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton selectedRadioButton = sender as RadioButton;
            if (selectedRadioButton.Checked)
            {
                ChapterItem listTreeSelectedItem = olvListTree.SelectedObject as ChapterItem;
                // Linking the whole file excludes structured selections. The node is checked and
                // its chosen data items and tables are unflagged and cleared, so both kinds are
                // never linked at once.
                listTreeSelectedItem.IsSelected = true;

                this.olvListTree.Refresh();

                //数据项本身
                if (listTreeSelectedItem.SelectedDataList != null)
                {
                    listTreeSelectedItem.SelectedDataList.ForEach(x => x.IsSelected = false);
                    listTreeSelectedItem.SelectedDataList.Clear();
                    this.olvDataList.Refresh();
                }

                //表格
                if (listTreeSelectedItem.SelectedTableInfoList != null)
                {
                    listTreeSelectedItem.SelectedTableInfoList.ForEach(x => x.IsSelected = false);
                    listTreeSelectedItem.SelectedTableInfoList.Clear();
                    this.olvTableBookmarkList.Refresh();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // base.Dispose disposes the child controls; components is released only when it has
            // been created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. GridMain at the top holds the Business and Technology buttons, and the
        /// tree fills pnlExBody. panelEx3 on the right holds pnlLeft (radios, table list, data
        /// list) and pnlLeftNull (tip), and panelEx2 holds OK and Cancel. It also wires every event
        /// handler above, including Load, and sets olvListTree.VirtualMode and the disabled
        /// rbtnStruct.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.GridMain = new Comm.Controls.VCL.PanelEx();
            this.btnNavTechnology = new System.Windows.Forms.Button();
            this.btnNavBuss = new System.Windows.Forms.Button();
            this.pnlNavIndicator = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNavTechnology = new System.Windows.Forms.Label();
            this.lblNavBuss = new System.Windows.Forms.Label();
            this.olvListTree = new ObjectListViewEx.TreeListView();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.pnlExBody = new Comm.Controls.VCL.PanelEx();
            this.pnlExSplit2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.pnlDataList = new Comm.Controls.VCL.PanelEx();
            this.olvDataList = new ObjectListViewEx.ObjectListView();
            this.pnlTableBookmarkList = new Comm.Controls.VCL.PanelEx();
            this.olvTableBookmarkList = new ObjectListViewEx.ObjectListView();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.lblDataListCount = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTableBookmarkCount = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.rbtnNoRelation = new System.Windows.Forms.RadioButton();
            this.rbtnStruct = new System.Windows.Forms.RadioButton();
            this.rbtnFile = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLeftNull = new Comm.Controls.VCL.PanelEx();
            this.lblTips = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.lblNavTechnology2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNavBuss2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.GridMain.SuspendLayout();
            this.panelRound1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvListTree)).BeginInit();
            this.pnlExBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.pnlDataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvDataList)).BeginInit();
            this.pnlTableBookmarkList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTableBookmarkList)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlLeftNull.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = tBorderRenderStyle1;
            this.GridMain.Controls.Add(this.btnNavTechnology);
            this.GridMain.Controls.Add(this.btnNavBuss);
            this.GridMain.Controls.Add(this.pnlNavIndicator);
            this.GridMain.Controls.Add(this.panelRound1);
            this.GridMain.Controls.Add(this.lblNavTechnology);
            this.GridMain.Controls.Add(this.lblNavBuss);
            this.GridMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(1, 30);
            this.GridMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.GridMain.Size = new System.Drawing.Size(898, 40);
            this.GridMain.TabIndex = 1;
            // 
            // btnNavTechnology
            // 
            this.btnNavTechnology.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNavTechnology.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNavTechnology.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavTechnology.FlatAppearance.BorderSize = 0;
            this.btnNavTechnology.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavTechnology.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNavTechnology.ForeColor = System.Drawing.Color.DimGray;
            this.btnNavTechnology.Location = new System.Drawing.Point(113, 9);
            this.btnNavTechnology.Name = "btnNavTechnology";
            this.btnNavTechnology.Size = new System.Drawing.Size(105, 30);
            this.btnNavTechnology.TabIndex = 12;
            this.btnNavTechnology.Text = "技术标";
            this.btnNavTechnology.UseVisualStyleBackColor = false;
            this.btnNavTechnology.Click += new System.EventHandler(this.lblNavTechnology_Click);
            // 
            // btnNavBuss
            // 
            this.btnNavBuss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNavBuss.BackColor = System.Drawing.Color.FromArgb(16, 113, 223);
            this.btnNavBuss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavBuss.FlatAppearance.BorderSize = 0;
            this.btnNavBuss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavBuss.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNavBuss.ForeColor = System.Drawing.Color.White;
            this.btnNavBuss.Location = new System.Drawing.Point(0, 9);
            this.btnNavBuss.Name = "btnNavBuss";
            this.btnNavBuss.Size = new System.Drawing.Size(105, 30);
            this.btnNavBuss.TabIndex = 12;
            this.btnNavBuss.Text = "商务标";
            this.btnNavBuss.UseVisualStyleBackColor = false;
            this.btnNavBuss.Click += new System.EventHandler(this.lblNavBuss_Click);
            // 
            // pnlNavIndicator
            // 
            this.pnlNavIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlNavIndicator.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.pnlNavIndicator.Location = new System.Drawing.Point(708, 30);
            this.pnlNavIndicator.Name = "pnlNavIndicator";
            this.pnlNavIndicator.Size = new System.Drawing.Size(45, 2);
            this.pnlNavIndicator.TabIndex = 5;
            this.pnlNavIndicator.Visible = false;
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(255, 97, 96);
            this.panelRound1.BorderLineWidth = 0;
            this.panelRound1.Controls.Add(this.label3);
            this.panelRound1.Location = new System.Drawing.Point(371, 7);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.FromArgb(255, 97, 96);
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(255, 23);
            this.panelRound1.TabIndex = 1;
            this.panelRound1.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(255, 97, 96);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(4, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "注意：文件与结构化数据不能同时关联";
            // 
            // lblNavTechnology
            // 
            this.lblNavTechnology.AutoSize = true;
            this.lblNavTechnology.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNavTechnology.Location = new System.Drawing.Point(760, 7);
            this.lblNavTechnology.Name = "lblNavTechnology";
            this.lblNavTechnology.Size = new System.Drawing.Size(51, 19);
            this.lblNavTechnology.TabIndex = 0;
            this.lblNavTechnology.Text = "技术标";
            this.lblNavTechnology.Visible = false;
            this.lblNavTechnology.Click += new System.EventHandler(this.lblNavTechnology_Click);
            // 
            // lblNavBuss
            // 
            this.lblNavBuss.AutoSize = true;
            this.lblNavBuss.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNavBuss.Location = new System.Drawing.Point(702, 7);
            this.lblNavBuss.Name = "lblNavBuss";
            this.lblNavBuss.Size = new System.Drawing.Size(51, 19);
            this.lblNavBuss.TabIndex = 0;
            this.lblNavBuss.Text = "商务标";
            this.lblNavBuss.Visible = false;
            this.lblNavBuss.Click += new System.EventHandler(this.lblNavBuss_Click);
            // 
            // olvListTree
            // 
            this.olvListTree.AllowSelectNullItem = false;
            this.olvListTree.AlternateRowBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.olvListTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvListTree.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvListTree.CellEditEnterChangesRows = true;
            this.olvListTree.CellEditTabChangesRows = true;
            this.olvListTree.CellEditUseWholeCell = false;
            this.olvListTree.CopySelectionOnControlC = false;
            this.olvListTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olvListTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvListTree.EmptyListMsg = "";
            this.olvListTree.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 12F);
            this.olvListTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvListTree.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvListTree.FullRowSelect = true;
            this.olvListTree.GridLineStyle.HasTopLine = false;
            this.olvListTree.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvListTree.HeaderMaximumHeight = 26;
            this.olvListTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvListTree.HeaderWordWrap = true;
            this.olvListTree.HideSelection = false;
            this.olvListTree.HotItemStyle = this.hotItemStyle1;
            this.olvListTree.IsSimpleDropSink = true;
            this.olvListTree.Location = new System.Drawing.Point(0, 0);
            this.olvListTree.Margin = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.olvListTree.MultiSelect = false;
            this.olvListTree.Name = "olvListTree";
            this.olvListTree.PersistentCheckBoxes = false;
            this.olvListTree.RowHeight = 26;
            this.olvListTree.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvListTree.SelectedForeColor = System.Drawing.Color.Black;
            this.olvListTree.ShowGroups = false;
            this.olvListTree.ShowImagesOnSubItems = true;
            this.olvListTree.Size = new System.Drawing.Size(534, 476);
            this.olvListTree.SmallImageList = this.imageList1;
            this.olvListTree.TabIndex = 9;
            this.olvListTree.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.olvListTree.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.olvListTree.UseAlternatingBackColors = true;
            this.olvListTree.UseCompatibleStateImageBehavior = false;
            this.olvListTree.UseHotItem = true;
            this.olvListTree.UseSubItemCheckBoxes = true;
            this.olvListTree.View = System.Windows.Forms.View.Details;
            this.olvListTree.VirtualMode = true;
            this.olvListTree.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvListTree_CellClick);
            this.olvListTree.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvListTree_CellOver);
            this.olvListTree.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.olvListTree_SubItemChecking);
            this.olvListTree.SelectedIndexChanged += new System.EventHandler(this.olvListTree_SelectedIndexChanged);
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlExBody
            // 
            this.pnlExBody.AutoScroll = true;
            this.pnlExBody.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExBody.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExBody.Controls.Add(this.olvListTree);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(38, 71);
            this.pnlExBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(534, 476);
            this.pnlExBody.TabIndex = 10;
            // 
            // pnlExSplit2
            // 
            this.pnlExSplit2.BackColor = System.Drawing.Color.Gray;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExSplit2.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExSplit2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExSplit2.Location = new System.Drawing.Point(1, 547);
            this.pnlExSplit2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExSplit2.Name = "pnlExSplit2";
            this.pnlExSplit2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlExSplit2.Size = new System.Drawing.Size(571, 1);
            this.pnlExSplit2.TabIndex = 15;
            this.pnlExSplit2.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Gray;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 70);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(898, 1);
            this.panelEx1.TabIndex = 17;
            this.panelEx1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlDataList
            // 
            this.pnlDataList.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowRightLine = false;
            this.pnlDataList.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlDataList.Controls.Add(this.olvDataList);
            this.pnlDataList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataList.Location = new System.Drawing.Point(0, 92);
            this.pnlDataList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlDataList.Name = "pnlDataList";
            this.pnlDataList.Size = new System.Drawing.Size(409, 237);
            this.pnlDataList.TabIndex = 15;
            // 
            // olvDataList
            // 
            this.olvDataList.AllowSelectNullItem = false;
            this.olvDataList.AlternateRowBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.olvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvDataList.CellEditUseWholeCell = false;
            this.olvDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvDataList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvDataList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvDataList.FullRowSelect = true;
            this.olvDataList.GridLineStyle.HasBottomLine = false;
            this.olvDataList.GridLineStyle.HasLeftLine = false;
            this.olvDataList.GridLineStyle.HasRightLine = false;
            this.olvDataList.GridLineStyle.HasTopLine = false;
            this.olvDataList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvDataList.HotItemStyle = this.hotItemStyle1;
            this.olvDataList.Location = new System.Drawing.Point(0, 0);
            this.olvDataList.Name = "olvDataList";
            this.olvDataList.RowHeight = 30;
            this.olvDataList.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvDataList.SelectedForeColor = System.Drawing.Color.Black;
            this.olvDataList.ShowGroups = false;
            this.olvDataList.ShowHeaderInAllViews = false;
            this.olvDataList.ShowImagesOnSubItems = true;
            this.olvDataList.Size = new System.Drawing.Size(409, 237);
            this.olvDataList.TabIndex = 1;
            this.olvDataList.UseAlternatingBackColors = true;
            this.olvDataList.UseCompatibleStateImageBehavior = false;
            this.olvDataList.UseHotItem = true;
            this.olvDataList.UseSubItemCheckBoxes = true;
            this.olvDataList.View = System.Windows.Forms.View.Details;
            this.olvDataList.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.OlvDataList_SubItemChecking);
            // 
            // pnlTableBookmarkList
            // 
            this.pnlTableBookmarkList.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlTableBookmarkList.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTableBookmarkList.Controls.Add(this.olvTableBookmarkList);
            this.pnlTableBookmarkList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTableBookmarkList.Location = new System.Drawing.Point(0, 25);
            this.pnlTableBookmarkList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlTableBookmarkList.Name = "pnlTableBookmarkList";
            this.pnlTableBookmarkList.Size = new System.Drawing.Size(409, 43);
            this.pnlTableBookmarkList.TabIndex = 14;
            // 
            // olvTableBookmarkList
            // 
            this.olvTableBookmarkList.AllowSelectNullItem = false;
            this.olvTableBookmarkList.AlternateRowBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.olvTableBookmarkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvTableBookmarkList.CellEditUseWholeCell = false;
            this.olvTableBookmarkList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvTableBookmarkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTableBookmarkList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTableBookmarkList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvTableBookmarkList.FullRowSelect = true;
            this.olvTableBookmarkList.GridLineStyle.HasBottomLine = false;
            this.olvTableBookmarkList.GridLineStyle.HasLeftLine = false;
            this.olvTableBookmarkList.GridLineStyle.HasRightLine = false;
            this.olvTableBookmarkList.GridLineStyle.HasTopLine = false;
            this.olvTableBookmarkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvTableBookmarkList.HotItemStyle = this.hotItemStyle1;
            this.olvTableBookmarkList.Location = new System.Drawing.Point(0, 0);
            this.olvTableBookmarkList.Name = "olvTableBookmarkList";
            this.olvTableBookmarkList.RowHeight = 30;
            this.olvTableBookmarkList.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvTableBookmarkList.SelectedForeColor = System.Drawing.Color.Black;
            this.olvTableBookmarkList.ShowGroups = false;
            this.olvTableBookmarkList.ShowHeaderInAllViews = false;
            this.olvTableBookmarkList.ShowImagesOnSubItems = true;
            this.olvTableBookmarkList.Size = new System.Drawing.Size(409, 43);
            this.olvTableBookmarkList.TabIndex = 0;
            this.olvTableBookmarkList.UseAlternatingBackColors = true;
            this.olvTableBookmarkList.UseCompatibleStateImageBehavior = false;
            this.olvTableBookmarkList.UseHotItem = true;
            this.olvTableBookmarkList.UseSubItemCheckBoxes = true;
            this.olvTableBookmarkList.View = System.Windows.Forms.View.Details;
            this.olvTableBookmarkList.SubItemChecking += new System.EventHandler<ObjectListViewEx.SubItemCheckingEventArgs>(this.OlvTableBookmarkList_SubItemChecking);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(246, 247, 251);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx2.Controls.Add(this.btnCancel);
            this.panelEx2.Controls.Add(this.btnOK);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(1, 548);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(898, 50);
            this.panelEx2.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(60, 138, 226);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(455, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(60, 138, 226);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(368, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(223, 230, 236);
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Controls.Add(this.pnlLeft);
            this.panelEx3.Controls.Add(this.pnlLeftNull);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(572, 71);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panelEx3.Size = new System.Drawing.Size(327, 477);
            this.panelEx3.TabIndex = 6;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlLeft.Controls.Add(this.panelEx6);
            this.pnlLeft.Controls.Add(this.panelEx5);
            this.pnlLeft.Location = new System.Drawing.Point(1, 255);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlLeft.Size = new System.Drawing.Size(426, 401);
            this.pnlLeft.TabIndex = 11;
            this.pnlLeft.Visible = false;
            // 
            // panelEx6
            // 
            this.panelEx6.AutoScroll = true;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx6.Controls.Add(this.pnlDataList);
            this.panelEx6.Controls.Add(this.panelEx8);
            this.panelEx6.Controls.Add(this.pnlTableBookmarkList);
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(0, 101);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(426, 298);
            this.panelEx6.TabIndex = 8;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.FromArgb(246, 247, 251);
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx8.Controls.Add(this.lblDataListCount);
            this.panelEx8.Controls.Add(this.panel1);
            this.panelEx8.Controls.Add(this.label2);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx8.Location = new System.Drawing.Point(0, 68);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx8.Size = new System.Drawing.Size(409, 24);
            this.panelEx8.TabIndex = 15;
            // 
            // lblDataListCount
            // 
            this.lblDataListCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataListCount.AutoSize = true;
            this.lblDataListCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDataListCount.ForeColor = System.Drawing.Color.Gray;
            this.lblDataListCount.Location = new System.Drawing.Point(67, 4);
            this.lblDataListCount.Name = "lblDataListCount";
            this.lblDataListCount.Size = new System.Drawing.Size(63, 17);
            this.lblDataListCount.TabIndex = 5;
            this.lblDataListCount.Text = "（共0项）";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.panel1.Location = new System.Drawing.Point(3, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(65, 2);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(11, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据项";
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(246, 247, 251);
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx7.Controls.Add(this.label4);
            this.panelEx7.Controls.Add(this.lblTableBookmarkCount);
            this.panelEx7.Controls.Add(this.panel3);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx7.Size = new System.Drawing.Size(409, 25);
            this.panelEx7.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Location = new System.Drawing.Point(11, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "表格列表";
            // 
            // lblTableBookmarkCount
            // 
            this.lblTableBookmarkCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTableBookmarkCount.AutoSize = true;
            this.lblTableBookmarkCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTableBookmarkCount.ForeColor = System.Drawing.Color.Gray;
            this.lblTableBookmarkCount.Location = new System.Drawing.Point(67, 4);
            this.lblTableBookmarkCount.Name = "lblTableBookmarkCount";
            this.lblTableBookmarkCount.Size = new System.Drawing.Size(63, 17);
            this.lblTableBookmarkCount.TabIndex = 5;
            this.lblTableBookmarkCount.Text = "（共0项）";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.panel3.Location = new System.Drawing.Point(3, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(65, 2);
            this.panel3.TabIndex = 4;
            this.panel3.Visible = false;
            // 
            // panelEx5
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx5.Controls.Add(this.rbtnNoRelation);
            this.panelEx5.Controls.Add(this.rbtnStruct);
            this.panelEx5.Controls.Add(this.rbtnFile);
            this.panelEx5.Controls.Add(this.label6);
            this.panelEx5.Controls.Add(this.label5);
            this.panelEx5.Controls.Add(this.label1);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(426, 101);
            this.panelEx5.TabIndex = 7;
            // 
            // rbtnNoRelation
            // 
            this.rbtnNoRelation.AutoSize = true;
            this.rbtnNoRelation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtnNoRelation.Location = new System.Drawing.Point(15, 9);
            this.rbtnNoRelation.Name = "rbtnNoRelation";
            this.rbtnNoRelation.Size = new System.Drawing.Size(62, 21);
            this.rbtnNoRelation.TabIndex = 2;
            this.rbtnNoRelation.TabStop = true;
            this.rbtnNoRelation.Text = "不关联";
            this.rbtnNoRelation.UseVisualStyleBackColor = true;
            this.rbtnNoRelation.CheckedChanged += new System.EventHandler(this.RbtnNoRelation_CheckedChanged);
            // 
            // rbtnStruct
            // 
            this.rbtnStruct.AutoSize = true;
            this.rbtnStruct.Enabled = false;
            this.rbtnStruct.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtnStruct.Location = new System.Drawing.Point(15, 67);
            this.rbtnStruct.Name = "rbtnStruct";
            this.rbtnStruct.Size = new System.Drawing.Size(110, 21);
            this.rbtnStruct.TabIndex = 0;
            this.rbtnStruct.TabStop = true;
            this.rbtnStruct.Text = "关联结构化数据";
            this.rbtnStruct.UseVisualStyleBackColor = true;
            this.rbtnStruct.CheckedChanged += new System.EventHandler(this.RbtnStruct_CheckedChanged);
            // 
            // rbtnFile
            // 
            this.rbtnFile.AutoSize = true;
            this.rbtnFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbtnFile.Location = new System.Drawing.Point(15, 38);
            this.rbtnFile.Name = "rbtnFile";
            this.rbtnFile.Size = new System.Drawing.Size(74, 21);
            this.rbtnFile.TabIndex = 0;
            this.rbtnFile.TabStop = true;
            this.rbtnFile.Text = "关联文件";
            this.rbtnFile.UseVisualStyleBackColor = true;
            this.rbtnFile.CheckedChanged += new System.EventHandler(this.RbtnFile_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(131, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(188, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = "（将下列中选中的项作为评审点）";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(89, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 17);
            this.label5.TabIndex = 3;
            this.label5.Text = "（将整个文件作为评审点）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(75, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "（不关联此项）";
            // 
            // pnlLeftNull
            // 
            this.pnlLeftNull.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlLeftNull.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlLeftNull.Controls.Add(this.lblTips);
            this.pnlLeftNull.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftNull.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLeftNull.Name = "pnlLeftNull";
            this.pnlLeftNull.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnlLeftNull.Size = new System.Drawing.Size(410, 196);
            this.pnlLeftNull.TabIndex = 10;
            this.pnlLeftNull.Visible = false;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.Gray;
            this.lblTips.Location = new System.Drawing.Point(25, 88);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(360, 20);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "当前节点无可关联项";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.FromArgb(246, 247, 251);
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx9.Controls.Add(this.lblNavTechnology2);
            this.panelEx9.Controls.Add(this.panel2);
            this.panelEx9.Controls.Add(this.lblNavBuss2);
            this.panelEx9.Controls.Add(this.panel4);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(1, 71);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx9.Size = new System.Drawing.Size(37, 476);
            this.panelEx9.TabIndex = 10;
            this.panelEx9.Visible = false;
            // 
            // lblNavTechnology2
            // 
            this.lblNavTechnology2.BackColor = System.Drawing.Color.FromArgb(214, 230, 253);
            this.lblNavTechnology2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNavTechnology2.Location = new System.Drawing.Point(0, 81);
            this.lblNavTechnology2.Name = "lblNavTechnology2";
            this.lblNavTechnology2.Size = new System.Drawing.Size(37, 76);
            this.lblNavTechnology2.TabIndex = 0;
            this.lblNavTechnology2.Text = "技\r\n术\r\n标";
            this.lblNavTechnology2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNavTechnology2.Click += new System.EventHandler(this.LblNavTechnology2_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(37, 5);
            this.panel2.TabIndex = 1;
            // 
            // lblNavBuss2
            // 
            this.lblNavBuss2.BackColor = System.Drawing.Color.FromArgb(214, 230, 253);
            this.lblNavBuss2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNavBuss2.Location = new System.Drawing.Point(0, 0);
            this.lblNavBuss2.Name = "lblNavBuss2";
            this.lblNavBuss2.Size = new System.Drawing.Size(37, 76);
            this.lblNavBuss2.TabIndex = 0;
            this.lblNavBuss2.Text = "商\r\n务\r\n标";
            this.lblNavBuss2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNavBuss2.Click += new System.EventHandler(this.LblNavBuss2_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(37, 0);
            this.panel4.TabIndex = 2;
            // 
            // FrmEvaluationPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlExBody);
            this.Controls.Add(this.panelEx9);
            this.Controls.Add(this.pnlExSplit2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.GridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmEvaluationPoint";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择评审点";
            this.Load += new System.EventHandler(this.FrmTenderStruct_Load);
            this.GridMain.ResumeLayout(false);
            this.GridMain.PerformLayout();
            this.panelRound1.ResumeLayout(false);
            this.panelRound1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvListTree)).EndInit();
            this.pnlExBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.pnlDataList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvDataList)).EndInit();
            this.pnlTableBookmarkList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTableBookmarkList)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.pnlLeftNull.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

/*
 * Shows a tree of chapter items from the chapter XML file under the edit path and lets the user
 * check, reorder, add, modify and delete them. The Load handler and RefreshData both go through
 * OpenTenderStruct, which deserializes the file, filters and adapts the list, binds it to the tree
 * and disables chapter type "03" entries. The button handlers copy the tree's top-level objects
 * into a working list, change it directly or through NavigationTreeMove or FrmDataItemOperator,
 * rebind it and set Consts.IsTenderStructChanged. Unchecking a node clears flags in its subtree;
 * if factors in _allFactors refer to that subtree, the user is asked before those references are
 * removed and _evaluationFactors is saved to EvaluationFactors.xml.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using Comm.Controls.VCL;
using Comm.Controls;
using Comm.Controls.Office;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.ProjectService;
using Aspose.Words;
using Comm;
using Html2Pdf;
using ObjectListViewEx;
using WELRITEC.TenderStructure.BussinessLogic;
using WELRITEC.TenderStructure.BussinessLogic.FileHelper;
using System.ComponentModel.Design;
using WELRITEC.ShowDoc;
using WELRITEC.BaseModel.EvaluationFactors;

#endregion

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 价格编制投标文档框架界面
    /// </summary>
    public class FrmHelpDoc : Form
    {
        /// <summary>
        /// 帮助文件的路径
        /// </summary>
        string _tenderStructFileName;
        /// <summary>
        /// 帮助文件菜单结构
        /// </summary>
        private List<ChapterItem> _tenderStructDetailsList;

        /// <summary>
        /// 标书文件ID
        /// </summary>
        private string FileId;
        /// <summary>
        /// Holds the item last chosen for editing; lblModify_Click sets it from the tree selection
        /// before it opens the edit dialog.
        /// </summary>
        public ChapterItem selectedChapterItem { get; set; }
        /// <summary>
        /// Passed unchanged as the index argument when lblAdd_Click opens the add dialog; nothing
        /// in this form changes it from -1.
        /// </summary>
        int _maxIndex = -1;
        /// <summary>
        /// 投标结构
        /// </summary>
        public PanelEx GridMain;
        public TreeListView olvTenderStructListTree;
        public ImageList imageList1;
        public Label lblDelete;
        public Label lblAdd;
        public Label lblDown;
        public Label lblUp;
        public PanelEx pnlExBody;
        public Label lblModify;
        public BindingSource bindingSource1;
        public OpenFileDialog openFileDialog1;
        public HeaderFormatStyle headerFormatStyle;
        public DescribedTaskRenderer describedTaskRenderer;
        public DescribedTaskRenderer describedTaskRenderer1;
        private HotItemStyle hotItemStyle1;
        private BaseRenderer baseRenderer1;
        public bool tenderStructureDetailUnfold = true;
        public bool tableDetailsUnfold = true;

        /// <summary>
        /// Signature for subscribers of UpdateMaterialChapterIDHandle: a template type code and a
        /// material id, both as strings.
        /// </summary>
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);

        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        /// <summary>
        /// 编制屏障评审办法
        /// </summary>
        private PrjEvalFactors _evaluationFactors = new PrjEvalFactors();
        /// <summary>
        /// 编制屏障所有评审办法
        /// </summary>
        private List<Factor> _allFactors = new List<Factor>();
        /// <summary>
        /// InitializeComponent must run first, because InitItemListTreeControl reads hotItemStyle1,
        /// headerFormatStyle and olvTenderStructListTree, which are only created there; reversing
        /// the two calls would throw a null reference.
        /// </summary>
        public FrmHelpDoc()
        {
            InitializeComponent();

            InitItemListTreeControl();
        }


        private void FrmTenderStruct_Load(object sender, EventArgs e)
        {
            try
            {
                // The path is joined by plain string concatenation rather than Path.Combine, so
                // the separators must already be part of the constants. Any failure is only
                // logged, which leaves the tree empty.
                var tenderStructFileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER +
                                           Consts.TenderStruct_XmlFileName;
                OpenTenderStruct(tenderStructFileName);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message);
            }
        }

        #region 投标结构目录设置
        /// <summary>
        /// 初始化投标结构目录
        /// </summary>
        private void InitItemListTreeControl()
        {
            // Runs after InitializeComponent, so this skin colour replaces the grey hot-row colour
            // the designer code assigned.
            hotItemStyle1.BackColor = Colors.SKIN_SELECTION_BG;

            SetOlvStyle(olvTenderStructListTree);
            //列设置
            OLVColumn _descriptionColumn = new OLVColumn();
            // The variable is reassigned to the column built by SetOlvColumn, and that column is
            // the one added. It shows the Title aspect, fills free space and never narrows below
            // 400 pixels.
            olvTenderStructListTree.Columns.Add(_descriptionColumn = SetOlvColumn("常见问题及解决方案",
                "Title", true, 400, HorizontalAlignment.Center, headerFormatStyle));
            OLVColumn _OperateColumn = new OLVColumn();
            olvTenderStructListTree.Columns.Add(_OperateColumn = SetOlvColumn("操作", "", false,
                120, HorizontalAlignment.Center, headerFormatStyle));
            // CellOver matches on this name to show a hand cursor, so renaming the column changes
            // that behaviour.
            _OperateColumn.Name = "OperateColumn";
            _OperateColumn.IsEditable = false;
            var render1 = new FlagRendererEx();
            // The renderer only registers an image for the preview value. The aspect getter below
            // returns other values, so the renderer must handle values it has no image for.
            render1.Add(OperTypes.预览, BiddingFileMaker.Properties.Resources.prjInfoBlue, "查看");
            _OperateColumn.Renderer = render1;


            // Leaf rows, those with an empty SubItemList, get the unavailable value and parent
            // rows get the empty value. The row object is cast without a null check, so every row
            // must be a ChapterItem with a non-null SubItemList.
            _OperateColumn.AspectGetter = delegate (object x)
            {
                ChapterItem chapter = x as ChapterItem;

                if (chapter.SubItemList.Count == 0)
                {
                    return OperTypes.不可用;
                }
                else
                {
                    return OperTypes.空;
                }
            };

            //设置子级划分
            olvTenderStructListTree.CanExpandGetter = delegate (object x)
            {
                // A node expands only when it has children and its Level is not "2". A level "2"
                // node with children therefore shows no expander, and its children stay hidden.
                bool expandAble = false;
                var resource = x as ChapterItem;
                if (resource != null)
                {
                    if (resource.SubItemList != null && resource.SubItemList.Count > 0 && resource.Level != "2")
                    {
                        expandAble = true;
                    }
                }
                return expandAble;
            };

            olvTenderStructListTree.ChildrenGetter = delegate (object x)
            {
                // Returns null instead of an empty list for a node without children;
                // CanExpandGetter stops such nodes from being expanded.
                List<ChapterItem> resourceChildren = null;

                var resource = x as ChapterItem;
                if (resource != null)
                {
                    if (resource.SubItemList != null && resource.SubItemList.Count > 0)
                        resourceChildren = resource.SubItemList;
                }
                return resourceChildren;
            };

            // Together with UseSubItemCheckBoxes, this places a check box in the title column, and
            // clicking it raises SubItemChecking.
            _descriptionColumn.CheckBoxes = true;
        }

        public OLVColumn olvFile { get; set; }

        /// <summary>
        /// Builds a column without adding it; callers add it. Width is used as both the starting
        /// and the minimum width, and the header font is fixed at 14 pixels with centred header
        /// text, whatever textAlignType is.
        /// </summary>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width,
            HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            OLVColumn column = new OLVColumn();
            column.Name = name;
            column.Text = title;
            column.AspectName = aspectName;
            column.FillsFreeSpace = isFillFreeSpace;
            column.Width = width;
            column.MinimumWidth = width;
            column.TextAlign = textAlignType;

            column.HeaderFormatStyle = headerFormatStyle;
            column.HeaderTextAlign = HorizontalAlignment.Center;
            column.HeaderFont = new System.Drawing.Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);

            return column;
        }

        /// <summary>
        /// 设置列表样式
        /// </summary>
        /// <param name="olv">列表对象</param>
        public void SetOlvStyle(ObjectListView olv)
        {
            // The passed list receives the theme setting and the shared manager style with row
            // height 30. The key behaviours below and the sub-item checkbox settings always go to
            // olvTenderStructListTree, whichever list is passed.
            olv.HeaderUsesThemes = false;

            FrmMainControl.Manager.SetOlvStyle(olv, 30, 30);
            // Return moves editing to the next row and ends editing on the last row. Up and Down
            // move between rows and wrap at the edges to the adjacent row.
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Return,
                CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.EndEdit);
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Up, CellEditCharacterBehaviour.ChangeRowUp,
                CellEditAtEdgeBehaviour.ChangeRow);
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Down,
                CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.ChangeRow);

            //获取或设置一个值，此值指示在数据行开头显示选中标记
            olvTenderStructListTree.UseSubItemCheckBoxes = true;
            olvTenderStructListTree.TreeColumnRenderer.IsShowLines = false;
        }

        /// <summary>
        /// 打开投标文档结构
        /// </summary>
        /// <param name="fileName"></param>
        public void OpenTenderStruct(string fileName)
        {
            try
            {
                // The changed flag is raised as soon as a load is attempted, before
                // deserialization succeeds.
                Consts.IsTenderStructChanged = true;
                var chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileName, ChapterList.XMlListRootName);

                #region
                // This local shadows the _tenderStructDetailsList field, so the field is not
                // updated by loading.
                List<ChapterItem> _tenderStructDetailsList = new List<ChapterItem>();

                // In prequalification mode, top-level chapters whose type equals
                // (3).ToString("00"), which is "03", are dropped before adaptation. Otherwise the
                // full list is used.
                if (Consts.IsPrequalification)
                {
                    _tenderStructDetailsList = chapterList.ChapterItems.FindAll(x => x.ChapterType != (3).ToString("00"));
                }
                else
                {
                    _tenderStructDetailsList = chapterList.ChapterItems;
                }

                // The adapter's result replaces the deserialized list, and that result is what
                // gets bound and scanned below.
                chapterList.ChapterItems = FrmMainControl.Manager.TenderStructItemListAdapater(_tenderStructDetailsList);
                #endregion

                olvTenderStructListTree.ClearObjects();
                olvTenderStructListTree.SetObjects(chapterList.ChapterItems);

                //投标文件是否设置为不可用
                foreach (var item in chapterList.ChapterItems)
                {
                    // Type "03" chapters stay visible but disabled, as do their direct children
                    // with RelChapterType "BidPrice". Deeper descendants and other children are
                    // left enabled.
                    if (item.ChapterType == (3).ToString("00"))
                    {
                        olvTenderStructListTree.DisableObject(item);
                        if (item.SubItemList != null && item.SubItemList.Count != 0)
                        {
                            foreach (var child in item.SubItemList)
                            {
                                if (child.RelChapterType == "BidPrice")
                                {
                                    olvTenderStructListTree.DisableObject(child);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or malformed file, is logged and reported in a
                // message box. Whatever the tree showed before stays in place when the error
                // happens before ClearObjects.
                LogHelper.WriteLog("异常：", ex);
                FrmMessage.Show("文件存在异常，打开失败");
            }
        }

        /// <summary>
        /// 文件合并
        /// </summary>
        /// <param name="chapterItem"></param>
        /// <param name="tempBiddingDocFileFullPath"></param>
        private void MergeSubItemFile(ChapterItem chapterItem, string tempBiddingDocFileFullPath)
        {
            // Every call catches its own exceptions. A failing leaf is logged and the loop in its
            // parent goes on with the next sibling.
            try
            {
                if (chapterItem.SubItemList != null && chapterItem.SubItemList.Count > 0)
                {
                    foreach (ChapterItem item in chapterItem.SubItemList)
                    {
                        MergeSubItemFile(item, tempBiddingDocFileFullPath);
                    }
                }
                else
                {
                    // Leaves without a file path are skipped. Parent nodes are never merged
                    // themselves, only their leaf descendants.
                    if (string.IsNullOrEmpty(chapterItem.FilePath))
                    {
                        return;
                    }
                    var subitemFile = Path.Combine(Consts.EditPath, chapterItem.FilePath);
                    // The extension check is an exact, case-sensitive comparison, so "a.doc" is
                    // merged while "A.DOC" or "a.rtf" is skipped.
                    if (File.Exists(subitemFile) && (string.Equals(Path.GetExtension(subitemFile), ".doc") || string.Equals(Path.GetExtension(subitemFile), ".docx")))
                    {
                        string mergeTempFile = string.Empty;

                        // Each qualifying leaf is merged into the same target path in tree order.
                        // The file name returned through mergeTempFile is not used afterwards.
                        AsposeWordEx.MergeWordFile(subitemFile, tempBiddingDocFileFullPath, ref mergeTempFile);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 刷新投标文档结构
        /// </summary>
        public void RefreshData()
        {
            // The path is stored in _tenderStructFileName, and the tree is reloaded only if the
            // file exists; otherwise the current contents stay.
            _tenderStructFileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
            if (File.Exists(_tenderStructFileName))
            {
                OpenTenderStruct(_tenderStructFileName);
            }
        }
        #endregion


        /// <summary>
        /// 列表Checkbox选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListTree_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            // Events without a column are ignored. The model flag IsNeedResponseCheck, not the
            // cell state, decides whether this click unchecks or checks.
            if (e.Column != null)
            {
                //当树节点进行操作的时候，修改投标文档结构是否修改的状态
                Consts.IsTenderStructChanged = true;
                ChapterItem chapterItem = (ChapterItem)e.RowObject;

                if (chapterItem.IsNeedResponseCheck)
                {
                    // Collects the clicked node and all its descendants in pre-order, so
                    // evaluation references anywhere in the subtree are found.
                    List<ChapterItem> _allChapterList = new List<ChapterItem>();
                    GetAllChapterItem(chapterItem, _allChapterList);

                    //判断是否存在已设置评审标准得节点
                    if (_allChapterList.Exists(x => IsSetEvalPoint(x, _allFactors)))
                    {
                        // The prompt's result is compared with DialogResult.OK. Any other answer
                        // restores the check through e.NewValue and returns before any flag
                        // changes.
                        if (FrmMessage.Show("", FrmMessageType.YesOrNo) == DialogResult.OK)
                        {
                            foreach (var _chapterItem in _allChapterList)
                            {
                                if (IsSetEvalPoint(_chapterItem, _allFactors))
                                {
                                    // Passing false defers saving, so the XML file is written once
                                    // after all matching nodes are processed rather than once per
                                    // node.
                                    DeleteEvalPoint(_chapterItem, _allFactors, false);

                                }
                            }
                            //重新保存评审办法到xml文件
                            var tenderStructFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                            XmlSerializerHelper.SerializerToFile(_evaluationFactors, tenderStructFileName);

                        }
                        else
                        {
                            e.NewValue = CheckState.Checked;
                            return;
                        }

                    }

                    // Unchecking clears the flag on the node, its children and its grandchildren.
                    // Nodes three or more levels below keep their flags.
                    chapterItem.IsNeedResponseCheck = false;

                    //树节点操作
                    olvTenderStructListTree.UncheckSubItem(chapterItem, e.Column);
                    //子级取消选中
                    if (chapterItem.SubItemList.Count > 0)
                    {
                        foreach (ChapterItem item in chapterItem.SubItemList)
                        {
                            item.IsNeedResponseCheck = false;
                            //树节点操作
                            olvTenderStructListTree.ToggleCheckObject(item);

                            if (item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem bpitem in item.SubItemList)
                                {
                                    bpitem.IsNeedResponseCheck = false;
                                    //树节点操作
                                    olvTenderStructListTree.ToggleCheckObject(bpitem);
                                }
                            }
                        }
                    }

                    //父级的选中状态
                    if (chapterItem.ParentNode != null && chapterItem.ParentNode.SubItemList != null && chapterItem.ParentNode.SubItemList.Count > 0)
                    {
                        // The parent stays flagged if any sibling, including this node, is still
                        // flagged. The node was cleared above, so with siblings A (flagged) and B
                        // (not), unchecking A leaves the parent unflagged. Only the direct parent
                        // is recomputed, not higher ancestors.
                        bool IsNeedParentNode = false;
                        foreach (var item in chapterItem.ParentNode.SubItemList)
                        {
                            if (item.IsNeedResponseCheck)
                            {
                                IsNeedParentNode = true;
                                break;
                            }
                        }
                        chapterItem.ParentNode.IsNeedResponseCheck = IsNeedParentNode;
                        //树节点操作
                        olvTenderStructListTree.ToggleCheckObject(chapterItem.ParentNode);
                    }
                }
                else
                {
                    // Checking flags the node, its direct parent unconditionally, its children and
                    // its grandchildren. The parent's other children are not touched.
                    chapterItem.IsNeedResponseCheck = true;

                    //树节点操作
                    if (chapterItem.ParentNode != null)
                    {
                        chapterItem.ParentNode.IsNeedResponseCheck = true;
                        olvTenderStructListTree.ToggleCheckObject(chapterItem.ParentNode); 
                    }

                    olvTenderStructListTree.CheckSubItem(chapterItem, e.Column);
                    if (chapterItem.SubItemList.Count > 0)
                    {
                        foreach (ChapterItem item in chapterItem.SubItemList)
                        {
                            item.IsNeedResponseCheck = true;
                            //树节点操作
                            olvTenderStructListTree.ToggleCheckObject(item);


                            if (item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem bpitem in item.SubItemList)
                                {
                                    bpitem.IsNeedResponseCheck = true;
                                    //树节点操作
                                    olvTenderStructListTree.ToggleCheckObject(bpitem);
                                }
                            }
                        }
                    }
                }
                // The final Refresh redraws the tree after all flags and checks changed above.
                olvTenderStructListTree.Refresh();
            }
        }



        private void olvListTree_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Leaf rows pass the three guards and are cast to ChapterItem; clicks on rows with
        /// children return early, and exceptions, such as a row that is not a ChapterItem, are
        /// logged.
        /// </summary>
        private void olvListTree_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null) return;
                if (e.Item.RowObject == null) return;
                if (((ChapterItem)e.Item.RowObject).SubItemList.Count > 0) return;
                var chapterItem = (ChapterItem)e.Item.RowObject;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 改变附件上传列样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListTree_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Model != null)
            {
                // The hand cursor appears only over a column named "fileName" or "OperateColumn";
                // everywhere else, and outside any row, the cursor is set back to the arrow.
                if (e.Column.Name == "fileName")
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else if (e.Column.Name == "OperateColumn")
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Arrow;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Arrow;
            }
        }


        private void lblModify_Click(object sender, EventArgs e)
        {
            if (olvTenderStructListTree.SelectedItem == null)
            {
                FrmMessage.Show("请选择需要修改的项");
                return;
            }
            selectedChapterItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
            // Leaf items can always be edited. Items with children can be edited only when
            // RelChapterType is "AttachmentTable" or "EnterpriseQualification"; all others are
            // refused with a message.
            if (selectedChapterItem.SubItemList.Count > 0)
            {
                if (selectedChapterItem.RelChapterType == "AttachmentTable" || selectedChapterItem.RelChapterType == "EnterpriseQualification")
                {
                    if (selectedChapterItem == null)
                    {
                        return;
                    }
                }
                else
                {
                    FrmMessage.Show("该项不允许修改");
                    return;
                }
            }

            // Only the tree's top-level objects are copied. The dialog works on this list, and the
            // tree is rebound to it only when the dialog returns Yes.
            List<ChapterItem> _chapterList = new List<ChapterItem>();

            foreach (var item in olvTenderStructListTree.Objects)
            {
                _chapterList.Add(item as ChapterItem);
            }

            FrmDataItemOperator frmData = new FrmDataItemOperator(selectedChapterItem, _chapterList);
            var dialogResult = frmData.ShowDialog();
            if (dialogResult == DialogResult.Yes)
            {
                //当树节点进行操作的时候，修改投标文档结构是否修改的状态
                Consts.IsTenderStructChanged = true;

                olvTenderStructListTree.SetObjects(_chapterList);

                // After rebinding, every node is expanded so the edited item stays visible.
                olvTenderStructListTree.ExpandAll();
            }

        }


        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvTenderStructListTree.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> _chapterList = new List<ChapterItem>();
                foreach (var item in olvTenderStructListTree.Objects)
                {
                    _chapterList.Add(item as ChapterItem);
                }
                //当前选中的节点
                var selectedFirst = (ChapterItem)olvTenderStructListTree.SelectedObject;
                // For a child the parent's id becomes the lookup key and the move happens inside
                // the parent's SubItemList; for a top-level item its own id is the key.
                string rootId = string.Empty;
                bool isLeafNode = false;  //是否为子节点(可以操作)
                if (!string.IsNullOrEmpty(selectedFirst.ParentId))
                {
                    rootId = selectedFirst.ParentId;
                    isLeafNode = true;
                }
                else
                {
                    rootId = selectedFirst.id;
                }

                #region 改变节点
                // NavigationTreeMove swaps clones into the list, so the original objects leave it.
                // The clone keeps the id used below to find the moved item again.
                var selectItem = (ChapterItem)selectedFirst.Clone();//保存当前节点，最后为查找父节点下的选中节点

                #region 1 调整数据
                NavigationTreeMove(selectedFirst, _chapterList, isLeafNode, rootId, true);

                #endregion

                #region 2.1 按照返回数据重新赋值 投标结构列表

                olvTenderStructListTree.SetObjects(_chapterList);

                #endregion


                // The root is found again by id, because after the move the list holds new
                // objects. For a child, the moved item is then found by id among the root's
                // children and selected. A grandchild's ParentId does not match a top-level id, so
                // nothing moves and rootByIdData is null.
                var rootByIdData = _chapterList.Find(item =>
                {
                    if (item.id == rootId)
                        return true;
                    return false;
                });
                ChapterItem chapterItem = rootByIdData;

                if (isLeafNode)
                {
                    chapterItem = rootByIdData.SubItemList.Find(item =>
                    {
                        if (item.id == selectItem.id)
                            return true;
                        return false;
                    });
                }

                olvTenderStructListTree.SelectObject(chapterItem);
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"异常: {ex.Message}");
            }
        }

        /// <summary>
        /// Mirrors lblUp_Click but moves the item one place down. Here the list is rebound after
        /// the lookup instead of before it.
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvTenderStructListTree.SelectedIndex == -1)
                {
                    return;
                }

                var selectedFirst = (ChapterItem)olvTenderStructListTree.SelectedObject;

                string rootId = string.Empty;
                bool isLeafNode = false;  //是否为子节点(可以操作)

                if (!string.IsNullOrEmpty(selectedFirst.ParentId))
                {
                    rootId = selectedFirst.ParentId;
                    isLeafNode = true;
                }
                else
                {
                    rootId = selectedFirst.id;
                }

                #region 获取指定的集合
                List<ChapterItem> _chapterList = new List<ChapterItem>();
                foreach (var item in olvTenderStructListTree.Objects)
                {
                    _chapterList.Add(item as ChapterItem);
                }
                #endregion

                #region 改变节点
                var selectItem = (ChapterItem)selectedFirst.Clone();//保存当前节点，最后为查找父节点下的选中节点

                #region 1 调整数据
                NavigationTreeMove(selectedFirst, _chapterList, isLeafNode, rootId, false);
                #endregion

                var rootByIdData = _chapterList.Find(item =>
                {
                    if (item.id == rootId)
                        return true;
                    return false;
                });
                ChapterItem chapterItem = rootByIdData;

                if (isLeafNode)
                {
                    chapterItem = rootByIdData.SubItemList.Find(item =>
                    {
                        if (item.id == selectItem.id)
                            return true;
                        return false;
                    });
                }

                olvTenderStructListTree.SetObjects(_chapterList);
                olvTenderStructListTree.SelectObject(chapterItem);
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"异常: {ex.Message}");
            }
        }

        /// <summary>
        /// Not read by any code in this form.
        /// </summary>
        bool IsSingleFileImportVisisble = true;
        private void lblAdd_Click(object sender, EventArgs e)
        {

            List<ChapterItem> _chapterList = new List<ChapterItem>();
            foreach (var item in olvTenderStructListTree.Objects)
            {
                _chapterList.Add(item as ChapterItem);
            }

            // The add dialog receives _maxIndex, the top-level list and the current selection,
            // which may be null. On Yes only UpdateObjects is called, so the tree is not rebound
            // to the list.
            FrmDataItemOperator frmData = new FrmDataItemOperator(_maxIndex, _chapterList, (ChapterItem)olvTenderStructListTree.SelectedObject);
            var dialogResult = frmData.ShowDialog();
            if (dialogResult == DialogResult.Yes)
            {
                //当树节点进行操作的时候，修改投标文档结构是否修改的状态
                Consts.IsTenderStructChanged = true;

                olvTenderStructListTree.UpdateObjects(_chapterList);
            }
        }

        #region 获取节点信息

        private void lblDelete_Click(object sender, EventArgs e)
        {
            DeleteTenderStructList();
        }

        private void DeleteTenderStructList()
        {
            try
            {
                if (olvTenderStructListTree.SelectedIndex == -1)
                {
                    FrmMessage.Show("请选择需要删除的项目");
                    return;
                }

                var selectedItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
                // Level "1" items and items without a ParentNode are refused, so top-level
                // chapters cannot be deleted here.
                if (selectedItem.Level == "1" || selectedItem.ParentNode == null)
                {
                    FrmMessage.ShowModal($"‘{selectedItem.Title}’根节点不能删除！");
                    return;
                }

                List<ChapterItem> _chapterList = new List<ChapterItem>();
                foreach (var item in olvTenderStructListTree.Objects)
                {
                    _chapterList.Add(item as ChapterItem);
                }
                // The parent is matched by reference among top-level objects only. When the parent
                // is deeper in the tree, selectBox is null and nothing is removed, but the changed
                // flag is still set below.
                var selectBox = _chapterList.Find(item =>
                {
                    if (item == selectedItem.ParentNode)
                        return true;
                    return false;
                });

                string message = "是否删除该投标文档项？";
                // Only an explicit Yes deletes; No and Cancel leave everything unchanged.
                var res = FrmMessage.Show(message, "删除", FrmMessageType.YesOrNoCancel);
                if (res == DialogResult.Yes)
                {
                    //父级选中状态发生变化
                    if (selectBox != null)
                    {
                        // The parent's flag becomes true only when every child is flagged, checked
                        // before removal, so the item being deleted is counted. With children A
                        // (flagged) and B (not), deleting B still leaves the parent unflagged.
                        bool IsNeedParentbox = true;
                        foreach (var item in selectBox.SubItemList)
                        {
                            if (!item.IsNeedResponseCheck)
                            {
                                IsNeedParentbox = false;
                            }
                        }
                        selectBox.IsNeedResponseCheck = IsNeedParentbox;

                        if (!string.IsNullOrEmpty(selectedItem.FilePath))
                        {
                            var tenderFile = Path.Combine(Consts.EditPath, selectedItem.FilePath);
                            // The item's file under the edit path is deleted from disk before the
                            // node is removed from the tree. If deletion throws, the catch below
                            // logs it and the node stays.
                            File.Delete(tenderFile);
                        }

                        //删除子节点
                        selectBox.SubItemList.Remove(selectedItem);
                        olvTenderStructListTree.UpdateObject(selectBox);
                    }

                    //当树节点进行操作的时候，修改投标文档结构是否修改的状态
                    Consts.IsTenderStructChanged = true;

                    olvTenderStructListTree.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion



        /// <summary>
        /// 投标文件导航菜单移动
        /// </summary>
        /// <param name="selectedChapterItem"></param>
        /// <param name="chapterList"></param>
        /// <param name="isLeafNode">是否为子节点</param>
        /// <param name="selectedId">根节点ID</param>
        /// <param name="moveUp"></param>
        public void NavigationTreeMove(ChapterItem selectedChapterItem, List<ChapterItem> chapterList, bool isLeafNode, string selectedId, bool moveUp)
        {
            try
            {

                // Scans for the entry whose id equals selectedId. For a child, it recurses once
                // into that entry's SubItemList with the child's own id and isLeafNode false,
                // which limits moves to top-level items and their direct children.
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
                            // Moving up at the first position, or down at the last, leaves the
                            // list unchanged.
                            if ((moveUp && i == 0))
                            {
                                break;
                            }
                            if (!moveUp && i == chapterList.Count - 1)
                            {
                                break;
                            }
                            // Swaps the entry with its neighbour by storing clones. For [A, B, C],
                            // moving B up gives i = 1 and moveIndex = 0, so the list becomes
                            // [clone of B, clone of A, C].
                            int moveIndex = moveUp ? i - 1 : i + 1;
                            var oldObj = (ChapterItem)chapterList[i].Clone();

                            chapterList[i] = (ChapterItem)chapterList[moveIndex].Clone();
                            chapterList[moveIndex] = (ChapterItem)oldObj.Clone();
                        }
                        // Stops after the first matching id, so duplicate ids further down the
                        // list are never moved.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"异常: {ex.Message}");
            }


        }

        #region 评审办法设置
        /// <summary>
        /// 判断当前章节数据是否存在评审标准
        /// </summary>
        /// <param name="chapterItem">章节菜单</param>
        /// <param name="allFactors">评审办法</param>
        /// <returns></returns>
        private bool IsSetEvalPoint(ChapterItem chapterItem, List<Factor> allFactors)
        {
            // A chapter counts as referenced when any evaluation content of any factor has a
            // RelChapterType or DataCode equal to the chapter's RelChapterType. An empty factor
            // list returns false.
            foreach (var factor in allFactors)
            {
                if (factor.EvaluationContentList != null)
                {
                    foreach (var eval in factor.EvaluationContentList)
                    {
                        if (chapterItem.RelChapterType == eval.RelChapterType || chapterItem.RelChapterType == eval.DataCode)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 删除章节评审标准
        /// </summary>
        /// <param name="chapterItem">章节菜单</param>
        /// <param name="allFactors">评审办法</param>
        /// <param name="isUpdateXmlFile">是否保存XML文件</param>
        /// <returns></returns>
        private void DeleteEvalPoint(ChapterItem chapterItem, List<Factor> allFactors, bool isUpdateXmlFile = true)
        {
            foreach (var factor in allFactors)
            {
                //重构遍历评审关联内容的问题
                if (factor.EvaluationContentList != null)
                {
                    // Walks backwards so RemoveAt does not shift entries that are still to be
                    // checked. After every removal the remaining entries are renumbered from 1, so
                    // orders 1, 2, 3 with the middle entry removed become 1, 2.
                    for (int i = factor.EvaluationContentList.Count - 1; i >= 0; i--)
                    {
                        if (chapterItem.RelChapterType == factor.EvaluationContentList[i].RelChapterType || chapterItem.RelChapterType == factor.EvaluationContentList[i].DataCode)
                        {
                            factor.EvaluationContentList.RemoveAt(i);
                            //重新定义序号
                            for (int j = 0; j < factor.EvaluationContentList.Count; j++)
                            {
                                factor.EvaluationContentList[j].Order = j + 1;
                            }
                        }
                    }
                }
            }

            // Saving is the default. olvListTree_SubItemChecking passes false and writes
            // _evaluationFactors itself after its loop.
            if (isUpdateXmlFile)
            {
                //重新保存评审办法到xml文件
                var tenderStructFileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                XmlSerializerHelper.SerializerToFile(_evaluationFactors, tenderStructFileName);
            }
        }

        /// <summary>
        /// 获取评标方法里所有评审办法
        /// </summary>
        /// <param name="factors">评审因素多样性 </param>
        /// <param name="allFactors">评审办法集合</param>
        void GetAllFactors(List<Factor> factors, List<Factor> allFactors)
        {
            // Adds each level in full before descending, so for [F1 with child C1, F2] the result
            // order is F1, F2, C1.
            if (allFactors == null)
            {
                allFactors = new List<Factor>();
            }
            allFactors.AddRange(factors);
            factors.ForEach(x =>
            {
                if (x.ChildFactorList != null)
                {
                    GetAllFactors(x.ChildFactorList, allFactors);
                }
            });
        }

        /// <summary>
        /// 获取所有章节
        /// </summary>
        /// <param name="chapterItem"></param>
        /// <param name="allChapterItem"></param>
        void GetAllChapterItem(ChapterItem chapterItem, List<ChapterItem> allChapterItem)
        {
            // Depth-first pre-order: the node comes first, then each child's whole subtree in
            // turn. For P with children X (child Y) and Z, the list becomes P, X, Y, Z.
            if (allChapterItem == null)
            {
                allChapterItem = new List<ChapterItem>();
            }
            allChapterItem.Add(chapterItem);
            if (chapterItem.SubItemList != null)
            {
                chapterItem.SubItemList.ForEach(x =>
                {
                    GetAllChapterItem(x, allChapterItem);
                });
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns imageList1 and bindingSource1, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 40-pixel top bar holds the five action labels, and the body panel
        /// fills the rest with the tree, which runs in virtual mode. The cell click, hover,
        /// checking and selection handlers and the Load handler are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.GridMain = new PanelEx();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.olvTenderStructListTree = new TreeListView();
            this.hotItemStyle1 = new HotItemStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlExBody = new PanelEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.describedTaskRenderer = new DescribedTaskRenderer();
            this.describedTaskRenderer1 = new DescribedTaskRenderer();
            this.baseRenderer1 = new BaseRenderer();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.GridMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderStructListTree)).BeginInit();
            this.pnlExBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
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
            this.GridMain.Controls.Add(this.lblDelete);
            this.GridMain.Controls.Add(this.lblModify);
            this.GridMain.Controls.Add(this.lblAdd);
            this.GridMain.Controls.Add(this.lblDown);
            this.GridMain.Controls.Add(this.lblUp);
            this.GridMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(0, 0);
            this.GridMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.GridMain.Size = new System.Drawing.Size(870, 40);
            this.GridMain.TabIndex = 1;
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.Black;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(196, 0);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(49, 38);
            this.lblDelete.TabIndex = 39;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblModify.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.Black;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(147, 0);
            this.lblModify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(49, 38);
            this.lblModify.TabIndex = 40;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            // 
            // lblAdd
            // 
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAdd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = System.Drawing.Color.Black;
            this.lblAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new System.Drawing.Point(98, 0);
            this.lblAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(49, 38);
            this.lblAdd.TabIndex = 38;
            this.lblAdd.Text = "新增";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.Black;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(49, 0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 38);
            this.lblDown.TabIndex = 37;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.Black;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(0, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 38);
            this.lblUp.TabIndex = 36;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // olvTenderStructListTree
            // 
            this.olvTenderStructListTree.AllowSelectNullItem = false;
            this.olvTenderStructListTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvTenderStructListTree.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.olvTenderStructListTree.CellEditEnterChangesRows = true;
            this.olvTenderStructListTree.CellEditTabChangesRows = true;
            this.olvTenderStructListTree.CellEditUseWholeCell = false;
            this.olvTenderStructListTree.CopySelectionOnControlC = false;
            this.olvTenderStructListTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.olvTenderStructListTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTenderStructListTree.EmptyListMsg = "";
            this.olvTenderStructListTree.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 14F);
            this.olvTenderStructListTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTenderStructListTree.FullRowSelect = true;
            this.olvTenderStructListTree.GridLineStyle.HasTopLine = false;
            this.olvTenderStructListTree.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvTenderStructListTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvTenderStructListTree.HeaderWordWrap = true;
            this.olvTenderStructListTree.HideSelection = false;
            this.olvTenderStructListTree.HotItemStyle = this.hotItemStyle1;
            this.olvTenderStructListTree.IsSimpleDropSink = true;
            this.olvTenderStructListTree.Location = new System.Drawing.Point(0, 0);
            this.olvTenderStructListTree.Margin = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.olvTenderStructListTree.MultiSelect = false;
            this.olvTenderStructListTree.Name = "olvTenderStructListTree";
            this.olvTenderStructListTree.PersistentCheckBoxes = false;
            this.olvTenderStructListTree.RowHeight = 26;
            this.olvTenderStructListTree.ShowGroups = false;
            this.olvTenderStructListTree.ShowImagesOnSubItems = true;
            this.olvTenderStructListTree.Size = new System.Drawing.Size(870, 805);
            this.olvTenderStructListTree.SmallImageList = this.imageList1;
            this.olvTenderStructListTree.TabIndex = 9;
            this.olvTenderStructListTree.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.olvTenderStructListTree.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.olvTenderStructListTree.UseAlternatingBackColors = true;
            this.olvTenderStructListTree.UseCompatibleStateImageBehavior = false;
            this.olvTenderStructListTree.UseHotItem = true;
            this.olvTenderStructListTree.UseHyperlinks = true;
            this.olvTenderStructListTree.UseSubItemCheckBoxes = true;
            this.olvTenderStructListTree.View = System.Windows.Forms.View.Details;
            this.olvTenderStructListTree.VirtualMode = true;
            this.olvTenderStructListTree.CellClick += new System.EventHandler<CellClickEventArgs>(this.olvListTree_CellClick);
            this.olvTenderStructListTree.CellOver += new System.EventHandler<CellOverEventArgs>(this.olvListTree_CellOver);
            this.olvTenderStructListTree.SubItemChecking += new System.EventHandler<SubItemCheckingEventArgs>(this.olvListTree_SubItemChecking);
            this.olvTenderStructListTree.SelectedIndexChanged += new System.EventHandler(this.olvListTree_SelectedIndexChanged);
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
            this.pnlExBody.Controls.Add(this.olvTenderStructListTree);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(0, 40);
            this.pnlExBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(870, 805);
            this.pnlExBody.TabIndex = 10;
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
            // describedTaskRenderer
            // 
            this.describedTaskRenderer.DescriptionAspectName = "DescribedInfo";
            this.describedTaskRenderer.DescriptionColor = System.Drawing.Color.LightGray;
            this.describedTaskRenderer.Offset = new System.Drawing.Size(3, 0);
            // 
            // describedTaskRenderer1
            // 
            this.describedTaskRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // baseRenderer1
            // 
            this.baseRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // FrmHelpDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 845);
            this.Controls.Add(this.pnlExBody);
            this.Controls.Add(this.GridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmTenderStruct";
            this.Text = "FrmBidDocStructure";
            this.Load += new System.EventHandler(this.FrmTenderStruct_Load);
            this.GridMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderStructListTree)).EndInit();
            this.pnlExBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows a project's tender document structure as a tree of ChapterItem nodes and lets the user
 * reorder, add, edit, delete, import and export those nodes and attach Word files to leaf nodes.
 * The constructors copy their settings into the static Consts class, and the file and folder paths
 * used throughout are built from those values. Load calls OpenTenderStruct, which deserializes the
 * chapter XML, filters it and hands it to the tree. Selecting or clicking a row builds a
 * TenderStructureControl around this form and asks Factory for an IChapter service that shows
 * details or edits the file. Evaluation factors from EvaluationFactors.xml are reloaded by
 * InitEvaluationFactors before each check. Actions that drop a response flag, a file or a node can
 * remove linked evaluation points and rewrite that XML.
 */
using WELRITEC.FrmMessageBox;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Zip;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.TenderStructure.BussinessLogic.FileHelper;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Properties;
using WELRITEC.TenderStructure.Views;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aspose.Words;
using WELRITEC.TenderStructure.Models;
using Consts = WELRITEC.TenderStructure.Common.Consts;

namespace WELRITEC.TenderStructure
{
    public partial class FrmTenderStruct : Form
    {
        /// <summary>
        /// Set by RefreshData to the full path of the chapter XML and read only there to test
        /// whether the file exists.
        /// </summary>
        private string _tenderStructFileName = "";//投标文档结构文件全路径

        /// <summary>
        /// Read by the attachment-list check handler to decide whether any detail row still needs a
        /// response. When it is null, that check counts none as needing one.
        /// </summary>
        private List<ChapterItem> _tenderStructDetailsList; //当前投标文档结构树下的招标文档结构列表

        /// <summary>
        /// Set when the tree selection changes and by the two modify handlers. The cell-click
        /// handlers read its RelChapterType to pick the chapter service, so it has to point at a
        /// row before a cell is clicked.
        /// </summary>
        public ChapterItem selectedChapterItem { get; set; }//当前选中的具体的投标文档结构

        /// <summary>
        /// Holds the file column built in InitItemListTreeControl. That column is named "fileName",
        /// and the click and hover handlers match it by that name.
        /// </summary>
        public OLVColumn olvFile { get; set; }

        /// <summary>
        /// Raised after a template import with the code "TenderDocumentXml" and the chosen
        /// material's id, and only if something has subscribed.
        /// </summary>
        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        public bool tenderStructureDetailUnfold = true;

        /// <summary>
        /// Set by RefreshTableItemList to true when the table-detail panels are shown and to false
        /// when they are hidden.
        /// </summary>
        public bool tableDetailsUnfold = true;

        /// <summary>
        /// When false, the Load handler hides the label that imports a structure template from the
        /// material library.
        /// </summary>
        private bool IsSingleFileImportVisisble = true;

        /// <summary>
        /// Set only when a constructor receives readOnly as true, and set before
        /// InitItemListTreeControl runs, because that method reads it to leave out the response and
        /// operation columns and passes it to the three detail controls.
        /// </summary>
        private bool ReadOnly = false;

        /// <summary>
        /// Passed to TemplateChoiceForm when a template is picked from the material library.
        /// </summary>
        string FileId;

        /// <summary>
        /// Kept here for TemplateChoiceForm and also copied into Consts.AccessToken. The user name
        /// and password are filled only by the constructor that takes a view object; the other
        /// constructor leaves them null.
        /// </summary>
        string _accessToken;
        private string _userName;
        private string _password;
        /// <summary>
        /// The three detail controls are built in InitItemListTreeControl around the structure
        /// tree. Each forwards its LookEvalpointDetailsByChapterIDHandle event to
        /// LookEvalpointDetailsByChapterID on this form, which reloads the factors and returns
        /// those linked to a chapter.
        /// </summary>
        public CtrlEQDetails olvEQDetails;//参与评审点的企业资质明细列表
        public CtrlEQDetails techEQDetails;//参与评审点的技术配置明细列表
        public CtrlHonorDetails honorEQDetails;//参与评审点的获奖明细列表
        /// <summary>
        /// Most settings go into static Consts members, so they apply to the whole process, and a
        /// later instance overwrites what an earlier one set. Consts.UserName and Consts.Password
        /// are set here and not by the other constructor.
        /// </summary>
        public FrmTenderStruct(FrmTenderStructVto vto)
        {
            FileId = vto.fileId;
            Consts.IsPrequalification = vto.isPrequalification;
            Consts.EditPath = vto.editPath;
            Consts.ProfessionalTypeCode = vto.professionalTypeCode;
            _accessToken = vto.accessToken;
            Consts.AccessToken = vto.accessToken;
            IsSingleFileImportVisisble = vto.isSingleFileImportVisisble;
            _userName = vto.userName;
            _password = vto.passWord;
            Consts.UserName = _userName;
            Consts.Password = _password;
            // The designer controls must exist before the read-only branch hides GridMain and
            // pnlExTableDetails and before the list initializers add columns to them.
            InitializeComponent();
            // Read-only mode hides the main toolbar and the table toolbar. ReadOnly is assigned
            // here, before InitItemListTreeControl, so that the editable columns are skipped.
            if (vto.readOnly)
            {
                GridMain.Visible = false;
                pnlExTableDetails.Visible = false;
                ReadOnly = vto.readOnly;
            }
            // The structure tree is set up first, then the attachment list. Both need the designer
            // controls, and the first also needs ReadOnly.
            InitItemListTreeControl();
            InitAtachmentItemList();
        }
        /// <summary>
        /// Takes the same settings as plain parameters but has no user name or password. It leaves
        /// _userName, _password and the matching Consts members as they were.
        /// </summary>
        public FrmTenderStruct(string editPath, bool isPrequalification, string fileId = "", string professionalTypeCode = "", string accessToken = "", bool isSingleFileImportVisisble = true,bool readOnly=false)
        {
            FileId = fileId;
            Consts.IsPrequalification = isPrequalification;
            Consts.EditPath = editPath;
            Consts.ProfessionalTypeCode = professionalTypeCode;
            _accessToken = accessToken;
            Consts.AccessToken = accessToken;
            IsSingleFileImportVisisble = isSingleFileImportVisisble;
            InitializeComponent();
            if (readOnly)
            {
                GridMain.Visible = false;
                pnlExTableDetails.Visible = false;
                ReadOnly = readOnly;
            }
            InitItemListTreeControl();
            InitAtachmentItemList();
        }

        /// <summary>
        /// Loads the structure from the edit folder when the form is first shown, then applies the
        /// single-file import visibility setting and marks the structure as changed.
        /// </summary>
        private void FrmTenderStruct_Load(object sender, EventArgs e)
        {
            try
            {
                // The path is built by plain string concatenation, so the separators between the
                // parts must come from the Consts values themselves.
                string tenderStructFileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                OpenTenderStruct(tenderStructFileName);
                if (!IsSingleFileImportVisisble)//单文档结构导入可见性
                {
                    lblImportTemplate.Visible = false;
                }
                // The flag is raised even though nothing has been edited yet. OpenTenderStruct
                // also sets it.
                Consts.IsTenderStructChanged = true;
            }
            catch (Exception exc)
            {
                // Errors are only logged, and the form stays open with whatever the tree holds.
                LogHelper.WriteLog(exc.Message);
            }
        }

        #region 树控件操作

        /// <summary>
        /// Not reassigned in this form. Its value, -1, is passed to the add dialogs of both lists.
        /// </summary>
        int _maxIndex = -1;

        /// <summary>
        /// Builds the structure tree's columns and its expand and child callbacks, then creates the
        /// detail controls. The "是否投标响应" column and the operation column are added only when the
        /// form is not read-only, so read-only mode shows just the title and file columns.
        /// </summary>
        private void InitItemListTreeControl()
        {
            // The hover highlight follows the application's selection background colour instead of
            // the designer's grey.
            hotItemStyle1.BackColor = BaseLibrary.Colors.SKIN_SELECTION_BG;

            SetOlvStyle(olvTenderStructListTree);

            // This variable is reused for the response-check column further down, so after that
            // point it no longer refers to the title column.
            var structNameOlv = new OLVColumn();
            olvTenderStructListTree.Columns.Add(structNameOlv = SetOlvColumn("投标文档结构项", "Title", false, 300, HorizontalAlignment.Center, headerFormatStyle));

            // The file column has no aspect name, so its text comes from the AspectGetter below,
            // and it fills the free width. The name "fileName" is what the cell click and hover
            // handlers test for.
            olvTenderStructListTree.Columns.Add(olvFile = SetOlvColumn("文件", "", true, 300, HorizontalAlignment.Left, headerFormatStyle));
            this.olvFile.Name = "fileName";
            // The shared underlined renderer makes file names look like links, together with
            // Hyperlink set to true.
            this.olvFile.Renderer = CreateDescribedTaskRenderer();
            this.olvFile.CellVerticalAlignment = StringAlignment.Center;
            this.olvFile.IsEditable = false;
            this.olvFile.Hyperlink = true;
            // Returns the row's file name, or null when the name is the empty string, so a row
            // without a file shows an empty cell. A null file name also yields null, because null
            // compares unequal to "" and is then returned as is.
            this.olvFile.AspectGetter = new AspectGetterDelegate(delegate (object x)
            {
                ChapterItem hmsy = ((ChapterItem)x);
                if (hmsy.fileName != "")
                {
                    return hmsy.fileName;
                }
                else
                {
                    return null;
                }
            });
            if (!ReadOnly)
            {
                // The check box is bound to IsNeedResponseCheck. Clicks on it arrive at
                // olvListTree_SubItemChecking, which also updates parents and children.
                olvTenderStructListTree.Columns.Add(structNameOlv = SetOlvColumn("是否投标响应", "IsNeedResponseCheck", false, 100, HorizontalAlignment.Center, headerFormatStyle));
                structNameOlv.CheckBoxes = true;

                var columnOperate = new OLVColumn();
                olvTenderStructListTree.Columns.Add(columnOperate = SetOlvColumn("操作", "", false, 350, HorizontalAlignment.Center, headerFormatStyle));
                // The name "OperateColumn" is what olvListTree_CellClick and the hover handler
                // match to tell button clicks apart from other cells.
                columnOperate.Name = "OperateColumn";
                columnOperate.IsEditable = false;
                columnOperate.ToolTipText = "";
                // The "查看评审点" button is registered only when the app setting IsShowPoint equals
                // "01", compared after lowercasing. A missing setting gives null, which compares
                // false.
                bool flag = (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyNewValue("IsShowPoint")?.ToLower() == "01") ? true : false;//是否显示查看评审点按钮
                FlagRendererEx rendererDescribed = new FlagRendererEx();
                if (flag)
                {
                    rendererDescribed.Add(OperTypes.Details, Resources.editBlue, "查看评审点");
                }
                // The library-import button needs the app setting SingleFileVisible to be "true"
                // in any letter case.
                bool flag1 =
                    (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyNewValue("SingleFileVisible")?.ToLower() == "true") ? true : false;//单文档结构
                if (flag1)
                {
                    rendererDescribed.Add(OperTypes.ImportLib, Resources.导入本地投标文档结构, "导入素材库文件");
                }
                // These three buttons are registered whatever the settings say. A button is drawn
                // for a row only when the aspect getter below returns its flag.
                rendererDescribed.Add(OperTypes.ImportLocal, Resources.导入素材库投标文档结构模板, "导入本地文件");
                rendererDescribed.Add(OperTypes.DelPrj, Resources.remove, "删除");
                rendererDescribed.Add(OperTypes.EnterPrj, Resources.modify, "重新生成");

                columnOperate.Renderer = rendererDescribed;

                // Returns a bit mask of OperTypes flags that chooses which buttons the row shows.
                // Rows with children and top-level rows (empty ParentId) get 0. So do rows whose
                // RelChapterType matches a name in ChapterTypesEnumNoFile. Other leaves in the
                // synthetic counterpart chapter get delete plus both imports. Remaining leaves
                // also get Details.
                columnOperate.AspectGetter = new AspectGetterDelegate(delegate (object x)
                {
                    ChapterItem hmsy = ((ChapterItem)x);
                    if (hmsy.SubItemList.Count != 0 || hmsy.ParentId == "")
                    {
                        return 0;
                    }
                    // The list of names is rebuilt on every call, and the getter runs for every
                    // rendered row. The comparison is by enum name, so RelChapterType must spell
                    // the member name exactly.
                    List<string> RelChapterTypeNoFiles = new List<string>();
                    foreach (string name in Enum.GetNames(typeof(ChapterTypesEnumNoFile)))
                    {
                        RelChapterTypeNoFiles.Add(name);
                    }
                    if (!RelChapterTypeNoFiles.Contains(hmsy.RelChapterType))
                    {
                        // ChapterType is stored as a two-digit text code. ToString("00") pads the
                        // enum value, so a value of 3 compares as "03".
                        if (hmsy.ChapterType == ((int)ChapterTypesEnum.SyntheticCounterpartChapter).ToString("00"))
                    {
                        return OperTypes.DelPrj | OperTypes.ImportLib | OperTypes.ImportLocal;
                    }
                    else
                    {
                        return OperTypes.DelPrj | OperTypes.ImportLib | OperTypes.ImportLocal | OperTypes.Details;
                    }
                  }
                  else
                  {
                      return 0;
                  } 
                });
            }
            // A node can expand only if it has children and its Level is not "2". A level-2 node
            // therefore shows as a leaf in the tree even when its SubItemList holds entries.
            olvTenderStructListTree.CanExpandGetter = new TreeListView.CanExpandGetterDelegate(delegate (object x)
            {
                bool canExpand = false;

                ChapterItem temp = x as ChapterItem;
                if ((temp != null) && (temp.SubItemList != null) && (temp.SubItemList.Count > 0)&&temp.Level!="2")
                    canExpand = true;

                return canExpand;
            });

            // Returns the node's own SubItemList, so changes made to that list show up after a
            // refresh. It returns null when there are no children.
            olvTenderStructListTree.ChildrenGetter = new TreeListView.ChildrenGetterDelegate(delegate (object x)
            {
                List<ChapterItem> children = null;

                ChapterItem temp = x as ChapterItem;
                if ((temp != null) && (temp.SubItemList != null) && (temp.SubItemList.Count > 0))
                    children = temp.SubItemList;

                return children;
            });

            // The two CtrlEQDetails instances and the honor control are built the same way over
            // the structure tree, and each is wired to the same handler.
            olvEQDetails = new CtrlEQDetails(olvTenderStructListTree, ReadOnly);
            olvEQDetails.LookEvalpointDetailsByChapterIDHandle += LookEvalpointDetailsByChapterID;

            techEQDetails = new CtrlEQDetails(olvTenderStructListTree, ReadOnly);
            techEQDetails.LookEvalpointDetailsByChapterIDHandle += LookEvalpointDetailsByChapterID;

            honorEQDetails = new CtrlHonorDetails(olvTenderStructListTree, ReadOnly);
            honorEQDetails.LookEvalpointDetailsByChapterIDHandle += LookEvalpointDetailsByChapterID;
        }

        /// <summary>
        /// Sets up the flat attachment list with a name column that fills the width and a narrow
        /// edit column. The constant edit aspect and the false expand callback make every row a
        /// plain, non-expandable row with one edit button.
        /// </summary>
        private void InitAtachmentItemList()
        {
            FrmMainControl.Manager.SetOlvStyle(olvATList, 40, 30);
            OLVColumn urlOlveds = new OLVColumn();
            olvATList.Columns.Add(urlOlveds = SetOlvColumn("投标文档结构项", "TableName", true, 400, HorizontalAlignment.Center, headerFormatStyle));
            var columnOperate = new OLVColumn();
            olvATList.Columns.Add(columnOperate = SetOlvColumn("编辑", "", false, 120, HorizontalAlignment.Center, headerFormatStyle));
            columnOperate.Name = "OperateColumn";
            columnOperate.IsEditable = false;

            var rendererDescribed = new FlagRendererEx();
            rendererDescribed.Add(OperTypes.EditFile, Resources.modify, "编辑");

            columnOperate.Renderer = rendererDescribed;

            // Every row reports OperTypes.EditFile, so the edit button is the one drawn in the
            // operation column.
            columnOperate.AspectGetter = new AspectGetterDelegate(delegate (object x)
            {
                return OperTypes.EditFile;
            });

            olvATList.CanExpandGetter = new TreeListView.CanExpandGetterDelegate(delegate (object x)
            {
                bool canExpand = false;

                return canExpand;
            });
        }

        /// <summary>
        /// Reuses the single designer-created baseRenderer1 and gives it an underlined 14-point
        /// font. Every column given this renderer therefore shares that font setting.
        /// </summary>
        BaseRenderer CreateDescribedTaskRenderer()
        {
            baseRenderer1.Font = new System.Drawing.Font("Microsoft Yahei", 14, FontStyle.Underline);
            return baseRenderer1;
        }

        /// <summary>
        /// Builds a column whose width is also its minimum width, so the user cannot shrink it
        /// below the size set here. The header is centred and uses a 14-pixel font whatever
        /// textAlignType says about the cells. The name defaults to the empty string.
        /// </summary>
        public ObjectListViewEx.OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width,
            HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            OLVColumn olv = new OLVColumn();
            olv.Name = name;
            olv.Text = title;
            olv.AspectName = aspectName;
            olv.FillsFreeSpace = isFillFreeSpace;
            olv.Width = width;
            olv.MinimumWidth = width;
            olv.TextAlign = textAlignType;
            olv.HeaderFormatStyle = headerFormatStyle;
            olv.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            olv.HeaderFont = new System.Drawing.Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);
            return olv;
        }

        /// <summary>
        /// Styles the given list through the shared manager. Apart from that, the key bindings and
        /// the tree-line settings below are applied to olvTenderStructListTree and olvATList by
        /// name rather than to the argument.
        /// </summary>
        public void SetOlvStyle(ObjectListViewEx.ObjectListView olv)
        {
            olv.HeaderUsesThemes = false;
            FrmMainControl.Manager.SetOlvStyle(olv, 30, 30);

            #region 键盘选中单元格
             
            //键盘选中单元格
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Return, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.EndEdit);
            // While a cell is being edited, Up and Down move the editor to the neighbouring row
            // and keep editing at the list's edges. Return moves down but ends the edit at the
            // last row.
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Up, CellEditCharacterBehaviour.ChangeRowUp, CellEditAtEdgeBehaviour.ChangeRow);
            olvTenderStructListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Down, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.ChangeRow);

            olvTenderStructListTree.UseSubItemCheckBoxes = true;
            olvTenderStructListTree.TreeColumnRenderer.IsShowLines = false;
            olvATList.TreeColumnRenderer.IsShowLines = false;
            #endregion
        }

        #region 投标文档结构树数据操作            

        /// <summary>
        /// 加载当前打开文件夹下的投标文档结构数据
        /// </summary>
        public void OpenTenderStruct(string fileName)
        {
            // Any failure, including a missing or malformed file, is caught below. The user then
            // sees an open-failed message, and the rest of the method is skipped.
            try
            {
                Consts.IsTenderStructChanged = true;
                ChapterList tenderStruct = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileName, ChapterList.XMlListRootName);

                //预审合格制资格预审文件只显示投标文档结构项,资格投标文档结构及投标文件投标文档结构项
                List<ChapterItem> chapterItemList = new List<ChapterItem>();

                // For a prequalification file, top-level items of the synthetic counterpart
                // chapter type are dropped before the list reaches the adapter.
                if (Consts.IsPrequalification)
                    chapterItemList = tenderStruct.ChapterItems.FindAll(x => x.ChapterType != ((int)ChapterTypesEnum.SyntheticCounterpartChapter).ToString("00"));
                else
                    chapterItemList = tenderStruct.ChapterItems;
                // The adapter's result replaces ChapterItems, so the tree and the disabling loop
                // below work on the adapted items and not on the raw deserialized list.
                tenderStruct.ChapterItems = FrmMainControl.Manager.TenderStructItemListAdapater(chapterItemList);

                // Clearing first means that objects from a previously loaded structure do not
                // remain in the tree.
                olvTenderStructListTree.ClearObjects();
                olvTenderStructListTree.SetObjects(tenderStruct.ChapterItems);
                if (tenderStruct.ChapterItems != null && tenderStruct.ChapterItems.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which loads the detail panels
                    // for the row at index 1, the second visible row.
                    olvTenderStructListTree.SelectedIndex = 1;
                }

                // Only top-level items are examined. The synthetic counterpart chapter is disabled
                // along with its BidPrice children. The qualification chapter is disabled and
                // expanded, and the project chapter is disabled.
                foreach (ChapterItem chapterItem in tenderStruct.ChapterItems)
                {
                    if (chapterItem.ChapterType == ((int)ChapterTypesEnum.SyntheticCounterpartChapter).ToString("00"))
                    {
                        olvTenderStructListTree.DisableObject(chapterItem);
                        DisableObjects(chapterItem, "BidPrice");
                    }
                    else if (chapterItem.ChapterType == ((int)ChapterTypesEnum.Qualificationchapter).ToString("00"))
                    {
                        olvTenderStructListTree.DisableObject(chapterItem);
                        olvTenderStructListTree.Expand(chapterItem);
                    }
                    else if (chapterItem.ChapterType == ((int)ChapterTypesEnum.ProjectChapter).ToString("00"))
                    {
                        olvTenderStructListTree.DisableObject(chapterItem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
                FrmMessage.Show("文件存在异常，打开失败");
            }
        }

        /// <summary>
        /// 禁用所有招标文件中的相关信息
        /// </summary>
        /// <param name="chapterTypeName"></param>
        private void DisableObjects(ChapterItem item, string chapterTypeName)
        {
            // Looks one level down only: direct children whose RelChapterType equals
            // chapterTypeName, ignoring case, are disabled. Grandchildren are not visited. A child
            // with a null RelChapterType throws on ToLower, and the catch logs it and ends the
            // loop.
            try
            {
                if (item.SubItemList == null || item.SubItemList.Count == 0)
                    return;

                foreach (ChapterItem chapterItem in item.SubItemList)
                {
                    if (chapterItem.RelChapterType.ToLower() == chapterTypeName.ToLower())
                    {
                        olvTenderStructListTree.DisableObject(chapterItem);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 导入投标文档结构(投标文档结构文件是zip压缩文件，存储投标文档结构文件)
        /// </summary>
        /// <param name="fileName"></param>
        private void ImportTenderStruct(string fileName)
        {
            // Imports a structure archive by unzipping it over the current chapter folder and then
            // reading the fixed chapter XML name from there. The archive must therefore contain
            // that file at its root, and files it contains replace the local ones.
            try
            {
                Consts.IsTenderStructChanged = true;

                UnZipFile unZipProcess = new UnZipFile();
                // UnZip takes a two-element array of the archive path and the target folder.
                unZipProcess.UnZip(new String[] { fileName, Consts.EditPath + Consts.CONST_CHAPTER_FOLDER });

                fileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;

                ChapterList tenderStruct = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileName, ChapterList.XMlListRootName);
                List<ChapterItem> chapterItemList = new List<ChapterItem>();
                //预审合格制资格预审文件只显示投标文档结构项，资格投标文档结构及投标文件投标文档结构项
                if (Consts.IsPrequalification)
                    chapterItemList = tenderStruct.ChapterItems.FindAll(x => x.RelChapterType != Consts.Const_QualificationChangeInstructionLetter && x.RelChapterType != Consts.Const_QualificationCommitmentLetter);
                else
                    chapterItemList = tenderStruct.ChapterItems;
                tenderStruct.ChapterItems = FrmMainControl.Manager.TenderStructItemListAdapater(chapterItemList);
                olvTenderStructListTree.ClearObjects();
                olvTenderStructListTree.SetObjects(tenderStruct.ChapterItems);

                // Only the synthetic counterpart chapter and its direct BidPrice children are
                // disabled here. Qualification and project chapters are left enabled and
                // collapsed, unlike in OpenTenderStruct.
                foreach (ChapterItem chapterItem in tenderStruct.ChapterItems)
                {
                    if (chapterItem.ChapterType == ((int)ChapterTypesEnum.SyntheticCounterpartChapter).ToString("00"))
                    {
                        olvTenderStructListTree.DisableObject(chapterItem);
                        if ((chapterItem.SubItemList == null || chapterItem.SubItemList.Count == 0))
                            continue;
                        foreach (ChapterItem subChapterItem in chapterItem.SubItemList)
                        {
                            if (subChapterItem.RelChapterType == "BidPrice")
                            {
                                olvTenderStructListTree.DisableObject(subChapterItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
                FrmMessage.Show("文件存在异常，打开失败");
            }
        }

        /// <summary>
        /// 保存投标文档结构
        /// </summary>
        public void SaveTenderStruct()
        {
            // Writes the tree back to the chapter XML. Before writing, it refreshes the table list
            // of each direct child of a top-level item from that child's Word file. A child keeps
            // its existing TableInfoList when the file yields no tables, and deeper levels are not
            // refreshed.
            try
            {
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem chapterItem in olvTenderStructListTree.Objects)
                {
                    foreach (ChapterItem chapterItems2 in chapterItem.SubItemList)
                    {
                        //单独的附件保存处理
                        var templateFilePath = Path.Combine(Consts.EditPath, chapterItems2.FilePath);
                        var tableItems = GetTableItemList(templateFilePath);
                        if (tableItems.Count>0)
                        {
                            chapterItems2.TableInfoList = tableItems;
                        }
                    }
                    // The top-level item is added with its SubItemList still attached, so the
                    // serializer writes the whole nested tree.
                    chapterItems.Add(chapterItem);
                }


                LogHelper.WriteLog("当前无加载投标文档结构项，取消保存！");
                string filePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;

                // When the tree is empty, nothing is written and the existing XML file stays as it
                // was.
                if (chapterItems != null && chapterItems.Count > 0)
                {
                    XmlSerializerHelper.SerializerToFile(chapterItems, ChapterList.XMlListRootName, filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }

        }
        /// <summary>
        /// Reads the Word document variable "TableInfoList", deserializes it as a list under the
        /// root "data", and rebases each XmlPath onto Chapters\TenderDocument. It keeps only
        /// entries whose XML file exists under the edit folder. For example, "abc\t1.xml" becomes
        /// "Chapters\TenderDocument\abc\t1.xml" and is kept if that file is present. An empty
        /// variable gives an empty list.
        /// </summary>
        public List<WELRITEC.TenderStructure.Model.TableItem> GetTableItemList(string filePath)
        {
            String strBookMarkName = "";
            string tableInfoList = AsposeWordEx.GetVariablesContent(filePath, "TableInfoList", ref strBookMarkName);
            List<WELRITEC.TenderStructure.Model.TableItem> tableItemModel = new List<WELRITEC.TenderStructure.Model.TableItem>();

            if (!string.IsNullOrEmpty(tableInfoList))
            {
                tableItemModel = Comm.Library.XML.XmlSerializerHelper.Deserializer<List<WELRITEC.TenderStructure.Model.TableItem>>(tableInfoList.ToString(), "data");
            }
            var tableItemListNew = new List<WELRITEC.TenderStructure.Model.TableItem>();
            foreach (var tableItem in tableItemModel)
            {
                // This changes the deserialized item itself, so the stored path in the returned
                // list already includes the prefix.
                tableItem.XmlPath = Path.Combine(@"Chapters\TenderDocument", tableItem.XmlPath);
                if (File.Exists(Path.Combine(Consts.EditPath, tableItem.XmlPath)))
                {
                    tableItemListNew.Add(tableItem);
                }
            }
            return tableItemListNew;
        }
        /// <summary>
        /// Flattens a tree in pre-order: each item is followed by all of its descendants, then its
        /// next sibling. For example, A with children B (which holds C) and D becomes A, B, C, D.
        /// </summary>
        private List<ChapterItem> GetAllChapterItems(List<ChapterItem> chapterItems)
        {
            List<ChapterItem> chapterItemsAll = new List<ChapterItem>();
            foreach (ChapterItem item in chapterItems)
            {
                chapterItemsAll.Add(item);
                if (item.SubItemList != null)
                {
                    var subChapterItems = GetAllChapterItems(item.SubItemList);
                    if (subChapterItems != null && subChapterItems.Count > 0)
                    {
                        chapterItemsAll.AddRange(subChapterItems);
                    }
                }
            }

            return chapterItemsAll;
        }
        /// <summary>
        /// 保存为Pdf
        /// </summary>
        public void SaveAsPDF()
        {
            try
            {
                //保存为Word，后生成PDF格式
                string sExportTenderStructFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                string tempBiddingDocFileFullPath = System.IO.Path.Combine(Consts.EditPath, "TenderStruct.doc");
                string pdfFileFullPath = System.IO.Path.Combine(Consts.EditPath, "TenderStruct.pdf");
                try
                {
                    // The temporary document is removed first so that leftovers from an earlier
                    // run are not reused. A failure to delete is only logged, and the merge then
                    // continues.
                    if (File.Exists(tempBiddingDocFileFullPath))
                    {
                        File.Delete(tempBiddingDocFileFullPath);
                    }
                }
                catch (Exception ex) { LogHelper.WriteLog(ex.Message); }
                if (System.IO.File.Exists(sExportTenderStructFilePath))
                {
                    ChapterList tenderStruct = XmlSerializerHelper.DeserializerFromFile<ChapterList>(sExportTenderStructFilePath, ChapterList.XMlListRootName);
                    foreach (ChapterItem chapterItem in tenderStruct.ChapterItems)
                    {
                        if (chapterItem.SubItemList != null && chapterItem.SubItemList.Count > 0)
                        {
                            // Items with children are merged through the recursive helper. A
                            // top-level item without children contributes its own file.
                            MergeSubItemFile(chapterItem, tempBiddingDocFileFullPath);
                        }
                        else if (!string.IsNullOrEmpty(chapterItem.FilePath))
                        {
                            string sourceDocFileFullPath = System.IO.Path.Combine(Consts.EditPath, chapterItem.FilePath);
                            // A file is merged only if it resolves inside the edit folder, exists
                            // and ends in ".doc" or ".docx". The extension test is case-sensitive,
                            // so ".DOCX" is skipped.
                            if (IsUnderEditPath(sourceDocFileFullPath) && System.IO.File.Exists(sourceDocFileFullPath) &&
                                  (string.Equals(System.IO.Path.GetExtension(sourceDocFileFullPath), ".doc") ||
                                 string.Equals(System.IO.Path.GetExtension(sourceDocFileFullPath), ".docx")))
                            {
                                String strBookMarkName = string.Empty;
                                AsposeWordEx.MergeWordFile(sourceDocFileFullPath, tempBiddingDocFileFullPath, ref strBookMarkName);
                            }
                        }
                    }
                }
                // Any old PDF is removed even when no new one can be produced. When nothing was
                // merged, the folder is left without a PDF.
                if (System.IO.File.Exists(pdfFileFullPath))
                {
                    System.IO.File.Delete(pdfFileFullPath);
                }
                // Conversion runs only if at least one file was merged, since the temporary
                // document does not exist otherwise.
                if (System.IO.File.Exists(tempBiddingDocFileFullPath))
                {
                    String strBookMarkName = string.Empty;
                    System.IO.File.Delete(pdfFileFullPath);
                    AsposeWordEx.SaveAs(tempBiddingDocFileFullPath, pdfFileFullPath, ref strBookMarkName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Returns whether filePath resolves to a location strictly inside the edit folder. Both
        /// paths go through GetFullPath, and the base gets a trailing separator so that a sibling
        /// such as C:\EditOld\a.doc does not match the base C:\Edit. The edit folder itself,
        /// C:\Edit, also returns false, since it lacks that separator. The comparison ignores case,
        /// and an empty EditPath means the current directory.
        /// </summary>
        private static bool IsUnderEditPath(string filePath)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(Consts.EditPath) ? "." : Consts.EditPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string targetPath = Path.GetFullPath(filePath);
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks the subtree depth-first and merges each leaf's Word file in list order. The catch
        /// is inside each recursive call, so a failing leaf is logged and its siblings are still
        /// merged.
        /// </summary>
        private void MergeSubItemFile(ChapterItem chapterItem, String tempBiddingDocFileFullPath)
        {
            try
            {
                if (chapterItem.SubItemList != null && chapterItem.SubItemList.Count > 0)
                {
                    foreach (ChapterItem subChapterItem in chapterItem.SubItemList)
                    {
                        MergeSubItemFile(subChapterItem, tempBiddingDocFileFullPath);
                    }
                }
                else if (!string.IsNullOrEmpty(chapterItem.FilePath))
                {
                    string sourceDocFileFullPath = System.IO.Path.Combine(Consts.EditPath, chapterItem.FilePath);
                    if (IsUnderEditPath(sourceDocFileFullPath) && System.IO.File.Exists(sourceDocFileFullPath) &&
                       (string.Equals(System.IO.Path.GetExtension(sourceDocFileFullPath), ".doc") ||
                      string.Equals(System.IO.Path.GetExtension(sourceDocFileFullPath), ".docx")))
                    {
                        string strBookMarkName = string.Empty;
                        AsposeWordEx.MergeWordFile(sourceDocFileFullPath, tempBiddingDocFileFullPath, ref strBookMarkName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion




        #endregion

        #region 打开投标文档结构主界面

        /// <summary>
        /// 刷新投标文档结构
        /// </summary>
        /// <summary>
        /// 嵌入到其他窗体（停靠填满）后按新的大小重新布局控件
        /// </summary>
        public void SetControlLocation()
        {
            // Forces the docked panels to recompute their bounds after the form has been placed
            // into a host container and resized.
            this.PerformLayout();
        }

        /// <summary>
        /// Reloads the structure from the edit folder when the chapter XML exists. When it does
        /// not, the tree keeps its current contents.
        /// </summary>
        public void RefreshData()
        {
            _tenderStructFileName = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
            if (File.Exists(_tenderStructFileName))
            {
                OpenTenderStruct(_tenderStructFileName);
            }
        }

        /// <summary>
        /// Keeps IsNeedResponseCheck in step across the tree when a response box is clicked.
        /// Unchecking covers the node, its children and its grandchildren, and then sets the parent
        /// to true if any sibling is still checked. Checking covers the same levels and also sets
        /// the parent to true. For example, with siblings A and B both checked under P, unchecking
        /// A leaves P checked, and unchecking B afterwards clears P.
        /// </summary>
        private void olvListTree_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (e.Column != null)
            {
                Consts.IsTenderStructChanged = true;
                ChapterItem chapterItem = (ChapterItem)e.RowObject;
                if (chapterItem.IsNeedResponseCheck)
                {
                    // The subtree is gathered so that evaluation points on any descendant also
                    // trigger the warning, not only points on the clicked node.
                    List<ChapterItem> allChapterItem = new List<ChapterItem>();
                    GetAllChapterItem(chapterItem, allChapterItem);

                    // The factors are read again from disk right before the check, so the decision
                    // reflects the current EvaluationFactors.xml.
                    InitEvaluationFactors();
                    if (allChapterItem.Exists(x => EvaluatePointOperating.IsSetEvalPoint(x, _allFactors)))
                    {
                        if (FrmMessage.Show("该节点或其子节点的投标文档结构已经设置评审点,如果取消投标响应,则会删除指标中的评审点,是否继续?", FrmMessageType.OKCancel) == System.Windows.Forms.DialogResult.OK)
                        {
                            foreach (ChapterItem chapterItem1 in allChapterItem)
                            {
                                if (EvaluatePointOperating.IsSetEvalPoint(chapterItem1, _allFactors))
                                {
                                    // Each deletion passes false so the file is not rewritten once
                                    // per node. The single write follows after the loop.
                                    DeleteEvalPoint(chapterItem1, _allFactors, false);
                                }
                            }
                            String evalPointFilePath = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                            XmlSerializerHelper.SerializerToFile(_evaluationFactors, evalPointFilePath);
                        }
                        else
                        {
                            // Setting NewValue back to Checked cancels the click. Nothing has been
                            // changed yet at this point, so the tree stays as it was.
                            e.NewValue = CheckState.Checked;
                            return;
                        }
                    }

                    chapterItem.IsNeedResponseCheck = false;
                    olvTenderStructListTree.UncheckSubItem(chapterItem, e.Column);

                    if (chapterItem.SubItemList.Count > 0)
                    {
                        foreach (ChapterItem childChapterItem in chapterItem.SubItemList)
                        {
                            childChapterItem.IsNeedResponseCheck = false;
                            olvTenderStructListTree.ToggleCheckObject(childChapterItem);

                            if (childChapterItem.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem childChapterItem1 in childChapterItem.SubItemList)
                                {
                                    childChapterItem1.IsNeedResponseCheck = false;
                                    olvTenderStructListTree.ToggleCheckObject(childChapterItem1);
                                }

                            }
                        }
                    }
                    // Only the direct parent is recomputed. Ancestors higher up keep their flags.
                    if (chapterItem.ParentNode != null && (chapterItem.ParentNode.SubItemList != null && chapterItem.ParentNode.SubItemList.Count > 0))
                    {
                        bool flag = false;
                        foreach (ChapterItem c in chapterItem.ParentNode.SubItemList)
                        {
                            if (c.IsNeedResponseCheck)
                            {
                                flag = true;
                                break;
                            }
                        }
                        chapterItem.ParentNode.IsNeedResponseCheck = flag;
                        olvTenderStructListTree.ToggleCheckObject(chapterItem.ParentNode);
                    }
                }
                else
                {
                    // Checking a node marks its parent as responding without looking at the
                    // siblings, because one checked child is enough.
                    chapterItem.IsNeedResponseCheck = true;
                    if (chapterItem.ParentNode != null)
                    {
                        chapterItem.ParentNode.IsNeedResponseCheck = true;
                        olvTenderStructListTree.ToggleCheckObject(chapterItem.ParentNode);
                    }
                    olvTenderStructListTree.CheckSubItem(chapterItem, e.Column);
                    if (chapterItem.SubItemList.Count > 0)
                    {
                        foreach (ChapterItem childChapterItem in chapterItem.SubItemList)
                        {
                            childChapterItem.IsNeedResponseCheck = true;
                            olvTenderStructListTree.ToggleCheckObject(childChapterItem);
                            if (childChapterItem.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem childChapterItem1 in childChapterItem.SubItemList)
                                {
                                    childChapterItem1.IsNeedResponseCheck = true;
                                    olvTenderStructListTree.ToggleCheckObject(childChapterItem1);
                                }

                            }
                        }
                    }
                }
                // Both lists are repainted so that the changed flags appear in the tree and in any
                // detail list that shows the same items.
                olvTenderStructListTree.Refresh();
                olvATList.Refresh();

            }
        }

        /// <summary>
        /// Hides the four detail panels first so that details from the previous node are not left
        /// on screen. For a node with a RelChapterType, the factory's chapter service then receives
        /// this form through TenderStructureControl and loads the details. The panels stay hidden
        /// unless that service shows them.
        /// </summary>
        private void olvListTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlExEnterpriseQualificationDetails.Visible = false;
                pnlExTableDetails.Visible = false;
                pnlExOlvTableDetails.Visible = false;
                pnlExToolTip.Visible = false;
                if (olvTenderStructListTree.SelectedItem == null)
                {
                    return;
                }
                selectedChapterItem = (ChapterItem)olvTenderStructListTree.SelectedItem.RowObject;

                if (!String.IsNullOrEmpty(selectedChapterItem.RelChapterType))
                {
                    TenderStructureControl tenderStructureControl = new TenderStructureControl(this) { chapterName = selectedChapterItem.RelChapterType };
                    IChapter chapterService = Factory.Manager.CreateChapterInfo(tenderStructureControl);
                    chapterService.LoadTenderStructDetails();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// 单击按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListTree_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // The handler detaches itself while it works and re-attaches in the finally block.
            // This holds even on the early returns, so a click raised while a dialog from the
            // service is open does not run this handler a second time.
            olvTenderStructListTree.CellClick -= new EventHandler<CellClickEventArgs>(olvListTree_CellClick);
            try
            {
                if (e.Item == null) return;
                if (e.Item.RowObject == null) return;

                // Clicks on rows that have children are ignored. Only leaf rows carry files and
                // operation buttons.
                if (((ChapterItem)e.Item.RowObject).SubItemList.Count > 0) return;
                ChapterItem hmsy = (ChapterItem)(e.Item.RowObject);

                // chapterName comes from selectedChapterItem, the row recorded by the selection
                // handler, while currentSelectItem is the row actually clicked. If no selection
                // has been recorded, the null access throws and the catch logs it.
                TenderStructureControl tenderStructureControl = new TenderStructureControl(this)
                {
                    chapterName = selectedChapterItem.RelChapterType,
                    currentSelectItem = hmsy
                };

                IChapter chapterService = Factory.Manager.CreateChapterInfo(tenderStructureControl);
                // For the operation column, the factors are reloaded and split into those this
                // chapter can carry (targetFactors) and the rest (notEvalPointFactor).
                // targetFactors is stored on the selected item, and the button that was hit
                // decides what happens next.
                if (e.Column.Name == "OperateColumn")
                {
                    InitEvaluationFactors();
                    List<Factor> notEvalPointFactor;
                    //获取该章节能设置的指标
                    List<Factor> targetFactors = EvaluatePointOperating.GetEvalPointByChapterItem(hmsy, _allFactors, out notEvalPointFactor);

                    selectedChapterItem.EvalPointFactors = targetFactors;
                    // UserData holds the OperTypes flag of the button under the mouse. It is null
                    // when the click landed in the cell but not on a button.
                    if (e.HitTest.UserData != null)
                    {
                        switch ((OperTypes)e.HitTest.UserData)
                        {
                            case OperTypes.Details:
                                {
                                    chapterService.LoadTenderStructEvalPointDetails(targetFactors);
                                    break;
                                }

                            case OperTypes.EnterPrj:
                                {
                                    chapterService.EditChapter();
                                    break;
                                }
                            // Before a local or library import, the evaluation points listed in
                            // notEvalPointFactor are confirmed. Cancelling that prompt stops the
                            // import.
                            case OperTypes.ImportLocal:
                                if (!DeleteEvalPoint(hmsy, notEvalPointFactor))
                                {
                                    return;
                                }
                                chapterService.UploadChapter();
                                break;
                            case OperTypes.ImportLib:
                                if (!DeleteEvalPoint(hmsy, notEvalPointFactor))
                                {
                                    return;
                                }
                                chapterService.UploadNetChapter();
                                break;

                            // Deleting a file first needs the evaluation-point confirmation. If
                            // the row has a path or a name, the user must also answer Yes to the
                            // file prompt, and then the confirmation step runs again. Only after
                            // all of these is the file removed and the row's file fields reset.
                            case OperTypes.DelPrj:
                                if (!DeleteEvalPoint(hmsy, targetFactors))
                                {
                                    return;
                                }
                                if ((!string.IsNullOrEmpty(hmsy.FilePath) || !string.IsNullOrEmpty(hmsy.fileName)))
                                {
                                    string message = "是否删除该文件？";
                                    DialogResult rsult = FrmMessage.Show(message, "删除", FrmMessageType.YesNo);
                                    if (rsult != DialogResult.Yes) return;
                                    if (!DeleteEvalPoint(hmsy, targetFactors))
                                    {
                                        return;
                                    }

                                    // The file is deleted only if it resolves inside the edit
                                    // folder and exists. The model fields are cleared either way,
                                    // so the file column goes blank.
                                    string sourceFileName = Path.Combine(Consts.EditPath, hmsy.FilePath);
                                    if (IsUnderEditPath(sourceFileName) && File.Exists(sourceFileName))
                                    {
                                        File.Delete(sourceFileName);
                                    }
                                    ((ChapterItem)e.Model).fileName = String.Empty;
                                    ((ChapterItem)e.Model).FilePath = String.Empty;
                                    ((ChapterItem)e.Model).MaterialsFileID = String.Empty;
                                    ((ChapterItem)e.Model).TableInfoList = new List<WELRITEC.TenderStructure.Model.TableItem>();
                                }
                                break;
                            case OperTypes.EnterPrj | OperTypes.DelPrj:
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (e.Column.Name == "fileName")
                {
                    // A click on the file name opens the chapter editor, but only when the row has
                    // a stored path.
                    if (string.IsNullOrEmpty(hmsy.FilePath))
                    {
                        return;
                    }
                    chapterService.EditChapter();
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                olvTenderStructListTree.CellClick += olvListTree_CellClick;
            }
        }
        /// <summary>
        /// Returns true when the list is null or empty, because then there is nothing to confirm,
        /// or when the user accepts. Accepting removes every evaluation point linked to the item
        /// from all loaded factors, not just those in the list passed in, and writes the file.
        /// Cancelling or an exception returns false, so callers abort their action.
        /// </summary>
        private bool DeleteEvalPoint(ChapterItem item, List<Factor> evalPointDetailsFactors)
        {
            try
            {
                if (evalPointDetailsFactors != null && evalPointDetailsFactors.Count > 0)
                {
                    if (FrmMessage.Show("检测到该节点为评标评审点,此操作会删除该项所有评审点,是否继续?", FrmMessageType.OKCancel) == System.Windows.Forms.DialogResult.OK)
                    {
                        DeleteEvalPoint(item, _allFactors, true);
                        return true;
                    }
                    else return false;
                }
                else return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 鼠标移到方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListTree_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Shows a hand cursor over the file and operation cells of rows that have a model and
            // an arrow elsewhere. Errors are swallowed, so the cursor simply stays as it was.
            try
            {
                if (e.Model != null)
                {
                    if (e.Column.Name == "fileName")
                    {
                        ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                        return;
                    }
                    else if (e.Column.Name == "OperateColumn")
                    {
                        ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                        return;
                    }
                }
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the item dialog for the selected node. The list it receives is new, but it holds
        /// the same top-level objects. On Yes the tree is rebuilt from that list and fully
        /// expanded, so changes the dialog made to the list or its items become visible.
        /// </summary>
        private void lblModify_Click(object sender, EventArgs e)
        {
            if (olvTenderStructListTree.SelectedItem == null)
            {
                FrmMessage.Show("请选择需要修改的项");
                return;
            }
            selectedChapterItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
            List<ChapterItem> items = new List<ChapterItem>();
            foreach (ChapterItem item in olvTenderStructListTree.Objects)
            {
                items.Add(item);
            }
            FrmDataItemOperator dialog = new FrmDataItemOperator(selectedChapterItem, items);
            DialogResult result = dialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Consts.IsTenderStructChanged = true;
                olvTenderStructListTree.SetObjects(items);
                olvTenderStructListTree.ExpandAll();
            }
        }
        /// <summary>
        /// Exports the structure as a .ts archive. The default name is a fresh GUID in "N" format,
        /// 32 hex digits with no dashes. The current tree is saved first so the archive has the
        /// latest XML, and an existing file at the chosen path is deleted before zipping.
        /// </summary>
        private void lblExportToFile_Click(object sender, EventArgs e)
        {
            try
            {
                string caption = "导出为";
                string curpath = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = string.Format("{0}(*.ts)|*.ts", "投标文档结构文件");
                saveFileDialog.FilterIndex = 2;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = caption;
                string fileName = Guid.NewGuid().ToString("N");
                saveFileDialog.FileName = fileName;
                saveFileDialog.DefaultExt = "ts";
                // 根据对话框的结果
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sSaveFileName = saveFileDialog.FileName;

                    SaveTenderStruct();

                    string chapterFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                    // This second entry is the same path that SaveAttachment uses as the folder
                    // for attached documents.
                    string xmlFilePath = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.CONST_TENDERSTRUCT_NAME;

                    List<string> fileList = new List<string> { chapterFilePath, xmlFilePath };
                    if (File.Exists(sSaveFileName)) { File.Delete(sSaveFileName); }

                    ZipFile zipFile = new ZipFile();
                    zipFile.ZipFiles(fileList, sSaveFileName);
                    String saveName = Path.GetFileName(sSaveFileName);
                    string strMsg = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", saveName);

                    DialogResult rsult = FrmMessage.Show(strMsg, FrmMessageType.YesNo);
                    if (rsult == DialogResult.Yes)
                    {
                        FrmMainControl.Manager.OpenFolderAndSelectFile(sSaveFileName);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("导出文件失败，原因：" + ex.Message);
            }

        }


        /// <summary>
        /// Moves the selected node up one place among its siblings. NavigationTreeMove swaps clones
        /// into the list, so the node on screen is replaced by a new object. It is found again by
        /// id through its top-level parent, which means the node must be top-level or the direct
        /// child of one.
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvTenderStructListTree.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in olvTenderStructListTree.Objects)
                {
                    chapterItems.Add(item);
                }
                ChapterItem selectChapterItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
                string rootId = string.Empty;
                bool isLeafNode = false;
                // A child node is moved inside its parent's SubItemList, which is reached through
                // the parent's id. A top-level node is moved inside the top-level list by its own
                // id.
                if (!string.IsNullOrEmpty(selectChapterItem.ParentId))
                {
                    rootId = selectChapterItem.ParentId;
                    isLeafNode = true;
                }
                else
                {
                    rootId = selectChapterItem.id;
                }
                // The clone keeps the original id for the lookup after the swap, because the
                // selected object itself no longer sits in the list.
                ChapterItem selectItem = (ChapterItem)selectChapterItem.Clone();
                ChapterItem newItem = (ChapterItem)selectChapterItem.Clone();

                NavigationTreeMove(selectChapterItem, chapterItems, isLeafNode, rootId, true);
                olvTenderStructListTree.SetObjects(chapterItems);
                // The top-level entry with rootId is the parent for a child node and the moved
                // node itself for a top-level node.
                var olditem = chapterItems.Find(item =>
                {
                    if (item.id == rootId)
                    {
                        return true;
                    }
                    return false;
                });
                newItem = olditem;
                if (isLeafNode)
                {
                    newItem = olditem.SubItemList.Find(item =>
                    {
                        if (item.id == selectItem.id)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                olvTenderStructListTree.SelectObject(newItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Same as lblUp_Click but moves down. The lookup runs before SetObjects here, which is
        /// fine because the list object is the same either way.
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvTenderStructListTree.SelectedIndex == -1)
                {
                    return;
                }
                ChapterItem selectChapterItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
                string rootId = string.Empty;
                bool isLeafNode = false;
                if (!string.IsNullOrEmpty(selectChapterItem.ParentId))
                {
                    rootId = selectChapterItem.ParentId;
                    isLeafNode = true;
                }
                else
                {
                    rootId = selectChapterItem.id;
                }
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in olvTenderStructListTree.Objects)
                {
                    chapterItems.Add(item);
                }
                ChapterItem selectItem = (ChapterItem)selectChapterItem.Clone();
                ChapterItem newItem = (ChapterItem)selectChapterItem.Clone();
                NavigationTreeMove(selectChapterItem, chapterItems, isLeafNode, rootId, false);
                var olditem = chapterItems.Find(item =>
                {
                    if (item.id == rootId)
                    {
                        return true;
                    }
                    return false;
                });
                newItem = olditem;
                if (isLeafNode)
                {
                    newItem = olditem.SubItemList.Find(item =>
                    {
                        if (item.id == selectItem.id)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                olvTenderStructListTree.SetObjects(chapterItems);
                olvTenderStructListTree.SelectObject(newItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Opens the add dialog with the current top-level list and the selected node. On Yes the
        /// rows are refreshed, and the BidPrice children of the synthetic counterpart chapter are
        /// disabled again, since rows added by the dialog start out enabled.
        /// </summary>
        private void lblAdd_Click(object sender, EventArgs e)
        {
            List<ChapterItem> items = new List<ChapterItem>();
            foreach (ChapterItem item in olvTenderStructListTree.Objects)
            {
                items.Add(item);
            }
            FrmDataItemOperator dialog = new FrmDataItemOperator(_maxIndex, items, (ChapterItem)olvTenderStructListTree.SelectedObject);
            DialogResult result = dialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Consts.IsTenderStructChanged = true;
                olvTenderStructListTree.RefreshObjects(items);
                foreach (ChapterItem chapterItem in items)
                {
                    if (chapterItem.ChapterType == ((int)ChapterTypesEnum.SyntheticCounterpartChapter).ToString("00"))
                    {
                        if ((chapterItem.SubItemList != null && chapterItem.SubItemList.Count > 0))
                        {
                            DisableObjects(chapterItem, "BidPrice");
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Top-level nodes, meaning Level "1" or no parent, cannot be deleted. Neither can a node
        /// whose subtree already carries an evaluation point. Otherwise the user confirms, the node
        /// and its file are removed, and evaluation points tied to it are handled last.
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (olvTenderStructListTree.SelectedIndex == -1)
            {
                FrmMessage.Show("请选择需要删除的项目");
                return;
            }
            ChapterItem selectedItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
            if (selectedItem.Level == "1" || selectedItem.ParentNode == null)
            {
                FrmMessage.ShowModal(String.Format("‘{0}’根节点不能删除！", selectedItem.Title));
                return;
            }

            List<ChapterItem> allChapterItem = new List<ChapterItem>();
            GetAllChapterItem(selectedItem, allChapterItem);
            InitEvaluationFactors();
            if (allChapterItem.Exists(x => EvaluatePointOperating.IsSetEvalPoint(x, _allFactors)))
            {
                FrmMessage.Show("该节点或其子节点的投标文档结构已经设置评审点,禁止删除", FrmMessageType.OK);
                return;
            }
            String message = "是否删除该投标文档项？";
            DialogResult rsult = FrmMessage.Show(message, "删除", FrmMessageType.YesNo);
            if (rsult != DialogResult.Yes) return;

            DeleteTenderStructList(selectedItem);

            //删除指标树对象，最后处理比较好，先处理其他根关联文件，如果能删除则再删除指标
            DeleteEvalPointByItem(selectedItem);
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        private void DeleteTableDetails()
        {
            // Deletes the row selected in the attachment list from the node selected in the main
            // tree. It recomputes that node's response flag from the remaining rows and deletes
            // the row's file when the file resolves inside the edit folder.
            try
            {
                if (olvATList.SelectedIndex == -1)
                {
                    FrmMessage.Show("请选择需要删除的项目");
                    return;
                }
                ChapterItem tenderItem = (ChapterItem)olvTenderStructListTree.SelectedObject;
                ChapterItem selectedItem = (ChapterItem)olvATList.SelectedObject;
                ChapterItem parentChapterItem = tenderItem;
                string message = "是否删除该投标文档项？";

                DialogResult rsult = FrmMessage.Show(message, "删除", FrmMessageType.YesNo);
                if (rsult == DialogResult.Yes)
                {
                    if (parentChapterItem != null)
                    {
                        // The parent flag becomes true only when every child in its SubItemList
                        // other than the deleted one is checked; an empty list gives true.
                        bool flagequal = true;
                        foreach (ChapterItem item in parentChapterItem.SubItemList)
                        {
                            if (item != selectedItem && !item.IsNeedResponseCheck) { flagequal = false; }
                        }
                        parentChapterItem.IsNeedResponseCheck = flagequal;
                        if (!string.IsNullOrEmpty(selectedItem.FilePath))
                        {
                            string sourceFileName = Path.Combine(Consts.EditPath, selectedItem.FilePath);
                            if (IsUnderEditPath(sourceFileName))
                            {
                                // File.Delete does not throw when the file is missing, so a stored
                                // path whose file is already gone does not stop the removal.
                                File.Delete(sourceFileName);
                            }
                        }
                        parentChapterItem.SubItemList.Remove(selectedItem);
                        olvATList.SetObjects(parentChapterItem.SubItemList);
                    }
                    Consts.IsTenderStructChanged = true;
                    olvATList.Refresh();
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 根据选中项，删除投标文档结构树
        /// </summary>
        /// <param name="selectedItem">选中的项</param>
        private void DeleteTenderStructList(ChapterItem selectedItem)
        {
            // Removes the node from its parent's SubItemList. The parent is searched by reference
            // among the top-level items only, so a deeper node is not found and is left in place.
            // The parent's flag becomes true only when every other sibling is checked. For
            // example, deleting the unchecked B from siblings A (checked) and B sets the parent to
            // true.
            try
            {
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in olvTenderStructListTree.Objects)
                {
                    chapterItems.Add(item);
                }
                ChapterItem olditem = chapterItems.Find(item =>
                {
                    if (item == selectedItem.ParentNode)
                    {
                        return true;
                    }
                    return false;
                });
                if (olditem != null)
                {
                    bool flagequal = true;
                    foreach (ChapterItem item in olditem.SubItemList)
                    {
                        if (item != selectedItem && !item.IsNeedResponseCheck) { flagequal = false; }
                    }
                    olditem.IsNeedResponseCheck = flagequal;
                    if (!string.IsNullOrEmpty(selectedItem.FilePath))
                    {
                        string sourceFileName = Path.Combine(Consts.EditPath, selectedItem.FilePath);
                        if (IsUnderEditPath(sourceFileName))
                        {
                            File.Delete(sourceFileName);
                        }
                    }
                    olditem.SubItemList.Remove(selectedItem);
                    olvTenderStructListTree.RefreshObject(olditem);
                }
                Consts.IsTenderStructChanged = true;
                olvTenderStructListTree.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 删除指标中和选中项有关联的指标
        /// </summary>
        /// <param name="selectedItem"></param>
        private void DeleteEvalPointByItem(ChapterItem selectedItem)
        {
            // Runs after the node has been removed. It collects the factors tied to the item, and
            // when there are any, the user's answer to the prompt decides whether those points are
            // deleted and the file rewritten.
            try
            {
                InitEvaluationFactors();
                List<Factor> notEvaiFactors = new List<Factor>();

                List<Factor> getFactors = EvaluatePointOperating.GetEvalPointByChapterItem(selectedItem, _allFactors, out notEvaiFactors);
                DeleteEvalPoint(selectedItem, getFactors);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 导入本地投标文档结构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportFromFile_Click(object sender, EventArgs e)
        {
            // Uses the factors as they were last loaded and warns through a standard message box
            // if any evaluation point exists. The chosen .ts file is then unzipped over the
            // chapter folder, and the detail panels are hidden because they belong to the old
            // tree.
            try
            {
                List<Factor> CurrentEvalPointFactorList = EvaluatePointOperating.GetAllEvalPoint(_allFactors);
                if (CurrentEvalPointFactorList != null && CurrentEvalPointFactorList.Count > 0)
                {
                    DialogResult rsult = System.Windows.Forms.MessageBox.Show("该操作将导致所有关联的评审点将被删除。是否继续？",
                        "文件检查", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (rsult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "投标文档结构文件(*.ts)|*.ts";
                if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ImportTenderStruct(openFile.FileName);
                    pnlExEnterpriseQualificationDetails.Visible = false;
                    pnlExTableDetails.Visible = false;
                    pnlExOlvTableDetails.Visible = false;
                    Consts.IsTenderStructChanged = true;
                    FrmMessage.Show("导入文件成功");
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("导入文件失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        ///  一级导航目录上移、下移执行方法
        /// </summary>
        /// <param name="selectedChapterItem">选中的节点</param>
        /// <param name="chapterList">源列表</param>
        /// <param name="isLeafNode">是否叶子节点</param>
        /// <param name="selectedId">选中的id</param>
        /// <param name="moveUp">上移还是下移</param>
        public void NavigationTreeMove(ChapterItem selectedChapterItem, List<ChapterItem> chapterList, bool isLeafNode, String selectedId, bool moveUp)
        {
            // Searches chapterList for selectedId. With isLeafNode set, it recurses into that
            // entry's SubItemList with the selected node's own id. Otherwise it swaps the entry
            // with its neighbour, and the first entry moving up or the last moving down is left
            // alone. For example, moving B up in [A, B, C] gives [B, A, C]. The swapped entries
            // are clones, so callers locate the moved node again by id.
            try
            {
                for (int i = 0; i < chapterList.Count; i++)
                {
                    if (chapterList[i].id == selectedId)
                    {
                        if (isLeafNode)
                        {
                            //跳入下一层级列表
                            NavigationTreeMove(selectedChapterItem, chapterList[i].SubItemList, false, selectedChapterItem.id, moveUp);
                        }
                        else
                        {
                            if (moveUp && i == 0)
                            {
                                break;
                            }
                            else if (!moveUp && i == chapterList.Count - 1)
                            {
                                break;
                            }
                            int moveIndex = moveUp ? (i - 1) : (i + 1);
                            ChapterItem temp = (ChapterItem)chapterList[i].Clone();
                            chapterList[i] = (ChapterItem)chapterList[moveIndex].Clone();
                            chapterList[moveIndex] = (ChapterItem)temp.Clone();
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }
        /**************************************************
         * 保存/附件信息
         * *************************************************/
        public void SaveAttachment(ChapterItem currentSelectItem, string sourcePath, string sourceFileName,
           bool isMaterialFlg, string relChapterType, string materialFileId)
        {
            // Copies a chosen document into the structure's attachment folder and links it to the
            // item. A new item gets a relative path ending in a GUID name plus the source's
            // extension. An item that already has a path keeps it, so replacing a file overwrites
            // it in place. The table folder is then copied and the table list rebuilt from the new
            // copy.
            try
            {
                string sourceFileName2 = sourcePath;
                currentSelectItem.fileName = sourceFileName;
                currentSelectItem.MaterialsFileID = materialFileId;

                string fileDirectory = Consts.EditPath + Consts.CONST_CHAPTER_FOLDER + Consts.CONST_TENDERSTRUCT_NAME;
                if (String.IsNullOrEmpty(currentSelectItem.FilePath))
                {
                    // For example, a source "a.docx" gives
                    // CONST_CHAPTER\CONST_TENDERSTRUCT_NAME\<32 hex digits>.docx, relative to the
                    // edit folder.
                    currentSelectItem.FilePath = Consts.CONST_CHAPTER + Path.DirectorySeparatorChar + Consts.CONST_TENDERSTRUCT_NAME + Path.DirectorySeparatorChar + Guid.NewGuid().ToString("N") + Path.GetExtension(sourcePath);
                }
                var fileFullName = Path.Combine(Consts.EditPath, currentSelectItem.FilePath);

                if (!Directory.Exists(fileDirectory))
                {
                    Directory.CreateDirectory(fileDirectory);
                }
                //如果文件存在，执行替换操作，并删除相关的表格
                if (!File.Exists(fileFullName))
                {
                    File.Create(fileFullName).Close();//创建文件，并关闭，否则下面会出现重名错误
                }

                //编辑流程
                File.Copy(sourceFileName2, fileFullName, true);
                // Runs after the copy so the table-folder step sees the target document in place.
                MoveDiretory(sourceFileName2, fileFullName);
                // A failure inside CreateTableXmlFile returns null, and the Count check in
                // RefreshTableItemList then throws. That exception lands in the catch below, which
                // logs it, and the success message is not shown.
                RefreshTableItemList(currentSelectItem, fileFullName);
                FrmMessage.Show("导入成功");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存附件出错", ex);
            }
        }

        /// <summary>
        /// 将表格文件夹移动到投标文档结构下
        /// </summary>
        /// <param name="sourceFilePath"></param>
        private void MoveDiretory(string sourceFilePath, string targetFilePath)
        {
            // A document's table XML files sit in a folder named after the document without its
            // extension, next to the document. This method empties that folder for the target name
            // under the edit folder's structure directory. If the source has such a folder, it is
            // copied there, so D:\x\a.docx with D:\x\a fills <structure dir>\<target name>. Errors
            // are swallowed.
            try
            {
                //删除老的表格模板文件夹
                string targetFileName = Path.GetFileNameWithoutExtension(targetFilePath);
                string targetBuildPath = Consts.EditPath + Path.DirectorySeparatorChar + Consts.CONST_CHAPTER + Path.DirectorySeparatorChar + Consts.CONST_TENDERSTRUCT_NAME;
                var targetXmlName = Path.Combine(targetBuildPath, targetFileName);
                if (File.Exists(targetFilePath))
                {
                    if (!string.IsNullOrEmpty(targetFileName))
                    {
                        if (Directory.Exists(targetXmlName))
                        {
                            // DelectDir removes the folder's contents but keeps the folder, which
                            // the copy below can then fill.
                            DelectDir(targetXmlName);
                        }
                    }
                }

                //复制文件夹
                if (File.Exists(sourceFilePath))
                {
                    string sourceFileName = Path.GetFileNameWithoutExtension(sourceFilePath);
                    string sourceParentDirectory = Directory.GetParent(sourceFilePath).FullName;
                    if (!string.IsNullOrEmpty(sourceFileName))
                    {
                        string sourceXmlDirName = Path.Combine(sourceParentDirectory, sourceFileName);
                        if (Directory.Exists(sourceXmlDirName))
                        {
                            FrmMainControl.Manager.CopyDirectory(sourceXmlDirName, targetXmlName);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 刷新附件详情列表
        /// </summary>
        /// <param name="currentSelectItem"></param>
        /// <param name="targetFilePath"></param>
        public void RefreshTableItemList(ChapterItem currentSelectItem, String targetFilePath)
        {
            // Rebuilds the item's table list from the document and shows the table panels only
            // when at least one table was found. The list is cleared and the panels hidden when
            // none was found.
            currentSelectItem.TableInfoList = CreateTableXmlFile(targetFilePath);
            if (currentSelectItem.TableInfoList.Count > 0)
            {
                olvATList.Items.Clear();
                olvATList.SetObjects(currentSelectItem.TableInfoList);
                pnlExTableDetails.Visible = true;
                pnlExOlvTableDetails.Visible = true;
                tableDetailsUnfold = true;
                olvATList.Refresh();
            }
            else
            {
                pnlExTableDetails.Visible = false;
                pnlExOlvTableDetails.Visible = false;
                olvATList.Items.Clear();
                tableDetailsUnfold = false;
            }
        }
        /// <summary>
        /// 生成附件的附件xml文件
        /// </summary>
        /// <param name="filePath"></param>
        public List<TableItem> CreateTableXmlFile(String filePath)
        {
            try
            {
                string strBookMarkName = "";
                string tableInfoList = AsposeWordEx.GetVariablesContent(filePath, "TableInfoList", ref strBookMarkName);
                List<TableItem> tableItemModel = new List<TableItem>();
                List<TableItem> tableItemNewList = new List<TableItem>();
                if (!string.IsNullOrEmpty(tableInfoList))
                {
                    tableItemModel = Comm.Library.XML.XmlSerializerHelper.Deserializer<List<TableItem>>(tableInfoList.ToString(), "data");
                }

                if (tableItemModel.Count > 0)
                {
                    String tableName = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    string tableXmlDir = System.IO.Path.Combine(System.IO.Directory.GetParent(filePath).FullName, tableName);
                    if (!System.IO.Directory.Exists(tableXmlDir))
                    {
                        System.IO.Directory.CreateDirectory(tableXmlDir);
                    }
                    StringBuilder bulider = new StringBuilder();
                    foreach (TableItem item in tableItemModel)
                    {
                        string fileName = string.Empty;
                        // A table without a stored path gets a new GUID name, while one with a
                        // path reuses its file name so earlier extractions are found again.
                        if (string.IsNullOrEmpty(item.XmlPath))
                        {
                            fileName = string.Concat(Guid.NewGuid().ToString("N"), ".xml");
                        }
                        else
                        {
                            fileName = System.IO.Path.GetFileName(item.XmlPath);
                        }
                        string tableXmlFile = System.IO.Path.Combine(tableXmlDir, fileName);
                        if (!System.IO.File.Exists(tableXmlFile))
                        {
                            System.IO.File.Create(tableXmlFile).Close();
                            AsposeWordEx.GetTableXMLFile(filePath, tableXmlFile, item.BookMarkName, ref strBookMarkName);
                        }
                        if (System.IO.File.Exists(tableXmlFile))
                        {
                            item.XmlPath = tableName + "\\" + fileName; //仅仅存储文档结构
                            tableItemNewList.Add(item);
                        }
                        else
                        {
                            bulider.Append(String.Format("{0}创建失败", item.TableName));
                            bulider.Append("\r\n");
                        }
                    }
                }
                return tableItemNewList;
            }
            catch (Exception ex)
            {
                // The method returns null on failure, not an empty list, so callers that read
                // Count get an exception.
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }
        /// <summary>
        /// 从素材库选择投标文档结构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportTemplate_Click(object sender, EventArgs e)
        {
            // Replaces the structure with one picked from the material library. The
            // evaluation-point warning comes first, and the material dialog receives the stored
            // credentials. If the picked material lacks the chapter XML, nothing further happens
            // and no message is shown.
            try
            {
                InitEvaluationFactors();
                List<Factor> CurrentEvalPointFactorList = EvaluatePointOperating.GetAllEvalPoint(_allFactors);
                if (CurrentEvalPointFactorList != null && CurrentEvalPointFactorList.Count > 0)
                {
                    DialogResult rsult = System.Windows.Forms.MessageBox.Show("该操作将导致所有关联的评审点将被删除。是否继续？", "文件检查", MessageBoxButtons.OKCancel);
                    if (rsult != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }

                string nFilePath = "";

                // The preview handler is attached before the dialog opens so that previews
                // requested inside it open as modal forms owned by this one.
                MaterialsManager.TemplateChoiceForm frm = new MaterialsManager.TemplateChoiceForm(Consts.CONST_TENDERSTRUCT_NAME, FileId, Consts.ProfessionalTypeCode, _accessToken, _userName, _password, "");
                frm.PreviewFileHandle += PreviewFileHandle;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    nFilePath = frm.MeterialFilePath + Consts.CONST_CHAPTER_FOLDER + Consts.TenderStruct_XmlFileName;
                    if (File.Exists(nFilePath))
                    {
                        // The evaluation points go only once a template is really imported.
                        if (CurrentEvalPointFactorList != null && CurrentEvalPointFactorList.Count > 0)
                            DeleteAllEvalPoint(_allFactors);
                        OpenTenderStruct(nFilePath);

                        // Copies the material's attachment folder so that the file paths in the
                        // newly loaded structure point at files that exist under the edit folder.
                        LoadMaterialDocument(nFilePath);

                        Consts.IsTenderStructChanged = true;
                        pnlExEnterpriseQualificationDetails.Visible = false;
                        pnlExTableDetails.Visible = false;
                        pnlExOlvTableDetails.Visible = false;
                        if (UpdateMaterialChapterIDHandle != null)
                            UpdateMaterialChapterIDHandle("TenderDocumentXml", frm.MaterialFileId);
                        FrmMessage.Show("导入文件成功");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("导入文件失败，原因：" + ex.Message);
            }
        }
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);
        /// <summary>
        /// Opens the material preview modally with this form as owner, passing the dialog's
        /// parameter through unchanged.
        /// </summary>
        public void PreviewFileHandle(string param)
        {
            FrmMaterialsForm form = new FrmMaterialsForm(param);
            form.ShowDialog(this);
        }

        /// <summary>
        /// 投标文档结构文档复制
        /// </summary>
        /// <param name="_materialFilePath"></param>
        private void LoadMaterialDocument(string _materialFilePath)
        {
            // DirectoryInfo on the XML file path gives the folder that holds it, and the
            // attachment folder is looked up next to that. Because this line is outside the try,
            // an invalid path throws to lblImportTemplate_Click, which reports the failure.
            DirectoryInfo dir1 = new DirectoryInfo(_materialFilePath);
            string FilePath = dir1.Parent.FullName + Path.DirectorySeparatorChar + Consts.CONST_TENDERSTRUCT_NAME;
            try
            {
                if (Directory.Exists(FilePath))
                {
                    string[] files = Directory.GetFiles(FilePath);
                    string oldFilePath = Consts.EditPath + Path.DirectorySeparatorChar + Consts.CONST_CHAPTER + Path.DirectorySeparatorChar +
                        Consts.CONST_TENDERSTRUCT_NAME;
                    if (!Directory.Exists(oldFilePath))
                    {
                        Directory.CreateDirectory(oldFilePath);
                    }

                    // The material's attachment files are copied into the edit folder's structure
                    // directory, which is created first when missing.
                    FrmMainControl.Manager.CopyDirectory(FilePath, oldFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        #region 附件
        /// <summary>
        /// Shows a hand cursor over the edit column and over any column named
        /// "IsNeedResponseCheck", and an arrow elsewhere.
        /// </summary>
        private void olvAtachmentTableList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Model != null)
            {
                if (e.Column.Name == "OperateColumn")
                {
                    ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                    return;
                }
                else if (e.Column.Name == "IsNeedResponseCheck")
                {
                    ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                    return;
                }
            }
            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Handles button clicks in the attachment list. The main tree's selectedChapterItem is the
        /// chapter context, and the clicked TableItem is the table that is edited or deleted.
        /// </summary>
        private void olvAtachmentTableList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null) return;
                if (e.Item.RowObject == null) return;
                var tableItem = (TableItem)(e.Item.RowObject);
                if (tableItem == null) return;

                TenderStructureControl tenderStructureControl = new TenderStructureControl(this)
                {
                    chapterName = selectedChapterItem.RelChapterType,
                    currentSelectItem = selectedChapterItem
                };

                IChapter chapterService = Factory.Manager.CreateChapterInfo(tenderStructureControl);
                if (e.Column.Name == "OperateColumn")
                {

                    if (e.HitTest.UserData != null)
                    {
                        switch ((OperTypes)e.HitTest.UserData)
                        {
                            case OperTypes.EditFile:
                                {
                                    chapterService.EditTenderStructTable(selectedChapterItem, tableItem);
                                    break;
                                }
                            case OperTypes.DelPrj:
                                if (selectedChapterItem != null && !string.IsNullOrEmpty(tableItem.XmlPath))
                                {
                                    string message = "是否删除该文件？";

                                    DialogResult rsult = FrmMessage.Show(message, "删除", FrmMessageType.YesNo);
                                    if (rsult == DialogResult.Yes)
                                    {
                                        // The service performs the deletion. On success the list
                                        // is rebuilt from the chapter's TableInfoList, which the
                                        // service is expected to have updated.
                                        bool deleteFlag = chapterService.DeleteTenderStructTable(selectedChapterItem, tableItem);

                                        if (deleteFlag)
                                        {
                                            olvATList.SetObjects(selectedChapterItem.TableInfoList);
                                            olvATList.Refresh();
                                        }
                                        else FrmMessage.Show("删除失败");
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Syncs a detail row's response flag with the node selected in the main tree. Unchecking
        /// asks whether to drop the row's evaluation points and clears the parent when no entry in
        /// _tenderStructDetailsList still needs a response. Checking sets the parent's flag when it
        /// is not already set. A missing selection in the main tree throws, and the catch logs it.
        /// </summary>
        private void olvAtachmentTableList_SubItemChecking(object sender, ObjectListViewEx.SubItemCheckingEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    Consts.IsTenderStructChanged = true;
                    ChapterItem chapterItem = (ChapterItem)e.RowObject;
                    if (chapterItem.IsNeedResponseCheck)
                    {
                        chapterItem.IsNeedResponseCheck = false;
                        olvATList.UncheckSubItem(chapterItem, e.Column);

                        ChapterItem parentItem = olvTenderStructListTree.SelectedItem.RowObject as ChapterItem;
                        if (!IsDeleteEvalPoint(chapterItem))
                        {
                            // Answering Cancel reverts the check box through NewValue and skips
                            // the parent update.
                            e.NewValue = CheckState.Checked;
                            return;
                        }

                        if (parentItem != null)
                        {
                            bool flasequal = true;
                            if (_tenderStructDetailsList != null)
                            {
                                foreach (ChapterItem item in _tenderStructDetailsList)
                                {
                                    if (item.IsNeedResponseCheck) { flasequal = false; }
                                }
                            }
                            if (flasequal && parentItem.IsNeedResponseCheck)
                            {
                                parentItem.IsNeedResponseCheck = false;
                                olvTenderStructListTree.ToggleCheckObject(parentItem);


                                olvTenderStructListTree.Refresh();
                            }
                        }



                    }
                    else
                    {
                        chapterItem.IsNeedResponseCheck = true;
                        olvATList.CheckSubItem(chapterItem, e.Column);

                        ChapterItem parentItem = olvTenderStructListTree.SelectedItem.RowObject as ChapterItem;

                        if (parentItem != null && parentItem.IsNeedResponseCheck != true)
                        {
                            parentItem.IsNeedResponseCheck = true;
                            olvTenderStructListTree.ToggleCheckObject(parentItem);


                            olvTenderStructListTree.Refresh();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 指标文件操作

        /// <summary>
        /// Holds the deserialized EvaluationFactors.xml. The EvaluationContentList lists reached
        /// through _allFactors are the same list objects held inside it, so removals made there are
        /// written out when this object is serialized.
        /// </summary>
        PrjEvalFactors _evaluationFactors = new PrjEvalFactors();

        /// <summary>
        /// A flat list of leaf factors, cleared and refilled by InitEvaluationFactors before each
        /// evaluation-point check.
        /// </summary>
        List<Factor> _allFactors = new List<Factor>();

        /// <summary>
        /// 初始化PrjEvalFactors
        /// </summary>
        private void InitEvaluationFactors()
        {
            // Reloads the factors from disk. The compliance and score factors of each package are
            // gathered and flattened to leaves. A missing file leaves _allFactors empty and sets
            // _evaluationFactors to null, while read errors are logged and leave whatever the list
            // held when the error occurred.
            LogHelper.WriteLog("投标文档结构中初始化指标文件对象");
            try
            {
                _allFactors.Clear();

                String xmlFilePath = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                if (System.IO.File.Exists(xmlFilePath))
                {
                    _evaluationFactors = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(xmlFilePath, "PrjEvalFactors");

                    List<Factor> factors = new List<Factor>();
                    //获取所有指标
                    if (_evaluationFactors != null && _evaluationFactors.PackEvalFactorList != null)
                    {
                        foreach (var packEvalFactors in _evaluationFactors.PackEvalFactorList)
                        {
                            if (packEvalFactors.ComplianceFactors != null)
                            {
                                factors.AddRange(packEvalFactors.ComplianceFactors);
                            }
                            if (packEvalFactors.ScoreFactors != null)
                                factors.AddRange(packEvalFactors.ScoreFactors);
                        }
                    }
                    GetAllFactors(factors, _allFactors);
                }
                else
                {
                    LogHelper.WriteLog("投标文档结构中初始化指标文件对象：指标文件不存\r\n" + xmlFilePath);
                    _evaluationFactors = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 查看评审点详情，要更新指标
        /// </summary>
        /// <param name="item"></param>
        public List<WELRITEC.BaseModel.EvaluationFactors.Factor> LookEvalpointDetailsByChapterID(ChapterItem item)
        {
            //打开评审点文件，设列表，取出评审点
            this.InitEvaluationFactors();

            //获取指标中的原有关联
            List<Factor> notEvalPointFactor;
            List<Factor> targetFactors = EvaluatePointOperating.GetEvalPointByChapterItem(item, _allFactors, out notEvalPointFactor);
            return targetFactors;
        }
        /// <summary>
            /// 获取所有指标
            /// </summary>
            /// <param name="factors"></param>
            /// <param name="allFactors"></param>
        private void GetAllFactors(List<Factor> factors, List<Factor> allFactors)
        {
            if (allFactors == null)
            {
                allFactors = new List<Factor>();
            }
            factors.ForEach(x =>
            {
                if (x.ChildFactorList != null && x.ChildFactorList.Count > 0)
                {
                    GetAllFactors(x.ChildFactorList, allFactors);
                }
                else
                {
                    allFactors.Add(x);
                }
            });
        }

        /// <summary>
        /// 判断是否在指标中有评审点，并替换指标中的附件文件
        /// </summary>
        /// <param name="chapterItem"></param>
        /// <returns></returns>
        public bool IsDeleteEvalPoint(ChapterItem chapterItem)
        {
            InitEvaluationFactors();
            if (EvaluatePointOperating.IsSetEvalPoint(chapterItem, _allFactors))
            {
                if (FrmMessage.Show("该投标文档结构已经设置评审点,如果取消投标响应,则会删除指标中的评审点,是否继续?", FrmMessageType.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    DeleteEvalPoint(chapterItem, _allFactors);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 从指标中删除评审点
        /// </summary>
        /// <param name="chapterItem">当前投标文档结构项</param>
        /// <param name="allFactors">指标列表</param>
        private void DeleteEvalPoint(ChapterItem chapterItem, List<Factor> allFactors, bool isUpdateXmlFile = true)
        {
            foreach (Factor factor in allFactors)
            {
                if (factor.EvaluationContentList != null)
                {
                    for (int i = factor.EvaluationContentList.Count - 1; i >= 0; i--)
                    {
                        if (chapterItem.RelChapterType == factor.EvaluationContentList[i].RelChapterType ||
                        chapterItem.RelChapterType == factor.EvaluationContentList[i].DataCode)
                        {
                            factor.EvaluationContentList.RemoveAt(i);
                            //更新次序
                            for (int j = 0; j < factor.EvaluationContentList.Count; j++)
                            {
                                factor.EvaluationContentList[j].Order = j + 1;
                            }
                        }
                    }
                }
            }
            // Callers that delete for several items in a row pass false and write the file once
            // themselves.
            if (isUpdateXmlFile)
            {
                String evalPointFilePath = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                XmlSerializerHelper.SerializerToFile(_evaluationFactors, evalPointFilePath);
            }

        }


        /// <summary>
        /// Clears the evaluation contents of every given factor and writes the file in one step.
        /// Template import calls it before loading the new structure.
        /// </summary>
        private void DeleteAllEvalPoint(List<Factor> allFactors)
        {
            try
            {
                foreach (Factor factor in allFactors)
                {
                    if (factor.EvaluationContentList != null && factor.EvaluationContentList.Count > 0)
                    {
                        factor.EvaluationContentList.Clear();
                    }
                }
                String evalPointFilePath = System.IO.Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                XmlSerializerHelper.SerializerToFile(_evaluationFactors, evalPointFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Appends the node and then all of its descendants, in pre-order, to the caller's list.
        /// For example, A with children B (holding C) and D gives A, B, C, D.
        /// </summary>
        private void GetAllChapterItem(ChapterItem chapterItem, List<ChapterItem> allChapterItem)
        {
            if (allChapterItem == null)
            {
                allChapterItem = new List<ChapterItem>();
            }
            allChapterItem.Add(chapterItem);
            if (chapterItem.SubItemList != null)
            {
                chapterItem.SubItemList.ForEach(x => { GetAllChapterItem(x, allChapterItem); });
            }
        }




        #endregion

        #region 附件操作

        private void PbTableDetails_Click(object sender, EventArgs e)
        {
            // The button only flips visibility. The icon swap happens in the VisibleChanged
            // handler below.
            pnlExOlvTableDetails.Visible = !pnlExOlvTableDetails.Visible;
        }

        private void PnlExOlvTableDetails_VisibleChanged(object sender, EventArgs e)
        {
            // Shows the "more_unfold" image while the table list is visible and "more" while it is
            // hidden.
            pbTableDetails.Image = pnlExOlvTableDetails.Visible ? Resources.more_unfold : Resources.more;
        }

        private void PnlExEnterpriseQualificationDetails_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 投标文档结构详情向上移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblATUp_Click(object sender, EventArgs e)
        {
            // Moves the selected attachment row up by one through NavigationTreeMove. It then
            // selects the row whose id matches the moved one, at its new index, and writes the
            // reordered list back into the project chapter's AttachmentTable node. For example,
            // moving B up in [A, B, C] leaves B selected at index 0.
            try
            {
                if (olvATList.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in olvATList.Objects)
                {
                    chapterItems.Add(item);
                }
                ChapterItem selectChapterItem = (ChapterItem)olvATList.SelectedObject;
                ChapterItem selectItem = (ChapterItem)selectChapterItem.Clone();
                ChapterItem parent = selectChapterItem.ParentNode;
                NavigationTreeMove(selectChapterItem, chapterItems, false, selectChapterItem.id, true);
                olvATList.SetObjects(chapterItems);
                olvATList.SelectObject(selectItem);
                // Moved entries are clones, so the new position is found by id instead of by
                // reference.
                var i = 0;
                foreach (var item in chapterItems)
                {
                    if (item.id == selectChapterItem.id) break;
                    i++;
                }

                olvATList.SelectedIndex = i;
                RefreshATItemList(chapterItems);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 投标文档结构下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblATDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvATList.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in olvATList.Objects)
                {
                    chapterItems.Add(item);
                }
                ChapterItem selectChapterItem = (ChapterItem)olvATList.SelectedObject;
                ChapterItem selectItem = (ChapterItem)selectChapterItem.Clone();
                ChapterItem parent = selectChapterItem.ParentNode;
                NavigationTreeMove(selectChapterItem, chapterItems, false, selectChapterItem.id, false);
                olvATList.SetObjects(chapterItems);
                var i = 0;
                foreach (var item in chapterItems)
                {
                    if (item.id == selectChapterItem.id) break;
                    i++;
                }

                olvATList.SelectedIndex = i;
                RefreshATItemList(chapterItems);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 投标文档结构新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblATNew_Click(object sender, EventArgs e)
        {
            // Opens the detail dialog on a copy of the list. On Yes the last entry is treated as
            // the new one and linked to the node selected in the main tree through ParentId and
            // ParentNode. An empty list at that point throws and is logged.
            try
            {
                List<ChapterItem> items = new List<ChapterItem>();
                foreach (ChapterItem item in olvATList.Objects)
                {
                    items.Add(item);
                }
                FrmATDataItemEdit dialog = new FrmATDataItemEdit(_maxIndex, items) { };
                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.Yes)
                {
                    Consts.IsTenderStructChanged = true;
                    items[items.Count - 1].ParentId = ((ChapterItem)olvTenderStructListTree.SelectedObject).id;
                    items[items.Count - 1].ParentNode = (ChapterItem)olvTenderStructListTree.SelectedObject;
                    olvATList.SetObjects(items);
                    RefreshATItemList(items);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 投标文档结构修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblATModify_Click(object sender, EventArgs e)
        {
            // The selected detail row is stored in selectedChapterItem, the same field the
            // main-tree handlers read, so it refers to the detail row until the tree selection
            // changes again.
            try
            {
                if (olvATList.SelectedItem == null)
                {
                    FrmMessage.Show("请选择需要修改的企业资质");
                    return;
                }

                selectedChapterItem = (ChapterItem)olvATList.SelectedObject;

                List<ChapterItem> items = new List<ChapterItem>();
                foreach (ChapterItem item in olvATList.Objects)
                {
                    items.Add(item);
                }
                FrmATDataItemEdit dialog = new FrmATDataItemEdit(selectedChapterItem, items);
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    olvATList.SetObjects(items);
                    RefreshATItemList(items);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

        }

        private void lblATDel_Click(object sender, EventArgs e)
        {
            DeleteTableDetails();
        }


        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="chapterList"></param>
        private void RefreshATItemList(List<ChapterItem> chapterList)
        {
            // Finds the AttachmentTable child of each top-level project chapter and replaces its
            // SubItemList with the given list object. This keeps the saved tree in step with the
            // detail list. Nothing is changed when no such node exists.
            try
            {
                var items = olvTenderStructListTree.Objects;
                foreach (ChapterItem item in items)
                {
                    if (item.ChapterType == ((int)ChapterTypesEnum.ProjectChapter).ToString("00"))
                    {
                        if (item.SubItemList != null && item.SubItemList.Count > 0)
                        {
                            foreach (ChapterItem item2 in item.SubItemList)
                            {
                                if (item2.RelChapterType == "AttachmentTable")
                                {
                                    item2.SubItemList = chapterList;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Empties a folder but keeps the folder itself. Subfolders are deleted recursively, and
        /// the first failure is logged and stops the loop, leaving the remaining entries in place.
        /// </summary>
        public static void DelectDir(string srcPath)
        {
            try
            {
                if (System.IO.Directory.Exists(srcPath))
                {
                    DirectoryInfo dir = new DirectoryInfo(srcPath);
                    FileSystemInfo[] fileSystemInfo = dir.GetFileSystemInfos();
                    foreach (FileSystemInfo fsInfo in fileSystemInfo)
                    {
                        if (fsInfo is DirectoryInfo)
                        {
                            DirectoryInfo subdir = new DirectoryInfo(fsInfo.FullName);
                            subdir.Delete(true);
                        }
                        else
                        {
                            File.Delete(fsInfo.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("删除过时的表格文件夹失败", ex);
            }
        }

        #endregion


        /// <summary>
        /// Shows the full title as a tooltip only in the first column and only for titles of at
        /// least 20 characters. For example, a 25-character title gets a tip and a 19-character one
        /// hides it. A null model makes the first test throw, and the catch then hides the tip as
        /// well.
        /// </summary>
        private void olvTenderStructListTree_CellToolTipShowing(object sender, ObjectListViewEx.ToolTipShowingEventArgs e)
        {
            try
            {
                ChapterItem item = e.Model as ChapterItem;
                if (e.Column.Index != 0 || item.Title.Length < 20)
                {
                    tipRemark.Hide(this);
                    tipRemark.Tag = null;

                    return;
                }

                if ((item != null) && !string.IsNullOrEmpty(item.Title))
                {
                    Point _point = new Point();
                    _point.X = e.Location.X + 10;
                    _point.Y = e.Location.Y + 3;
                    tipRemark.IsBalloon = false;
                    // The offset point is in the list's coordinates, but the tip is shown relative
                    // to the form, so it is converted through screen coordinates.
                    Point p = this.PointToClient(((ObjectListViewEx.ObjectListView)sender).PointToScreen(_point));
                    tipRemark.ShowAlways = true;
                    tipRemark.Show(item.Title, this, p);
                }
            }
            catch (Exception exc)
            {
                tipRemark.Hide(this);
                tipRemark.Tag = null;
            }
        }

        #endregion
    }
}

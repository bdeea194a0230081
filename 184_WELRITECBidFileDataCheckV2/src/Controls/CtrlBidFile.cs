/*
 * Checks every node of the bid file index and shows the outcome as a tree of result rows, then
 * decides whether the bid may go on. LoadData takes the index from Consts and first runs the
 * Consts id lookups. CheckBidFile then walks the index recursively, and for each node a fixed
 * sequence of Judge methods may write the row's result text, status icon and error mark. The rows
 * are then bound to the tree list, and the control is sized to them. While walking, the checks
 * raise the public lost-file counter and the encryption, watermark and signature flags, which
 * IsVerifyPass reads afterwards, so verification means something only after LoadData has run. The
 * header toggles the tree panel and the control height together.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileDataCheckV2.Common;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.BidFileDataCheckV2.Model;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.Res;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    public partial class CtrlBidFile : UserControl, IDataCheckItem
    {
        /// <summary>
        /// 文档中是否必需添加水印
        /// </summary>
        private static bool isMustWatermark
        {
            // Read from the system settings on every access, so a changed setting is seen by the
            // next check without reloading the control.
            get
            {
                return SettingConfig.SystemConfigManager().GetAppSettingsIsMustWatermark();
            }
        }

        /// <summary>
        /// 文档中是否必需签章
        /// </summary>
        private static bool isMustSign
        {
            // Also fetched fresh on each read; it is consulted only in IsVerifyPass, not while the
            // rows are built.
            get
            {
                return SettingConfig.SystemConfigManager().GetAppSettingsIsMustSign();
            }
        }

        /// <summary>
        /// The index tree returned by Consts.BidFileList; it is kept after loading because
        /// SetCtrlHeight counts rows from it rather than from the result rows.
        /// </summary>
        private List<BidFileIndexItem> bidFileList = new List<BidFileIndexItem>();
        //文件检查对象集合
        private List<DataCheckResultModel> dataChakResultList = new List<DataCheckResultModel>();

        /// <summary>
        /// 数据文件丢失个数
        /// </summary>
        public int DataFileLostCount = 0;

        /// <summary>
        /// 是否存在加加密文件丢失（根节点的EncryptInfo丢失）
        /// </summary>
        public bool IsHasNoEncListNode = false;

        public CtrlBidFile()
        {
            InitializeComponent();
        }

        #region 属性设置
        /// <summary>
        /// The default of 1 matches the header text "01投标文件" set in the designer.
        /// </summary>
        private int serialNumber = 1;
        /// <summary>
        /// 序号1.投标文件 2.技术标 3.商务标 4.资格审查 5.投标文件制作&盖章 6.投标文件发送 7.递交投标文件
        /// </summary>
        public int SerialNumber
        {

            get { return serialNumber; }
            set
            {
                serialNumber = value;
                // The header shows a zero, the number and CheckItemName; for SerialNumber 3 it
                // reads "03投标文件". CheckItemName is read only here, so changing it after
                // SerialNumber is set leaves the header as it was.
                pnlBidfileHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
        }

        /// <summary>
        /// 控件高度
        /// </summary>
        public int ControlHeight { get; set; }

        /// <summary>
        /// 检查进度变化事件
        /// </summary>
        public event FormFinishedActionHandle FormFinishedActionEvent;
        #endregion

        #region 控件初始化
        /// <summary>
        /// A plain flag; setting it does not change the control's own Visible property.
        /// </summary>
        private bool isVisible = true;
        /// <summary>
        /// 当前控件是否显示
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// Orange used by tlvBidFile_FormatCell for the result text of rows marked "error".
        /// </summary>
        private Color errorForceColor = Color.FromArgb(255,153,0);
        public string CheckItemName = "投标文件";

        private string checkType = "BidFile";
        public string CheckType
        {
            get
            {
                return this.checkType;
            }
            set
            {
                this.checkType = value;
            }
        }

        /// <summary>
        /// 控件校验是否通过
        /// </summary>
        /// <returns></returns>
        public bool IsVerifyPass()
        {
            // The checks run in a fixed order and stop at the first failure, so the user sees one
            // message at a time; lost data files take priority over missing encryption info, then
            // watermark, then signature.
            if (DataFileLostCount > 0)
            {
                FrmMessage.ShowModal("有文件缺失，请重新制作投标文件！");
                return false;
            }

            if (IsHasNoEncListNode)
            {
                FrmMessage.ShowModal("文件加密数据缺失，请重新制作投标文件！");
                return false;
            }

            // IsHasWaterMarkFile is set only while the watermark setting was on during loading,
            // and the setting is read again here, so turning it off later lets verification pass.
            if (isMustWatermark && IsHasWaterMarkFile)
            {
                string tipStr = "存在未添加水印的PDF文件。";
                FrmMessage.ShowModal(tipStr + "请全部请在【电子签章】中生成水印后再操作。如果还有问题请联系客服。");
                return false;
            }

            // Unsigned files block only when signing is required by the settings and the no-CA
            // limit type is Normal or RemindAndLimit; with any other limit type, verification
            // passes with unsigned files.
            if (IsHasNoSignFile)
            {
                string tipStr = "存在未签章的PDF文件。";
                if (isMustSign)
                {
                    if (Consts.noCASignLimitType == NoCASignLimitType.Normal || Consts.noCASignLimitType == NoCASignLimitType.RemindAndLimit)
                    {
                        FrmMessage.ShowModal(tipStr + "请全部签章后再操作！");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Set to true by JudgeRootNodePdfInfo when a root PDF has no watermark while watermarks
        /// are required; this control never sets it back to false.
        /// </summary>
        public bool IsHasWaterMarkFile = false;

        /// <summary>
        /// Set to true when a root PDF is found unsigned while the no-CA limit type is not None.
        /// </summary>
        public bool IsHasNoSignFile = false;

        /// <summary>
        /// 加载数据集展示到控件中
        /// </summary>
        public bool LoadData()
        {
            // Returns false only when loading threw; a null index still returns true with nothing
            // shown.
            return LoadFileCheckInfo();
        }

        /// <summary>
        /// 获取需要检查的所有文件，应该分为根节点和非根节点来配置检查项
        /// </summary>
        private bool LoadFileCheckInfo()
        {
            // The custom renderer is attached before any objects are set, so rows are drawn
            // without tree lines.
            tlvBidFile.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;
            try
            {
                bidFileList = Consts.BidFileList();
                if (bidFileList != null)
                {
                    // These lookups run before CheckBidFile because its checks and the tree
                    // getters compare node ids against Consts.ATId, EQId, TECEQId and HonorEQId.
                    Consts.GetATId(bidFileList);
                    Consts.GetEQId(bidFileList);
                    Consts.GetTECEQId(bidFileList);
                    Consts.GetHonorEQId(bidFileList);
                    Consts.GetPriceId(bidFileList);
                    CheckBidFile(bidFileList, dataChakResultList);
                    // SetObjects receives only the top-level result rows; their children are
                    // reached through ChildrenGetter, which SetupBidTree installs next.
                    tlvBidFile.SetObjects(dataChakResultList);
                    SetupBidTree();
                    SetupBidColumn();
                    // Styling sets RowHeight to 30, which SetCtrlHeight on the next line
                    // multiplies by, so this order must stay.
                    SetOLVGridSttyle(tlvBidFile);
                    SetCtrlHeight();
                }

                // Also reached when the index is null, in which case no rows are bound and the
                // counters stay zero.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from reading the index or running the checks ends loading here;
                // only the message is logged and LoadData reports false.
                LogHelper.WriteLog("加载投标文件检查信息错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置文件列表的树结构
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                //设置树的结构
                tlvBidFile.CanExpandGetter = delegate (object c)
                {
                    DataCheckResultModel bidDataBaseModel = c as DataCheckResultModel;
                    if (bidDataBaseModel != null)
                    {
                        // The bid attached table node is never expandable, which matches
                        // CheckBidFile, since it builds no result rows for that node's children.
                        if (!string.IsNullOrEmpty(Consts.ATId) && bidDataBaseModel.Id == Consts.ATId)
                        {
                            return false;
                        }
                        // Any other row expands exactly when it has child result rows.
                        return bidDataBaseModel.ChildDataChakResultList.Count > 0 ? true : false;
                    }
                    return false;
                };

                tlvBidFile.ChildrenGetter = delegate (object c)
                {
                    DataCheckResultModel bidFileTreeModel = c as DataCheckResultModel;
                    if (bidFileTreeModel != null)
                    {
                        if (bidFileTreeModel.ChildDataChakResultList != null && bidFileTreeModel.ChildDataChakResultList.Count > 0)
                        {
                            return bidFileTreeModel.ChildDataChakResultList;
                        }
                    }
                    // Leaf rows get an empty list rather than null.
                    return new System.Collections.ArrayList();
                };

                // ExpandAll runs after both getters are installed, so the whole tree opens at
                // once.
                tlvBidFile.ExpandAll();
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed; LoadFileCheckInfo still goes on to the
                // columns, styling and height.
                LogHelper.WriteLog("文件列表设置树失败", ex);
                return;
            }
        }

        /// <summary>
        /// 设置列的图标
        /// </summary>
        private void SetupBidColumn()
        {
            //树结构继承扩展图标
            SysImageListHelper helper = new SysImageListHelper(tlvBidFile);
            // Picks the item-type icon by the key CheckBidFile stored in ItemImageName, such as
            // "pdf.png" for a root node; -1 means no icon.
            olvItemName.ImageGetter = delegate (object x)
            {
                DataCheckResultModel bfim = x as DataCheckResultModel;
                if (bfim == null)
                {
                    return -1;
                }
                else
                {
                    if (!string.IsNullOrEmpty(bfim.ItemImageName))
                    {
                        // The key must be one of the names given to imageList1 in the designer.
                        return imageList1.Images[bfim.ItemImageName];
                    }
                    else
                    {
                        return -1;
                    }
                }
            };

            // The same lookup for the status icon (right, hint or warning) chosen by the Judge
            // methods.
            olvResult.ImageGetter = delegate (object x)
            {
                DataCheckResultModel bfim = x as DataCheckResultModel;
                if (bfim == null)
                {
                    return -1;
                }
                else
                {
                    if (!string.IsNullOrEmpty(bfim.CheckResultImageName))
                    {
                        return imageList1.Images[bfim.CheckResultImageName];
                    }
                    else
                    {
                        return -1;
                    }
                }
            };
        }

        /// <summary>
        /// 设置Grid的样式
        /// </summary>
        /// <param name="olvListView"></param>
        private static void SetOLVGridSttyle(TreeListView olvListView)
        {
            olvListView.AlternateRowBackColor = TableStyles.TABLE_ALTERNATE_ROWCOLOR;
            olvListView.Font = TableStyles.TABLE_CELL_FONT;
            olvListView.ForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            olvListView.FullRowSelect = true;
            olvListView.GridLineStyle = new TGridLineStyle { HasBottomLine = true, HasLeftLine = true, HasRightLine = true, HasTopLine = true, LineColor = TableStyles.TABLE_GRIDLINE_COLOR };
            olvListView.SelectedBackColor = TableStyles.TABLE_ACTIVITY_ROWCOLOR;
            olvListView.SelectedForeColor = TableStyles.TABLE_CELL_FORCECOLOR;
            olvListView.HeaderMaximumHeight = 35;
            olvListView.HeaderMinimumHeight = 35;
            // Row height 30 is the unit that SetCtrlHeight multiplies by.
            olvListView.RowHeight = 30;
        }
        #endregion

        #region 数据检查
        /// <summary>
        /// 检查所有附件以及MineTemplete
        /// </summary>
        /// <param name="biiList">标书索引数据</param>
        /// <param name="dataCheckList">标书校验数据结果</param>
        private void CheckBidFile(List<BidFileIndexItem> biiList, List<DataCheckResultModel> dataCheckList)
        {
            // Each index item yields at most one result row, added to dataCheckList in index
            // order, with its children built recursively into that row's own child list.
            foreach (BidFileIndexItem bii in biiList)
            {
                DataCheckResultModel datacheckItem = new DataCheckResultModel()
                {
                    Id = bii.Id,
                    PId = bii.PId,
                    ItemName = (string)bii.Name
                };

                // Icon choice: roots show as PDFs; other nodes go by chapter type, and filled
                // files go by file extension.
                if (bii.IsRootNode)
                {
                    datacheckItem.ItemImageName = "pdf.png";
                }
                else
                {
                    // Any chapter type that starts with "EQ_" counts as a qualification, besides
                    // the three named qualification node types.
                    if (bii.ChapterType != null && (bii.ChapterType == Consts.EnterpriseQualificationNodeName
                        || bii.ChapterType == Consts.TEC_EnterpriseQualificationNodeName || bii.ChapterType == Consts.Honor_EnterpriseQualificationNodeName ||
                        bii.ChapterType.StartsWith("EQ_")))
                    {
                        datacheckItem.ItemImageName = "EnterpriseQualification.png";
                    }
                    else if (bii.ChapterType != null && bii.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        datacheckItem.ItemImageName = "bidAttacedTable.png";
                    }
                    else if (bii.ChapterType != null && bii.ChapterType == "BidPrice" && bii.Type == "BidPrice")//价格文件类型
                    {
                        datacheckItem.ItemImageName = "price.png";
                        //如果是非CA，而且非CA投标的时候，不生成PDF文件
                        if (Consts.IsNoCASign && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                        {
                            // Skipping here leaves no row for this price node or any of its
                            // children, and none of its checks run, so it adds nothing to the
                            // counters.
                            continue;
                        }
                    }
                    else
                    {
                        // Only filled files get an extension icon; an extension outside the list
                        // leaves ItemImageName empty, so the row has no icon.
                        if (bii.IsFillSuccess)//文件图标
                        {
                            // Lowercasing makes ".PDF" and ".pdf" take the same case.
                            string fileExtension = Path.GetExtension(bii.FileNameWithExt).ToLower();
                            switch (fileExtension)
                            {
                                case ".doc":
                                    datacheckItem.ItemImageName = "doc.png";
                                    break;
                                case ".png":
                                    datacheckItem.ItemImageName = "png.png";
                                    break;
                                case ".jpg":
                                    datacheckItem.ItemImageName = "jpg.png";
                                    break;
                                case ".pdf":
                                    datacheckItem.ItemImageName = "pdf.png";
                                    break;
                                case ".xls":
                                    datacheckItem.ItemImageName = "excel.png";
                                    break;
                                case ".xlsx":
                                    datacheckItem.ItemImageName = "excel.png";
                                    break;
                                case ".ppt":
                                case ".pptx":
                                    datacheckItem.ItemImageName = "ppt.png";
                                    break;
                                case ".zip":
                                case ".rar":
                                    datacheckItem.ItemImageName = "zip.png";
                                    break;
                                case ".dwg":
                                    datacheckItem.ItemImageName = "dwg.png";
                                    break;
                                case ".mp4":
                                case ".wmv":
                                case ".avi":
                                case ".flv":
                                case ".mov":
                                case ".mpg":
                                case ".mpeg":
                                    datacheckItem.ItemImageName = "sp.png";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            datacheckItem.ItemImageName = "file1.png";
                        }
                    }
                }

                //----------------------根节点--------------
                //根节点的完成响应
                JudgeRootNodePdfInfo(bii, datacheckItem);

                //---所有文件-----
                //制作招标文件
                JudgeFillBidFile(bii, datacheckItem);

                //---大附件-------
                //制作一个文件的大附件
                JudgeAttachedFile(bii, datacheckItem);

                //---投标附件表---
                JudgeBidAttachedInfo(bii, datacheckItem);

                //---单位资质信息
                JudgeBidQuaInfo(bii, datacheckItem);

                //---价格文件-------
                JudgePriceInfo(bii, datacheckItem);

                //----------清单--------
                if (bii.IsBill)
                {
                    // The Judge steps above run in sequence, and each writes only when its
                    // condition matches, so a later matching step replaces an earlier result. The
                    // bill check comes last and writes only on failure.
                    JudgeBillInfo(bii, datacheckItem);
                }
                //目录只显示图片
                if (string.IsNullOrEmpty(datacheckItem.CheckResult))
                {
                    // A row still without a result gets "完成响应" only if it is a root or has no
                    // children. A category row with children keeps an empty result and shows only
                    // its icon, so a chapter folder holding three files shows nothing in the
                    // result column.
                    if (bii.IsRootNode || !(bii.BidFileIndexItemList.Count > 0))
                    {
                        datacheckItem.CheckResult = "完成响应";
                        datacheckItem.CheckResultImageName = "right.png";
                    }
                }

                dataCheckList.Add(datacheckItem);
                // Children of the bid attached table node are neither checked nor shown, which
                // matches CanExpandGetter keeping that row closed.
                if (bii.BidFileIndexItemList != null && bii.BidFileIndexItemList.Count > 0 && bii.Id != Consts.ATId)
                {
                    CheckBidFile(bii.BidFileIndexItemList, datacheckItem.ChildDataChakResultList);
                }
            }
        }

        //检查价格Xml文件是否存在
        private void PriceXmlInfoCheck(BidFileIndexItem bidFileIndexItem)
        {
            // Runs only when the make type contains "03". It finds the row whose Id equals
            // Consts.PriceId among the top-level rows only, then adds one child row for each
            // missing price data file.
            if (Consts.BidFileMakeType.Contains("03"))
            {
                DataCheckResultModel priceDataResult = dataChakResultList.Find(c => c.Id == Consts.PriceId);
                if (priceDataResult.ChildDataChakResultList == null)
                {
                    priceDataResult.ChildDataChakResultList = new List<DataCheckResultModel>();
                }
                // The price index file is read from Consts.EditPath; when it is absent, nothing is
                // added.
                string priceTableFile = Path.Combine(Consts.EditPath, "BidPriceTableDetailIndex.xml");
                if (File.Exists(priceTableFile))
                {
                    List<BidPriceTable> bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(priceTableFile, "BidPriceTableInfoList");
                    foreach (BidPriceTable item in bidPriceTableInfoList)
                    {
                        // Only tables whose SubjectPriceTableType is "01" are checked, together
                        // with each of their sub tables.
                        if (item.SubjectPriceTableType == "01")
                        {
                            AddPriceSubItemInfo(item, priceDataResult);
                            foreach (var subPriceTable in item.SubBidPriceTableList)
                            {
                                AddPriceSubItemInfo(subPriceTable, priceDataResult);
                            }
                        }
                    }
                }
            }
        }

        private void AddPriceSubItemInfo(BidPriceTable item, DataCheckResultModel priceDataResult)
        {
            // The detail file and the total file are tested separately, so one table can add two
            // rows and raise DataFileLostCount by 2.
            if (!File.Exists(Path.Combine(Consts.EditPath, item.DetailFileName)))
            {
                priceDataResult.ChildDataChakResultList.Add(new DataCheckResultModel() { ItemName = item.Name, CheckResult = "数据文件丢失（请重新制作）", CheckResultImageName = "warning.png", CheckResultForceColor = "error" });
                DataFileLostCount++;
            }
            // The total file counts as missing only when IsHaveTotalXml is true.
            if (!File.Exists(Path.Combine(Consts.EditPath, item.TotalFileName)) && item.IsHaveTotalXml)
            {
                priceDataResult.ChildDataChakResultList.Add(new DataCheckResultModel() { ItemName = item.Name, CheckResult = "数据文件丢失（请重新制作）", CheckResultImageName = "warning.png", CheckResultForceColor = "error" });
                DataFileLostCount++;
            }
        }

        /// <summary>
        /// 根节点检查包括：加密信息是否存在，PDF生成后文档是否存在，是否包含水印，根节点制作文件的检查
        /// </summary>
        /// <param name="bii">索引节点</param>
        /// <param name="datacheckItem">校验结果集</param>
        private void JudgeRootNodePdfInfo(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            // For roots, missing encryption info comes first, then a missing merged PDF, then
            // watermark and signature, so only one of the three branches writes the result.
            if (bii.IsRootNode)
            {
                //判断根节点的加密信息是否存在
                if (Consts.IsNoExistRootEncInfo(bii))//存在根节点加密信息问题，此属性是变化的，需要进入方法中进行判断
                {
                    // Missing encryption info sets the flag but does not raise DataFileLostCount;
                    // the missing-PDF branch below does the reverse.
                    IsHasNoEncListNode = true;
                    datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                }
                else if (Consts.IsLostRootFile(bii))
                {
                    datacheckItem.CheckResult = "未合成PDF文件";
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    DataFileLostCount++;
                }
                else
                {
                    string checkResultStr = string.Empty;
                    //根节点是PDF文件，加密信息没有问题，但是没有添加水印
                    if (isMustWatermark)
                    {
                        if (!Consts.IsHasWaterMark(bii))
                        {
                            IsHasWaterMarkFile = true;
                            checkResultStr += "没有水印,";
                        }
                    }
                    //根节点是PDF文件，加密信息没有问题，但是签章没有完成
                    if (Consts.IsIncludeNotPublicBid)
                    {
                        if (!Consts.IsHasSign(bii) && !bii.IsTechnologyFile)
                        {
                            // A missing signature is flagged only when the no-CA limit type is not
                            // None.
                            if (Consts.noCASignLimitType != NoCASignLimitType.None)
                            {
                                IsHasNoSignFile = true;
                                checkResultStr += "没有签章,";
                            }
                        }
                    }
                    else
                    {
                        if (!Consts.IsHasSign(bii))
                        {
                            if (Consts.noCASignLimitType != NoCASignLimitType.None)
                            {
                                IsHasNoSignFile = true;
                                checkResultStr += "没有签章,";
                            }
                        }
                    }

                    // Each problem appended a trailing comma, which is cut off here; with both
                    // problems the result reads "没有水印,没有签章".
                    if (checkResultStr.Length > 0)
                    {
                        checkResultStr = checkResultStr.Substring(0, checkResultStr.Length - 1);
                        datacheckItem.CheckResult = checkResultStr;
                        datacheckItem.CheckResultImageName = "warning.png";
                        datacheckItem.CheckResultForceColor = "error";
                    }
                }
            }
        }

        /// <summary>
        /// 大附件文件检查设置
        /// </summary>
        /// <param name="bii">索引信息</param>
        /// <param name="datacheckItem">检查结果</param>
        private void JudgeAttachedFile(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            // Applies only to nodes with a non-empty PId that Consts.IsAttachmentFile accepts,
            // given the four shared ids.
            if (!string.IsNullOrEmpty(bii.PId) && Consts.IsAttachmentFile(bii,Consts.EQId,Consts.ATId,Consts.TECEQId,Consts.HonorEQId))
            {
                if (Consts.IsNoExistAttachmentEncInfo(bii))
                {
                    IsHasNoEncListNode = true;
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                }
                else if (Consts.IsLostAttachmentFile(bii, ref DataFileLostCount))
                {
                    // The lost-file check may raise DataFileLostCount through its ref argument.
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    datacheckItem.CheckResult = "文件丢失(请重新导入)";
                }
                else
                {
                    // This step runs after JudgeFillBidFile, so for the same node its result
                    // replaces what that step wrote.
                    datacheckItem.CheckResult = "完成响应";
                    datacheckItem.CheckResultImageName = "right.png";
                }
            }
        }

        /// <summary>
        /// 制作文件的节点，需要配置大附件文件后判断
        /// </summary>
        /// <param name="bii"></param>
        /// <param name="datacheckItem"></param>
        private void JudgeFillBidFile(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            // Applies to nodes that are not children of the bid attached table and are not "EQ_"
            // chapters, and whose FilePath exists under Consts.EditPath; a node with no file on
            // disk is left to the later steps.
            if ((string.IsNullOrEmpty(Consts.ATId) || bii.PId != Consts.ATId) && (bii.ChapterType == null || !bii.ChapterType.StartsWith("EQ_"))
                && !string.IsNullOrEmpty(bii.FilePath) && File.Exists(Path.Combine(Consts.EditPath, bii.FilePath)))
            {
                if (bii.IsFillSuccess)
                {
                    if (Consts.IsNoExistMinTemplateEncInfo(bii))
                    {
                        IsHasNoEncListNode = true;
                        datacheckItem.CheckResultImageName = "warning.png";
                        datacheckItem.CheckResultForceColor = "error";
                        datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                        // The return skips only the rest of this method; CheckBidFile still runs
                        // the following checks, which may overwrite this result.
                        return;
                    }
                    else if (Consts.IsMinTemplateLostDataFile(bii, ref DataFileLostCount))
                    {
                        // The lost-data check may already have raised DataFileLostCount through
                        // its ref argument.
                        datacheckItem.CheckResult = "数据文件丢失（请重新制作）";
                        datacheckItem.CheckResultImageName = "warning.png";
                        datacheckItem.CheckResultForceColor = "error";
                    }
                    else// 如果存在，并且文档存在响应，则为“完成响应”
                    {
                        datacheckItem.CheckResult = "完成响应";
                        datacheckItem.CheckResultImageName = "right.png";
                    }
                }
                else
                {
                    // An unfilled file counts as a lost data file, so IsVerifyPass will refuse the
                    // bid.
                    DataFileLostCount += 1;
                    datacheckItem.CheckResult = "未填写完成数据";
                    datacheckItem.CheckResultImageName = "hint.png";
                    datacheckItem.CheckResultForceColor = "error";
                }
            }
        }

        /// <summary>
        /// 检查投标附件表内容
        /// </summary>
        /// <param name="bii"></param>
        /// <param name="datacheckItem"></param>
        private void JudgeBidAttachedInfo(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            // Handles only the bid attached table node itself, because its children are never
            // visited.
            if (!string.IsNullOrEmpty(Consts.ATId) && bii.Id == Consts.ATId)
            {
                #region fileid.xml
                // The data file name is FileId plus the extension of FileName; FileId "abc" with
                // FileName "附件表.xml" gives "abc.xml" under Consts.EditPath.
                if (File.Exists(Path.Combine(Consts.EditPath, bii.FileId + Path.GetExtension((string)bii.FileName))))
                {
                    if (Consts.IsNoExistATEncInfo(bii))
                    {
                        IsHasNoEncListNode = true;
                        datacheckItem.CheckResultImageName = "warning.png";
                        datacheckItem.CheckResultForceColor = "error";
                        datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                        return;
                    }
                    else if (Consts.IsATLostDataFile(bii,ref DataFileLostCount))
                    {
                        datacheckItem.CheckResult = "数据文件丢失（请重新制作）";
                        datacheckItem.CheckResultImageName = "warning.png";
                        datacheckItem.CheckResultForceColor = "error";
                    }
                    else
                    {
                        // When ATAttNotImpotFile returns non-empty text, that text is put in front
                        // of the "not yet imported" message.
                        string result = Consts.ATAttNotImpotFile(bii);
                        if (result.Length > 0)
                        {
                            datacheckItem.CheckResult = result + "还没有导入文件";
                            datacheckItem.CheckResultImageName = "hint.png";
                            datacheckItem.CheckResultForceColor = "error";
                        }
                    }
                    // The data-file branch leaves a non-empty result, so only a node that passed
                    // every check reaches "完成响应" here.
                    if (string.IsNullOrEmpty(datacheckItem.CheckResult))
                    {
                        datacheckItem.CheckResult = "完成响应";
                        datacheckItem.CheckResultImageName = "right.png";
                    }
                }
                else
                {
                    // Unlike JudgeFillBidFile, a missing file here does not raise
                    // DataFileLostCount, so it shows a hint but does not block IsVerifyPass.
                    datacheckItem.CheckResult = "未填写完成数据";
                    datacheckItem.CheckResultImageName = "hint.png";
                    datacheckItem.CheckResultForceColor = "error";
                }

                #endregion
            }
        }

        /// <summary>
        /// //---单位资质信息
        /// </summary>
        /// <param name="bii"></param>
        /// <param name="datacheckItem"></param>
        private void JudgeBidQuaInfo(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            #region 投标入围申请书ChapterType以EQ..开头
            // Qualification chapters are recognized only by the "EQ_" prefix, the same nodes that
            // JudgeFillBidFile excludes.
            if (bii.ChapterType != null && bii.ChapterType.StartsWith("EQ_"))
            {
                if (Consts.IsNoExistEQDataEncInfo(bii))
                {
                    IsHasNoEncListNode = true;
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                }
                else if (Consts.IsLostEQDataFile(bii, ref DataFileLostCount))
                {
                    datacheckItem.CheckResult = "数据文件丢失（请重新制作）";
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                }
                else
                {
                    // IsEQFill may raise the lost count; its text, when non-empty, becomes the
                    // result, and an empty text leaves the row to the default handling in
                    // CheckBidFile.
                    string result = Consts.IsEQFill(bii, ref DataFileLostCount);
                    if (result.Length > 0)
                    {
                        datacheckItem.CheckResult = result;
                        datacheckItem.CheckResultImageName = "hint.png";
                        datacheckItem.CheckResultForceColor = "error";
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Called only for nodes with IsBill set, as the last of the checks.
        /// </summary>
        private void JudgeBillInfo(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            if (!Consts.IsBillDataGenerate(bii))
            {
                // Ungenerated bill data counts as a lost data file and so blocks IsVerifyPass.
                DataFileLostCount+=1;
                datacheckItem.CheckResult = "未填写完成数据";
                datacheckItem.CheckResultImageName = "hint.png";
                datacheckItem.CheckResultForceColor = "error";
            }
            else
            {
                // A non-empty text from IsBillAllSingleProjectInput becomes the result; an empty
                // one keeps whatever earlier steps wrote.
                string result = Consts.IsBillAllSingleProjectInput(bii);
                if (result.Length > 0)
                {
                    datacheckItem.CheckResult = result;
                    datacheckItem.CheckResultImageName = "hint.png";
                    datacheckItem.CheckResultForceColor = "error";
                }
            }
        }

        /// <summary>
        /// //---价格文件
        /// </summary>
        /// <param name="bii"></param>
        /// <param name="datacheckItem"></param>
        private void JudgePriceInfo(BidFileIndexItem bii, DataCheckResultModel datacheckItem)
        {
            #region 价格文件
            if (bii.IsBidPriceFile)
            {
                // The price table information is refreshed for every price node before its files
                // are tested.
                Consts.GetBidPriceTableItemInfo();
                // Here the file is tested before the encryption info, the reverse of the other
                // checks, so a node missing both reports "没有文件" and does not set
                // IsHasNoEncListNode.
                if (Consts.IsLostPriceFile(bii, ref DataFileLostCount))
                {
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    datacheckItem.CheckResult = "没有文件";
                }
                else if (Consts.IsNoExistPriceEncInfo(bii))
                {
                    IsHasNoEncListNode = true;
                    datacheckItem.CheckResultImageName = "warning.png";
                    datacheckItem.CheckResultForceColor = "error";
                    datacheckItem.CheckResult = "加密信息丢失（请重新制作）";
                }
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// 检查响应异常时，文字颜色的变化
        /// </summary>
        private void tlvBidFile_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model != null)
            {
                DataCheckResultModel tmpModel = e.Model as DataCheckResultModel;
                if (tmpModel != null)
                {
                    if (tmpModel.CheckResultForceColor == "error")
                    {
                        // Column 1 is olvResult, so only the result text turns orange and the item
                        // name keeps its normal color.
                        if (e.ColumnIndex == 1)
                        {
                            e.SubItem.ForeColor = errorForceColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 显示和隐藏明细
        /// </summary>
        private void ctrlCheckHead1_EventShowOrHideDetails(bool isShow)
        {
            // The height changes by the tree panel's current height, so the panel must keep the
            // same height between hiding and showing for the control to get its size back.
            pnl_BidFileTree.Visible = isShow;
            if (isShow)
            {
                this.Height = this.Height + pnl_BidFileTree.Height;
            }
            else
            {
                this.Height = this.Height - pnl_BidFileTree.Height;
            }
        }

        /// <summary>
        /// 设置控件的高度
        /// </summary>
        public void SetCtrlHeight()
        {
            // Counts each top-level index item plus its direct children; deeper levels and the
            // skipped price nodes are not treated differently.
            int allRowCount = 0;
            foreach (BidFileIndexItem item in bidFileList)
            {
                allRowCount += item.BidFileIndexItemList.Count + 1;
            }
            // This only shrinks the control, never grows it. When the rows fit in the list, the
            // panel is cut to the rows plus one spare row, and the control loses the same
            // difference. One root with three children gives 4 rows, or 120 pixels, which is below
            // 208, so the panel becomes 150 and a 248 high control becomes 190.
            if ((tlvBidFile.RowHeight * allRowCount) < tlvBidFile.Height)
            {
                this.Height = this.Height - (tlvBidFile.Height - (tlvBidFile.RowHeight * (allRowCount + 1)));
                pnl_BidFileTree.Height = tlvBidFile.RowHeight * (allRowCount + 1);
            }
        }
    }
}

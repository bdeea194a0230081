/*
 * Hosts a Word document in the embedded office control and lets the user mark it up as a template,
 * using named bookmarks for fixed locations and data-item variables picked from the tree list on
 * the right. A constructor stores the template path and type codes in the static Consts fields and
 * prepares the tree. Load then opens the file, or a copy of a base template, runs InitDocument and
 * binds the tree to the manager's base data items. Word selection changes drive the floating edit
 * control and the label colours. Items placed in the document are tracked in
 * _currentDocumentDataItemList and written back through AddDataItemToVariable before saving.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using Comm.Library;
using Comm.Controls;
using Word = Microsoft.Office.Interop.Word;
using Comm.Controls.Office;
using ObjectListViewEx;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.MinTemplateModels.DataItems;
using FrmDataItemOperator = WELRITEC.MaterialsManagerForChoice.FrmDataItemOperator;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BiddingTemplateForWord
{
    public partial class FrmForWordNewAndEdit : Form
    {
        /// <summary>
        /// Path that Load opens first. When it is empty, Load falls back to Consts.templatePath.
        /// SaveFormData also compares its extension with the imported working copy and may delete
        /// the file it names.
        /// </summary>
        private string TenderStructFilePath;
        /// <summary>
        /// Title text for the parent form. When it is empty, Load builds the title from
        /// Consts.templateType followed by "模板制作工具".
        /// </summary>
        private string TenderStructName;
        /// <summary>
        /// Only items with at least one variable bookmark placed in this document belong here.
        /// LoadImage colours tree rows whose id appears in it, and
        /// DeleteCurrentDocumentDataItemList removes entries by id. After an import it is replaced
        /// by a fresh empty list.
        /// </summary>
        private DataItemList _currentDocumentDataItemList;//当前文档的数据项
        /// <summary>
        /// Filled only by tsImportMenuItem_Click, from an XML file whose root element is
        /// "dataItemList".
        /// </summary>
        private DataItemList _importDataItemList;//导入的数据项
        /// <summary>
        /// Flat catalogue that the tree is built from, loaded with GetBaseDataItems in Load and
        /// LoadAgain. Add, import and delete push it back with SetBaseDataItems, so the manager and
        /// this form keep working on the same list.
        /// </summary>
        private DataItemList _sourceDataItemList;//源数据项
        /// <summary>
        /// Set from the selected tree row by SelectDataItemTreeListViewNode and the context-menu
        /// handlers. HasConditionFound reads its members directly, so a row must have been selected
        /// before the variable-adding paths run.
        /// </summary>
        private DataItem _currentDataItem;//当前数据项
        /// <summary>
        /// Control characters handed to Trim, including '\a' and '\r', which appear at the end of
        /// text read from Word ranges.
        /// </summary>
        private char[] _trimChar = new char[] { '\a', '\b', '\r', '\f', '\n', '\t', '\v' };
        /// <summary>
        /// DeleteCurrentDocumentDataItemList fills this with the value of the item it removes.
        /// DeleteDataItem then passes it to DelDataItemBookmark, so the list removal must run
        /// before the bookmark removal.
        /// </summary>
        private string _dataItemValue = "";//数据项ID
        /// <summary>
        /// DataItemName of each group row the user has expanded. After LoadAgain rebuilds the tree,
        /// it re-expands top-level rows whose name matches an entry here, so the open groups
        /// survive a reload.
        /// </summary>
        System.Collections.ArrayList _arraylist = new ArrayList();
        /// <summary>
        /// Last Word selection passed to exOffice1_OnSelectionChange.
        /// </summary>
        Word.Selection _selection = null;
        /// <summary>
        /// DataItemType of the last row clicked in dataItemTreeListView_CellClick whose child list
        /// is not null.
        /// </summary>
        string _strType = null;

        /// <summary>
        /// importFileFunc sets this to true once the copied file opens. SaveFormData and SaveWord
        /// then copy currentImportFile back over Consts.templatePath. Only the catch in
        /// linkImportFile_LinkClicked sets it back to false.
        /// </summary>
        public bool currentFileIsImport=false;
        /// <summary>
        /// Path of the working copy in a Temp folder beside the template. It carries the template's
        /// own file name, not the name of the file that was imported.
        /// </summary>
        public string currentImportFile=string.Empty;

        private void OpenFileBeforeCheck()
        {
        }

        /// <summary>
        /// Keeps whatever values Consts already holds and only prepares the tree and the
        /// edit-control events. With TenderStructFilePath set from Consts.templatePath and an empty
        /// name, Load takes its first branch and titles the window from Consts.templateType.
        /// </summary>
        public FrmForWordNewAndEdit()
        {
            InitializeComponent();
            try
            {
                // Must exist before Load installs RowFormatter, because LoadImage iterates this
                // list for every row it formats.
                _currentDocumentDataItemList = new DataItemList();
                InitDataItemTreeListView();
                InitEvent();
                TenderStructFilePath = Consts.templatePath;
                TenderStructName = string.Empty;

            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged, so the form is still created and shown
                // with whatever setup had completed.
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// 重载构造函数（主要传参数字符串）
        /// </summary>
        /// <param name="para">参数字符串</param>
        public FrmForWordNewAndEdit(string para)
        {
            
            // The controls must exist before InitByPara touches the tree and the edit control.
            InitializeComponent();
          

            // The bool result is not checked. InitByPara then re-reads Consts, so keys missing
            // from the string keep the values Consts already had, and all four values are written
            // back.
            MakeStrToDic(para);
            InitByPara(Consts.templatePath, Consts.templateType, Consts.templateTypeCode, Consts.fileID);
        }

        /// <summary>
        /// All parameters default to empty strings. A call with no arguments binds to the
        /// parameterless constructor instead, because C# prefers the overload that needs no default
        /// values.
        /// </summary>
        public FrmForWordNewAndEdit(string tenderStructFilePath = "", string tenderStructName = "", String tenderStructCode = "", string _fileID = "")
        {
            InitializeComponent();
            // Unlike the string-parameter constructor, this overwrites the four Consts values even
            // with empty strings, so later readers of Consts see exactly these arguments.
            InitByPara(tenderStructFilePath, tenderStructName, tenderStructCode, _fileID);
        }
        /// <summary>
        /// 字符串转成字典
        /// </summary>
        /// <param name="_ParaStr"></param>
        /// <returns></returns>
        public bool MakeStrToDic(String _ParaStr)
        {
            // Parses "key=value" pairs joined by '&' into Consts. For example,
            // "templatePath=C:\a.docx&fileID=7" sets templatePath to "C:\a.docx" and fileID to
            // "7". It returns false only when an exception occurs, which is then logged.
            bool isOk = true;

            Dictionary<String, String> _dicTemp;
            String[] _listPara;

            try
            {
                _dicTemp = new Dictionary<String, string>();

                if (!string.IsNullOrEmpty(_ParaStr))
                {
                    // Only the whole string is trimmed. In "a=1& fileID=7" the second key is "
                    // fileID", which matches no case in the switch and is ignored.
                    _listPara = _ParaStr.Trim().Split(new char[] { '&' });
                    foreach (String _item in _listPara)
                    {
                        if (!string.IsNullOrEmpty(_item) && _item.Contains("="))
                        {
                            // The key runs up to the first '=' and the value is everything after
                            // it. "templatePath=x=y" therefore gives key "templatePath" and value
                            // "x=y". Pieces with no '=' are skipped.
                            String _key = _item.Substring(0, _item.IndexOf("="));
                            String _value = _item.Substring(_item.IndexOf("=") + 1);
                            // Dictionary.Add throws on a repeated key. Because the whole
                            // dictionary is built before any key is applied, a duplicate key
                            // leaves every Consts value unchanged and the method returns false.
                            _dicTemp.Add(_key, _value);
                        }

                    }


                }
                foreach (KeyValuePair<String, String> _item in _dicTemp)
                {
                    if (!String.IsNullOrEmpty(_item.Key))
                    {
                        // Keys are compared after ToLower, so "TemplatePath" and "templatepath"
                        // both match. Unknown keys fall to default and are ignored.
                        switch (_item.Key.ToLower())
                        {
                            case "templatepath":
                                Consts.templatePath = _item.Value;
                                break;
                            case "templatetype":
                                Consts.templateType = _item.Value;
                                break;
                            case "templatetypecode":
                                Consts.templateTypeCode = _item.Value;
                                break;
                            case "industrytype":
                                Consts.industryType = _item.Value;
                                break;
                            case "industrytypecode":
                                Consts.industryTypeCode = _item.Value;
                                break;

                            case "professionaltype":
                                Consts.professionalType = _item.Value;
                                break;
                            case "professionaltypecode":
                                Consts.professionalTypeCode = _item.Value;
                                break;

                            case "fileid":
                                Consts.fileID = _item.Value;
                                break;
                            default:
                                break;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                String str = ex.Message;
                isOk = false;
                Comm.Library.LogHelper.WriteLog("范本制作工具启动参数序列化异常:" + ex.Message);
            }


            return isOk;
        }

        /// <summary>
        /// 初始化传值
        /// </summary>
        /// <param name="tenderStructFilePath"></param>
        /// <param name="tenderStructName"></param>
        /// <param name="tenderStructCode"></param>
        /// <param name="_fileID"></param>
        private void InitByPara(string tenderStructFilePath = "", string tenderStructName = "", String tenderStructCode = "", string _fileID = "")
        {
            // Called only from the two parameterised constructors. It writes the arguments to
            // Consts, creates the empty document list, prepares the tree and attaches the
            // edit-control handlers. InitEvent adds handlers each time it runs, so it should run
            // once per form.
            try
            {

                Consts.templatePath = tenderStructFilePath;
                Consts.templateType = tenderStructName;
                Consts.templateTypeCode = tenderStructCode;
                Consts.fileID = _fileID;

                _currentDocumentDataItemList = new DataItemList();
                InitDataItemTreeListView();
                InitEvent();
                TenderStructFilePath = tenderStructFilePath;
                TenderStructName = tenderStructName;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// 窗体初始化之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {

            // Runs before the try, so the location rows are shown or hidden and centred before any
            // document is opened.
            InitializeControlSize();
            try
            {
                // Chooses the file to open in one of three ways. An explicit TenderStructFilePath
                // must exist, or Load stops. Otherwise it uses Consts.templatePath if that file
                // exists, and failing both it uses a copy of the bundled base template.
                if (!string.IsNullOrEmpty(TenderStructFilePath))
                {
                    if (!string.IsNullOrEmpty(TenderStructName))
                    {
                        // Sets the title on ParentForm, so this form is expected to be hosted
                        // inside another form. If ParentForm is null, the exception is caught
                        // below and the rest of Load is skipped.
                        ParentForm.Text = string.Format(" {0}", TenderStructName);
                    }
                    else
                    {
                        ParentForm.Text = string.Format(" {0}模板制作工具", Consts.templateType);
                    }
                    if (System.IO.File.Exists(TenderStructFilePath))
                    {
                        exOffice1.Open(TenderStructFilePath);
                    }
                    else
                    {
                        WELRITEC.FrmMessageBox.FrmMessageBox.Show("文件 " + TenderStructFilePath + " 不存在", "提示", WELRITEC.FrmMessageBox.FrmMessageBoxType.OK);
                        // Returning here skips InitDocument, the tree getters and the selection
                        // subscription, so the tree stays empty.
                        return;
                    }
                }
                else
                {
                    if (System.IO.File.Exists(Consts.templatePath))
                    {
                        ParentForm.Text = string.Format(" {0}模板制作工具", Consts.templateType);
                        try
                        {
                            // A failed open is swallowed, and Load goes on to InitDocument with
                            // whatever document the control holds.
                            exOffice1.Open(Consts.templatePath.Trim());
                        }
                        catch (Exception ex)
                        {
                            String str = ex.Message;
                        }
                    }
                    else
                    {
                        WELRITEC.FrmMessageBox.FrmMessageBox.Show("未找到对应的文件，请确认对应的文件是否存在");
                        // Fallback path. For example, with the startup path C:\App,
                        // C:\App\Data\BaseTemplate.docx is copied to
                        // C:\App\Data\Temp\BaseTemplate.docx, overwriting any earlier copy.
                        // File.Copy throws if the base template is missing, and the catch below
                        // logs it.
                        string copyFilePath = Application.StartupPath + "\\Data\\BaseTemplate.docx";
                        string fileDirectory = Path.GetDirectoryName(copyFilePath) + Path.DirectorySeparatorChar + "Temp";
                        if (!Directory.Exists(fileDirectory))
                        {
                            Directory.CreateDirectory(fileDirectory);
                        }
                        string newFile = fileDirectory + Path.DirectorySeparatorChar + "BaseTemplate.docx";
                        File.Copy(copyFilePath, newFile, true);
                        if (System.IO.File.Exists(newFile))
                        {
                            exOffice1.Open(newFile);
                        }

                    }
                }

                // Runs once a document is open and before the tree is bound.
                InitDocument();

                // Each row is formatted by LoadImage, which colours items already placed in the
                // current document.
                dataItemTreeListView.RowFormatter = (x) =>
                {
                    LoadImage(x);
                };

                // Only rows with a non-empty DataItemList can expand. Null rows and leaves cannot.
                dataItemTreeListView.CanExpandGetter = delegate (object x)
                {
                    DataItem item = x as DataItem;
                    if (item == null)
                    {
                        return false;
                    }
                    if (item.DataItemList != null && item.DataItemList.Count > 0)
                    {
                        return true;
                    }
                    return false;
                };

                // Returns a row's children, or null for leaves, matching the rule in
                // CanExpandGetter.
                dataItemTreeListView.ChildrenGetter = delegate (object x)
                {
                    DataItem item = x as DataItem;
                    if (item == null)
                    {
                        return null;
                    }
                    List<DataItem> childItemList = item.DataItemList;
                    if (childItemList != null && childItemList.Count > 0)
                    {
                        return childItemList;
                    }
                    return null;
                };

                // The tree shows the grouped list built by CreateGroupDataItemList, while
                // _sourceDataItemList keeps the flat list used for id lookups and deletes.
                _sourceDataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();
                List<DataItem> childItemListn = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                dataItemTreeListView.SetObjects(childItemListn);

                // Turns on Word's bookmark display each time a document finishes opening, so the
                // inserted markers are visible.
                exOffice1.OnWordOpenCompleted += (s, ev) =>
                {
                    exOffice1.ActiveWindow.View.ShowBookmarks = true;
                };


                // Attached after loading. linkImportTemplate_LinkClicked detaches and reattaches
                // this same handler around its dialog.
                exOffice1.OnSelectionChange += new ExOffice.SelectionChange(exOffice1_OnSelectionChange);
                // Colours the location labels and menu items from the bookmarks in the newly
                // opened document.
                SetMenuBackColor();
                dataItemTreeListView.Refresh();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// Sizes the tree area and shows only the location rows that fit Consts.templateTypeCode.
        /// </summary>
        private void InitializeControlSize()
        {
            // Width is the panel width less the 2-pixel blank frame. With the designer's 252-wide
            // panel, that gives 250. The tree's height is 702 − 30 − 1 = 671, placed at Y = 0 + 30
            // + 1 = 31.
            panAddDataItemMethod.Size = new System.Drawing.Size(panDataItem.Size.Width - 2, panAddDataItemMethod.Height);
            panAddDataItemMethod.Location = new System.Drawing.Point(2, 0);

            dataItemTreeListView.Size = new System.Drawing.Size(panDataItem.Size.Width - 2, panDataItem.Height - panAddDataItemMethod.Height - 1);
            dataItemTreeListView.Location = new System.Drawing.Point(2, panAddDataItemMethod.Location.Y + panAddDataItemMethod.Height + 1);


            //设置位置定位标签位置
            int www = (lblEmptyBookMark.Location.Y + (lblEmptyBookMark.Height - picEmptyBookMark.Height) / 2);
            // Centres the marker vertically on its label. With the label at Y 0 and height 44 and
            // the picture box at 30, the marker sits at 0 + (44 − 30) / 2 = 7.
            picEmptyBookMark.Location = new Point(picEmptyBookMark.Location.X, www);
            // Keeps the marker drawn above the docked label that overlaps it.
            picEmptyBookMark.BringToFront();
           

            // The code is compared in lower case. "tenderstructdocument" shows the price-table
            // row, "evaluationfile" the evaluation row and "bidannouncement_searchfile" the notice
            // row. "consortiumagreement" shows only the member-unit panel. Any other or empty code
            // hides all three rows and the second separator.
            if (!string.IsNullOrEmpty(Consts.templateTypeCode))
            {
                switch (Consts.templateTypeCode.ToLower())
                {
                    case "tenderstructdocument":
                        lblEvaluationFactors.Visible = false;
                        picEvaluationFactorsMark.Visible = false;
                        lblSeekMark.Visible = false;
                        picSeekMark.Visible = false;
                        lblPriceBK.Visible = true;
                        picPriceBKMark.Visible = true;
                        // Same centring rule. With lblPriceBK at Y 89, height 44 and a 20-pixel
                        // mark, the mark moves to 89 + (44 − 20) / 2 = 101.
                        int www3 = (lblPriceBK.Location.Y + (lblPriceBK.Height - picPriceBKMark.Height) / 2);
                        picPriceBKMark.Location = new Point(picPriceBKMark.Location.X, www3);
                        picPriceBKMark.BringToFront();
                        pnlSepliter2.Visible = true;
                        break;

                    case "evaluationfile":
                        lblEvaluationFactors.Visible = true;
                        picEvaluationFactorsMark.Visible = true;
                        int www1 = (lblEvaluationFactors.Location.Y + (lblEvaluationFactors.Height - picEvaluationFactorsMark.Height) / 2);
                        picEvaluationFactorsMark.Location = new Point(picEvaluationFactorsMark.Location.X, www1);
                        picEvaluationFactorsMark.BringToFront();

                        lblPriceBK.Visible = false;
                        picPriceBKMark.Visible = false;

                        lblSeekMark.Visible = false;
                        picSeekMark.Visible = false;
                        pnlSepliter2.Visible = true;
                        break;
                    case "bidannouncement_searchfile":
                        lblEvaluationFactors.Visible = false;
                        picEvaluationFactorsMark.Visible = false;
                        lblPriceBK.Visible = false;
                        picPriceBKMark.Visible = false;
                        lblSeekMark.Visible = true;
                        picSeekMark.Visible = true;
                        pnlSepliter2.Visible = true;
                        int www2 = (lblSeekMark.Location.Y + (lblSeekMark.Height - picSeekMark.Height) / 2);
                        picSeekMark.Location = new Point(picSeekMark.Location.X, www2);
                        picSeekMark.BringToFront();
                        break;
                    // Only the member-unit panel is shown. The three location rows keep their
                    // designer state, which is hidden.
                    case "consortiumagreement":
                        pnlMembershipUnit.Visible = true;
                        break;
                    default:
                        lblEvaluationFactors.Visible = false;
                        picEvaluationFactorsMark.Visible = false;
                        lblPriceBK.Visible = false;
                        picPriceBKMark.Visible = false;
                        lblSeekMark.Visible = false;
                        picSeekMark.Visible = false;
                        pnlSepliter2.Visible = false;
                        break;
                }
            }
            else
            {
                lblEvaluationFactors.Visible = false;
                picEvaluationFactorsMark.Visible = false;
                lblPriceBK.Visible = false;
                picPriceBKMark.Visible = false;
                lblSeekMark.Visible = false;
                picSeekMark.Visible = false;
                pnlSepliter2.Visible = false;
            }
        }

        private void InitDataItemTreeListView()
        {
            try
            {
                // Selection colours follow the skin's primary colour, and SetMenuBackColor later
                // reuses this highlight colour for the labels of bookmarks that are set.
                dataItemTreeListView.HighlightBackgroundColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightBackgroundColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
                dataItemTreeListView.UnfocusedHighlightForegroundColor = Color.White;


                dataItemTreeListView.HierarchicalCheckboxes = true;
                dataItemTreeListView.HideSelection = false;
                // Checkboxes are turned off, so the hierarchical checkbox setting above has no
                // visible effect.
                dataItemTreeListView.CheckBoxes = false;

                // Returns the flag key for the operator column. Group rows get 0, which has no
                // registered image, so they show no icon. The selected leaf gets 2 (white plus)
                // and other leaves get 1 (grey plus). The cast assumes every row is a DataItem.
                olvOperator.AspectGetter = delegate (object x)
                {
                    if (x != null)
                    {
                        DataItem item = (DataItem)x;


                        if (item.DataItemList.Count > 0)
                        {
                            return 0;
                        }
                    }
                    if (dataItemTreeListView.SelectedObject == x)
                    {
                        return 2;
                    }
                    return 1;
                };

                //添加展开折叠图标
                frBiddingFileTreeOperator.Add(1, "plusGray", "");
                // Keys 1 and 2 map to the image names "plusGray" and "plusWhite" registered in
                // imgListOption.
                frBiddingFileTreeOperator.Add(2, "plusWhite", "");
                olvOperator.Renderer = frBiddingFileTreeOperator;

                // Tree connector lines are hidden.
                dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;

                // Starts with the first row selected.
                dataItemTreeListView.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void InitEvent()
        {
            try
            {
                // Wires the delete and edit buttons of the floating control that
                // exOffice1_OnSelectionChange shows over the document.
                ctrlEditDataItem1.tsDelete.Click += new EventHandler(tsDelete_Click);
                ctrlEditDataItem1.tsEdit.Click += new EventHandler(tsEdit_Click);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Recolours each location row and its menu items from whether its fixed-name bookmark
        /// exists. With no document, HasDocument shows its message and nothing changes. Because it
        /// runs on every Word selection change, label state follows bookmarks that are added or
        /// removed in Word itself.
        /// </summary>
        private void SetMenuBackColor()
        {
            if (HasDocument())
            {
                Word.Document document = exOffice1.ActiveDocument;
                if (document.Bookmarks.Count > 0)
                {
                    // A set bookmark shows its label in the tree's highlight colour with white
                    // text, its marker switches to MarkAdded, and its menu items turn YellowGreen.
                    Color clSelect = dataItemTreeListView.HighlightBackgroundColor;

                    // The same name is added by tsbEvaluationFactorsTable_Click and
                    // lblEvaluationFactors_Click.
                    if (document.Bookmarks.Exists("gxebdItem_evaluationLocation"))
                    {
                        lblEvaluationFactors.BackColor = clSelect;
                        lblEvaluationFactors.ForeColor = Color.White;
                        picEvaluationFactorsMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdded;
                        picEvaluationFactorsMark.BackColor = lblEvaluationFactors.BackColor;

                        tsmiAddEvaluationFactors.BackColor = Color.YellowGreen;
                        toolStripMenuItem8.BackColor = Color.YellowGreen;

                    }
                    else
                    {
                        // A missing bookmark resets the row to lblEmptyBookMark's colour, which is
                        // white in the designer, with black text.
                        lblEvaluationFactors.BackColor = lblEmptyBookMark.BackColor;
                        lblEvaluationFactors.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picEvaluationFactorsMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picEvaluationFactorsMark.BackColor = lblEvaluationFactors.BackColor;

                        tsmiAddEvaluationFactors.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        toolStripMenuItem8.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    }

                    // Added by lblPriceBK_Click and tsmiPriceStartLocationBK_Click.
                    if (document.Bookmarks.Exists("gxebdItem_bidPriceLocation"))
                    {
                        lblPriceBK.BackColor = clSelect;
                        lblPriceBK.ForeColor = Color.White;
                        picPriceBKMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdded;
                        picPriceBKMark.BackColor = lblPriceBK.BackColor;

                        tsmiPriceLocationBK.BackColor = Color.YellowGreen;
                        tsmiPriceStartBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        lblPriceBK.BackColor = lblEmptyBookMark.BackColor;
                        lblPriceBK.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picPriceBKMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picPriceBKMark.BackColor = lblPriceBK.BackColor;

                        tsmiPriceLocationBK.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        tsmiPriceStartBK.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    }
                    // Added by lblSeek_Click. It has no menu items to colour.
                    if (document.Bookmarks.Exists("gxebdItem_notice"))
                    {
                        lblSeekMark.BackColor = clSelect;
                        lblSeekMark.ForeColor = Color.White;
                        picSeekMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdded;
                        picSeekMark.BackColor = lblSeekMark.BackColor;
                    }
                    else
                    {
                        lblSeekMark.BackColor = lblEmptyBookMark.BackColor;
                        lblSeekMark.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picSeekMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picSeekMark.BackColor = lblSeekMark.BackColor;
                    }

                    // The tender-structure bookmarks have no side-panel row, so only their menu
                    // items change colour.
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_submitDocStruct"))
                    {
                        tsmiBidStructureLocationBK.BackColor = Color.YellowGreen;
                        tsmiBidStructureStartBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructureLocationBK.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        tsmiBidStructureStartBK.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    }
                    if (exOffice1.ActiveDocument.Bookmarks.Exists("gxebdItem_tenderStruct"))
                    {
                        tsmiBidStructure.BackColor = Color.YellowGreen;
                        tsmiBidStructureBK.BackColor = Color.YellowGreen;
                    }
                    else
                    {
                        tsmiBidStructure.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        tsmiBidStructureBK.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    }

                }
                else
                {
                    // When the document has no bookmarks at all, only the visible rows are reset,
                    // and the menu items keep their earlier colours.
                    if (lblEvaluationFactors.Visible)
                    {
                        lblEvaluationFactors.BackColor = lblEmptyBookMark.BackColor;
                        lblEvaluationFactors.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picEvaluationFactorsMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picEvaluationFactorsMark.BackColor = lblEvaluationFactors.BackColor;
                    }
                    if (lblPriceBK.Visible)
                    {
                        lblPriceBK.BackColor = lblEmptyBookMark.BackColor;
                        lblPriceBK.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picPriceBKMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picPriceBKMark.BackColor = lblPriceBK.BackColor;
                    }
                    if (lblSeekMark.Visible)
                    {
                        lblSeekMark.BackColor = lblEmptyBookMark.BackColor;
                        lblSeekMark.ForeColor = Color.Black;
                        //置状态为增加位置处理
                        picSeekMark.Image = WELRITEC.BiddingTemplateForWord.Properties.Resources.MarkAdd;
                        picSeekMark.BackColor = lblSeekMark.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// 载入数据（只面向从无到有阶段）
        /// </summary>
        public void LoadAgain()
        {
            // Rebuilds the tree after the add or edit dialog. It reinstalls the formatter and
            // getters, reloads the base items from the manager, pushes the grouped list with
            // UpdatingObjectsInfo, then re-expands the groups named in _arraylist.
            try
            {               

                FlagRendererEx fr = new FlagRendererEx();
                dataItemTreeListView.RowFormatter = (x) =>
                {
                    LoadImage(x);
                };
                dataItemTreeListView.CanExpandGetter = delegate (object x)
                {
                    DataItem item = x as DataItem;
                    if (item == null)
                    {
                        return false;
                    }

                    if (item.DataItemList != null && item.DataItemList.Count > 0)
                    {
                        bool isExpanded = dataItemTreeListView.IsExpanded(item);
                        return true;
                    }
                    return false;
                };

                dataItemTreeListView.ChildrenGetter = delegate (object x)
                {
                    DataItem item = x as DataItem;
                    if (item == null)
                    {
                        return null;
                    }
                    List<DataItem> childList = item.DataItemList;
                    if (item.DataItemList != null && item.DataItemList.Count > 0)
                    {
                        return item.DataItemList;
                    }

                    return null;
                };

                fr.Add(1, "addImage", null);
                // Reloads from the manager because FrmDataItemOperator was given
                // _sourceDataItemList and may have changed it.
                _sourceDataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();
                List<DataItem> childItemList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                try
                {
                    // A failure here is logged and swallowed, so restoring the expanded groups
                    // still runs.
                    dataItemTreeListView.UpdatingObjectsInfo(childItemList, false);
                }
                catch (Exception exD)
                {
                    LogHelper.WriteLog("更新数据项节点信息出错", exD);
                }

                //从集合取展开项
                if (_arraylist != null)
                {                  

                    // For each remembered name, every top-level row is checked. For example, with
                    // _arraylist holding "企业信息", the top-level group of that name expands again.
                    // Nested groups are not searched, and two top-level groups sharing a name both
                    // expand.
                    for (int j = 0; j < _arraylist.Count; j++)
                    {
                        for (int i = 0; i < childItemList.Count; i++)
                        {
                            if (childItemList[i].DataItemName == _arraylist[j].ToString())
                                dataItemTreeListView.Expand(childItemList[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// True only for the exact id "tranferArea". The comparison is case-sensitive.
        /// </summary>
        private static bool IsTransferArea(DataItem item)
        {
            if (item.DataItemId == "tranferArea")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Formats one row. When the current document list is non-empty, it sets ImageIndex 0, and
        /// it paints the row SkyBlue if any entry shares the row's DataItemId. With an empty list,
        /// the row is left untouched.
        /// </summary>
        private void LoadImage(ObjectListViewEx.OLVListItem x)
        {
            DataItem item = x.RowObject as DataItem;
            if (item != null)
            {
                foreach (DataItem curdataItem in _currentDocumentDataItemList.ItemList)
                {
                    x.ImageIndex = 0;
                    if (curdataItem.DataItemId == item.DataItemId)
                    {
                        x.ImageIndex = 0;
                        x.BackColor = Color.SkyBlue;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the data-item variables, saves, then closes the file and stamps a "ProviderName"
        /// custom property onto it on disk. Finally it starts a new Word application and reopens
        /// the same path. With no document, it returns after HasDocument's message.
        /// </summary>
        private void SaveDocument()
        {
            if (!HasDocument())
            {
                return;
            }
            AddDataItemToVariable();
            exOffice1.Save();
            string tempFilePath = exOffice1.DocPath;
            if (!string.IsNullOrEmpty(tempFilePath))
            {
                // The document is closed before the property is written, so Word does not hold the
                // file while AddCustomProperty edits it.
                exOffice1.Close();

                string providerName = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsAppName();
                if (!string.IsNullOrEmpty(providerName))
                {
                    // A failed property write is only logged. The file is still reopened.
                    if (!Comm.Controls.OfficeCustomProperty.OfficeHelper.AddCustomProperty(tempFilePath, "ProviderName", providerName))
                    {
                        Comm.Library.LogHelper.WriteLog(string.Format(">>>保存属性{0}失败", "ProviderName"));
                    }
                }

                exOffice1.NewWordApplication();
                exOffice1.Open(tempFilePath.Trim());
            }

        }

        /// <summary>
        /// Merges imported items into the catalogue by DataItemId. For example, with the source
        /// holding ids {A, B} and the import holding {B, C}, only C is appended, with its
        /// DataItemValue cleared. The manager's base list is pushed again after each appended item.
        /// </summary>
        private void AddToSourceDataItemList(DataItemList dataItemList)
        {
            try
            {
                bool blnHave = false;
                foreach (DataItem dataItem in dataItemList.ItemList)
                {
                    foreach (DataItem item in _sourceDataItemList.ItemList)
                    {
                        if (dataItem.DataItemId == item.DataItemId)
                        {
                            blnHave = true;
                            break;
                        }
                    }
                    if (!blnHave)
                    {
                        dataItem.DataItemValue = "";
                        _sourceDataItemList.ItemList.Add(dataItem);
                        FrmForWordMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                    }
                    // Reset for the next imported item. Otherwise one match would mark every later
                    // item as already present.
                    blnHave = false;

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Removes every variable of the selected item from the document. It needs a document, a
        /// selected item and that item present in the document list, and the user must confirm. A
        /// failure is logged and reported as "删除数据项失败".
        /// </summary>
        private void DeleteDataItem()
        {
            if (!HasDocument())
            {
                return;
            }
            if (_currentDataItem == null)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("没有选中数据项");
                return;
            }
            try
            {
                if (this._currentDocumentDataItemList.ItemList.FindIndex(
                    x => x.DataItemId == _currentDataItem.DataItemId) < 0)
                {
                    WELRITEC.FrmMessageBox.FrmMessage.Show("当前文档中不包含该数据项");
                    return;
                }
                string shwMsg = "确定要删除此数据项的所有变量？";
                if (WELRITEC.FrmMessageBox.FrmMessage.Show(shwMsg, "删除", WELRITEC.BaseLibrary.FrmMessageType.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                // Must run first, because it stores the item's value in _dataItemValue, which
                // DelDataItemBookmark receives next.
                DeleteCurrentDocumentDataItemList(_currentDataItem.DataItemId);
                FrmForWordMainControl.FrmMainControlManager().DelDataItemBookmark(exOffice1.ActiveDocument,
                    _currentDataItem.DataItemId, _dataItemValue);

                WELRITEC.FrmMessageBox.FrmMessage.Show("删除数据项成功");
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                WELRITEC.FrmMessageBox.FrmMessage.Show("删除数据项失败");
            }
        }

        /// <summary>
        /// Removes the first item with the given id and records its value. The break matters
        /// because changing the list inside foreach would throw on the next iteration. If no item
        /// matches, _dataItemValue keeps its previous value.
        /// </summary>
        private void DeleteCurrentDocumentDataItemList(string dataItemId)
        {
            try
            {
                foreach (DataItem item in _currentDocumentDataItemList.ItemList)
                {
                    if (item.DataItemId == dataItemId)
                    {
                        this._dataItemValue = item.DataItemValue;
                        _currentDocumentDataItemList.ItemList.Remove(item);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Group rows enable only "增加数据项". Leaf rows enable every other command and disable adding.
        /// The menu opens at the given screen coordinates, which callers take from
        /// Control.MousePosition.
        /// </summary>
        public void ShowContextDataItemByNodeLevel(bool isFirstLevel, int pointX, int pointY)
        {
            if (isFirstLevel)
            {
                tsAddDataItemMenu.Enabled = true;
                tsmiAddVariable.Enabled = false;
                tsAllReplaceDataItem.Enabled = false;
                tsEditDataItem.Enabled = false;
                tsDelDataItem.Enabled = false;
                tsDeleteWordObject.Enabled = false;
            }
            else
            {
                tsAddDataItemMenu.Enabled = false;
                tsDelDataItem.Enabled = true;
                tsmiAddVariable.Enabled = true;
                tsAllReplaceDataItem.Enabled = true;
                tsEditDataItem.Enabled = true;
                tsDeleteWordObject.Enabled = true;
            }

            contextDataItem.Show(pointX, pointY);
        }

        /// <summary>
        /// Has a side effect: when no document is open it shows "文档不能为空!", so each guarded command
        /// reports the missing document itself.
        /// </summary>
        private bool HasDocument()
        {
            if (exOffice1.ActiveDocument == null)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("文档不能为空!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in order: document, then item type, data type, edit type and id. The first
        /// failure shows its own message and returns false.
        /// </summary>
        private bool HasConditionFound()
        {
            if (!HasDocument())
            {
                return false;
            }
            if (_currentDataItem.DataItemType == null)
            {
                WELRITEC.FrmMessageBox.FrmMessageBox.Show("数据项类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (_currentDataItem.DataType == null)
            {
                WELRITEC.FrmMessageBox.FrmMessageBox.Show("数据项数据类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (_currentDataItem.EditType == null)
            {
                WELRITEC.FrmMessageBox.FrmMessageBox.Show("数据项编辑类型不能为空，必须选择其中一个类型!");
                return false;
            }
            if (string.IsNullOrEmpty(_currentDataItem.DataItemId))
            {
                WELRITEC.FrmMessageBox.FrmMessageBox.Show("数据项Id不能为空!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 选中指定行的数据项
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectDataItemTreeListViewNode(int rowIndex)
        {
            // Only a row holding a DataItem replaces _currentDataItem. A missing row or other
            // object leaves the previous selection in place.
            if (dataItemTreeListView.GetItem(rowIndex) == null)
            {
                return;
            }
            object obj = dataItemTreeListView.GetItem(rowIndex).RowObject;
            if (obj != null)
            {
                if (obj is DataItem)
                {
                    _currentDataItem = obj as DataItem;

                }
            }
        }

        /// <summary>
        /// Closes any open document before opening the chosen file. After a successful open, it
        /// clears the document list so highlights start fresh, rescans with InitDocument and
        /// recolours the labels.
        /// </summary>
        private void tsOpenMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (HasDocument())
                {
                    exOffice1.Close();
                }
                exOffice1.Open(openFileDialog.FileName);
                if (HasDocument())
                {
                    _currentDocumentDataItemList.ItemList.Clear();
                    InitDocument();
                    SetMenuBackColor();
                }
            }
        }

        /// <summary>
        /// The .doc extension, in any case, saves as Word 97-2003 binary (wdFormatDocument).
        /// Anything else saves as .docx (wdFormatXMLDocument). Word then treats the new path as the
        /// document's path, so the SaveDocument call that follows writes the variables and reopens
        /// the file at that path.
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Word 97-2003 文档 (*.doc)|*.doc|Word 文档 (*.docx)|*.docx";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Office.Interop.Word._Document doc = exOffice1.ActiveDocument;
                object filename = saveFileDialog1.FileName;
                object missing = Type.Missing;
                object saveFormat = null;
                if (filename.ToString().EndsWith(".doc", StringComparison.OrdinalIgnoreCase))
                    saveFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
                else
                    saveFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument;
                doc.SaveAs(ref filename, ref saveFormat, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);
                SaveDocument();
            }
        }

        /// <summary>
        /// Imports data-item definitions from an XML file into the catalogue and the
        /// current-document list, then rebuilds the tree.
        /// </summary>
        private void tsImportMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Comm.Library.LogHelper.WriteLog(">>>当前进度：导入数据项开始！");
                if (System.IO.File.Exists(openFileDialog.FileName))
                {

                    _importDataItemList =
                   XmlSerializerHelper.DeserializerFromFile<DataItemList>(openFileDialog.FileName, "dataItemList");
                    // A missing root or empty item list shows "导入的数据项个数为零" and changes nothing.
                    if (_importDataItemList == null || _importDataItemList.ItemList.Count == 0)
                    {
                        MessageBox.Show("导入的数据项个数为零");
                        return;
                    }
                    // The catalogue is merged first so that the grouped list rebuilt below already
                    // contains the imported items.
                    AddToSourceDataItemList(_importDataItemList);
                    AddCurrentDataItemList(_importDataItemList);
                    List<DataItem> childItemList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                    dataItemTreeListView.SetObjects(childItemList);
                    MessageBox.Show("导入数据项成功");
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog(">>>当前进度：数据项文件不存在！");
                    MessageBox.Show("数据项文件不存在");
                }
                Comm.Library.LogHelper.WriteLog(">>>当前进度：导入数据项结束！");
            }
        }

        private void tsSaveValues_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            AddDataItemToVariable();
        }

        private void tsSaveDocMenuItem_Click(object sender, EventArgs e)
        {
            // Colours are refreshed before saving, then SaveDocument writes the variables and
            // reopens the file.
            SetMenuBackColor();
            SaveDocument();
        }
        /// <summary>
        /// 开标一览表位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPriceStartLocationBK_Click(object sender, EventArgs e)
        {
            // Adds the fixed "gxebdItem_bidPriceLocation" bookmark. Two menu items share this
            // handler. Unlike lblPriceBK_Click, it does not check for an existing bookmark at the
            // selection first. A non-empty message from AddBookMark is shown whether or not the
            // bookmark was added.
            try
            {
                if (!HasDocument())
                {

                    return;
                }
                string tipContent = "";
                bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_bidPriceLocation", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 投标文件格式定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiLocationMenuItem_Click(object sender, EventArgs e)
        {
            // Adds the "gxebdItem_submitDocStruct" bookmark that SetMenuBackColor uses to colour
            // the two tender-structure location menu items, both of which route here.
            if (!HasDocument())
            {
                return;
            }
            string tipContent = "";
            bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_submitDocStruct", "", false, false, false, out tipContent);
            SetMenuBackColor();
            if (!string.IsNullOrEmpty(tipContent))
                WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }
        /// <summary>
        /// 生成投标目录结构菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsGenerateBidMenuItem_Click(object sender, EventArgs e)
        {
            // Colours are refreshed before the tender-structure table is inserted, not after.
            if (!HasDocument())
            {
                return;
            }
            SetMenuBackColor();
            FrmForWordMainControl.FrmMainControlManager().InsertTenderStruct(exOffice1.ActiveDocument);
        }
        /// <summary>
        /// 投标文档结构表格书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsTenderStructBK1_Click(object sender, EventArgs e)
        {
            // Adds "gxebdItem_tenderStruct". There is no colour refresh here, so its menu
            // highlight updates on the next selection change.
            if (!HasDocument())
            {
                return;
            }
            string str = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_tenderStruct", "", false, false, false, out str);
            if (!string.IsNullOrEmpty(str))
                WELRITEC.FrmMessageBox.FrmMessage.Show(str, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }
        private void tsmiNextTitle_Click(object sender, EventArgs e)
        {
            // Passes ActiveDocument without the HasDocument guard, so no "文档不能为空!" message appears
            // from this form.
            FrmForWordMainControl.FrmMainControlManager().GotoNextHeading(exOffice1.ActiveDocument);
        }

        private void tsmiClearHeaderRow_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().ClearNullHeading(exOffice1.ActiveDocument);
        }

        /// <summary>
        /// Adds the pack-code bookmark "gxebd_pack_1_code" with the display text "包件编号". Its second
        /// flag is true, as in the other fill-in style bookmarks, while the fixed location
        /// bookmarks pass false.
        /// </summary>
        private void tsmiPackCode_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            string strReturn = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_code", "包件编号", false, true, false, out strReturn);
            if (!string.IsNullOrEmpty(strReturn))
                WELRITEC.FrmMessageBox.FrmMessage.Show(strReturn, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }

        private void tsPackName_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            string strReturn = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_name", "包件名称", false, true, false, out strReturn);
            if (!string.IsNullOrEmpty(strReturn))
                WELRITEC.FrmMessageBox.FrmMessage.Show(strReturn, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }

        /// <summary>
        /// The bookmark name here has no "gxebd" prefix, so IsHaveBookMarkAtSameLocation and
        /// tsDelete_Click treat it like any other user bookmark.
        /// </summary>
        private void tsPackTableBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            string strReturn = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "PackInfoTable_Bookmark", "包（标段）信息一览表", false, true, false, out strReturn);
            if (!string.IsNullOrEmpty(strReturn))
                WELRITEC.FrmMessageBox.FrmMessage.Show(strReturn, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }

        /// <summary>
        /// Adds the score bookmark "gxebd_score_horizontal_1" with no display text.
        /// </summary>
        private void tsmiScoreBK_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            string strReturn = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebd_score_horizontal_1", "", false, false, false, out strReturn);
            if (!string.IsNullOrEmpty(strReturn))
                WELRITEC.FrmMessageBox.FrmMessage.Show(strReturn, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }

        /// <summary>
        /// Uses the same fill-in name "gxebdItem_unprotect" as tsmiEditBookMark_Click and
        /// lblEmptyBookMark_Click. Only the label handler first refuses when a "gxebd" bookmark
        /// already covers the selection.
        /// </summary>
        private void tsmiBidPriceEditBK_Click(object sender, EventArgs e)
        {
            if (HasDocument())
            {
                string str = "";
                bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_unprotect", "", false, true, false, out str);
                if (!string.IsNullOrEmpty(str))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(str, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
            }

        }

        private void tsmiEditBookMark_Click(object sender, EventArgs e)
        {
            if (HasDocument())
            {
                string str = "";
                bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_unprotect", "", false, true, false, out str);
                if (!string.IsNullOrEmpty(str))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(str, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
            }
        }

        /// <summary>
        /// The selected row must hold a DataItem. The dialog opens in add mode with the flat
        /// catalogue and no item, and on OK the tree is rebuilt by LoadAgain.
        /// </summary>
        private void tsAddDataItemMenu_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedItemIndex = dataItemTreeListView.SelectedIndex;

                if (dataItemTreeListView.GetItem(selectedItemIndex) == null)
                {
                    return;
                }

                object obj = dataItemTreeListView.GetItem(selectedItemIndex).RowObject;
                if (obj != null)
                {
                    if (obj is DataItem)
                    {
                        _currentDataItem = obj as DataItem;
                    }
                    else
                    {
                        return;
                    }
                    FrmDataItemOperator frmDataItemOperator = new FrmDataItemOperator(true, "增加数据项", _sourceDataItemList, null);
                    if (frmDataItemOperator.ShowDialog() == DialogResult.OK)
                    {
                        LoadAgain();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Same row checks as adding, but the dialog opens in edit mode with the selected item and
        /// the catalogue.
        /// </summary>
        private void tsEditDataItem_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedItemIndex = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(selectedItemIndex) == null)
                {
                    return;
                }
                object obj = dataItemTreeListView.GetItem(selectedItemIndex).RowObject;
                if (obj != null)
                {
                    if (obj is DataItem)
                    {
                        _currentDataItem = obj as DataItem;
                    }
                    else
                    {
                        return;
                    }
                    FrmDataItemOperator frmDataItemOperator = new FrmDataItemOperator(false, "编辑数据项", _sourceDataItemList, _currentDataItem);
                    if (frmDataItemOperator.ShowDialog() == DialogResult.OK)
                    {
                        LoadAgain();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Deletes a user-defined item from the catalogue. An item counts as removable only when
        /// DataItemSystem is null or exactly "false". "False" fails the case-sensitive Equals and
        /// gets "无法删除系统数据项".
        /// </summary>
        private void tsDelDataItem_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedItemIndex = dataItemTreeListView.SelectedIndex;
                if (dataItemTreeListView.GetItem(selectedItemIndex) == null)
                {
                    return;
                }
                object obj = dataItemTreeListView.GetItem(selectedItemIndex).RowObject;
                if (obj != null)
                {
                    if (obj is DataItem)
                    {
                        _currentDataItem = obj as DataItem;
                    }
                    else
                    {
                        return;
                    }
                    if (_currentDataItem.DataItemSystem == null || _currentDataItem.DataItemSystem.Equals("false"))
                    {
                        // Finds the item in the flat catalogue by id. Rows whose id is not found
                        // there return silently.
                        int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == _currentDataItem.DataItemId);
                        if (index < 0)
                        {
                            return;
                        }
                        string confirmMsg = string.Format("确定要删除数据项【{0}】?", _currentDataItem.DataItemName);
                        if (FrmMessage.Show(confirmMsg, "删除",
                            FrmMessageType.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                        // Removes the row, removes the item from the catalogue, rebuilds the
                        // grouped tree and selects the previous row. Deleting row 5 selects row 4,
                        // while deleting row 0 sets the index to -1.
                        dataItemTreeListView.RemoveObject(obj);
                        this._sourceDataItemList.ItemList.RemoveAt(index);

                        List<DataItem> childItemList = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                        dataItemTreeListView.SetObjects(childItemList);
                        dataItemTreeListView.SelectedIndex = selectedItemIndex - 1;
                        // Pushes the shortened catalogue back to the manager so later
                        // GetBaseDataItems calls no longer return the item.
                        FrmMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                    }
                    else
                    {
                        FrmMessage.Show("无法删除系统数据项");
                    }                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Deletes the bookmark at the caret, reached from the floating edit control. Names without
        /// "gxebd_", which include every "gxebdItem_" name, are deleted directly. Variable
        /// bookmarks are deleted together with their data item from BookMarkToDataItem.
        /// </summary>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
            {
                return;
            }
            string bookMarkName = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(exOffice1.ActiveDocument);
            if (string.IsNullOrEmpty(bookMarkName))
            {
                MessageBox.Show("未在此位置找到书签");
                return;
            }
            bool isSucceed = false;
            if (!bookMarkName.Contains("gxebd_"))
                isSucceed = FrmForWordMainControl.FrmMainControlManager().DelBookMark(exOffice1.ActiveDocument, bookMarkName);
            else
            {
                isSucceed = FrmForWordMainControl.FrmMainControlManager().DelBookMark(exOffice1.ActiveDocument, bookMarkName,
               FrmForWordMainControl.FrmMainControlManager().BookMarkToDataItem(bookMarkName, _currentDocumentDataItemList));

                if (isSucceed)
                {
                    // Counts the bookmarks of the same kind that remain. At zero, the item is
                    // dropped from the document list so its tree row loses its highlight.
                    int similarCount = FrmForWordMainControl.FrmMainControlManager().GetSimilarBookMark(
                       exOffice1.ActiveDocument, bookMarkName);
                    //删除最后一个时需要删除步骤3中添加的数据项
                    if (similarCount <= 0)
                    {
                        // The id lies between the first and last underscore. For "gxebd_abc_2",
                        // the start is 5 + 1 = 6 and the length is 9 − 6 = 3, giving "abc".
                        int intBegin = bookMarkName.IndexOf("_") + 1;
                        int intLength = bookMarkName.LastIndexOf("_") - intBegin;
                        string delDataItemId = bookMarkName.Substring(intBegin, intLength);
                        DeleteCurrentDocumentDataItemList(delDataItemId);
                        dataItemTreeListView.Refresh();
                    }
                }
            }            
            if (isSucceed)
                WELRITEC.FrmMessageBox.FrmMessage.Show("删除书签成功");
            else
                WELRITEC.FrmMessageBox.FrmMessage.Show("删除书签失败");
            // Hides the floating control whatever the outcome, since the caret is no longer on a
            // bookmark it handles.
            ctrlEditDataItem1.Visible = false;
        }

        /// <summary>
        /// Adds a variable bookmark for the selected data item at the Word selection, named by
        /// DataItemId with DataItemName as its text and all three flags true. On success the item
        /// joins the document list if missing, the variables are rewritten and the row formatter is
        /// assigned again.
        /// </summary>
        private void tsmiAddVariable_Click(object sender, EventArgs e)
        {
            if (!HasConditionFound())
            {
                return;
            }
            Word.Document doc = exOffice1.ActiveDocument;
            //获取选择的值，假若没选择则为空
            string strReplace = ExOffice.FilterSpecialCharacters(doc.Application.Selection.Range.Text);
            if (string.IsNullOrEmpty(strReplace))
                strReplace = "";
            strReplace.Trim(_trimChar);
            string msg = "";
            // Any message from AddBookMark is shown even on success. The bool decides whether the
            // list is updated.
            bool isInsert = FrmForWordMainControl.FrmMainControlManager().AddBookMark(doc, _currentDataItem.DataItemId, _currentDataItem.DataItemName, true, true, true, out msg);
            if (!string.IsNullOrEmpty(msg))
                FrmMessage.Show(msg);

            if (!isInsert)
                return;
            bool b = false;
            // Duplicate check by id. Each id enters the document list at most once, however many
            // bookmarks it has.
            for (int j = 0; j < _currentDocumentDataItemList.ItemList.Count; j++)
            {
                if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[j].DataItemId)
                    b = true;
            }
            if (!b)
                _currentDocumentDataItemList.ItemList.Add(_currentDataItem);
            AddDataItemToVariable();

            dataItemTreeListView.RowFormatter = (x) =>
            {
                LoadImage(x);
            };
        }
        /// <summary>
        /// 全部添加文档中选择的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsAllReplaceDataItem_Click(object sender, EventArgs e)
        {
            // Replaces every occurrence of the selected text with a bookmark for the selected data
            // item. It refuses an empty selection, or one containing the item's own name, since
            // the inserted text would match again. The scroll position is passed along so the view
            // can be restored.
            if (!HasConditionFound())
            {
                return;
            }
            //记录卷轴坐标值
            int curTop = exOffice1.ActiveDocument.ActiveWindow.ActivePane.VerticalPercentScrolled;
            //判断是否为空
            String curText = null;
            try
            {
                curText =
                    ExOffice.FilterSpecialCharacters(
                        exOffice1.Application.Selection.Range.Text.Trim());
                if (String.IsNullOrEmpty(curText))
                {

                }
            }
            catch (Exception ex)
            {
                // An exception while reading the selection is reported as empty replacement text.
                LogHelper.WriteLog("异常", ex);
                FrmMessage.Show("替换内容不能为空", "提示", FrmMessageType.OK);
                return;
            }
            string replaceSource = exOffice1.Application.Selection.Range.Text;
            if (replaceSource.Contains(_currentDataItem.DataItemName))
            {
                FrmMessage.Show("不能用全部替换添加书签", "提示", FrmMessageType.OK);
                Comm.Library.LogHelper.WriteLog(">>>当前进度：因为查找的内容含有数据项名称，添加书签会造成死循环！");
                return;
            }
            string strOldSource = "";
            strOldSource = replaceSource;
            // Underscores become spaces only for the emptiness test, so a selection of "____" is
            // refused. The search itself uses the untouched text.
            replaceSource = replaceSource.Replace('_', ' ');
            replaceSource = replaceSource.Trim();
            if (string.IsNullOrEmpty(replaceSource))
            {
                FrmMessage.Show("不能替换空文本", "提示", FrmMessageType.OK);
                return;
            }
            //截取字符串,word里字符串最大只支持255个
            byte[] bytes = Encoding.UTF8.GetBytes(strOldSource);
            int tempBytesLength = bytes.Length;
            string newSource = "";
            // Longer text is cut to at most 255 UTF-8 bytes on a character boundary. Bytes of the
            // form 10xxxxxx are continuation bytes, so the cut steps back to a lead byte. For
            // example, one ASCII letter followed by Chinese characters has byte 255 mid-character,
            // so the cut moves to 253 and keeps the letter plus 84 characters.
            if (tempBytesLength > 255)
            {
                byte[] bytes2 = Encoding.UTF8.GetBytes(strOldSource);
                int cut = 255;
                while (cut > 0 && (bytes2[cut] & 0xC0) == 0x80)
                    cut--;
                newSource = Encoding.UTF8.GetString(bytes2, 0, cut);
            }
            else
            {
                newSource = strOldSource;
            }
            int replaceCount = 0;
            // Returns the number of occurrences replaced. Zero shows "全部替换失败" and leaves the
            // document list unchanged.
            replaceCount = FrmForWordMainControl.FrmMainControlManager().ReplaceAllAndAddBKMark(newSource,
               _currentDataItem, exOffice1.ActiveDocument, curTop);
            if (replaceCount == 0)
                FrmMessage.Show("全部替换失败");
            else
            {
                bool isHaveFound = false;
                for (int j = 0; j < _currentDocumentDataItemList.ItemList.Count; j++)
                {
                    if (_currentDataItem.DataItemId == _currentDocumentDataItemList.ItemList[j].DataItemId)
                        isHaveFound = true;
                }
                if (!isHaveFound)
                    _currentDocumentDataItemList.ItemList.Add(_currentDataItem);
                AddDataItemToVariable();
                dataItemTreeListView.RowFormatter = (x) =>
                {
                    LoadImage(x);
                };
                FrmMessage.Show("成功替换了" + replaceCount + "个变量");
            }
        }

        /// <summary>
        /// 删除数据项变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeleteDataItem_Click(object sender, EventArgs e)
        {
            // Hidden menu entry. It runs the same deletion as tsDeleteWordObject_Click.
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        private void tsDeleteWordObject_Click(object sender, EventArgs e)
        {
            DeleteDataItem();
            ctrlEditDataItem1.Visible = false;
        }

        /// <summary>
        /// Whenever Word's selection moves, InitCtrlEdit decides whether it is on a variable. If
        /// so, the floating control is placed at the mouse position in form coordinates. Then the
        /// label colours are refreshed. Exceptions are swallowed so Word events never surface
        /// errors.
        /// </summary>
        private void exOffice1_OnSelectionChange(Word.Selection sel)
        {
            try
            {
                _selection = sel;
                Point p1 = Control.MousePosition;
                Point p2 = this.PointToClient(p1);

                bool isVar = InitCtrlEdit(sel);
                if (isVar)
                {
                    Point p = exOffice1.Location;
                    // Only the right and bottom edges are tested. With the office control at (3,
                    // 44) and size 1107×658, the control shows while the mouse is left of 1110 and
                    // above 702.
                    if (p.X + exOffice1.Width > p2.X && p.Y + exOffice1.Height > p2.Y)
                    {
                        ctrlEditDataItem1.Location = p2;
                        ctrlEditDataItem1.Visible = isVar;
                    }
                    else
                    {
                        ctrlEditDataItem1.Visible = false;
                    }
                }
                else
                {
                    ctrlEditDataItem1.Visible = isVar;
                }
                SetMenuBackColor();
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }

        private void FrmBidTemplateMakerMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing always goes through the save prompt, and choosing Cancel there keeps the
            // form open.
            SaveFormData(e);
        }

        private void contextDataItem_Opening(object sender, CancelEventArgs e)
        {
            // With no selected row the menu does not open at all, so its handlers always start
            // with a row selected.
            e.Cancel = (dataItemTreeListView.SelectedItem == null);
        }

        private void dataItemTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            int pointX = System.Windows.Forms.Control.MousePosition.X;
            int pointY = System.Windows.Forms.Control.MousePosition.Y;

            // Any expandable row is treated as first level, so a nested group also gets the group
            // menu. The cast assumes every row holds a DataItem.
            DataItem item = (DataItem)e.HitTest.RowObject;
            bool isFirstLevel = true;

            if (!this.dataItemTreeListView.CanExpand(item))
            {
                isFirstLevel = false;
            }
            SelectDataItemTreeListViewNode(e.RowIndex);
            ShowContextDataItemByNodeLevel(isFirstLevel, pointX, pointY);
        }

        private void exOffice1_OnBeforeDocumentSaved(object sender, AxDSOFramer._DFramerCtlEvents_BeforeDocumentSavedEvent e)
        {
            // With no document, the handler returns without touching e.cancel.
            if (!HasDocument())
            {

                return;
            }
            SetMenuBackColor();
            AddDataItemToVariable();
            // Writes the variables and recolours the labels before Word saves, then lets the save
            // continue.
            e.cancel = false;
        }

        /// <summary>
        /// 左键单击数据项菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Detached while this handler runs, so any CellClick raised during the dialogs or Word
            // calls inside is not handled again. The finally block reattaches it exactly once,
            // even after an exception.
            this.dataItemTreeListView.CellClick -= new EventHandler<CellClickEventArgs>(dataItemTreeListView_CellClick);
            try
            {
                int pointX = System.Windows.Forms.Control.MousePosition.X;
                int pointY = System.Windows.Forms.Control.MousePosition.Y;

                DataItem dataItem = (DataItem)e.HitTest.RowObject;

                // Records or forgets the group name according to its expanded state at click time,
                // feeding the re-expansion in LoadAgain.
                if (this.dataItemTreeListView.IsExpanded(dataItem))
                {

                    if (!_arraylist.Contains(dataItem.DataItemName))
                        _arraylist.Add(dataItem.DataItemName);
                }
                else
                {
                    if (_arraylist != null && dataItem != null && dataItem.DataItemList != null)
                        if (dataItem.DataItemList.Count != 0)
                            _arraylist.Remove(dataItem.DataItemName);

                }
                SelectDataItemTreeListViewNode(e.RowIndex);
                if (dataItem == null)
                {
                    return;
                }
                int count = dataItem.DataItemList.Count;

                // Only leaves act on a click. A click in column 0 just selects the row. A click on
                // the operator icon in column 1 inserts a variable at the Word selection, as
                // tsmiAddVariable_Click does, after refusing when a "gxebd" bookmark already
                // covers the selection.
                if (((DataItem)e.Model).DataItemList != null)
                {
                    if (((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        if (e.ColumnIndex == 0)
                        {
                            return;
                        }
                        //return if we have text exists bookmark
                        if (!IsHaveBookMarkAtSameLocation())
                        {
                            return;
                        }
                        if (!HasConditionFound())
                        {
                            return;
                        }

                        Word.Document doc = exOffice1.ActiveDocument;
                        //获取选择的值，假若没选择则为空
                        string strReplace = ExOffice.FilterSpecialCharacters(doc.Application.Selection.Range.Text);
                        if (string.IsNullOrEmpty(strReplace))
                            strReplace = "";
                        strReplace.Trim(_trimChar);

                        string msg = "";
                        bool isInsert = FrmForWordMainControl.FrmMainControlManager().AddBookMark(doc, _currentDataItem.DataItemId, _currentDataItem.DataItemName, true, true, true, out msg);
                        if (!string.IsNullOrEmpty(msg))
                            FrmMessage.Show(msg);
                        if (!isInsert)
                            return;
                        bool isHaveFound = false;
                        for (int j = 0; j < _currentDocumentDataItemList.ItemList.Count; j++)
                        {
                            if (dataItem.DataItemId == _currentDocumentDataItemList.ItemList[j].DataItemId)
                                isHaveFound = true;
                        }
                        if (!isHaveFound)
                            _currentDocumentDataItemList.ItemList.Add(dataItem);

                        AddDataItemToVariable();
                        dataItemTreeListView.RowFormatter = (x) =>
                        {
                            LoadImage(x);
                        };
                    }
                    // Remembers the clicked row's DataItemType for every row whose child list is
                    // not null, leaf or group.
                    if (((DataItem)e.Model).DataItemType != _strType)
                        _strType = ((DataItem)e.Model).DataItemType;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("添加数据项失败。", ex);
            }
            finally
            {
                this.dataItemTreeListView.CellClick += new EventHandler<CellClickEventArgs>(dataItemTreeListView_CellClick);
            }
        }

        private void dataItemTreeListView_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps _currentDataItem in step with keyboard and programmatic selection, not only
            // with clicks.
            SelectDataItemTreeListViewNode(dataItemTreeListView.SelectedIndex);
        }
        /// <summary>
        /// 评审位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEvaluationFactorsTable_Click(object sender, EventArgs e)
        {
            // Menu route to the "gxebdItem_evaluationLocation" bookmark. Unlike
            // lblEvaluationFactors_Click, it adds no check for a bookmark already at the
            // selection.
            try
            {
                if (!HasDocument())
                {

                    return;
                }
                string tipContent = "";
                bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_evaluationLocation", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 设置报价开始位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPriceStartLocationBK_Click_1(object sender, EventArgs e)
        {
            // Adds "gxebdItem_bidPrice", a different name from the price location bookmark.
            // SetMenuBackColor does not test this name, so its menu item keeps its colour.
            try
            {
                if (!HasDocument())
                {

                    return;
                }
                string tipContent = "";
                bool isOk = FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_bidPrice", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
            }
        }

        private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // The tooltip repeats the row's own text, showing names cut off by the narrow column.
            e.Text = e.Item.Text;
        }

        /// <summary>
        /// Lets the user pick a library template for the current type code, file id and
        /// professional type code, then imports it. Selection events are detached while the dialog
        /// and import run, and the finally block reattaches them, so the close and reopen inside
        /// the import do not move the floating control.
        /// </summary>
        private void linkImportTemplate_LinkClicked(object sender, MouseEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Consts.templatePath))
                {
                    WELRITEC.MaterialsManager.TemplateChoiceForm _TemplateChoiceForm = new WELRITEC.MaterialsManager.TemplateChoiceForm(Consts.templateTypeCode, Consts.fileID,Consts.professionalTypeCode);
                    exOffice1.OnSelectionChange-=new ExOffice.SelectionChange(exOffice1_OnSelectionChange);
                    try
                    {
                        if(_TemplateChoiceForm.ShowDialog()==DialogResult.OK)
                        {
                            string filePath = _TemplateChoiceForm.MeterialFilePath;
                            if (System.IO.File.Exists(filePath))
                            {                          
                                importFileFunc(filePath); 
                            }                      
                        }
                    }
                    finally
                    {
                        _TemplateChoiceForm.Dispose();
                        exOffice1.OnSelectionChange += new ExOffice.SelectionChange(exOffice1_OnSelectionChange);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        private void linkImportFile_LinkClicked(object sender, MouseEventArgs e)
        {
            // Reacts only to the left button. Only .doc and .docx files are offered, and nothing
            // happens when Consts.templatePath is empty.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    if (!string.IsNullOrEmpty(Consts.templatePath))
                    {
                        openFileDialog1.FileName = string.Empty;
                        openFileDialog1.Filter = "模板文件|*.doc;*.docx";
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string filePath = openFileDialog1.FileName;
                            if (System.IO.File.Exists(filePath))
                            {
                                importFileFunc(filePath); 
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    currentFileIsImport = false;
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// 导入操作方法
        /// </summary>
        /// <param name="str">文件路径</param>
        private void importFileFunc(string str)
        {         
            // Closes the open document, then copies the chosen file into a Temp folder beside the
            // template under the template's own name, overwriting any earlier copy. For example,
            // with D:\T\a.docx as the template and E:\x.docx chosen, the copy is D:\T\Temp\a.docx.
            // The copy, not the template, is then opened and edited.
            string filePath = str;
                #region 处理

            #region 复制文件处理，在路径下存放副本
            exOffice1.Close();

            string tempSaveFolder = Path.GetDirectoryName(Consts.templatePath) + Path.DirectorySeparatorChar + "Temp";

            if (!Directory.Exists(tempSaveFolder))
            {
                Directory.CreateDirectory(tempSaveFolder);
            }

            currentImportFile = tempSaveFolder + Path.DirectorySeparatorChar + System.IO.Path.GetFileName(Consts.templatePath);

            File.Copy(filePath, currentImportFile, true);//定义新名称
            if (System.IO.File.Exists(currentImportFile))
            {
                currentFileIsImport = true;
                exOffice1.Open(currentImportFile.Trim());
                // A new empty list replaces the old one so highlights from the previous document
                // vanish. InitDocument then rescans the copy.
                _currentDocumentDataItemList = new DataItemList();
                InitDocument();
                dataItemTreeListView.Refresh();
            }

            #endregion
            #endregion
        }
        /// <summary>
        /// 右侧状态性按钮黑色添加书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEmptyBookMark_Click(object sender, EventArgs e)
        {
            // Adds the fill-in bookmark "gxebdItem_unprotect" at the selection, after refusing
            // when a "gxebd" bookmark already covers it. Errors are shown to the user and also
            // logged.
            try
            {
                if (HasDocument())
                {
                    string strReturn = "";

                    //return if we have text exists bookmark
                    if (!IsHaveBookMarkAtSameLocation())
                    {
                        return;
                    }
                    bool isOk = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument,
                          "gxebdItem_unprotect", "", false, true, false, out strReturn);
                    if (!string.IsNullOrEmpty(strReturn))
                        WELRITEC.FrmMessageBox.FrmMessage.Show(strReturn);
                }
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog("设置填空书签异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 右侧状态性按钮添加评审位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEvaluationFactors_Click(object sender, EventArgs e)
        {
            // Side-panel route to the evaluation location bookmark. It adds the existing-bookmark
            // check and then recolours the row.
            try
            {
                if (!HasDocument())
                {
                    return;
                }
                string tipContent = "";
                //return if we have text exists bookmark
                if (!IsHaveBookMarkAtSameLocation())
                {
                    return;
                }
                bool isOk = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_evaluationLocation", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog("设置评审位置书签异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 右侧状态性按钮添加开标一览表位置书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPriceBK_Click(object sender, EventArgs e)
        {
            // Side-panel route to the price-table location bookmark, with the existing-bookmark
            // check and a colour refresh.
            try
            {
                if (!HasDocument())
                {

                    return;
                }
                //return if we have text exists bookmark
                if (!IsHaveBookMarkAtSameLocation())
                {
                    return;
                }
                string tipContent = "";
                bool isOk = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_bidPriceLocation", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog("设置开标一览表位置书签异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 判断当前位置是否存在书签
        /// </summary>
        /// <returns></returns>
        private bool IsHaveBookMarkAtSameLocation(String bookMarkName="")
        {
            // Returns true when adding may go ahead. That happens when the document has no
            // bookmarks, when the name is "gxebdItem_notice", or when no bookmark in the selection
            // contains "gxebd". Otherwise it shows the blocking name and returns false. A
            // selection inside "gxebdItem_unprotect" returns false, and an exception returns true.
            try
            {
                if (exOffice1.ActiveDocument.Bookmarks.Count == 0)
                {
                    return true;
                }

                Word.Range range = exOffice1.ActiveDocument.Application.Selection.Range;
                range = exOffice1.ActiveDocument.Application.Selection.Range;
                // The notice bookmark is exempt, so lblSeek_Click can place it over an existing
                // "gxebd" bookmark. The member-unit names passed by SetBookMark are still checked.
                if (bookMarkName == "gxebdItem_notice")
                {
                    return true;
                }
                if (range.Bookmarks.Count > 0)
                {
                    foreach (Word.Bookmark bookMarkItem in range.Bookmarks)
                    {
                        if (bookMarkItem.Name.Contains("gxebd"))
                        {
                            FrmMessage.Show("当前位置已有书签:" + bookMarkItem.Name + "，请删除后再操作");
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return true;
            }
        }

        /// <summary>
        /// 保存窗体相关
        /// </summary>
        /// <param name="e"></param>
        public void SaveFormData(FormClosingEventArgs e)
        {
            // Asks whether to save. Yes writes the variables, saves, stamps "ProviderName" on the
            // closed file and copies an imported working file back to the template path. No closes
            // without saving. Cancel sets e.Cancel so the form stays open. Exceptions are only
            // logged, and closing then continues.
            try
            {
                FrmSaveTemplateFile _FrmSaveTemplateFile = new FrmSaveTemplateFile();
                _FrmSaveTemplateFile.ShowDialog();
                if (_FrmSaveTemplateFile.IsSaveFlag == DialogResult.Yes)
                {
                    if (!HasDocument())
                    {
                        // With no document there is nothing to save, so the control is just
                        // closed.
                        exOffice1.Close();
                        return;
                    }
                    AddDataItemToVariable();
                    exOffice1.Save();
                    string tempFilePath = exOffice1.DocPath;
                    if (!string.IsNullOrEmpty(tempFilePath))
                    {

                        exOffice1.Close();

                        string providerName = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsAppName();
                        if (!string.IsNullOrEmpty(providerName))
                        {
                            if (!Comm.Controls.OfficeCustomProperty.OfficeHelper.AddCustomProperty(tempFilePath, "ProviderName", providerName))
                            {
                                Comm.Library.LogHelper.WriteLog(string.Format(">>>保存属性{0}失败", "ProviderName"));
                            }
                        }

                    }
                    // Closes again after the save path, whether or not DocPath was empty.
                    exOffice1.Close();

                    if (currentFileIsImport && System.IO.File.Exists(currentImportFile))
                    {                       
                        // When the imported copy's extension differs from TenderStructFilePath's,
                        // that file is deleted before the copy is written to Consts.templatePath,
                        // so one template file remains.
                        if(Path.GetExtension(currentImportFile)!=Path.GetExtension(TenderStructFilePath))
                            System.IO.File.Delete(TenderStructFilePath);
                        File.Copy(currentImportFile, Consts.templatePath, true);   
                    }
                }
                else if (_FrmSaveTemplateFile.IsSaveFlag == DialogResult.No)
                {
                    exOffice1.Close();
                }
                else if (_FrmSaveTemplateFile.IsSaveFlag == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                string v= ex.Message;
                Comm.Library.LogHelper.WriteLog(v);
            }

        }

        /// <summary>
        /// 保存文档
        /// </summary>
        public void SaveWord()
        {
            // Saves without prompting: it writes the variables, saves and closes, and copies an
            // imported working file back to the template path. Unlike SaveFormData, it adds no
            // "ProviderName" property and checks no extensions.
            try
            {
                if (!HasDocument())
                {
                    exOffice1.Close();

                    return;
                }

                AddDataItemToVariable();
                exOffice1.Save();
                exOffice1.Close();
                if (currentFileIsImport && System.IO.File.Exists(currentImportFile))
                {
                    File.Copy(currentImportFile, Consts.templatePath, true);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 探寻文件公告位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSeek_Click(object sender, EventArgs e)
        {
            // Adds the notice bookmark. It passes its own name so IsHaveBookMarkAtSameLocation
            // skips the existing-bookmark check for it.
            try
            {
                if (!HasDocument())
                {
                    return;
                }
                string tipContent = "";
                //return if we have text exists bookmark
                if (!IsHaveBookMarkAtSameLocation("gxebdItem_notice"))
                {
                    return;
                }
                bool isOk = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebdItem_notice", "", false, false, false, out tipContent);
                SetMenuBackColor();
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog("设置探寻文件公告位置书签异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 增加标签—成员单位名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMembershipUnitnName_Click(object sender, EventArgs e)
        {
            // Member-unit name location bookmark for the consortium panel.
            SetBookMark("gxebdItem_unionstr");
        }
        /// <summary>
        /// 增加标签—成员单位明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picMembershipUnitnDetail_Click(object sender, EventArgs e)
        {
            // Member-unit detail location bookmark for the consortium panel.
            SetBookMark("gxebdItem_unionlist");
        }

        /// <summary>
        /// Shared by both member-unit markers. It adds the named bookmark at the selection with the
        /// second flag true, as fill-in bookmarks do. SetMenuBackColor does not track these names,
        /// so there is no colour refresh.
        /// </summary>
        private void SetBookMark(String bookMarkName)
        {
            try
            {
                if (!HasDocument())
                {

                    return;
                }
                //return if we have text exists bookmark
                if (!IsHaveBookMarkAtSameLocation(bookMarkName))
                {
                    return;
                }
                string tipContent = "";
                bool isOk = FrmMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, bookMarkName, "", false, true, false, out tipContent);
                if (!string.IsNullOrEmpty(tipContent))
                    WELRITEC.FrmMessageBox.FrmMessage.Show(tipContent);
            }
            catch (Exception ex)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show(ex.Message);
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
    }
}

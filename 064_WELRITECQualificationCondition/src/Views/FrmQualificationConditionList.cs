/*
 * Runs the qualification-condition editor window. At construction it reads an &-separated
 * key=value startup string into the shared Const settings, builds three list columns, and loads
 * the XML file under Const.templatePath into one QualificationConditionItemList. The toolbar
 * handlers then edit that list's ItemList in place: reorder, add, modify, delete, import (from a
 * material-library template, a local XML file or an Excel sheet) and export. Adds, deletes and
 * imports renumber Index 1..n and push the list back to the ObjectListView with SetObjects. Every
 * import asks whether to replace existing items and otherwise appends. On close the user may save,
 * and a failed save sets _lastSaveFailed, which makes FormClosing cancel the close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager;
using WELRITEC.StructuralIndicators;
using WELRITEC.QualificationCondition.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.QualificationCondition.Views
{
    /// <summary>
    /// 资格条件列表主界面
    /// </summary>
    public partial class FrmQualificationConditionList : SkinForm.FormUI.FrmSkin
    {
        bool _isMaterial = false;//是否以素材制作状态启动
        string _filePath;        //启动制作工具时传入的打开文件路径
        string _accessToken;     //凭证
        bool _isBasicTemplate;   //是否为基础模板，只有基础模板时才显示从excel导入和导出excel的按钮
        string _professionalTypeCode;   //专业招标文件用的专业类型也即小类专业码
        /// <summary>
        /// Reset at the start of every SaveDataToXmlFile call and set in its catch block;
        /// FormClosing reads it right after that call to decide whether to cancel closing.
        /// </summary>
        bool _lastSaveFailed = false;   //最近一次保存是否失败
        #region 控件声明
        /// <summary>
        /// These controls are created and laid out by InitializeComponent; the click and selection
        /// handlers below are wired to them there.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlExBack;
        private Comm.Controls.VCL.PanelEx pnlExContext;
        private Comm.Controls.VCL.PanelEx GridMain;
        private System.Windows.Forms.Label lblImportTemplate;
        private System.Windows.Forms.Label lblImportFromFile;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblModify;
        private System.Windows.Forms.Label lblAdd;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblDownloadExcel;
        private System.Windows.Forms.Label lblImportExcel;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.ObjectListView olvQualificationConditionList;
        #endregion
        /// <summary>
        /// Starts as an empty container so every handler can use ItemList even when no data file
        /// exists; RefreshData replaces this object only when the file is found.
        /// </summary>
        private QualificationConditionItemList _qualificationConditionItemList = new QualificationConditionItemList();

        /// <param name="strPara">启动参数</param>
        public FrmQualificationConditionList(string strPara)
        {
            // Controls must exist before the columns are added and before any data is bound, so
            // this runs first.
            InitializeComponent();
            // Must run before RefreshData, because the load path below is built from
            // Const.templatePath, which this call sets from the startup string.
            AnalyzeParameters(strPara);
            InitializeDataContainer();
            // If no file exists at this path, the list simply stays empty.
            RefreshData(Path.Combine(Const.templatePath, QualificationConditionItemList.FileName));
        }

        /// <summary>
        /// 解析传入的参数
        /// </summary>
        /// <param name="paras"></param>
        /// <returns></returns>
        private bool AnalyzeParameters(string paras)
        {
            try
            {
                // The dictionary is case-sensitive, but keys are lowercased only when matched
                // below, so "Name" and "name" are distinct entries that both reach the same case.
                // An exact duplicate key makes Add throw, which lands in the catch before any
                // Const value has been assigned.
                Dictionary<string, string> dictKeyValue = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(paras))
                {
                    // Only the whole string is trimmed, so spaces around individual pairs stay
                    // part of keys and values. Example: "templatePath=D:\t&fileId=7" yields pairs
                    // templatePath→D:\t and fileId→7.
                    string[] keyValues = paras.Trim().Split('&');
                    foreach (string keyValue in keyValues)
                    {
                        // Segments without "=" (or empty ones from "&&") are skipped silently.
                        if (!string.IsNullOrEmpty(keyValue) && keyValue.Contains("="))
                        {
                            string key = keyValue.Substring(0, keyValue.IndexOf("="));
                            // Splits at the first "=" only, so "name=a=b" gives key "name" and
                            // value "a=b".
                            string value = keyValue.Substring(keyValue.IndexOf("=") + 1);
                            dictKeyValue.Add(key, value);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> kv in dictKeyValue)
                {
                    if (!string.IsNullOrEmpty(kv.Key))
                    {
                        // Keys are matched case-insensitively; unknown keys are ignored and leave
                        // the matching Const fields at their previous values.
                        switch (kv.Key.ToLower())
                        {
                            case "templatepath": Const.templatePath = kv.Value; break;
                            case "templatetype": Const.templateType = kv.Value; break;
                            case "templatetypecode": Const.templateTypeCode = kv.Value; break;
                            case "professionaltype": Const.professionalType = kv.Value; break;
                            case "professionaltypecode": Const.professionalTypeCode = kv.Value; break;
                            case "fileid": Const.fileId = kv.Value; break;
                            case "name": Const.name = kv.Value; break;
                            case "accesstoken": Const.accessToken = kv.Value; break;
                        }
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("资格条件制作工具启动参数序列化异常：" + err.ToString());
                FrmMessage.Show("资格条件制作工具启动参数序列化异常：" + err.Message);
                // The constructor does not check this result, so startup continues with whatever
                // Const values were already set.
                return false;
            }
        }

        /// <summary>
        /// 初始化操作按钮是否可见
        /// </summary>
        /// <param name="isBasicTemplate"></param>
        private void InitializeActionButtonDisplay(bool isBasicTemplate)
        {
            // Both Excel labels are always shown or hidden together, driven by the single flag.
            lblDownloadExcel.Visible = isBasicTemplate;
            lblImportExcel.Visible = isBasicTemplate;
        }

        /// <summary>
        /// 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {
            // Highlight colours follow the current skin's primary colour rather than a fixed
            // value.
            this.olvQualificationConditionList.HighlightBackgroundColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            olvQualificationConditionList.HighlightForegroundColor = System.Drawing.Color.White;
            // Each AspectName must match a property name on QualificationConditionItem, since the
            // list view reads cell values by that name.
            var col0 = new ObjectListViewEx.OLVColumn()
            {
                Text = "序号",
                AspectName = "Index",
                Width = 50,
                FillsFreeSpace = false,
                TextAlign = HorizontalAlignment.Center,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = this.headerFormatStyle
            };
            olvQualificationConditionList.Columns.Add(col0);

            // This is the only column that fills free space and wraps, so long content grows
            // downward within the designer's 65-pixel row height instead of widening the grid.
            var col1 = new ObjectListViewEx.OLVColumn()
            {
                Text = "资格条件内容",
                AspectName = "Content",
                FillsFreeSpace = true,
                TextAlign = HorizontalAlignment.Left,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = this.headerFormatStyle,
                WordWrap = true,
            };
            olvQualificationConditionList.Columns.Add(col1);

            var col2 = new ObjectListViewEx.OLVColumn()
            {
                Text = "资格类型",
                AspectName = "QualificationType",
                Width = 120,
                FillsFreeSpace = false,
                TextAlign = HorizontalAlignment.Center,
                HeaderTextAlign = HorizontalAlignment.Center,
                AspectToStringConverter = x =>
                {
                    string value = "";
                    if (x != null && !string.IsNullOrEmpty(x.ToString()))
                    {
                        switch (x.ToString())
                        {
                            case "00":
                                value = "通用资格条件";
                                break;
                            case "11":
                                value = "专用资格条件";
                                break;
                            default:
                                value = "专用资格条件";
                                break;
                        }
                    }
                    else
                    {
                        value = "专用资格条件";
                    }
                    return value;
                }
            };
            olvQualificationConditionList.Columns.Add(col2);
            col2.HeaderFormatStyle = this.headerFormatStyle;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="filePath"></param>
        public void RefreshData(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // The file's root element is "conditions", and the whole container object is
                    // deserialized, replacing the previous instance.
                    _qualificationConditionItemList = XmlSerializerHelper.DeserializerFromFile<QualificationConditionItemList>(filePath, "conditions");
                    // Index is a 1-based display number; it is rebuilt from file order, so three
                    // items get 1, 2 and 3 whatever the file held.
                    int index = 0;
                    foreach (QualificationConditionItem item in _qualificationConditionItemList.ItemList)
                    {
                        index++;
                        item.Index = index;
                    }
                    this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                }
            }
            catch (Exception ex)
            {
                // Load errors are only logged, with no message box, and the window opens with
                // whatever list was bound before.
                Comm.Library.LogHelper.WriteLog("读取数据异常，", ex);
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the selected row by reference; when nothing is selected no item matches
                // and the click does nothing.
                for (int i = 0; i < _qualificationConditionItemList.ItemList.Count; i++)
                {
                    if (_qualificationConditionItemList.ItemList[i] == this.olvQualificationConditionList.SelectedObject)
                    {
                        // The first row cannot move up, so the list is left as it is.
                        if (i == 0)
                        {
                            break;
                        }
                        // Snapshot of the selected row's values, taken before they are overwritten
                        // by the row above.
                        QualificationConditionItem qualificationConditionItem = new QualificationConditionItem()
                        {
                            Content = _qualificationConditionItemList.ItemList[i].Content,
                            Id = _qualificationConditionItemList.ItemList[i].Id,
                            Index = _qualificationConditionItemList.ItemList[i].Index,
                            QualificationType = _qualificationConditionItemList.ItemList[i].QualificationType
                        };
                        // Only Content, Id and QualificationType are swapped between the two
                        // objects; the objects keep their positions and Index values. Example:
                        // rows 1:A, 2:B with B selected (i=1) become 1:B, 2:A, with Index still 1
                        // and 2.
                        _qualificationConditionItemList.ItemList[i].Content = _qualificationConditionItemList.ItemList[i - 1].Content;
                        _qualificationConditionItemList.ItemList[i].Id = _qualificationConditionItemList.ItemList[i - 1].Id;
                        _qualificationConditionItemList.ItemList[i].QualificationType = _qualificationConditionItemList.ItemList[i - 1].QualificationType;
                        _qualificationConditionItemList.ItemList[i - 1].Content = qualificationConditionItem.Content;
                        _qualificationConditionItemList.ItemList[i - 1].Id = qualificationConditionItem.Id;
                        _qualificationConditionItemList.ItemList[i - 1].QualificationType = qualificationConditionItem.QualificationType;
                        // A redraw is enough because no object moved in the list; only the values
                        // inside two of them changed.
                        this.olvQualificationConditionList.RefreshObjects(_qualificationConditionItemList.ItemList);
                        // Selects the object at i-1, which now holds the moved values, so the
                        // highlight follows the item the user moved.
                        this.olvQualificationConditionList.SelectObject(_qualificationConditionItemList.ItemList[i - 1]);
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("上移失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < _qualificationConditionItemList.ItemList.Count; i++)
                {
                    if (_qualificationConditionItemList.ItemList[i] == this.olvQualificationConditionList.SelectedObject)
                    {
                        // The last row cannot move down; this mirrors the i == 0 check in
                        // lblUp_Click.
                        if (i == _qualificationConditionItemList.ItemList.Count - 1)
                        {
                            break;
                        }
                        QualificationConditionItem qualificationConditionItem = new QualificationConditionItem()
                        {
                            Content = _qualificationConditionItemList.ItemList[i].Content,
                            Id = _qualificationConditionItemList.ItemList[i].Id,
                            Index = _qualificationConditionItemList.ItemList[i].Index,
                            QualificationType = _qualificationConditionItemList.ItemList[i].QualificationType
                        };
                        // Same field swap as in lblUp_Click, but with the next row; Index values
                        // stay with their positions.
                        _qualificationConditionItemList.ItemList[i].Content = _qualificationConditionItemList.ItemList[i + 1].Content;
                        _qualificationConditionItemList.ItemList[i].Id = _qualificationConditionItemList.ItemList[i + 1].Id;
                        _qualificationConditionItemList.ItemList[i].QualificationType = _qualificationConditionItemList.ItemList[i + 1].QualificationType;
                        _qualificationConditionItemList.ItemList[i + 1].Content = qualificationConditionItem.Content;
                        _qualificationConditionItemList.ItemList[i + 1].Id = qualificationConditionItem.Id;
                        _qualificationConditionItemList.ItemList[i + 1].QualificationType = qualificationConditionItem.QualificationType;
                        this.olvQualificationConditionList.RefreshObjects(_qualificationConditionItemList.ItemList);
                        // Keeps the highlight on the moved values, which now sit in the object at
                        // i+1.
                        this.olvQualificationConditionList.SelectObject(_qualificationConditionItemList.ItemList[i + 1]);
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("下移失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void lblAdd_Click(object sender, EventArgs e)
        {
            try
            {
                QualificationConditionItem item = new QualificationConditionItem();
                // The dialog receives the new item itself and fills it in place, so nothing is
                // read back from the dialog afterwards.
                FrmEditQualificationCondition frmEditQualificationCondition = new FrmEditQualificationCondition(item, _isMaterial);
                if (frmEditQualificationCondition.ShowDialog() == DialogResult.OK)
                {
                    // Appended at the end, so its number is the count before adding plus one; with
                    // 4 items it gets Index 5.
                    item.Index = _qualificationConditionItemList.ItemList.Count + 1;
                    item.IsNew = true;
                    // An Id already set by the dialog is kept. Otherwise a GUID in "N" format (32
                    // hex digits, no hyphens) is used.
                    if (string.IsNullOrEmpty(item.Id))
                    {
                        item.Id = System.Guid.NewGuid().ToString("N");
                    }
                    _qualificationConditionItemList.ItemList.Add(item);
                    // On Cancel none of this runs, and the list is unchanged.
                    this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("新增失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void lblModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.olvQualificationConditionList.SelectedObject != null)
                {
                    // The dialog edits this object in place, so confirming needs only UpdateObject
                    // to redraw its row.
                    QualificationConditionItem item = this.olvQualificationConditionList.SelectedObject as QualificationConditionItem;
                    if (item != null)
                    {
                        FrmEditQualificationCondition frmEditQualificationCondition = new FrmEditQualificationCondition(item, _isMaterial);
                        if (frmEditQualificationCondition.ShowDialog() == DialogResult.OK)
                        {
                            this.olvQualificationConditionList.UpdateObject(item);
                        }
                    }
                    else
                    {
                        // Reached only when a selection exists but is not a
                        // QualificationConditionItem.
                        FrmMessage.ShowModal("该条件项不允许修改");
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("修改失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 确认删除
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.olvQualificationConditionList.SelectedObject != null)
                {
                    QualificationConditionItem item = this.olvQualificationConditionList.SelectedObject as QualificationConditionItem;
                    if (item != null)
                    {
                        string promptMessage = "是否删除该资格条件项？";
                        // Nothing is removed unless the user answers Yes.
                        DialogResult dialogResult = FrmMessage.Show(promptMessage, "删除", FrmMessageType.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            int index = this.olvQualificationConditionList.SelectedIndex;
                            // Removal is by reference, and the remaining items are then
                            // renumbered. Example: deleting row 2 of three leaves the old row 3
                            // with Index 2.
                            _qualificationConditionItemList.ItemList.Remove(item);
                            for (int i = 0; i < _qualificationConditionItemList.ItemList.Count; i++)
                            {
                                _qualificationConditionItemList.ItemList[i].Index = i + 1;
                            }
                            this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal("该条件项不允许删除");
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("删除失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 导入素材库中资格条件模板
        /// </summary>
        private void lblImportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // The choice dialog gets the template type code, file id, professional type code,
                // token and credentials from the shared Const settings filled at startup.
                TemplateChoiceForm frmTempList = new TemplateChoiceForm(Const.templateTypeCode, Const.fileId, Const.professionalTypeCode, Const.accessToken, Const.userName, Const.password, "");
                frmTempList.TopMost = true;
                if (frmTempList.ShowDialog() == DialogResult.OK)
                {
                    // The chosen material folder is expected to contain a file with the same fixed
                    // name that RefreshData reads.
                    string filePath = Path.Combine(frmTempList.MeterialFilePath, QualificationConditionItemList.FileName);
                    if (File.Exists(filePath))
                    {
                        List<QualificationConditionItem> qualificationConditionItemList = new List<QualificationConditionItem>();
                        // Unlike RefreshData, this reads a bare item list under the "conditions"
                        // root, not the container object.
                        qualificationConditionItemList = XmlSerializerHelper.DeserializerFromFile<List<QualificationConditionItem>>(filePath, "conditions");
                        if (qualificationConditionItemList == null || qualificationConditionItemList.Count == 0)
                        {
                            // An empty or unreadable template changes nothing, and the dialog is
                            // disposed before returning.
                            FrmMessage.Show("文件内容为空");
                            frmTempList.Dispose();
                            return;
                        }
                        //弹出覆盖提示
                        if (_qualificationConditionItemList.ItemList.Count > 0)
                        {
                            DialogResult dr = FrmMessage.Show("是否覆盖当前资格条件项目？", FrmMessageType.YesNo);
                            if (dr == DialogResult.Yes)
                            {
                                _qualificationConditionItemList.ItemList.Clear();
                            }
                        }
                        _qualificationConditionItemList.ItemList.AddRange(qualificationConditionItemList);
                        // Renumbers the merged list, so existing items keep 1..n and imported
                        // items continue from n+1.
                        int index = 0;
                        foreach (QualificationConditionItem item in _qualificationConditionItemList.ItemList)
                        {
                            index++;
                            item.Index = index;
                        }
                        this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                        FrmMessage.Show("导入成功");
                    }
                }
                frmTempList.Dispose();
            }
            catch (Exception err)
            {
                FrmMessage.Show("导入失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 从本地导入（选取文件导入）
        /// </summary>
        private void lblImportFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "XML文件(*.xml)|*.xml";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(fileDialog.FileName))
                    {
                        List<QualificationConditionItem> qualificationConditionItemList = new List<QualificationConditionItem>();
                        // Same format and merge flow as the template import, but the file comes
                        // from the open dialog.
                        qualificationConditionItemList = XmlSerializerHelper.DeserializerFromFile<List<QualificationConditionItem>>(fileDialog.FileName, "conditions");
                        if (qualificationConditionItemList == null || qualificationConditionItemList.Count == 0)
                        {
                            FrmMessage.Show("文件内容为空");
                            return;
                        }
                        //弹出覆盖提示
                        if (_qualificationConditionItemList.ItemList.Count > 0)
                        {
                            // Yes replaces the current items; No appends the file's items after
                            // the existing ones.
                            DialogResult dr = FrmMessage.Show("是否覆盖当前资格条件项目？", FrmMessageType.YesNo);
                            if (dr == DialogResult.Yes)
                            {
                                _qualificationConditionItemList.ItemList.Clear();
                            }
                        }
                        _qualificationConditionItemList.ItemList.AddRange(qualificationConditionItemList);
                        int index = 0;
                        foreach (QualificationConditionItem item in _qualificationConditionItemList.ItemList)
                        {
                            index++;
                            item.Index = index;
                        }
                        this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                        FrmMessage.Show("导入成功");
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("导入失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is exported when the list is empty, so no file is written and no dialog
                // opens.
                if (_qualificationConditionItemList == null || _qualificationConditionItemList.ItemList.Count == 0)
                {
                    FrmMessage.Show("资格条件内容为空");
                    return;
                }
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = "C:\\";                                                        //指定的文件目录路径
                fileDialog.Filter = "XML文件(*.xml)|*.xml";                                                  //文件的类型
                fileDialog.FileName = QualificationConditionItemList.FileName;                                               //默认的文件名
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Serializes the whole container through the same call that SaveDataToXmlFile
                    // uses.
                    XmlSerializerHelper.SerializerToFile(_qualificationConditionItemList, fileDialog.FileName);
                    string fileName = Path.GetFileName(fileDialog.FileName);
                    string message = string.Format("成功导出文件 [ {0} ] 是否为您打开目录？", fileName);
                    DialogResult dialogResult = FrmMessage.Show(message, FrmMessageType.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(fileDialog.FileName);
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show("导出失败，原因：" + err.Message);
            }
        }

        /// <summary>
        /// 打开文件夹并且自动选中带打开文件夹中的某个文件
        /// </summary>
        /// <param name="fileFullName">要打开的文件名（绝对路径+文件名）</param>
        private void OpenFolderAndSelectFile(string fileFullName)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo("Explorer.exe");
            // The /select switch opens Explorer with the file highlighted. The path is quoted so
            // folders containing spaces stay one argument.
            processStartInfo.Arguments = "/e,/select,\"" + fileFullName + "\"";
            Process.Start(processStartInfo);
        }

        private void olvQualificationConditionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //没有选中列表中某项时，上移下移修改和删除按钮不可用
            if (this.olvQualificationConditionList.SelectedIndex < 0)
            {
                this.lblUp.Enabled = false;
                this.lblDown.Enabled = false;
                this.lblModify.Enabled = false;
                this.lblDelete.Enabled = false;
            }
            else
            {
                this.lblUp.Enabled = true;
                this.lblDown.Enabled = true;
                this.lblModify.Enabled = true;
                this.lblDelete.Enabled = true;
                QualificationConditionItem item = this.olvQualificationConditionList.SelectedObject as QualificationConditionItem;
            }
        }

        /// <summary>
        /// 下载excel模板
        /// </summary>
        private void lblDownloadExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "Excel文件|*.xlsx;*.xls";
                // The default name has no extension; the extension the user ends up with decides
                // which template file is copied.
                fileDialog.FileName = "资格条件";
                fileDialog.FilterIndex = 2;
                fileDialog.RestoreDirectory = true;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = string.Empty;
                    // The source template is chosen by the extension of the target name. Example:
                    // saving as "x.xls" copies Data\资格条件.xls, and "x.xlsx" copies Data\资格条件.xlsx
                    // from the tool's template folder.
                    string tempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetZBGJTemplatePath(), @"Data\资格条件" + Path.GetExtension(fileDialog.FileName));
                    if (!File.Exists(tempPath))
                    {
                        FrmMessage.Show("模板文件不存在");
                        return;
                    }
                    // Overwrites an existing file at the chosen location.
                    File.Copy(tempPath, fileDialog.FileName, true);
                    FrmMessage.Show("模板下载成功");
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("模板下载失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 从excel导入
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can delete the temporary copy on every
            // exit path, including the early returns.
            string fileTempPath = "";
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Multiselect = false;
                fileDialog.Title = "指标文件(excel)选取";
                fileDialog.Filter = "Excel文件|*.xls;*.xlsx";
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = fileDialog.FileName;
                    if (System.IO.File.Exists(fileName))
                    {
                        ImportExcelHelper excelHelper = new ImportExcelHelper();
                        // The sheet is read from a GUID-named copy inside Const.templatePath,
                        // never from the user's file itself.
                        fileTempPath = Const.templatePath + System.IO.Path.DirectorySeparatorChar + System.Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(fileName);
                        File.Copy(fileName, fileTempPath, true);
                        bool tag;
                        //获取资格条件excel数据
                        DataTable dt = excelHelper.ConvertToDataTable(fileTempPath, out tag);
                        // When the helper sets tag, the import stops without a message here.
                        if (tag)
                        {
                            return;
                        }
                        // The header text, trailing asterisk included, must match the template's
                        // column heading exactly; the same string indexes each row below.
                        string haveSpe = "是否专用资格条件*";
                        string[] propertyName = { "序号", "资格条件*", haveSpe };
                        propertyName = new string[] { "序号", "资格条件*", haveSpe };
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            string propertyNameMsg = string.Empty;
                            // Collects every missing required heading before reporting. Example: a
                            // sheet lacking "资格条件*" and the type column gets both names in one
                            // message.
                            for (int i = 0; i < propertyName.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(propertyName[i]))
                                {
                                    if (!dt.Columns.Contains(propertyName[i]))
                                    {
                                        propertyNameMsg += propertyName[i] + " ";
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(propertyNameMsg))
                            {
                                FrmMessage.ShowModal(string.Format("导入的文件中缺失项目【{0}】，请下载并使用正确的模板。", propertyNameMsg));
                                return;
                            }
                            List<QualificationConditionItem> qualificationConditionList = new List<QualificationConditionItem>();
                            // Row numbers in messages start at 2, so the first data row is
                            // reported as row 2.
                            int rowIndex = 2;
                            string content = string.Empty;
                            string numberItem = string.Empty;
                            string qualificationTypeName = string.Empty;
                            foreach (DataRow dr in dt.Rows)
                            {
                                //内容
                                content = dr["资格条件*"].ToString().Trim();
                                // Any invalid row aborts the whole import before the current list
                                // is touched, so a partly valid sheet imports nothing.
                                if (string.IsNullOrEmpty(content))
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行的【资格条件】内容为空。", rowIndex));
                                    return;
                                }
                                // Counts .NET string length (UTF-16 units), so a 341-character
                                // cell is rejected.
                                if (content.Length > 340)
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行的【资格条件】内容长度超过了340个字。", rowIndex));
                                    return;
                                }
                                qualificationTypeName = dr[haveSpe].ToString().Trim();
                                if (string.IsNullOrEmpty(qualificationTypeName))
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行的【"+ haveSpe + "】内容为空。", rowIndex));
                                    return;
                                }
                                QualificationConditionItem qualificationConditionItem = new QualificationConditionItem();
                                // "否" maps to "00" (general). Any other non-empty answer, such as
                                // "是", maps to "01", which the type column shows as 专用.
                                qualificationConditionList.Add(new QualificationConditionItem {
                                    Id = Guid.NewGuid().ToString("N"),
                                    Content = content,
                                    QualificationType = qualificationTypeName == "否" ? "00":"01"
                                });
                                rowIndex++;
                            }
                            //弹出覆盖提示
                            if (_qualificationConditionItemList.ItemList.Count > 0)
                            {
                                // Yes replaces the current items with the sheet rows; No appends
                                // them.
                                DialogResult dr = FrmMessage.Show("是否覆盖当前资格条件项？", FrmMessageType.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    _qualificationConditionItemList.ItemList.Clear();
                                }
                            }
                            _qualificationConditionItemList.ItemList.AddRange(qualificationConditionList);
                            // Renumbers so the sheet rows continue after any kept items; with 3
                            // existing items, the first sheet row gets Index 4.
                            int index = 0;
                            foreach (QualificationConditionItem item in _qualificationConditionItemList.ItemList)
                            {
                                index++;
                                item.Index = index;
                            }
                            this.olvQualificationConditionList.SetObjects(_qualificationConditionItemList.ItemList);
                            FrmMessage.ShowModal("导入成功");
                        }
                        else if (dt != null && dt.Rows.Count == 0)
                        {
                            // A sheet with headings but no data rows ends here, and the list is
                            // not changed.
                            FrmMessage.ShowModal("导入的文件中没有数据");
                        }
                        else
                        {
                            FrmMessage.ShowModal("请下载并使用正确的Excel模板");
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal("导入的文件不存在");
                    }
                }
            }
            catch (Exception err)
            {
                // Failures here are logged and shown. The temp copy is still removed in
                // finally.
                Comm.Library.LogHelper.WriteLog("从excel导入数据失败，原因:" + err.Message, err);
                FrmMessage.Show("导入失败，原因：" + err.Message);
            }
            finally
            {
                if (File.Exists(fileTempPath))
                {
                    File.Delete(fileTempPath);
                }
            }
        }

        private void FrmQualificationConditionList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears on every close attempt, including a retry after a failed save; No
            // closes without saving.
            DialogResult dr = FrmMessage.Show("是否保存数据？", FrmMessageType.YesNo);
            if (dr == DialogResult.Yes)
            {
                // Saves to the same folder that the constructor loaded from.
                SaveDataToXmlFile(Const.templatePath);
                if (_lastSaveFailed)
                {
                    // Keeps the window open so the data is not lost; the user can close again to
                    // retry or choose No.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 保存数据至xml文件
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveDataToXmlFile(string filePath)
        {
            try
            {
                // Cleared first so a failure from an earlier attempt does not block a close after
                // this one succeeds.
                _lastSaveFailed = false;
                // Writes the fixed file name that RefreshData loads, inside the given folder,
                // replacing any earlier save.
                XmlSerializerHelper.SerializerToFile(_qualificationConditionItemList, Path.Combine(filePath, QualificationConditionItemList.FileName));
            }
            catch (Exception err)
            {
                // A failed save is reported and logged, and closing is then cancelled.
                _lastSaveFailed = true;
                FrmMessage.Show("保存数据xml异常，原因：" + err.Message);
                LogHelper.WriteLog("保存数据xml异常，原因：" + err.Message, err);
            }
        }
    }
}

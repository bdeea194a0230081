/*
 * Runs a consistency check while a small borderless loading form is shown, and reports the outcome
 * through DialogResult. The check loads every data item from a shared XML file. It then loads each
 * chapter's own XML file and collects the names of items whose chapter value differs from the
 * shared value. If there are mismatches it shows them in a modal message and returns Cancel; read
 * failures also return Cancel; otherwise it returns OK. The remaining helpers build column entries
 * in a DataTable and check entries in a list, and test whether a chapter has been answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using System.IO;
using WELRITEC.MinTemplateModels.DataItems;
using System.Data;
using WELRITEC.BidFileBaseData.Model;
using System.Threading;

namespace WELRITEC.BidFileBaseData.View
{
    public partial class FrmCheckMinTemplateDataIsSame : Form
    {
        /// <summary>
        /// 列模式列表
        /// </summary>
        List<MinTemplateCheckColumnModel> listColumnModel = new List<MinTemplateCheckColumnModel>();

        /// <summary>
        /// 数据值列表
        /// </summary>
        List<MinTemplateCheckDataModel> listCheckDataModel = new List<MinTemplateCheckDataModel>();
        /// <summary>
        /// 读取数据失败原因
        /// </summary>
        string errorMsg = "";

        /// <summary>
        /// 业务数据表
        /// </summary>
        DataTable dt_Business = new DataTable();

        public FrmCheckMinTemplateDataIsSame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The check runs on a background thread so the form can paint its loading image and tip
        /// while the files are read.
        /// </summary>
        private void FrmCheckMinTemplateDataIsSame_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(CheckData);   //多线程方式
            thread.Start();

        }
        /// <summary>
        /// The worker thread may not touch the form, so Invoke runs the assignment on the UI
        /// thread. On a form shown with ShowDialog, setting DialogResult closes it, and the caller
        /// reads OK or Cancel.
        /// </summary>
        public void CheckData()
        {
            if (CheckMinTemplateDataIsSame())
            {
                this.Invoke(new MethodInvoker(() => {
                    this.DialogResult = DialogResult.OK;
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => {
                    this.DialogResult = DialogResult.Cancel;
                }));
            }
        }
        /// <summary>
        /// 检查各章节是否有相同数据项的数据是否一致（下载应答文件时） 
        /// </summary>
        /// <returns>如果一致为真，如果不一致和报错为假</returns>
        public bool CheckMinTemplateDataIsSame()
        {
            // Holds the distinct display names of items that differ between a chapter and the
            // shared list.
            List<string> listErrorDataItem = new List<string>();

            // Null means reading the shared file failed. If the file is absent, the result is an
            // empty list, no comparisons run and the check returns true.
            List<DataItem> globalItems = GetAllDataItem(Consts.BidEditPath);
            if (globalItems == null)
            {
                return false;
            }
            foreach (BidFileIndexItem parent in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (BidFileIndexItem child in parent.BidFileIndexItemList)
                {
                    //排除掉打印模板(打印模板集成到管理目录下)
                    if (child.FileId == Path.GetFileName(Consts.BidAttachedFileName))
                    {
                        continue;
                    }
                    // Only child entries that have a file path and an OperType of "01" are
                    // compared.
                    if (string.IsNullOrEmpty(child.FilePath) || child.OperType != "01") continue;
                    List<DataItem> list;
                    try
                    {
                        // GetChildDataItem does not catch its own errors, so any read or parse
                        // failure stops the whole check with false.
                        list = GetChildDataItem(child);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("校验数据一致性，读取数据时出错", ex);
                        return false;
                    }
                    if (list != null)
                    {
                        // A chapter whose responseItem value is "00" is skipped, as is a chapter
                        // whose XML file does not exist.
                        DataItem res = list.Find(o => o.DataItemId == "responseItem");
                        if (res != null && res.DataItemValue == "00")
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    foreach (DataItem globalItem in globalItems)
                    {
                        // Items of the listed edit types and the responseItem itself are never
                        // compared. Only items present in both lists count, and values are
                        // compared as plain strings.
                        if (globalItem.DataItemId != "responseItem" && globalItem.EditType != "dateTimePicker" && globalItem.EditType != "image" && globalItem.EditType != "table"
                        && globalItem.EditType != "idCardImage" && globalItem.EditType != "attachment")
                        {
                            DataItem di = list.Find(o => o.DataItemId == globalItem.DataItemId);
                            if (di != null && di.DataItemValue != globalItem.DataItemValue)
                            {
                                // An item that differs in several chapters is listed once, by its
                                // display name.
                                if (!listErrorDataItem.Contains(globalItem.DataItemName))
                                {
                                    listErrorDataItem.Add(globalItem.DataItemName);
                                }

                            }
                        }
                    }
                }
            }
            if (listErrorDataItem.Count > 0)
            {
                string strTip = "以下信息在相关章节中填写的内容不相同:{0}{1} 请认真检查核对。";
                // More than five names means there are at least six, so indexes 0 to 5 exist. For
                // example, eight names show the first six, each followed by a comma, then "...等.";
                // three names show all three with an empty suffix.
                if (listErrorDataItem.Count > 5)
                {
                    string strShowError = "";
                    for (int i = 0; i < 6;i++ )
                    {
                        strShowError = strShowError + listErrorDataItem[i] + ",";
                    }
                    // The message box must open on the UI thread. Invoke blocks the worker until
                    // the box closes, and then the method returns false.
                    this.Invoke(new MethodInvoker(() => {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format(strTip, strShowError, "...等."));
                    }));
                }
                else
                {
                    string strShowError = "";
                    foreach (string strError in listErrorDataItem)
                    {
                        strShowError = strShowError + strError + ",";
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format(strTip, strShowError, ""));
                    }));
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取所有基础数据项列表
        /// </summary>
        /// <returns></returns>
        public List<DataItem> GetAllDataItem(string editPath)
        {
            List<DataItem> dataItemList = new List<DataItem>();
            try
            {
                // The shared file is looked up in the directory that contains editPath, not inside
                // editPath itself.
                string dataitemFilePath = System.IO.Directory.GetParent(editPath).FullName;

                string allDataitemFile = System.IO.Path.Combine(dataitemFilePath, Consts.ALLDataItemInfoXMLName);
                if (File.Exists(allDataitemFile))
                {
                    dataItemList = XmlSerializerHelper.DeserializerFromFile<List<DataItem>>(allDataitemFile, "dataItemList");
                }
            }
            catch (Exception ex)
            {
                // Returning null lets the caller tell a read failure apart from an empty or
                // missing file.
                LogHelper.WriteLog("校验数据一致性，读取数据时出错", ex);
                return null;
            }
            return dataItemList;
        }


        /// <summary>
        /// 读取特定子目录的数据项列表
        /// </summary>
        /// <param name="child"></param>
        public List<DataItem> GetChildDataItem(BidFileIndexItem child)
        {
            // Each chapter's data is stored as FileId plus ".xml" under the edit path. Null is
            // returned when that file is absent, and the caller skips that chapter.
            string path = Path.Combine(Consts.BidEditPath, child.FileId + ".xml");
            if (File.Exists(path))
            {
                List<DataItem> list = XmlSerializerHelper.DeserializerFromFile<List<DataItem>>(path, "dataItemList");
                return list;
            }
            return null;
        }

        /// <summary>
        /// 读取数据失败原因
        /// </summary>
        /// <returns></returns>
        public string GetErrorMessage()
        {
            return errorMsg;
        }

        /// <summary>
        /// 创建检查最低评标价法条件的列模式模型
        /// </summary>
        /// <param name="columnName"></param>
        public void CreateMinTemplateCheckColumnModel(string columnId, string columnName)
        {
            // A column id that is already present is ignored; ColumnName holds the id and Caption
            // the display name.
            if (dt_Business.Columns.Contains(columnId))
            {
                return;
            }
            DataColumn dc = new DataColumn();
            dc.ColumnName = columnId;
            dc.Caption = columnName;
            dt_Business.Columns.Add(dc);
        }

        /// <summary>
        /// 创建检查最低评标价法条件值的行模式模型
        /// </summary>
        /// <param name="dataValue"></param>
        public void CreateMinTemplateCheckDataModel(string id,string dataValue, bool isChapterName)
        {
            // The lookup compares Id with dataValue, and returns early if any existing entry
            // matches.
            MinTemplateCheckDataModel dataRow = listCheckDataModel.Find(o => o.Id == dataValue);

            //判断如果已经存在此列的标题，直接返回
            if (dataRow != null)
            {
                return;
            }
            MinTemplateCheckDataModel checkRow = new MinTemplateCheckDataModel();
            //列名为章节ID，值为章节检查类型
            if (isChapterName)
            {
                // When isChapterName is true the given id is stored; otherwise the fixed Id
                // "chapterName" is used with the value.
                checkRow.Id = id;
                checkRow.DataValue = dataValue;
            }
            //列名为'章节名称',列值为章节名称
            else
            {
                checkRow.Id = "chapterName";
                checkRow.DataValue = dataValue;
            }
            
            listCheckDataModel.Add(checkRow);
        }

        /// <summary>
        /// 是否已经响应
        /// </summary>
        /// <param name="list">章节数据项列表</param>
        /// <returns>已经响应返回真,未响应返回假</returns>
        public bool IsResponse(List<DataItem> list)
        {
            // Only the value "01" counts as answered; a missing responseItem or any other value,
            // such as "00", returns false.
            DataItem item = list.Find(o => o.DataItemId == "responseItem");
            if (item != null && item.DataItemValue == "01")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}

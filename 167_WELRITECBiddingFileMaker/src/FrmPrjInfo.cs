using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;

using WELRITEC.Bill.HB;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidOpeningList;
using WELRITEC.BiddingFileMaker.Properties;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators;
using System.IO;

using Comm.Controls.VCL;
using WELRITEC.Res;
using ObjectListViewEx;
using Comm.Controls.Asynchronous;

namespace WELRITEC.BiddingFileMaker {
    public class FrmPrjInfo : Form {
       
        /// <summary>
        /// 当前编辑对象对应的Form表单的引用
        /// </summary>
        private Form _toolTipForm = null;
        public FrmMain structuralIndicatorsForm = null;
        private List<DataItem> dataList = null;
        private List<DataItem> dataListTree = null;
        private List<PackInfo> _packList = new List<PackInfo>();
        private string importFileFullName = string.Empty;
        private readonly ManualResetEvent _coProcessingDone = new ManualResetEvent(false);

        public ManualResetEvent CoProcessingDone {
            get { return _coProcessingDone; }
        }

        public FrmPrjInfo() {
            InitializeComponent();
            InitializeComponentAndSubForm ();
            InitPrjControl();
            InitOlvPackControl();
        }

        private void InitializeComponentAndSubForm() {
            this.ItemListTree.HighlightBackgroundColor = (GlobalColors.NaviActiveBackColor);
            this.olvPack.HighlightBackgroundColor = (GlobalColors.NaviActiveBackColor);
            this.pnlAddPack.BackColor = GlobalColors.NaviActiveBackColor;
            this.btnAddPack.ForeColor = GlobalColors.NaviActiveBackColor;
            FrmMainControl.Manager.SetOlvStyle(this.olvPack);
            if (Consts.StartupType == "OffLine") {//离线模式下不要操作列
                olvOperate.Width = 100;
                olvOperate.MinimumWidth = 100;
                // Offline, the operate column draws a delete flag on every row, because the getter
                // returns Delete for all rows.
                FlagRendererEx render = new FlagRendererEx();
                render.Add(OperTypes.Delete, Resources.Remove_Red, " 删除");
                olvOperate.Renderer = render;                
                olvOperate.AspectGetter = x => OperTypes.Delete;                
            }
            else {
                // Online, a zero width hides the operate column.
                olvOperate.Width = 0;
                olvOperate.MinimumWidth = 0;
            }
            //重名与被重命名工具同步
            FrmMainControl.Manager.SynchroDataItemValue += new FrmMainControl.ModifyDataItemValue(Manager_SynchroDataItemValue);
        }

        /// <summary>
        /// 初始化标段列表
        /// </summary>
        private void InitOlvPackControl() {
            headerFormatStyle1.SetFont(new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel));
            // Return moves down and ends editing at the last row; Up and Down keep changing rows
            // even at the edges.
            olvPack.CellEditKeyEngine.SetKeyBehaviour(Keys.Return,
                CellEditCharacterBehaviour.ChangeRowDown,
                CellEditAtEdgeBehaviour.EndEdit);
            olvPack.CellEditKeyEngine.SetKeyBehaviour(Keys.Up,
                CellEditCharacterBehaviour.ChangeRowUp,
                CellEditAtEdgeBehaviour.ChangeRow);
            olvPack.CellEditKeyEngine.SetKeyBehaviour(Keys.Down,
                CellEditCharacterBehaviour.ChangeRowDown,
                CellEditAtEdgeBehaviour.ChangeRow);
            olvPackCode.Text = Consts.PackNameConstValue + "编号";
            olvPackName.Text = Consts.PackNameConstValue + "名称";
            btnAddPack.Text = "添加" + Consts.PackNameConstValue;
            lblPackInfo.Text = Consts.PackNameConstValue + "信息";
            IProjectBasicInfo basicInfo = Factory.Manager.CreateProjectBasicInfo();
            // Zero width together with IsVisible false hides the budget and bond columns
            // completely.
            if (!basicInfo.IsShowBidBudget) {
                olvBidBudget.Width = 0;
                olvBidBudget.IsVisible = false;
            }
            if (!basicInfo.IsShowBidBond) {
                olvBidBond.Width = 0;
                olvBidBond.IsVisible = false;
            }
        }

        /// <summary>
        /// 重名与被重命名工具同步
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        void Manager_SynchroDataItemValue(string id, string value) {
            // Only the two tree levels are searched. The break leaves just the inner loop, so a
            // matching id in another group is updated as well.
            foreach (DataItem dataItem in dataListTree) {
                foreach (DataItem subDataItem in dataItem.DataItemList) {
                    if (subDataItem.DataItemId == id) {
                        subDataItem.DataItemValue = value;
                        this.ItemListTree.RefreshObject(subDataItem);
                        break;
                    }
                }
            }
        }

        public bool IsFirstLoad = true;
        public void RefreshData()
        {
            // Cleared before reloading so that later callers see the form as already loaded.
            this.IsFirstLoad = false;
            InitProjectData();
        }
        private void InitProjectData() { 
            if (FrmMainControl.Manager.DataItemList != null && FrmMainControl.Manager.DataItemList.ItemList.Count > 0)
            {
                string fileName = Path.Combine(Consts.DataItemTemplatePath, "DefaultDataItems.xml");
            DataItemList defaultDataItemList = null;
            if (File.Exists(fileName))
            {
                defaultDataItemList = GetDateItem(fileName);
            }
            // Defaults only fill items whose value is empty, matched by DataItemId; values already
            // entered are never overwritten.
            if (defaultDataItemList != null && defaultDataItemList.ItemList != null && defaultDataItemList.ItemList.Count > 0)
            {
                foreach (DataItem dataItem in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    //判断数据项的值是否为空，不为空则跳过
                    if (!string.IsNullOrEmpty(dataItem.DataItemValue))
                    {
                        continue;
                    }
                    DataItem temp = defaultDataItemList.ItemList.Find(delegate(DataItem dataItem1) {
                                        if (dataItem1.DataItemId ==
                                            dataItem.DataItemId)
                                        {
                                            return true;
                                        }
                                        return false;
                                        });
                    if (temp != null) {
                        dataItem.DataItemValue = temp.DataItemValue;
                    }
                }
            }
                dataList = FrmMainControl.Manager.GetDataItemList(FrmMainControl.Manager.DataItemList);
                // The group entries become read-only. FilterDataItemList copies this flag onto the
                // wrappers it builds, so CellEditStarting refuses to edit group rows while child
                // rows keep their own flag.
                foreach (var dataItem in dataList)
                {
                    dataItem.DataItemReadOnly = "true";
                }
                List<DataItem> treeDataItemList = FilterDataItemList(dataList);
            // If filtering leaves nothing, the unfiltered list is shown instead of an empty tree.
            if (treeDataItemList != null && treeDataItemList.Count > 0)
            {
                dataListTree = treeDataItemList;
            }
            else
            {
                this.dataListTree = dataList;
            }
            }
            // Runs even when the manager has no data items; dataListTree then keeps whatever it
            // held before.
            LoadProjectInfo();
            
        }
        private void LoadProjectInfo() {
            // The chapter loads on the loader's thread, which ends: the pack panel's window is made on the form's own.
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(LoadProjectInfo));
                return;
            }
            try {
                    EditorCreatorDelegate d = new EditorCreatorDelegate(new ObjectListViewAssist().EditorCreatorHandle);
                    ObjectListView.EditorRegistry.RegisterFirstChance(d);

                    // Online, the lot list is read-only and the add button is hidden whether or
                    // not lots exist.
                    if (Consts.StartupType == "OnLine") {  
                        if (Consts.IsPack) {
                            olvPack.ClearObjects();
                            pnlPackInfo.Visible = true;
                            btnAddPack.Visible = true;
                            pnlAddPack.Visible = true;
                            olvPack.SetObjects(FrmMainControl.Manager.PackList);
                        }
                        else {
                            pnlPackInfo.Visible = false;
                        }
                        btnAddPack.Visible = false;
                        pnlAddPack.Visible = false;
                        olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                    }
                    else if (Consts.StartupType != "OnLine") {
                        // Offline, lots are always shown and edited by double-click.
                        pnlPackInfo.Visible = true;
                        btnAddPack.Visible = true;
                        pnlAddPack.Visible = true;
                        olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
                        if (Consts.IsPack &&
                            FrmMainControl.Manager.PackList != null &&
                            FrmMainControl.Manager.PackList.Count > 0) {
                            this.olvPack.SetObjects(FrmMainControl.Manager.PackList);
                        }
                    }

                    ItemListTree.SetObjects(dataListTree);

                    ItemListTree.ExpandAll();
            }
            catch (Exception ex) {
                LogHelper.WriteLog("异常", ex);
            }
            finally {
                // The loading overlay is hidden even when loading fails.
                this.asynchImport.Visible = false;
            }
        }
        /// <summary>
        /// 通过键盘事件 
        /// 敲入数据直接显示编辑框并自动选入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvDataItem_KeyDown(object sender, KeyEventArgs e) {
            try {
                TreeListView lvs = (TreeListView)sender;
                // 判断是否按下回车键
                if (e.KeyValue == 13) {
                    lvs.SelectedIndex = lvs.SelectedIndex + 1;
                    lvs.Items[lvs.SelectedIndex].Selected = true;
                }
                //控制字母 , 汉字 , 数字
                if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 65 && e.KeyValue <= 90) || (e.KeyValue >= 97 && e.KeyValue <= 122) || e.KeyValue == 229 || e.KeyCode == Keys.F2) {
                    lvs.EditSubItem(lvs.SelectedItem, 1);
                }
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// 过滤树数据项列表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<DataItem> FilterDataItemList(List<DataItem> list) {
            var result = new List<DataItem>();
            foreach (DataItem item in list) {
                // Builds a fresh wrapper so that filtering hidden children never shrinks the
                // source group's DataItemList. The empty-name fallback and the pack_1_name
                // visibility change are still written to the source items.
                var parentDataItem = new DataItem();
                parentDataItem.DataItemId = item.DataItemId;
                if (item.DataItemName == "")
                    item.DataItemName = item.DataItemType;
                parentDataItem.DataItemName =
                    string.Format("{0}({1})", item.DataItemName, item.DataItemList.Count);
                parentDataItem.DataItemReadOnly = item.DataItemReadOnly;
                parentDataItem.DataItemType = item.DataItemType;
                for (int i = 0; i < item.DataItemList.Count; i++) {
                    var subItem = item.DataItemList[i]; 
                    // pack_1_name is always hidden here, whatever its stored visibility.
                    if (subItem.DataItemId == "pack_1_name")
                    {
                        subItem.DataItemIsVisible = "N";
                    }
                    //如果DataItemIsVisible == N ,则过滤该数据项
                    if (subItem.DataItemIsVisible != null &&subItem.DataItemIsVisible.Equals("N", StringComparison.CurrentCultureIgnoreCase)) { continue; }
                    parentDataItem.DataItemList.Add(subItem);
                }
                // The name is set again so the count covers only visible children. With 5 children
                // and 2 hidden, "Name(5)" becomes "Name(3)".
                parentDataItem.DataItemName =
                  string.Format("{0}({1})", item.DataItemName, parentDataItem.DataItemList.Count);
                // Groups with no visible child are left out of the tree.
                if (parentDataItem.DataItemList.Count > 0) result.Add(parentDataItem);
            }
            return result;
        }
        /// <summary>
        /// 初始化List集
        /// </summary>
        private void InitPrjControl() {
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Return,
                CellEditCharacterBehaviour.ChangeRowDown,
                CellEditAtEdgeBehaviour.EndEdit);
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Up,
                CellEditCharacterBehaviour.ChangeRowUp,
                CellEditAtEdgeBehaviour.ChangeRow);
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Down,
                CellEditCharacterBehaviour.ChangeRowDown,
                CellEditAtEdgeBehaviour.ChangeRow);
            ItemListTree.TreeColumnRenderer = new ProjectTreeRender();
            olvDataItemValue.Renderer = new DataItemValueRender();
            ItemListTree.ItemRenderer = new RowRenderer();

            ItemListTree.TreeColumnRenderer.IsShowLines = false;
            // 指示指定行是否可以展开.
            ItemListTree.CanExpandGetter = x => {
                bool flag = false;
                var dataItem = x as DataItem;
                if (dataItem != null &&
                    dataItem.DataItemList != null &&
                    dataItem.DataItemList.Count > 0) {
                    flag = true;
                }
                return flag;
            };
            ItemListTree.ChildrenGetter = x => {
                // Returns null rather than an empty list when an item has no children.
                List<DataItem> result = null;
                var dataItem = x as DataItem;
                if (dataItem != null &&
                    dataItem.DataItemList != null &&
                    dataItem.DataItemList.Count > 0) {
                    result = dataItem.DataItemList;
                }
                return result;
            };
        }
        /// <summary>
        /// 保存为默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSaveAsDefault_Click(object sender, EventArgs e) {
            var item = DataItemMenuStrip.Tag as DataItem;
            if (item != null) {
                // Values that are blank or only whitespace cannot be saved as defaults.
                if (string.IsNullOrEmpty(item.DataItemValue.Trim())) {
                    FrmMessage.Show("请填写数据项内容后，再进行此操作！");
                    return;
                }
                bool result = SaveDefaultValue(item, FrmMainControl.Manager.DataItemList, true);
                    if (result) {
                        FrmMessage.Show("默认值保存成功");
                    }
            }
        }

        private void menuCleanDefault_Click(object sender, EventArgs e) { 
            var item = DataItemMenuStrip.Tag as DataItem;
            if (item != null) {
                // Clearing the default also blanks the item's current value in the form.
                item.DataItemValue = string.Empty;
                bool result = SaveDefaultValue(item, FrmMainControl.Manager.DataItemList);
                if (result) {
                    FrmMessage.Show("清除默认值成功");
                }
            }
        }

        /// <summary>
        /// 保存或取消数据项值为默认在项值
        /// </summary>
        /// <param name="dataItem">数据项</param>
        /// <param name="list">数据项集</param>
        /// <param name="isAdd">是否添加默认值</param>
        public bool SaveDefaultValue(DataItem dataItem, DataItemList list, bool isAdd = false) {
            // Returns false on any failure, which is logged; a missing file starts from an empty
            // list.
            bool result = false;
            try {
                string fileName = Path.Combine(Consts.DataItemTemplatePath, "DefaultDataItems.xml");
                DataItemList defaultDataItemList = null;
                if (File.Exists(fileName)) {
                    defaultDataItemList = GetDateItem(fileName);
                }
                else {
                    defaultDataItemList = new DataItemList();
                }

                //查找并删除已有的默认项
                List<DataItem> foundItems = new List<DataItem>();
                foreach (DataItem tempItem in defaultDataItemList.ItemList) {
                    if (tempItem.DataItemId == dataItem.DataItemId) {
                        foundItems.Add(tempItem);
                    }
                }
                // Removes every entry with this id, not just the first, so the file ends up
                // holding at most one default per item.
                if (foundItems != null && foundItems.Count > 0) {
                    foreach (DataItem tempItem in foundItems) {
                        defaultDataItemList.ItemList.Remove(tempItem);
                    }
                }
                //判断是添加还是取消数据项的值默认为列表中的默认值
                if (isAdd) {
                    // Adding therefore replaces an earlier default, and clearing is a plain
                    // removal.
                    defaultDataItemList.ItemList.Add(dataItem);
                }

                //序列化到文件中
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<DataItemList>(defaultDataItemList, fileName);
                result = true;
            }
            catch (Exception ex) {
                LogHelper.WriteLog("异常", ex);
            }
            return result;
        }
        /// <summary>
        /// 从xml文件获取数据项集
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected DataItemList GetDateItem(string fileName) {
            DataItemList list = null;
            // A missing file yields null, while a read or parse failure yields an empty list;
            // callers must handle both.
            try {
                if (File.Exists(fileName)) {
                    list = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName, "dataItemList");
                }
                return list;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(ex.Message);
            }
            if (list == null) {
                list = new DataItemList();
            }
            return list;
        }

        #region 页面内的操作
        /// <summary>
        /// 点击项目信息列表控件的单元格之前设置当前行的图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemListTree_CellEditStarting(object sender, CellEditEventArgs e) {
            e.ListViewItem.Selected = true;
            // The name column is never editable.
            if (e.Column.Index == 0) {
                e.Cancel = true;
            }
            else if (e.Column.Index == 1) {
                // The value column starts out cancelled and opens only when DataItemReadOnly is
                // not exactly "true". The comparison is case-sensitive.
                e.Cancel = (e.Column.Index == 1);
                DataItem temp = (DataItem)e.RowObject;
                if (temp.DataItemReadOnly != "true") {
                    e.Cancel = false;
                }
            }
        }
        /// <summary>
        /// 结束单元格编辑之前如果编辑单元格是日期类型，检查编辑框中的值是否都合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemListTree_CellEditValidating(object sender, CellEditEventArgs e) {
            // Unchanged or null values skip all date checks.
            if (e.Value == null || e.NewValue == null || e.Value.ToString() == e.NewValue.ToString()) return;

            string message = null;

            string newValue = e.NewValue.ToString();
            int itemIndex = e.ListViewItem.Index;
            int prevItemIndex = itemIndex - 1;
            int nextItemIndex = itemIndex + 1;

            // 上一个数据项
            object prevItem =  null;
            DataItem prevDataItem = prevItem as DataItem;

            if (prevItemIndex > 0) {
                prevItem = this.ItemListTree.GetModelObject(prevItemIndex);
                prevDataItem = prevItem as DataItem;
            }

            // 下一个数据项
            object nextItem = null;
            DataItem nextDataItem = nextItem as DataItem;

            if (nextItemIndex < this.ItemListTree.Items.Count) {
                nextItem = this.ItemListTree.GetModelObject(nextItemIndex);
                nextDataItem = nextItem as DataItem;
            }

            object currItem = this.ItemListTree.GetModelObject(itemIndex);
            DataItem currDataItem = currItem as DataItem;

            if (currDataItem != null &&
                currDataItem.DataType != null && 
                currDataItem.DataType.Contains("datetime")) {

                // Only one message is raised. A format error wins; otherwise the previous row is
                // checked, and the next row only when the previous row is not a filled-in date.
                if (!ValidateDateTime(newValue)) {
                    message = string.Format("您录入的“{1}”不符合规定的时间格式。{0}{0}请确认是否使用您录入的值“{2}”?", Environment.NewLine, currDataItem.DataItemName, newValue);
                }
                else if (prevDataItem != null &&
                    prevDataItem.DataType != null &&
                    prevDataItem.DataType.Contains("datetime") &&
                    !string.IsNullOrEmpty(prevDataItem.DataItemValue)) {

                    string prevValue = prevDataItem.DataItemValue;

                    // The comparison is strict, so two equal dates also trigger the warning, as
                    // the message says.
                    if (!IsBeforeDateTime(prevValue, newValue))
                        message = string.Format("您录入的“{1}”不应该早于或等于“{2}”。{0}{0}请确认是否使用您录入的值“{3}”?", Environment.NewLine, currDataItem.DataItemName, prevDataItem.DataItemName, newValue);

                }
                else if (nextDataItem != null &&
                    nextDataItem.DataType != null &&
                    nextDataItem.DataType.Contains("datetime") &&
                    !string.IsNullOrEmpty(nextDataItem.DataItemValue)) {

                    string nextValue = nextDataItem.DataItemValue;

                    if (!IsBeforeDateTime(newValue, nextValue))
                        message = string.Format("您录入的“{1}”不应该晚于或等于“{2}”。{0}{0}请确认是否使用您录入的值“{3}”?", Environment.NewLine, currDataItem.DataItemName, nextDataItem.DataItemName, newValue);

                }

                if (!string.IsNullOrEmpty(message)) {
                    DialogResult result = FrmMessage.Show(message, FrmMessageType.Question);

                    // Any answer other than Yes keeps the old value; Yes accepts the entry even if
                    // it is out of order.
                    if (result != DialogResult.Yes) {
                        e.Cancel = true;
                    }
                }
            }
        }



        private void itemListTree_CellOver(object sender, CellOverEventArgs e) { 
        }


        /// <summary>
        /// 只输出于备注ID存在的前缀信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetKeyWord(string info, string key) {
            string result = string.Empty;
            // An empty key returns the whole text. Otherwise the text is split on blank lines and
            // the first paragraph starting with the key is returned, or the whole text if none
            // does. Example: "A1 x\r\n\r\nB2 y" with key "B2" gives "B2 y".
            if (string.IsNullOrEmpty(key)) {
                result = info;
            }
            else {
                if (!string.IsNullOrEmpty(info)) {
                    string[] split = { "\r\n\r\n" };
                    string[] msgs = info.Split(split, StringSplitOptions.None);                     
                    foreach (string msg in msgs) {
                        if (msg.StartsWith(key)) {
                            result = msg;
                            break;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(result))
                return result;
            return info;
        }

        #region 工具
        /// <summary>
        /// 鼠标离开表情隐藏工具提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemListTree_MouseLeave(object sender, EventArgs e) {
            tipRemark.Hide(this);
            tipRemark.Tag = null;
        }

        private void itemListTree_DrawItem(object sender, DrawListViewItemEventArgs e) {
            using (Brush brush = new SolidBrush(Color.Gold)) {
                e.Graphics.FillRectangle(brush, e.Item.Bounds);
            }
        }

        private bool ValidateDateTime(string dateTime) {
            bool result = false;
            DateTime dt;
            result = DateTime.TryParse(dateTime, out dt);
            return result;
        }

        /// <summary>
        /// Returns true only when both strings parse and the first is strictly earlier.
        /// "2017-01-01" against itself gives false.
        /// </summary>
        private bool IsBeforeDateTime(string dateTime1, string dateTime2) {
            bool result = false;
            DateTime dt1;
            result = DateTime.TryParse(dateTime1, out dt1);
            if (!result) return result;
            DateTime dt2;
            result = DateTime.TryParse(dateTime2, out dt2);
            if (!result) return result;

            int compareResult = DateTime.Compare(dt1, dt2);

            result = false;
            if (compareResult < 0)
                result = true;

            return result;
        }

        #endregion
        /// <summary>
        /// 选择项时的右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemListTree_CellRightClick(object sender, CellRightClickEventArgs e) {
            if (e.ColumnIndex != 1) return;
            var dataItem = e.Item.RowObject as DataItem;
            if (dataItem == null)
                return;
            if (string.IsNullOrEmpty(dataItem.DataItemId))
            {
                return;
            }
            // The clicked item is kept in Tag for the save and clear default handlers.
            DataItemMenuStrip.Tag = dataItem;
            DataItemMenuStrip.Show(e.ListView, e.Location);
        }
        /// <summary>
        /// 完成编辑单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemListTree_CellEditFinishing(object sender, CellEditEventArgs e) {
            // A cleared editor becomes "" so the ToString calls below are always safe.
            if (e.NewValue == null) {
                e.NewValue = "";
            }
            if (e.Cancel)
                return;
            if (e.Value != null && e.NewValue != null && e.Value.ToString() == e.NewValue.ToString())
                return;
            var dataItem = e.RowObject as DataItem;
            // This compares the whole type name, ignoring case, whereas validation only looks for
            // "datetime" inside DataType.
            if (dataItem.DataType.ToLower() == "datetime") {
                try {
                    // If the editor returns something other than a DateTime, the cast throws and
                    // the raw text is stored instead.
                    dataItem.DataItemValue = ((DateTime)e.NewValue).ToString(dataItem.FormatString);
                }
                catch (Exception) {
                    dataItem.DataItemValue = e.NewValue.ToString();
                }
            }
            else {
                dataItem.DataItemValue = e.NewValue.ToString();
            }

            // Persists the change to DataItems.xml under the edit path, then raises the change
            // flags so the document is treated as modified.
            FrmMainControl.Manager.ModifyDataItame(dataItem, Path.Combine(Consts.EditPath, "DataItems.xml"), FrmMainControl.Manager.DataItemList);
            Consts.IsChangedDataItems = true;
            FrmMainControl.Manager.IsDocFileChanged = true;
            FrmMainControl.Manager.IsNeedToEdited = true;

            // Offline with no lots, the single implicit lot mirrors the tender. tenderName is
            // copied into pack_1_name and tenderNo into pack_1_code.
            if (Consts.StartupType == "OffLine" && !Consts.IsPack) {

                if (dataItem.DataItemId == "tenderName") {
                    Consts.TenderName = dataItem.DataItemValue;
                    foreach (DataItem di in FrmMainControl.Manager.DataItemList.ItemList) {
                        if (di.DataItemId == "pack_1_name") {
                            di.DataItemValue = dataItem.DataItemValue;
                            break;
                        }
                    }
                    FrmMainControl.Manager.IsNeedToEdited = true;
                }
                else if (dataItem.DataItemId == "tenderNo") {
                    Consts.TenderNo = dataItem.DataItemValue;
                    foreach (DataItem di in FrmMainControl.Manager.DataItemList.ItemList) {
                        if (di.DataItemId == "pack_1_code") {
                            di.DataItemValue = dataItem.DataItemValue;
                            break;
                        }
                    }
                    FrmMainControl.Manager.IsNeedToEdited = true;
                }
            }
            // Changing the bid bond also rewrites bidBoundDaXie with the ConvertoChinese form of
            // the new value. The id is matched ignoring case.
            if (dataItem.DataItemId == "bidBound") {
                //保证金大写修改
                foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList) {
                    if (item.DataItemId.ToLower() == "bidBoundDaXie".ToLower()) {
                        item.DataItemValue = FrmMainControl.Manager.ConvertoChinese(dataItem.DataItemValue);
                        break;
                    }
                }
            }
        }
        #endregion

        #region 包的编辑操作（添加、删除、修改）
        private void btnAddPack_Click(object sender, EventArgs e)
        {
            //新建包
            if (!Consts.IsPack) {
                // While the tender has no lots, every pack_ item (including the pack_1 items
                // mirrored from the tender) is removed before the first real lot is added.
                for (int i = FrmMainControl.Manager.DataItemList.ItemList.Count - 1; i >= 0; i--) {
                    if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId.StartsWith("pack_")) {
                        FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                    }
                }
            }
            PackInfo addedPackInfo = AddPackInfoAndPackDataItems();

            // Project-level evaluation factors and price tables are cleared only when switching
            // from no lots to lots. IsPack is still false here because it is set further down.
            if (!Consts.IsPack) {
                FrmMainControl.Manager.ClearEvaluationFactors();
                FrmMainControl.Manager.ClearBidPriceTableInfos();
            }
            FrmMainControl.Manager.AddPackEvaluationFactors(addedPackInfo.PackId, addedPackInfo.PackCode, addedPackInfo.PackName);
            FrmMainControl.Manager.AddPackBidPriceTableInfo(addedPackInfo.PackId,addedPackInfo.PackCode,addedPackInfo.PackName);

            this.olvPack.AddObject(addedPackInfo);

            // AddObject appends, so the new lot is the last row; editing opens on its code column.
            var item = this.olvPack.Items[this.olvPack.Items.Count - 1] as OLVListItem;
            this.olvPack.EditSubItem(item, 1);

            Consts.IsChangedDataItems = true;
            FrmMainControl.Manager.IsNeedToEdited = true;
            FrmMainControl.Manager.CurrentEditStatus = EditStatus.UnEdit;
            // Set only after the steps above, so the earlier IsPack checks see the state before
            // this lot was added.
            Consts.IsPack = true;
            Consts.IsPrjOrPackChanged = true;

            //是否可以进行复制或导入指标
            if(structuralIndicatorsForm!=null)
            {
                structuralIndicatorsForm.ShowCopyOrImportLabelOrNot(Consts.IsPack);
            }
        }

        private void olvPack_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null) return;

            // Online, only column 5 opens on double-click. Offline, every column does, because the
            // next check overrides this one.
            if (Consts.StartupType == "OnLine" && e.ColumnIndex == 5) {
                this.olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            }
            else {
                this.olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            }
            if (Consts.StartupType == "OffLine") {
                this.olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            }
            PackInfo pack = (PackInfo)e.Item.RowObject;
            if (e.HitTest.UserData != null) {
                // UserData 1 is the hit area this code treats as the delete flag drawn in the
                // operate column.
                if ((int)e.HitTest.UserData == 1) //删除
                {
                    // If indicators already exist (edit status other than UnEdit, or an imported
                    // ezb file), the warning says they will be regenerated; otherwise a plain
                    // confirmation is shown.
                    if (string.Compare(FrmMainControl.Manager.CurrentEditStatus.ToString(), 
                        EditStatus.UnEdit.ToString(), true) != 0 || Consts.IsImprotEzbFile) {
                        string message = string.Format("删除{0}后，{1}的指标将重新生成，是否确认删除?", 
                            Consts.PackNameConstValue, 
                            Consts.PackNameConstValue);

                        if (FrmMessage.Show(message, FrmMessageType.Question) == DialogResult.No) {
                            return;
                        }
                    }
                    else {
                        if (FrmMessage.Show("确认要删除'" + pack.PackName + "'吗?", FrmMessageType.Question) == DialogResult.No) {
                            return;
                        }
                    }
                  
                    // The row goes first, then the lot's data items, then its evaluation factors
                    // and price tables, all found by PackId.
                    this.olvPack.RemoveObject(pack);
                    this.olvPack.RefreshObject(pack);
                    DeletePackAndDataItem(pack);
                    FrmMainControl.Manager.DeleteEvaluationFactors(pack.PackId);
                    FrmMainControl.Manager.DeletePackBidPriceTableInfos(pack.PackId);
                    // Once the last lot is gone the tender reverts to project-level evaluation
                    // factors and price tables, keyed by tender id, number and name.
                    if (FrmMainControl.Manager.PackList == null || FrmMainControl.Manager.PackList.Count == 0) {
                        Consts.IsPack = false;
                        FrmMainControl.Manager.AddProjectEvaluationFactors(Consts.TenderId, Consts.TenderNo, Consts.TenderName);
                        FrmMainControl.Manager.AddProjectBidPriceTableInfo(Consts.TenderId, Consts.TenderNo, Consts.TenderName);
                        if (structuralIndicatorsForm != null) {
                            structuralIndicatorsForm.ShowCopyOrImportLabelOrNot(Consts.IsPack);
                        }
                    }
                    Consts.IsChangedDataItems = true;
                    FrmMainControl.Manager.IsNeedToEdited = true;
                    FrmMainControl.Manager.CurrentEditStatus = EditStatus.UnEdit;
                }
            }
        }

      

        private PackInfo AddPackInfoAndPackDataItems()
        {
            PackInfo pack = new PackInfo();
            pack.PackCode = string.Format("请输入{0}编号", Consts.PackNameConstValue);
            pack.PackName = string.Format("请输入{0}名称", Consts.PackNameConstValue);
            if (FrmMainControl.Manager.PackList != null) {
                // The number is the list count plus one. With two lots the new one is "3", giving
                // ids pack_3_code and pack_3_name.
                pack.PackNumber = (FrmMainControl.Manager.PackList.Count + 1).ToString();
            }
            else {
                pack.PackNumber = 1.ToString();
            }

            //在导入项目基本信息时给包赋予guid  故约定此处guid需要添加上才能与基本信息数据项相关联
            pack.PackId = Guid.NewGuid().ToString("N");

            FrmMainControl.Manager.PackList.Add(pack);
            Consts.PackCodes = string.Empty;

            List<DataItem> packDataItems = CreatePackDataItems(pack);
            FrmMainControl.Manager.DataItemList.ItemList.AddRange(packDataItems);

            return pack;
        }

        /// <summary>
        /// 创建标段数据项
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private List<DataItem> CreatePackDataItems(PackInfo pack) {

            var result = new List<DataItem>();

            var ditem1 = new DataItem();
            ditem1.DataItemId = "pack_" + pack.PackNumber.ToString() + "_code";
            ditem1.DataItemName = string.Format("{0}编号", Consts.PackNameConstValue);
            ditem1.DataItemType = "project";
            // Both lot items are read-only and hidden (IsVisible "N"). They never show in the tree
            // and change only through the lot list.
            ditem1.DataItemReadOnly = "true";
            ditem1.DataItemIsVisible = "N";
            ditem1.DataItemValue = pack.PackCode;
            result.Add(ditem1);

            var ditem2 = new DataItem();
            ditem2.DataItemId = "pack_" + pack.PackNumber.ToString() + "_name";
            ditem2.DataItemName = string.Format("{0}名称", Consts.PackNameConstValue);
            ditem2.DataItemType = "project";
            ditem2.DataItemReadOnly = "true";
            ditem2.DataItemIsVisible = "N";
            ditem2.DataItemValue = pack.PackName;
            result.Add(ditem2);

            return result;
        }

        /// <summary>
        /// 删除标段数据项
        /// </summary>
        /// <param name="pack"></param>
        private void DeletePackAndDataItem(PackInfo pack) {
            // Read before the pack leaves PackList; the renumbering below compares the remaining
            // lots and data item ids against this value.
            int index = int.Parse(pack.PackNumber);
            //标段编号
            string beiginCode = "pack_" + pack.PackNumber + "_code";
            //标段名称
            string beginName = "pack_" + pack.PackNumber + "_name";

            FrmMainControl.Manager.PackList.Remove(pack);
            // Walks backwards so that RemoveAt does not shift entries that have not been visited
            // yet.
            for (int i = FrmMainControl.Manager.DataItemList.ItemList.Count - 1; i >= 0; i--) {
                if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId == beiginCode) {
                    FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                }
                else if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId == beginName) {
                    FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                }
                else {
                    continue;
                }
            }

            if (index <= FrmMainControl.Manager.PackList.Count) {
                // Every later lot's PackNumber drops by one. With index 2, lot "4" becomes "3".
                for (int i = FrmMainControl.Manager.PackList.Count - 1; i >= 0; i--) {
                    int number = int.Parse(FrmMainControl.Manager.PackList[i].PackNumber);
                    if (number > index) {
                        FrmMainControl.Manager.PackList[i].PackNumber = (number - 1).ToString();
                    }
                }
                var list = FrmMainControl.Manager.DataItemList;

                var nameList = list.SimilarID("^pack_\\d+_name$");
                var codeList = list.SimilarID("^pack_\\d+_code$");
                // Every lot number above the deleted lot's index drops by one. With index 2,
                // pack_3_name becomes pack_2_name, while pack_1_name and pack_2_name keep their
                // numbers.
                for (int i = 0; i < nameList.Count; i++) {
                    Regex regex = new Regex("^pack_(?'number'\\d+)_name");
                    int number = int.Parse(regex.Match(nameList[i].DataItemId).Groups["number"].Value);
                    if (number > index) number -= 1;
                    nameList[i].DataItemId = "pack_" + number.ToString() + "_name";
                }
                for (int i = 0; i < codeList.Count; i++) {
                    Regex regex = new Regex("^pack_(?'number'\\d+)_code");
                    int number = int.Parse(regex.Match(codeList[i].DataItemId).Groups["number"].Value);
                    if (number > index) number -= 1;
                    codeList[i].DataItemId = "pack_" + number.ToString() + "_code";
                }
            }
        }
        private void olvPack_CellEditFinishing(object sender, CellEditEventArgs e) 
        {
            if (e.Value == null) return;
            if (e.Cancel) return;
            PackInfo pack = (PackInfo)e.RowObject;
            DataItem dataItem = new DataItem();
            
            // Column 1 holds the code and column 2 the name. The linked evaluation factors and
            // price tables get the new value together with the lot's other field unchanged.
            if (e.Column.Index == 1)
            {
                dataItem.DataItemId = "pack_" + pack.PackNumber.ToString() + "_code";

                //修改标段信息时，关联修改对评标对象中的标段信息
                FrmMainControl.Manager.UpdatePackEvaluationFactors(pack.PackId, e.NewValue.ToString(), pack.PackName);

                //2017-03-22
                FrmMainControl.Manager.UpdatePackBidPriceTableInfo(pack.PackId, e.NewValue.ToString(), pack.PackName);
            }
            else if (e.Column.Index == 2)
            {
                dataItem.DataItemId = "pack_" + pack.PackNumber.ToString() + "_name";

                //修改标段信息时，关联修改对评标对象中的标段信息
                FrmMainControl.Manager.UpdatePackEvaluationFactors(pack.PackId, pack.PackCode, e.NewValue.ToString());

                //2017-03-22
                FrmMainControl.Manager.UpdatePackBidPriceTableInfo(pack.PackId, pack.PackCode, e.NewValue.ToString());
            }
            else if (e.Column.Index == 3) {
            }
            foreach (DataItem di in FrmMainControl.Manager.DataItemList.ItemList) 
            {
                if (di.DataItemId == dataItem.DataItemId)
                {
                    di.DataItemValue = e.NewValue.ToString();
                    dataItem.DataItemValue = e.NewValue.ToString();
                    Consts.IsChangedDataItems = true;
                    break;
                }
            }
            FrmMainControl.Manager.IsNeedToEdited = true;
        }

        public bool JugePrjBaseInfo() {

            // Only non-empty values overwrite the cached tender number and name. The result is
            // false while either is still empty.
            foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList) {
                if (item.DataItemId == "tenderNo" && !string.IsNullOrEmpty(item.DataItemValue)) {
                    Consts.TenderNo = item.DataItemValue;
                    break;
                }
            }

            foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList) {
                if (item.DataItemId == "tenderName" && !string.IsNullOrEmpty(item.DataItemValue)) {
                    Consts.TenderName = item.DataItemValue;
                    break;
                }
            }

            if (string.IsNullOrEmpty(Consts.TenderNo) || string.IsNullOrEmpty(Consts.TenderName))
                return false;
            return true;
        }

        #endregion

        /// <summary>
        /// 结束正在编辑的项
        /// </summary>
        public void FinishCellEdit() {
            this.ItemListTree.FinishCellEdit();
            this.olvPack.FinishCellEdit();
        }

        /// <summary>
        /// 是否包含相同包号
        /// </summary>
        /// <returns></returns>
        public bool JugeIsExsitPackCode() {
            if (FrmMainControl.Manager.PackList == null)
                return false;
            List<string> array = new List<string>();
            foreach (PackInfo item in FrmMainControl.Manager.PackList) {
                // Returns true at the first repeated code. The comparison is ordinal and
                // case-sensitive; a null list counts as no duplicates.
                if (!array.Contains(item.PackCode))
                    array.Add(item.PackCode);
                else {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 开始编辑单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Column 6 keeps the editor's default placement.
            if (e.Column.Index == 6)
               return;
            Rectangle cellBounds;
            if (olvPack.View == View.Details)
                cellBounds = e.ListViewItem.GetSubItemBounds(e.SubItemIndex);
            else
                cellBounds = olvPack.GetItemRect(e.ListViewItem.Index, ItemBoundsPortion.Label);
            e.Control.SetBounds(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
        }
        /// <summary>
        /// 鼠标进入单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.ColumnIndex == 6)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;   
            }
            else {
                ((ObjectListView)sender).Cursor = Cursors.Arrow;
            }
        }

        private void ItemListTree_SelectedIndexChanged(object sender, EventArgs e) {
            // Focus follows the selection so that keyboard navigation continues from the selected
            // row.
            if(this.ItemListTree.FocusedItem != this.ItemListTree.SelectedItem)
                this.ItemListTree.FocusedItem = (ListViewItem)this.ItemListTree.SelectedItem;
        }

        private void olvPack_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void olvPack_KeyDown(object sender, KeyEventArgs e) {
            ObjectListView lvs = (ObjectListView)sender;
            // 判断是否按下回车键
            if (e.KeyValue == 13 && lvs.SelectedIndex < lvs.Items.Count - 1) {
                lvs.SelectedIndex = lvs.SelectedIndex + 1;
                lvs.Items[lvs.SelectedIndex].Selected = true;
            }
        }

        private void ItemListTree_Enter(object sender, EventArgs e) {
           

        }

        #region 列表相关的属性
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private Comm.Controls.VCL.PanelEx pnlAddPack;
        public Comm.Library.Asynchronous.AsynchLoader _asynchLoader { get; set;         }
        #endregion

        /// <summary>
        /// 打开单元格详细浮动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemListTree_CellToolTipShowing(object sender, ToolTipShowingEventArgs e) {
            var dataItem = e.Model as DataItem;
            if (dataItem != null && !string.IsNullOrEmpty(dataItem.DataItemValue)) {
                Point location = new Point();
                location.X = e.Location.X + 10;
                location.Y = e.Location.Y + 3;

                tipRemark.ToolTipTitle = dataItem.DataItemName;
                tipRemark.IsBalloon = false;
                Point nextPoint = this.PointToClient(((ObjectListView)sender).PointToScreen(location));
                tipRemark.ShowAlways = true;
                // Values under 500 characters go in the tooltip; longer ones open the larger
                // scrollable window.
                if (dataItem.DataItemValue.Length < 500) {
                    tipRemark.Show(dataItem.DataItemValue, this, nextPoint);
                }
                else {
                    ShowToolTipsForm(dataItem.DataItemValue);
                }
            }
        }

        private Form ShowToolTipsForm(string tip) {
            // The window is created once and reused; later calls only replace the text of its
            // single RichTextBox.
            if (_toolTipForm == null)
            {
                _toolTipForm = new Form() { FormBorderStyle = FormBorderStyle.None };
                _toolTipForm.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                _toolTipForm.Size = new Size(900, 400);
                _toolTipForm.ShowInTaskbar = false;
                
                _toolTipForm.Padding = new Padding(1);
                _toolTipForm.BackColor = Color.Black;
                _toolTipForm.StartPosition = FormStartPosition.Manual;
                // This second assignment is the one that takes effect, so the window always opens
                // centred on the screen.
                _toolTipForm.StartPosition = FormStartPosition.CenterScreen;
                RichTextBox rt = new RichTextBox();
                rt.BorderStyle = BorderStyle.None;
                rt.BackColor = Color.White;

                rt.Text = tip; 
                rt.ReadOnly = true;
                rt.ScrollBars = RichTextBoxScrollBars.Both;
                rt.Multiline = true;
                rt.Dock = DockStyle.Fill;
                _toolTipForm.Controls.Add(rt);
                // The window hides itself when the mouse leaves the text or the window loses
                // activation or focus.
                rt.MouseLeave += (x, y) => { _toolTipForm.Visible = false; };

                _toolTipForm.Deactivate += (x, y) => {
                    _toolTipForm.Visible = false;
                };
                _toolTipForm.LostFocus += (x, y) => { 
                    _toolTipForm.Visible = false; 
                };
            }
            else
            {
                (_toolTipForm.Controls[0] as RichTextBox).Text = tip;
            }
            _toolTipForm.Show(); 
            return _toolTipForm;
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip PackMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuAddPack;
        private System.Windows.Forms.ToolStripMenuItem mnuRemovePack;
        private System.Windows.Forms.Label lblProjectInfo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlPackInfo;
        private System.Windows.Forms.Label lblPackInfo;
        private System.Windows.Forms.Panel pnlProjectInfo;
        private ObjectListViewEx.TreeListView ItemListTree;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private ObjectListViewEx.OLVColumn olvDataItemValue;
        private Comm.Controls.Asynchronous.AsynchLoader asynchImport;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.ContextMenuStrip DataItemMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAsDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuCleanDefault;
        private System.Windows.Forms.ToolTip tipRemark;
        public System.Windows.Forms.Panel pnlProjectTitle;
        private ObjectListViewEx.FastObjectListView olvPack;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvPackCode;
        private ObjectListViewEx.OLVColumn olvPackName;
        private ObjectListViewEx.OLVColumn olvPurContent;
        private ObjectListViewEx.OLVColumn olvOperate;
        private System.Windows.Forms.Button btnAddPack;
        private ObjectListViewEx.OLVColumn olvBidBond;
        private ObjectListViewEx.OLVColumn olvBidBudget;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrjInfo));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PackMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddPack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemovePack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DataItemMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSaveAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCleanDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tipRemark = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlProjectInfo = new System.Windows.Forms.Panel();
            this.asynchImport = new Comm.Controls.Asynchronous.AsynchLoader();
            this.ItemListTree = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = new ObjectListViewEx.OLVColumn();
            this.olvDataItemValue = new ObjectListViewEx.OLVColumn();
            this.pnlPackInfo = new System.Windows.Forms.Panel();
            this.olvPack = new ObjectListViewEx.FastObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvPackCode = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvPurContent = new ObjectListViewEx.OLVColumn();
            this.olvOperate = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlAddPack = new Comm.Controls.VCL.PanelEx();
            this.btnAddPack = new System.Windows.Forms.Button();
            this.lblPackInfo = new System.Windows.Forms.Label();
            this.pnlProjectTitle = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProjectInfo = new System.Windows.Forms.Label();
            this.olvBidBond = new ObjectListViewEx.OLVColumn();
            this.olvBidBudget = new ObjectListViewEx.OLVColumn();
            this.PackMenuStrip.SuspendLayout();
            this.DataItemMenuStrip.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemListTree)).BeginInit();
            this.pnlPackInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlAddPack.SuspendLayout();
            this.pnlProjectTitle.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "remove");
            // 
            // PackMenuStrip
            // 
            this.PackMenuStrip.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.PackMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddPack,
            this.mnuRemovePack});
            this.PackMenuStrip.Name = "ProjectContextMenu";
            this.PackMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.PackMenuStrip.Size = new System.Drawing.Size(71, 48);
            // 
            // mnuAddPack
            // 
            this.mnuAddPack.Name = "mnuAddPack";
            this.mnuAddPack.Size = new System.Drawing.Size(70, 22);
            // 
            // mnuRemovePack
            // 
            this.mnuRemovePack.Name = "mnuRemovePack";
            this.mnuRemovePack.Size = new System.Drawing.Size(70, 22);
            // 
            // DataItemMenuStrip
            // 
            this.DataItemMenuStrip.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.DataItemMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveAsDefault,
            this.mnuCleanDefault});
            this.DataItemMenuStrip.Name = "ProjectContextMenu";
            this.DataItemMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DataItemMenuStrip.Size = new System.Drawing.Size(217, 60);
            // 
            // mnuSaveAsDefault
            // 
            this.mnuSaveAsDefault.Name = "mnuSaveAsDefault";
            this.mnuSaveAsDefault.Size = new System.Drawing.Size(216, 28);
            this.mnuSaveAsDefault.Text = "保存为默认值";
            this.mnuSaveAsDefault.ToolTipText = "保存为默认值后，下次自动使用此默认值";
            this.mnuSaveAsDefault.Click += new System.EventHandler(this.menuSaveAsDefault_Click);
            // 
            // mnuCleanDefault
            // 
            this.mnuCleanDefault.Name = "mnuCleanDefault";
            this.mnuCleanDefault.Size = new System.Drawing.Size(216, 28);
            this.mnuCleanDefault.Text = "清除此项的默认值";
            this.mnuCleanDefault.ToolTipText = "清除此项的默认值后，下次使用时需要手动录入默认值";
            this.mnuCleanDefault.Click += new System.EventHandler(this.menuCleanDefault_Click);
            // 
            // tipRemark
            // 
            this.tipRemark.IsBalloon = true;
            this.tipRemark.ToolTipTitle = "备注";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlProjectInfo);
            this.pnlMain.Controls.Add(this.pnlPackInfo);
            this.pnlMain.Controls.Add(this.pnlProjectTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(783, 520);
            this.pnlMain.TabIndex = 7;
            // 
            // pnlProjectInfo
            // 
            this.pnlProjectInfo.Controls.Add(this.asynchImport);
            this.pnlProjectInfo.Controls.Add(this.ItemListTree);
            this.pnlProjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProjectInfo.Location = new System.Drawing.Point(0, 40);
            this.pnlProjectInfo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlProjectInfo.Name = "pnlProjectInfo";
            this.pnlProjectInfo.Size = new System.Drawing.Size(783, 272);
            this.pnlProjectInfo.TabIndex = 11;
            // 
            // asynchImport
            // 
            this.asynchImport.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchImport.IsShowButton = false;
            this.asynchImport.IsShowInCenter = true;
            this.asynchImport.ISShowLodding = true;
            this.asynchImport.IsShowWindow = true;
            this.asynchImport.LoadingInfo = "正在导入...";
            this.asynchImport.Location = new System.Drawing.Point(196, 54);
            this.asynchImport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.asynchImport.Name = "asynchImport";
            this.asynchImport.Size = new System.Drawing.Size(391, 107);
            this.asynchImport.TabIndex = 15;
            this.asynchImport.Visible = false;
            // 
            // ItemListTree
            // 
            this.ItemListTree.AllColumns.Add(this.olvDataItemName);
            this.ItemListTree.AllColumns.Add(this.olvDataItemValue);
            this.ItemListTree.AllowSelectNullItem = false;
            this.ItemListTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemListTree.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.ItemListTree.CellEditEnterChangesRows = true;
            this.ItemListTree.CellEditTabChangesRows = true;
            this.ItemListTree.CellEditUseWholeCell = false;
            this.ItemListTree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDataItemName,
            this.olvDataItemValue});
            this.ItemListTree.CopySelectionOnControlC = false;
            this.ItemListTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemListTree.EmptyListMsg = "";
            this.ItemListTree.EmptyListMsgFont = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemListTree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ItemListTree.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ItemListTree.FullRowSelect = true;
            this.ItemListTree.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.ItemListTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ItemListTree.HideSelection = false;
            this.ItemListTree.LargeImageList = this.imageList1;
            this.ItemListTree.Location = new System.Drawing.Point(0, 0);
            this.ItemListTree.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ItemListTree.MultiSelect = false;
            this.ItemListTree.Name = "ItemListTree";
            this.ItemListTree.RowHeight = 30;
            this.ItemListTree.ShowGroups = false;
            this.ItemListTree.ShowImagesOnSubItems = true;
            this.ItemListTree.Size = new System.Drawing.Size(783, 272);
            this.ItemListTree.SmallImageList = this.imageList1;
            this.ItemListTree.TabIndex = 8;
            this.ItemListTree.UseCompatibleStateImageBehavior = false;
            this.ItemListTree.UseHotItem = true;
            this.ItemListTree.View = System.Windows.Forms.View.Details;
            this.ItemListTree.VirtualMode = true;
            this.ItemListTree.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditFinishing);
            this.ItemListTree.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditStarting);
            this.ItemListTree.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.itemListTree_CellEditValidating);
            this.ItemListTree.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.itemListTree_CellOver);
            this.ItemListTree.CellRightClick += new System.EventHandler<ObjectListViewEx.CellRightClickEventArgs>(this.itemListTree_CellRightClick);
            this.ItemListTree.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.ItemListTree_CellToolTipShowing);
            this.ItemListTree.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.itemListTree_DrawItem);
            this.ItemListTree.SelectedIndexChanged += new System.EventHandler(this.ItemListTree_SelectedIndexChanged);
            this.ItemListTree.Enter += new System.EventHandler(this.ItemListTree_Enter);
            this.ItemListTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlvDataItem_KeyDown);
            this.ItemListTree.MouseLeave += new System.EventHandler(this.itemListTree_MouseLeave);
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "DataItemName";
            this.olvDataItemName.ForeColor = System.Drawing.Color.Empty;
            this.olvDataItemName.Text = "数据项名称";
            this.olvDataItemName.Width = 300;
            // 
            // olvDataItemValue
            // 
            this.olvDataItemValue.AspectName = "DataItemValue";
            this.olvDataItemValue.AutoCompleteEditor = false;
            this.olvDataItemValue.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
            this.olvDataItemValue.FillsFreeSpace = true;
            this.olvDataItemValue.ForeColor = System.Drawing.Color.Empty;
            this.olvDataItemValue.Text = "数据项值";
            this.olvDataItemValue.Width = 222;
            // 
            // pnlPackInfo
            // 
            this.pnlPackInfo.Controls.Add(this.olvPack);
            this.pnlPackInfo.Controls.Add(this.panelEx2);
            this.pnlPackInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPackInfo.Location = new System.Drawing.Point(0, 312);
            this.pnlPackInfo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlPackInfo.Name = "pnlPackInfo";
            this.pnlPackInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.pnlPackInfo.Size = new System.Drawing.Size(783, 208);
            this.pnlPackInfo.TabIndex = 10;
            this.pnlPackInfo.Visible = false;
            // 
            // olvPack
            // 
            this.olvPack.AllColumns.Add(this.olvColumn1);
            this.olvPack.AllColumns.Add(this.olvPackCode);
            this.olvPack.AllColumns.Add(this.olvPackName);
            this.olvPack.AllColumns.Add(this.olvPurContent);
            this.olvPack.AllColumns.Add(this.olvOperate);
            this.olvPack.AllowSelectNullItem = false;
            this.olvPack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPack.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPack.CellEditEnterChangesRows = true;
            this.olvPack.CellEditUseWholeCell = false;
            this.olvPack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvPackCode,
            this.olvPackName,
            this.olvPurContent,
            this.olvOperate});
            this.olvPack.CopySelectionOnControlC = false;
            this.olvPack.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvPack.FullRowSelect = true;
            this.olvPack.GridLineStyle.HasLeftLine = false;
            this.olvPack.GridLineStyle.HasRightLine = false;
            this.olvPack.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPack.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvPack.HideSelection = false;
            this.olvPack.Location = new System.Drawing.Point(0, 40);
            this.olvPack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.olvPack.Name = "olvPack";
            this.olvPack.RowHeight = 30;
            this.olvPack.ShowGroups = false;
            this.olvPack.Size = new System.Drawing.Size(783, 161);
            this.olvPack.SmallImageList = this.imageList1;
            this.olvPack.TabIndex = 12;
            this.olvPack.UseCompatibleStateImageBehavior = false;
            this.olvPack.View = System.Windows.Forms.View.Details;
            this.olvPack.VirtualMode = true;
            this.olvPack.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvPack_CellEditFinishing);
            this.olvPack.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.olvPack_CellEditStarting);
            this.olvPack.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPack_CellClick);
            this.olvPack.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPack_CellOver);
            this.olvPack.SelectedIndexChanged += new System.EventHandler(this.olvPack_SelectedIndexChanged);
            this.olvPack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.olvPack_KeyDown);
            // 
            // olvColumn1
            // 
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.Width = 0;
            // 
            // olvPackCode
            // 
            this.olvPackCode.AspectName = "PackCode";
            this.olvPackCode.ForeColor = System.Drawing.Color.Empty;
            this.olvPackCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.IsTileViewColumn = true;
            this.olvPackCode.Text = "编号";
            this.olvPackCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.Width = 238;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.ForeColor = System.Drawing.Color.Empty;
            this.olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Text = "名称";
            this.olvPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Width = 265;
            // 
            // olvPurContent
            // 
            this.olvPurContent.AspectName = "PurContent";
            this.olvPurContent.FillsFreeSpace = true;
            this.olvPurContent.ForeColor = System.Drawing.Color.Empty;
            this.olvPurContent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurContent.Text = "采购说明";
            this.olvPurContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPurContent.Width = 183;
            // 
            // olvOperate
            // 
            this.olvOperate.AspectName = "";
            this.olvOperate.ForeColor = System.Drawing.Color.Empty;
            this.olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.IsEditable = false;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Width = 100;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            headerStateStyle2.FrameColor = System.Drawing.Color.LightGray;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlAddPack);
            this.panelEx2.Controls.Add(this.lblPackInfo);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(783, 40);
            this.panelEx2.TabIndex = 11;
            // 
            // pnlAddPack
            // 
            this.pnlAddPack.BackColor = System.Drawing.Color.FromArgb(60, 138, 226);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAddPack.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAddPack.Controls.Add(this.btnAddPack);
            this.pnlAddPack.Location = new System.Drawing.Point(98, 5);
            this.pnlAddPack.Name = "pnlAddPack";
            this.pnlAddPack.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAddPack.Size = new System.Drawing.Size(118, 30);
            this.pnlAddPack.TabIndex = 11;
            // 
            // btnAddPack
            // 
            this.btnAddPack.BackColor = System.Drawing.Color.White;
            this.btnAddPack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddPack.FlatAppearance.BorderSize = 0;
            this.btnAddPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPack.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAddPack.ForeColor = System.Drawing.Color.FromArgb(60, 138, 226);
            this.btnAddPack.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.AddPackage;
            this.btnAddPack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPack.Location = new System.Drawing.Point(1, 1);
            this.btnAddPack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAddPack.Name = "btnAddPack";
            this.btnAddPack.Size = new System.Drawing.Size(116, 28);
            this.btnAddPack.TabIndex = 10;
            this.btnAddPack.TabStop = false;
            this.btnAddPack.Text = "添加标段";
            this.btnAddPack.UseVisualStyleBackColor = false;
            this.btnAddPack.Click += new System.EventHandler(this.btnAddPack_Click);
            // 
            // lblPackInfo
            // 
            this.lblPackInfo.AutoSize = true;
            this.lblPackInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPackInfo.Location = new System.Drawing.Point(13, 10);
            this.lblPackInfo.Name = "lblPackInfo";
            this.lblPackInfo.Size = new System.Drawing.Size(61, 19);
            this.lblPackInfo.TabIndex = 2;
            this.lblPackInfo.Text = "标段信息";
            // 
            // pnlProjectTitle
            // 
            this.pnlProjectTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlProjectTitle.Controls.Add(this.panelEx1);
            this.pnlProjectTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlProjectTitle.Name = "pnlProjectTitle";
            this.pnlProjectTitle.Size = new System.Drawing.Size(783, 40);
            this.pnlProjectTitle.TabIndex = 6;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.lblProjectInfo);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(783, 40);
            this.panelEx1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Firebrick;
            this.label1.Location = new System.Drawing.Point(75, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(409, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "* 在数据项值列中点击鼠标右键可以保存该项为默认值，下次自动使用";
            // 
            // lblProjectInfo
            // 
            this.lblProjectInfo.AutoSize = true;
            this.lblProjectInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProjectInfo.Location = new System.Drawing.Point(13, 10);
            this.lblProjectInfo.Name = "lblProjectInfo";
            this.lblProjectInfo.Size = new System.Drawing.Size(61, 19);
            this.lblProjectInfo.TabIndex = 1;
            this.lblProjectInfo.Text = "项目信息";
            // 
            // olvBidBond
            // 
            this.olvBidBond.AspectName = "BidBond";
            this.olvBidBond.DisplayIndex = 3;
            this.olvBidBond.ForeColor = System.Drawing.Color.Empty;
            this.olvBidBond.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidBond.Text = "保证金（元）";
            this.olvBidBond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidBond.Width = 183;
            // 
            // olvBidBudget
            // 
            this.olvBidBudget.AspectName = "ContractBudget";
            this.olvBidBudget.DisplayIndex = 4;
            this.olvBidBudget.ForeColor = System.Drawing.Color.Empty;
            this.olvBidBudget.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidBudget.Text = "采购预算（万元）";
            this.olvBidBudget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidBudget.Width = 183;
            // 
            // FrmPrjInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 520);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmPrjInfo";
            this.Text = "项目信息";
            this.PackMenuStrip.ResumeLayout(false);
            this.DataItemMenuStrip.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlProjectInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemListTree)).EndInit();
            this.pnlPackInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlAddPack.ResumeLayout(false);
            this.pnlProjectTitle.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
       
    }
}

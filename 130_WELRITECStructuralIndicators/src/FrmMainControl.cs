/*
 * Loads, saves and groups base data items the same way as FrmForEvaluationMainControl, through a
 * lazily created shared instance, and adds WinForms helpers. These build ObjectListView columns,
 * give a tips panel a tinted background and dashed border, detach every handler of a named Control
 * event by reflection, derive an evaluation bid type code from chosen factors and find a factor by
 * id in a nested factor tree. SetTipsPanelStyle, ClearEvent and GetEvalBidType are static and keep
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.MinTemplateModels.DataItems;
using Comm.Library.XML;
using Comm.Library;
using ObjectListViewEx;
using System.Drawing;
using WELRITEC.MaterialsManagerForChoice;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// FrmMainControl类
    /// </summary>
    public class FrmMainControl
    {
        #region 单例变量
        private string _dataItemValueText = "";
        private static FrmMainControl _instance = null;
        #endregion

        #region 方法

        ///<summary>
        /// 获取FrmMainControl单例
        /// </summary>
        /// <returns></returns>
        public static FrmMainControl FrmMainControlManager()
        {
            // Created on first use, without locking, and reused after that.
            if (_instance == null)
                _instance = new FrmMainControl();
            return _instance;
        }
        public DataItemList GetBaseDataItems()
        {
            string fileFullName = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // A missing file yields an empty list rather than null.
            if (!File.Exists(fileFullName))
                return new DataItemList();
            DataItemList dataList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileFullName, "dataItemList");
            return dataList;
        }
        /// <summary>
        /// 文件保存
        /// </summary>
        /// <param name="list"></param>
        public void SetBaseDataItems(DataItemList list)
        {
            string fileFullName = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            XmlSerializerHelper.SerializerToFile(list, fileFullName);
        }
        /// <summary>
        /// 获取string格式
        /// </summary>
        /// <returns></returns>
        public string GetDataItemListStr(DataItemList list)
        {
            return XmlSerializerHelper.Serializer<DataItemList>(list, "dataItemList");
        }


                /// <summary>
        /// 使用政策性功能，对分组进行数据化
        /// </summary>
        /// <returns></returns>
        public List<DataItem> CreateGroupDataItemList(DataItemList dataItemList)
        {
            try
            {
                List<DataItem> motherDataItemList = new List<DataItem>();
                // Groups follow first appearance of each DataItemType: types A, B, A give group A
                // with two items, then group B with one.
                foreach (DataItem childDataItem in dataItemList.ItemList)
                {
                    // 找到对应的组
                    DataItem motherDataItem = GetGroupDataItem(ref motherDataItemList, childDataItem);
                    // A null group from an error makes this throw, and the catch turns the whole
                    // result into null.
                    motherDataItem.DataItemList.Add(childDataItem);
                }
                return motherDataItemList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取母级DataItem
        /// </summary>
        /// <param name="motherDataItemList"></param>
        /// <param name="childDataItem"></param>
        /// <returns></returns>
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList, DataItem childDataItem)
        {
            try
            {
                // 先搜索父类是否存在
                foreach (DataItem motherItem in motherDataItemList)
                {
                    if (motherItem.DataItemType == childDataItem.DataItemType)
                        return motherItem;
                }
                // 如果没找到，则新建一个父级DataItem
                DataItem motherDataItem = new DataItem();
                motherDataItem.DataItemType = childDataItem.DataItemType;
                // The parent's name, value and id are all set to the type string.
                motherDataItem.DataItemName = childDataItem.DataItemType;
                motherDataItem.DataItemValue = childDataItem.DataItemType;
                motherDataItem.DataItemId = childDataItem.DataItemType;
                motherDataItem.DataType = "string";
                motherDataItemList.Add(motherDataItem);
                return motherDataItem;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }

        }
        /// <summary>
        /// 设置Olv列格式
        /// </summary>
        /// <param name="title"></param>
        /// <param name="aspectName"></param>
        /// <param name="isFillFreeSpace"></param>
        /// <param name="width"></param>
        /// <param name="textAlignType"></param>
        /// <param name="headerFormatStyle"></param>
        /// <returns></returns>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle,int fontSize=13)
        {
            // Builds a new column on each call; MinimumWidth equal to width keeps the user from
            // shrinking it below its starting size.
            OLVColumn col = new OLVColumn();
            col.Text = title;
            col.AspectName = aspectName;
            col.FillsFreeSpace = isFillFreeSpace;
            col.Width = width;
            col.MinimumWidth = width;
            col.TextAlign = textAlignType;
            col.HeaderFormatStyle = headerFormatStyle;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            // GraphicsUnit.Pixel makes fontSize a pixel size, so the default 13 means 13 px, not
            // 13 pt.
            col.HeaderFont = new Font("Microsoft Yahei", fontSize, GraphicsUnit.Pixel);
            col.AutoCompleteEditor = true;
            col.AutoCompleteEditorMode = AutoCompleteMode.Append;
            return col;
        }
        /// <summary>
        /// 设置提示面板的背景色和虚线边框
        /// </summary>
        /// <param name="panel"></param>
        public static void SetTipsPanelStyle(Panel panel)
        {
            panel.BackColor = Color.FromArgb(252, 252, 238);
            PaintEventHandler handler = TipsPanelPaint;
            // Removing before adding keeps one copy of the handler attached even if the style is
            // applied to the same panel several times.
            panel.Paint -= handler;
            panel.Paint += handler;
            // Refresh repaints at once so the border shows without waiting for the next paint.
            panel.Refresh();
        }

        private static void TipsPanelPaint(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            using (Pen pen = new Pen(Color.FromArgb(220, 220, 220), 2)
            { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                // The 2-pixel pen is centred on the rectangle edge, so starting at (1,1) and
                // shrinking by 2 keeps the stroke inside the panel: on a 100×40 panel the
                // rectangle is 98×38.
                e.Graphics.DrawRectangle(pen, 1, 1, panel.Width - 2, panel.Height - 2);
            }
        }

        /// <summary>
        /// 计算招标方式
        /// </summary>
        /// <param name="selectedFactors"></param>
        /// <returns></returns>
        public static string GetEvalBidType(List<WELRITEC.BaseModel.EvaluationFactors.Factor> selectedFactors)
        {
            if (selectedFactors == null || selectedFactors.Count == 0)
            {
                // No factors gives the combined code 00.
                return "00";
            }
            else
            {
                bool statusA = false;   // 项目招评标
                bool statusB = false;   // 项目招标
                bool statusC = false;   // 项目评标
                foreach (WELRITEC.BaseModel.EvaluationFactors.Factor factor in selectedFactors)
                {
                    if (factor.EvalBidType == "00")
                    {
                        statusA = true;
                    }
                    if (factor.EvalBidType == "01")
                    {
                        statusB = true;
                    }
                    if (factor.EvalBidType == "02")
                    {
                        statusC = true;
                    }
                }
                // Only factors that are all 01 give 01, and only all 02 give 02; any mix or any 00
                // gives 00. For example {01, 01} gives 01, {01, 02} gives 00, and {01, 03} gives
                // 01, because codes other than 00, 01 and 02 set no flag.
                if (statusB && !statusC && !statusA)   // 有纯招标要素，无纯评标要素，无招评标要素
                {
                    return "01";
                }
                if (statusC && !statusB && !statusA)  // 有纯评标要素，无纯招标要素，无招评标要素
                {
                    return "02";
                }
                return "00";
            }
        }
        #endregion
        



        #region 取消事件
        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="eventname"></param>
        public static void ClearEvent(Control control, string eventname)
        {


            // A null control or an empty name returns without doing anything.
            if (control == null) return;
            if (string.IsNullOrEmpty(eventname)) return;
            BindingFlags bindEvents = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            BindingFlags bindField = BindingFlags.Static | BindingFlags.NonPublic;
            Type t = typeof(Control);

            // Get the Events property
            PropertyInfo pi = t.GetProperty("Events", bindEvents);
            // Control keeps its handlers in the non-public Events list, keyed by static objects,
            // so the list is read by reflection.
            EventHandlerList list = (EventHandlerList)pi.GetValue(control, null);
            // The key is a static non-public field of Control named Event plus the event name, for
            // example EventClick for Click; a name with no such field leaves field null and the
            // next line throws.
            System.Reflection.FieldInfo field = typeof(Control).GetField("Event" + eventname, bindField);
            Delegate eventDelegate = list[field.GetValue(control)];
            // A null entry means no handler is attached, so there is nothing to remove.
            if (eventDelegate == null) return;
            EventInfo eventInfo = t.GetEvent(eventname);



            // Each delegate in the invocation list is removed through the public event of that
            // name on Control, so all handlers on that event are detached.
            foreach (Delegate dt in eventDelegate.GetInvocationList())
                eventInfo.RemoveEventHandler(control, dt);
        }
        #endregion

        public WELRITEC.BaseModel.EvaluationFactors.Factor GetFoctorById(List<WELRITEC.BaseModel.EvaluationFactors.Factor> factors, string id)
        {
            // Depth-first: a factor is checked before its children, and the first match in that
            // order is returned, or null if none matches; factors must not be null, and a factor
            // with HasChildFactor set needs a non-null ChildFactorList.
            foreach (var factor in factors)
            {
                if (factor.Id == id)
                {
                    return factor;
                }

                if (factor.HasChildFactor)
                {
                    var fac = GetFoctorById(factor.ChildFactorList, id);
                    if (fac != null)
                    {
                        return fac;
                    }
                }
            }
            return null;
        }
    }
}

/*
 * Tracks one audited value with its id, audit type, pack id and pack entity, and keeps a list of
 * the distinct successive values assigned to Value. Each Value assignment goes through
 * UpdateHistoryList, which appends a timestamped entry only when the new value differs from the
 * last one recorded. Changed compares the first and last entries to report whether the value has
 * ended up different from where it started.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingFileMaker.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 变更记录实体类
    /// </summary>
    public class ChangedEntity
    {
        public ChangedEntity()
        {
            // The field initializer has already created the list before this body runs, so the
            // history starts empty here.
            ClearHistoryList();
        }

        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 变更记录值
        /// </summary>
        private string value;
        /// <summary>
        /// 变更记录值,当设置VALUE值时，记录VALUE值历史值
        /// </summary>
        public string Value
        {
            get { return value; }
            set 
            { 
                this.value = value;
                // The field is stored before the history is updated, and the first assignment,
                // even of null, becomes the baseline that Changed compares against.
                UpdateHistoryList(value);
            }
        }

        /// <summary>
        /// 记录变更类型
        /// 1：浏览 2：添加 3：更改  4：删除
        /// </summary>
        private string auditType;
        /// <summary>
        /// 记录变更类型
        /// 1：浏览 2：添加 3：更改  4：删除
        /// </summary>
        public string AuditType
        {
            get { return auditType; }
            set { auditType = value; }
        }

        /// <summary>
        /// 【1】安全技术措施费用
        /// 【11】发包人采购材料的款项记录
        /// 【chkPackValue】分部工程清单
        /// </summary>
        private string packId;
        /// <summary>
        /// 【1】安全技术措施费用
        /// 【11】发包人采购材料的款项记录
        /// 【chkPackValue】分部工程清单
        /// </summary>
        public string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        /// <summary>
        /// 标段实体信息
        /// </summary>
        private PackInfo packEntity;
        /// <summary>
        /// 标段实体信息
        /// </summary>
        public PackInfo PackEntity
        {
            get { return packEntity; }
            set { packEntity = value; }
        }

        /// <summary>
        /// 保存指定属性的历史值
        /// </summary>
        private List<HistoryItem> historyValueList = new List<HistoryItem>();


        private bool changed;
        /// <summary>
        /// 判断历史值记录是否一致
        /// </summary>
        public bool Changed
        {
            get 
            {
                // The result is recomputed on every read, so the backing field only holds the
                // outcome of the most recent read.
                changed = false;
                if (historyValueList.Count > 0)
                {
                    // Only the two ends are compared, using string content equality, so assigning
                    // "A", then "B", then "A" records three entries yet reports false.
                    if (historyValueList[0].Value != historyValueList[historyValueList.Count - 1].Value)
                    {
                        changed = true;
                    }
                }
                return changed; 
            }
        }


        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="value"></param>
        private void UpdateHistoryList(string value)
        {
            
            if (historyValueList.Count > 0)
            {
                //如果值已改变则记录
                if (historyValueList[historyValueList.Count - 1].Value != value)
                {
                    historyValueList.Add(new HistoryItem(value, DateTime.Now));
                }
            }
            else
            { 
                 // The first assignment is always recorded, whatever its value, so a later read of
                 // Changed has a starting point.
                 historyValueList.Add(new HistoryItem(value, DateTime.Now));
            }
        }

        /// <summary>
        /// 清空历史记录
        /// </summary>
        private void ClearHistoryList()
        {
            if (historyValueList.Count > 0)
            {
                historyValueList.Clear();
            }
        }

        /// <summary>
        /// 结构体
        /// </summary>
        private struct HistoryItem
        { 
            public string Value;
            public DateTime Time;

            public HistoryItem(string v,DateTime t)
            {
                Value = v;
                Time = t;
            }
        }

    }
}

/*
 * Keeps process-wide static upload state: a list of in-progress file ids and separate counters.
 * HasItemOnProcess reads only OnProcessCount, while RemoveItem edits only the list, so callers
 * must keep the counts and list in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRITEC.TransferCenterContext.Common
{
    public class TransferCenterContext
    {
        /// <summary>
        /// 正在上传的文件索引列表
        /// </summary>
        public static List<string> OnProcessList = new List<string>();

        public static int OnProcessCount { get; set; }

        public static int FinishedCount { get; set; }

        /// <summary>
        /// 获取当前传送队列是否还有上传项
        /// </summary>
        public static bool HasItemOnProcess()
        {
            // A zero or negative count both report nothing pending.
            if (OnProcessCount > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 从上传队列中移除一个上传线程
        /// </summary>
        public static void RemoveItem(string id)
        {
            if (OnProcessList != null)
            {
                if (OnProcessList.Contains(id))
                {
                    // Only the first matching id is removed, so a duplicate id stays listed.
                    OnProcessList.Remove(id);
                }
            }
        }
    }
}

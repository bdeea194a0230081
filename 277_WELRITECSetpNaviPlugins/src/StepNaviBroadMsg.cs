using System;
using System.Xml.Serialization;

namespace WELRITEC.SetpNaviPlugins
{
    /// <summary>
    /// 模块之间传递消息
    /// </summary>
    [Serializable]
    public class StepNaviBroadMsg
    {
        /// <summary>
        /// 发送方名称
        /// </summary>
        public string SenderName;

        /// <summary>
        /// 接受方名称
        /// </summary>
        public string AccepterName;

        /// <summary>
        /// 操作类型
        /// </summary>
        public StepOperationType Action;

        /// <summary>
        /// 信息内容（可通过XML传递对象）
        /// </summary>
        public string Data;

        /// <summary>
        /// 用于传递非String();类型的数据
        /// </summary>
        public object ObjectData;

        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extras;

        /// <summary>
        /// 标志位
        /// </summary>
        public string Flags;
    }
}

using WELRITEC.BidFileDataCheckV2.Controls;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.BidFileDataCheckV2.Model
{
    /// <summary>
    /// 数据检测项类型
    /// </summary>
    public enum CheckItemType
    {
        /// <summary>
        /// 装订文件
        /// </summary>
        BidFile,
        /// <summary>
        /// 评估因素录入
        /// </summary>
        EvaluationFactor,
        /// <summary>
        /// 报价录入
        /// </summary>
        BidPrice
    }
}

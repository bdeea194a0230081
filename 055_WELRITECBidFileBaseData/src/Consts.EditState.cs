/*
 * Static edit-state flags and a template folder path shared by every form and helper in this
 * namespace; a value set by one caller is seen by all others. The template path is computed once,
 * when the class is first used, and ends with a directory separator so a file name can be appended
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls;
using WELRITEC.AppFrame;
using Comm.Library.Log;

using System.Data.OleDb;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 此命名空间中使用的常量定义  BidFileBaseInfo.xml
    /// </summary>
    public partial class Consts
    {
        public static bool HasDataChange { get; set; }
        public static bool HasBandFactorInEditor { get; set; }
        public static bool IsBillChange { get; set; }
        public static bool QualNotShowSaveMes { get; set; }
        public static bool IsBillNotShowSaveMes { get; set; }

        /// <summary>
        /// These flags default to false, and nothing here resets them.
        /// </summary>
        public static bool IsBillInitInNaviSwitch { get; set; }
        public static bool IsFactorModifyRespItem { get; set; }
        public static bool IsRespItemChanged { get; set; }
        public static bool IsOperInProcess { get; set; }

        /// <summary>
        /// 清单计价子库文件名（RALVOBEX）
        /// </summary>
        public static string RALVOBEXBillTemplateDBPath { get; set; } = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath(), "RALVOBEXBillTemplate") + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// 清单数据是否已修改（导出清单XML后复位）
        /// </summary>
        public static bool isChangeData;
    }
}

using System;
using System.Runtime.InteropServices;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 资料类型
    /// </summary>
    public enum MaterialTypeName
    {
        /// <summary>
        /// 招标公告
        /// </summary>
        BidAnnouncement,
        /// <summary>
        /// 投标人须知
        /// </summary>
        BiddersInstructions,
        /// <summary>
        /// 评标办法
        /// </summary>
        BidEvaluation,
        /// <summary>
        /// 合同条适
        /// </summary>
        Contract,
        /// <summary>
        /// 技术标准
        /// </summary>
        TechnicalStandards,
        /// <summary>
        /// 投标文件格式
        /// </summary>
        TenderDocument
    }

    /// <summary>
    /// 可选资料获取方式：
    /// LocalFile：调用模板仿制库相关接口；
    /// NetWorkFile：依赖模板管理组件的方式；
    /// </summary>
    public enum FileChoiceGetMethod
    {
        /// <summary>
        /// 调用本地模版相关接口
        /// </summary>
         LocalFile, 
        /// <summary>
        /// 通过模板管理组件
        /// </summary>
         NetWorkFile, 
        /// <summary>
        /// 本地和平台模板：本地的模板库，缺少时从平台发布的复制一份
        /// </summary>
         LocalalAndNetwork
    }
    /// <summary>
    /// 模板选择框操作类型
    /// </summary>
    [ComVisible(true)]
    [Flags]
    [Serializable]
    public enum TemplateChoiceOperTypes
    {
        /// <summary>
        /// The values are powers of two so they can be combined, for example preview | application
        /// = 0x03.
        /// </summary>
        preview = 0x01,
        application = 0x02
    };
}

namespace WELRITEC.MaterialsManagerForChoice
{
    /// <summary>
    /// 业务系统传递到资料组件的指示签章的枚举
    /// </summary>
    public enum SignBtnVisibleEnum
    {
        /// <summary>
        /// The later members take 1, 2 and 3 by position. Because the value comes from the business
        /// system, inserting a member shifts the numbers of every member after it.
        /// </summary>
        signNull = 0,
        onlyCASign,
        onlyScanSign,
        CaScanALL
    }
}

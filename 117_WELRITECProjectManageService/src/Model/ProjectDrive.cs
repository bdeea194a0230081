using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 项目分类
    /// </summary>
    public class ProjectClassification
    {
        /// <summary>
        /// 分类组名称
        /// </summary>
        [JsonProperty("typeGroup")]
        public string TypeGroup { get; set; }

        /// <summary>
        /// 分类子类
        /// </summary>
        [JsonProperty("typeList")]
        public List<ProjectClassificationSub> TypeList { get; set; }

    }

    /// <summary>
    /// 项目分类子类
    /// </summary>
    public class ProjectClassificationSub
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("typecode")]
        public string Typecode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("typename")]
        public string Typename { get; set; }
        /// <summary>
        /// 父级ID
        /// </summary>
        [JsonProperty("typepid")]
        public string Typepid { get; set; }

        /// <summary>
        /// 物料分类ID
        /// </summary>
        [JsonProperty("typegroupid")]
        public string Typegroupid { get; set; }

        ///<summary>
        /// 排序号
        /// </summary>
        [JsonProperty("typesort")]
        public string Typesort { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        [JsonProperty("child")]
        public List<ProjectClassificationSub> Child { get; set; }
        /// <summary>
        /// Returns empty text instead of null when Typename is missing, so formatting a node never
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return Typename ?? string.Empty;
        }

    }

    /// <summary>
    /// 主任务子包集合
    /// </summary>
    public class MainBidtProjectDriverDriveProjectPackVo
    {
        /// <summary>
        /// 应答主键
        /// </summary>
        [JsonProperty("mainId")]
        public string MainId { get; set; }

        /// <summary>
        /// 是否可打开 00.不可打开 01.可打开
        /// </summary>
        [JsonProperty("isOpen")]
        public string IsOpen { get; set; }

        /// <summary>
        /// 请求URL
        /// </summary>
        [JsonProperty("requestUrl")]
        public string RequestUrl { get; set; }

        /// <summary>
        /// 主任务名称
        /// </summary>
        [JsonProperty("taskName")]
        public string TaskName { get; set; }

        /// <summary>
        /// 主任务编号
        /// </summary>
        [JsonProperty("taskNo")]
        public string TaskNo { get; set; }
    }
    /// <summary>
    /// 未分包子任务(招标文件备案，标书制作，公告，报名，开标准备)
    /// </summary>
    public class SubDriveListMap
    {
        /// <summary>
        /// 招标文件备案
        /// </summary>
        public List<SonBidtProjectDriverDriveProjectPackVo> TenderList { get; set; }


        /// <summary>
        /// 标书制作子任务集合
        /// </summary>
        public List<SonBidtProjectDriverDriveProjectPackVo> BidList { get; set; }

        /// <summary>
        /// 开标准备子任务集合
        /// </summary>
        public List<SonBidtProjectDriverDriveProjectPackVo> OpeningList { get; set; }

        /// <summary>
        /// 评标子任务集合
        /// </summary>
        public List<SonBidtProjectDriverDriveProjectPackVo> EvaluationList { get; set; }

        /// <summary>
        /// 定标子任务集合
        /// </summary>
        public List<SonBidtProjectDriverDriveProjectPackVo> WinningList { get; set; }
    }
    /// <summary>
    /// 项目负责人，项目打开任务
    /// </summary>
    public class ProjectDriveTask
    {
        /// <summary>
        /// 当前阶段编码
        /// </summary>
        [JsonProperty("currentStageType")]
        public string CurrentStageType { get; set; }

        /// <summary>
        /// 是否分包 00.分包 01.不分包
        /// </summary>
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        /// 招标方式 公开：00 邀请：01 竞争性谈判：02 询价：03 单一来源：04
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 主任务集合
        /// </summary>
        [JsonProperty("mainBidtProjectDriverDriveProjectPackVoList")]
        public List<MainBidtProjectDriverDriveProjectPackVo> MainPrjDriveInfoList { get; set; }

        /// <summary>
        /// 未分包子任务(招标文件备案，标书制作，公告，报名，开标准备)
        /// </summary>
        public SubDriveListMap SubPrjDriveInfoList = new SubDriveListMap();

        /// <summary>
        ///分包主任务
        /// </summary>
        public SubDriveListMap QualificationProjectDriveMap = new SubDriveListMap();
    }

    /// <summary>
    /// 子任务集合
    /// </summary>
    public class SonBidtProjectDriverDriveProjectPackVo
    {
        /// <summary>
        /// 应答主键
        /// </summary>
        [JsonProperty("mainId")]
        public string MainId { get; set; }

        /// <summary>
        /// 是否可以操作 00.不可操作 01.可操作
        /// </summary>
        [JsonProperty("isCanOperate")]
        public string IsCanOperate { get; set; }

        /// <summary>
        /// 包id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 流程状态 已完成：01 未开始：02 进行中：03
        /// </summary>
        [JsonProperty("processStatus")]
        public string ProcessStatus { get; set; }

        /// <summary>
        /// 请求URL
        /// </summary>
        [JsonProperty("requestUrl")]
        public string RequestUrl { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 当前阶段编码
        /// </summary>
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// 子任务名称
        /// </summary>
        [JsonProperty("taskName")]
        public string TaskName { get; set; }

        /// <summary>
        /// 子任务编号
        /// </summary>
        [JsonProperty("taskNo")]
        public string TaskNo { get; set; }

        /// <summary>
        /// 采购项目Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

    }

    /// <summary>
    /// 新增项目管理人员
    /// </summary>
    public class DistributionTenderProjectUserDto
    {
        /// <summary>
        /// 招标项目ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 项目参与人员
        /// </summary>
        [JsonProperty("userInfoList")]
        public List<ListTenderProjectUserListVo> UserInfoList = new List<ListTenderProjectUserListVo>();
    }

    /// <summary>
    /// Selectable user row, and also the element type of SaveTenderProjectUserDto.UserList.
    /// IsSelect has no JsonProperty, so it goes out with saved users under the key "IsSelect".
    /// </summary>
    public class ListDistributionUserListVo
    {
        /// <summary>
        ///用户姓名
        /// </summary>
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// 用户所属单位
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }
    }

    /// <summary>
    /// User query filter. UserIdList has no initializer and stays null unless set; Json.NET writes
    /// it as null by default rather than as an empty list.
    /// </summary>
    public class ListDistributionUserListDto
    {
        /// <summary>
        /// 用人单位
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 用户id列表
        /// </summary>
        [JsonProperty("userIdList")]
        public List<string> UserIdList { get; set; }
    }

    /// <summary>
    /// 项目管理人员--保存项目人员列表
    /// </summary>
    public class SaveTenderProjectUserDto
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 项目人员
        /// </summary>
        [JsonProperty("saveTenderProjectBaseUserDtoList")]
        public List<ListDistributionUserListVo> UserList { get; set; }

    }

    /// <summary>
    /// 招标项目人员管理查询列表
    /// </summary>
    public class ListTenderProjectUserListVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 是否可以操作(0：是 1：否)
        /// </summary>
        [JsonProperty("canOperateStatus")]
        public string CanOperateStatus { get; set; }

        /// <summary>
        /// 是否能操作
        /// </summary>
        public bool IsCanOperate { get; set; }

        /// <summary>
        /// 是否验收(0：是 1：否)
        /// </summary>
        [JsonProperty("checkStatus")]
        public string CheckStatus { get; set; }

        /// <summary>
        /// 是否参与验收
        /// </summary>
        public bool IsCanCheck { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        [JsonProperty("projectUserType")]
        public string ProjectUserType { get; set; }

        /// <summary>
        /// 是否发起人
        /// </summary>
        public bool IsCreator
        {
            // Derived and read-only: Json.NET writes it as "IsCreator" but never reads it back.
            // Only the exact text "00" counts; null, any other code, or padded text such as " 00"
            // gives false. Order, IsCanOperate and IsCanCheck are plain settable members without
            // JsonProperty, and nothing here computes the two flags from CanOperateStatus or
            // CheckStatus.
            get
            {
                // String == compares ordinally and case-sensitively, and a null ProjectUserType
                // compares without throwing.
                if (ProjectUserType == "00")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 人员姓名
        /// </summary>
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 人员ID
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// 任务初始化
    /// </summary>
    public class QualificationInitInfo
    {
        /// <summary>
        /// 项目分类
        /// </summary>
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }

        /// <summary>
        /// 物料分类
        /// </summary>
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }
}

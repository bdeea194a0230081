using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManagerV2Models
{
    /// <summary>
    /// XmlType names the element each item maps to in serialized lists; XmlSerializer needs the
    /// public parameterless constructor this class has by default.
    /// </summary>
    [Serializable]
    [XmlType("projectBaseInfoItem")]
    public class ProjectBaseInfo
    {
        public string ID { get; set; }
        /// <summary>
        /// 项目状态
        /// </summary>
        [XmlElement("status")]
        public string Status { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("projectName")]
        public string ProjectName { get; set; }
        /// <summary>
        /// 标书编号
        /// </summary>
        [XmlElement("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// 标书名称
        /// </summary>
        [XmlElement("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 标书号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        /// <summary>
        /// 项目阶段
        /// </summary>
        [XmlElement("stageType")]
        public string StageType { get; set; }
        /// <summary>
        /// 当前进度文本
        /// </summary>
        [XmlElement("currentProgress")]
        public string CurrentProgress { get; set; }
        /// <summary>
        /// 提示信息
        /// </summary>
        [XmlElement("tips")]
        public string Tips { get; set; }
        /// <summary>
        /// 最新编辑时间
        /// </summary>
        [XmlElement("modifyTime")]

        public DateTime ModifyTime { get; set; }


        /// <summary>
        /// Unlike the fields marked XmlIgnore, this flag is written to and read from XML.
        /// </summary>
        [XmlElement("isUserCreate")]
        
        public bool IsUserCreate { get; set; }

        /// <summary>
        /// Excluded from XML because an object-typed value cannot be serialized without known
        /// types.
        /// </summary>
        [XmlIgnore]
        public object TenderProjectPack { get; set; }

        [XmlIgnore]
        public bool IsSelected { get; set; }
        /// <summary>
        /// 开标状态
        /// </summary>
        public object OpeningBidStatusList { get; set; }
        /// <summary>
        ///开评状态
        /// </summary>
        public object OpeningBidStatusPriceList { get; set; }
        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopyByReflect<T>(T obj)
        {
            // Strings and value types are returned as is; a null obj throws NullReferenceException
            // here, because GetType is called on it.
            if (obj is string || obj.GetType().IsValueType)
                return obj;
            // Needs a public parameterless constructor on the runtime type, otherwise this throws.
            object retval = Activator.CreateInstance(obj.GetType());
            // Only fields declared on the runtime type itself are listed, so private fields of
            // base classes are not copied. Auto-property backing fields are included, so
            // properties are copied too.
            System.Reflection.FieldInfo[] fields = obj.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                // References are assigned, not cloned, so the copy shares ProjectList,
                // PackInfoListForOpening and other objects with the source. Fields that fail to
                // set are skipped silently.
                try { field.SetValue(retval, field.GetValue(obj)); }
                catch { }
            }
            return (T)retval;
        }


        /// <summary>
        /// 第一步未开标  我的项目列表
        /// </summary>
        public int OneStepList { get; set; }
        /// <summary>
        /// 我的保存  收藏列表
        /// </summary>
        public int BTList { get; set; }
        /// <summary>
        /// 第一步未开标 评标项目列表
        /// </summary>
        public int PriceList { get; set; }
        /// <summary>
        /// 待开标项目数量
        /// </summary>
        public int OpeningCount { get; set; }
        /// <summary>
        /// 是否已经开标  true 已经开标  false 未开标
        /// </summary>
        public bool OpenStatus { get; set; }
        /// <summary>
        /// 开标类型  商务  经济
        /// </summary>
        public EnumOpenType OpenType { get; set; }
        /// <summary>
        /// A public field, so it is serialized as a child element and copied by reference in
        /// DeepCopyByReflect.
        /// </summary>
        public List<ProjectBaseInfo> ProjectList = new List<ProjectBaseInfo>();
        /// <summary>
        /// 包件信息列表
        /// </summary>
        public List<PackInfo> PackInfoListForOpening = new List<PackInfo>();
    }

    /// <summary>
    /// Values are All = 0, Busi = 1, Eco = 2; default(EnumOpenType) is All.
    /// </summary>
    public enum EnumOpenType
    {
        /// <summary>
        /// 开全部
        /// </summary>
        All,
        /// <summary>
        /// 开商务
        /// </summary>
        Busi,
        /// <summary>
        /// 开经济
        /// </summary>
        Eco,
        /// <summary>
        /// 开标：全部包件（投标响应 122，bidStage "00"）
        /// </summary>
        OpenBids,
        /// <summary>
        /// 两步开标的包件（投标响应 122，bidStage "01"）
        /// </summary>
        SubmitBids,
        /// <summary>
        /// 投标响应页签：半电子开标（不列包件）
        /// </summary>
        HalfElectronic,
        /// <summary>
        /// 投标响应页签：第一阶段，即 OpenBids（122 的页面以此名交给 AddOpeningType）
        /// </summary>
        ManualOpening = OpenBids,
        /// <summary>
        /// 投标响应页签：第二阶段，即 SubmitBids
        /// </summary>
        FullyElectronic = SubmitBids
    }
}

/*
 * Models a bid evaluation as an XML-serialized tree: a project holds packs, each pack holds
 * compliance, score, price and boq factor lists, and each factor holds child factors recursively.
 * Most values stay as the raw coded strings read from XML, and ignored computed properties turn
 * them into enums and flags. Pack methods walk these trees to count leaves, measure depth, flatten
 * them, delete a node, and wrap each list in a synthetic root factor with a fixed Id. Companion
 * types hold response attachments and bidder self-evaluations, looked up by factor Id through
 * linear scans.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq; 
using System.Reflection;
using Comm.Library.XML;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.EvaluationFactorsModels.Common; 
using WELRITEC.EvaluationFactorsModels.ComputationalModel;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    #region 指标类

    /// <summary>
    /// One evaluation factor node. ChildFactorList makes it recursive, and the pack-level tree
    /// walkers read that list's Count directly, so they depend on it staying non-null, as the
    /// constructor leaves it.
    /// </summary>
    [XmlType("factor")]
    public class Factor
    {
        /// <summary>
        /// Backing field for Rate; it stays null until Rate is first read or assigned.
        /// </summary>
        private Params rate;
        /// <summary>
        /// 指标Id
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }
        /// <summary>
        /// 父级指标Id
        /// </summary>
        [XmlElement("pid")]
        public string PId { get; set; }
        /// <summary>
        /// 指标编码
        /// </summary>
        [XmlElement("code")]
        public string Code { get; set; }
        /// <summary>
        /// 指标名称
        /// </summary>
        [XmlElement("name")]
        public CData Name { get; set; }
        /// <summary>
        /// 评审方式
        /// </summary>
        [XmlElement("scoreType")]
        public string ScoreType { get; set; }
        
        /// <summary>
        /// Maps the two-digit ScoreType code: "01" gives ExpertsEntry, "02" ObjectiveSelect, "03"
        /// ApprovalReview and "04" Intelligent. Null, an unlisted code such as "05", or a code with
        /// spaces gives UnKnow. It never yields SystemToCollect or OnSiteVerification, and it is
        /// recomputed on every read.
        /// </summary>
        [XmlIgnore()]
        public EnumScoreType ScoreType_E
        {
            get
            {
                EnumScoreType type = EnumScoreType.UnKnow;
                switch (ScoreType)
                { 
                    case "01":
                        type = EnumScoreType.ExpertsEntry;
                        break;
                    case "02":
                        type = EnumScoreType.ObjectiveSelect;
                        break;
                    case "03":
                        type = EnumScoreType.ApprovalReview;
                        break;
                    case "04":
                        type = EnumScoreType.Intelligent;
                        break;
                }
                return type;
            }
        }
        /// <summary>
        /// 分值
        /// </summary>
        [XmlElement("score")]
        public string Score { get; set; }
        /// <summary>
        /// 最低分
        /// </summary>
        [XmlElement("minScore")]
        public string MinScore { get; set; }
        /// <summary>
        /// 最高分
        /// </summary>
        [XmlElement("maxScore")]
        public string MaxScore { get; set; }
        /// <summary>
        /// 权重
        /// </summary>
        [XmlElement("weight")]
        public string Weight { get; set; }
        /// <summary>
        /// 是否绑定响应文件
        /// </summary>
        [XmlElement("isMustBandFile")]
        public string MustBoundFile {get;set;}

        /// <summary>
        /// True only when isMustBandFile holds exactly "01"; null, empty or any other text means no
        /// bound file is required. CheckMustBind and HasNeedBandFactor both rely on this test.
        /// </summary>
        [XmlIgnore()]
        public bool IsMustBoundFile
        {
            get {
                return MustBoundFile=="01"; ;
            }
        }

        /// <summary>
        /// 评审内容
        /// </summary>
        [XmlElement("evalContent")]
        public string EvalContent { get; set; }
        /// <summary>
        /// 评审目标
        /// </summary>
        [XmlElement("objective")]
        public string Objective { get; set; }
        /// <summary>
        /// 对应投标响应附件ID
        /// </summary>
        [XmlElement("containId")]
        public string ContainId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("memo")]
        public CData Memo { get; set; }
        /// <summary>
        /// 评审办法
        /// </summary>
        [XmlElement(ElementName = "remarks")]
        public CData Remarks {
            // Returns the string field converted to CData. Because the field starts as "", an
            // unset Remarks converts from an empty string rather than from null.
            get {
                return _remarks; 
            }
            // Stores the incoming CData as plain text through its string conversion, so only the
            // text is kept, not the wrapper object.
            set { 
                _remarks = (string)value;
            }
        }

        /// <summary>
        /// 为了保证序列化整个指标时 评审办法描述内容不被转义和丢弃“\r\n” 
        /// </summary>
        private string _remarks = "";

        /// <summary>
        /// 价格算法
        /// </summary>
        [XmlElement(ElementName = "priceFormula")]
        public CpriceFormula PriceFormula {
            get { 
                return _priceFormula; 
            }
            set {
                _priceFormula= value; 
            }
        }
        /// <summary>
        /// Null until it is assigned. Clone copies this reference, so a clone shares the same
        /// formula object as its source.
        /// </summary>
        private CpriceFormula _priceFormula = null; 

        /// <summary>
        /// 指标类型
        /// </summary>
        [XmlElement("params")]
        public Params Rate {
            // Creates an empty Params on the first read, so Rate never returns null and callers
            // can use it without a check. It also means XmlSerializer always finds an object to
            // write for the params element.
            get
            {
                if (rate == null)
                {
                    rate = new Params();
                }
                return rate;
            }
            set { rate = value; }
        }
        /// <summary>
        /// New factors default to "00", and a deserialized element overwrites that value. "02"
        /// marks a technical factor, as tested in IsTechnologyFactor.
        /// </summary>
        [XmlElement("evalBidType")]
        public string EvalBidType { get { return evalBidType; } set { evalBidType = value; } }
        private string evalBidType = "00";
         
        /// <summary>
        /// 是否是技术指标
        /// </summary>
        [XmlIgnore()]
        public bool   IsTechnologyFactor {
            // Only the exact code "02" counts; the default "00", null and every other code give
            // false.
            get { 
                if( !string.IsNullOrEmpty(EvalBidType) && 
                     EvalBidType== "02"     )
                {
                   return true ;
                }
                else return false; 
            }  
        }

        /// <summary>
        /// 是否是叶子节点需要的属性
        /// </summary>
        [XmlElement("isLeaf")]
        public string IsLeaf { get; set; }
        /// <summary>
        /// 树级别需要的属性
        /// </summary>
        [XmlElement("level")]
        public string Level { get; set; }
        /// <summary>
        /// 选项字符串--用于组件控件显示的生成
        /// </summary>
        [XmlElement("optionString")]
        public string OptionString { get; set; }
        /// <summary>
        /// 关联章节
        /// </summary>
        [XmlElement("relChapterType")]
        public string RelChapterType { get; set; }
       /// <summary>
        /// 数据处理参数
       /// </summary>
        [XmlElement(ElementName = "dataParam")]
        public CIntelligenceBid FactorDataParam { get { return _dataParam; } set { _dataParam = value; } }
        /// <summary>
        /// The same dataParam element, under the name the structural-indicator editor (130) gives it.
        /// </summary>
        [XmlIgnore]
        public CIntelligenceBid IntelligenceBid { get { return _dataParam; } set { _dataParam = value; } }
        /// <summary>
        /// FactorDataParam and IntelligenceBid both read and write this one field, and only
        /// FactorDataParam is serialized. A value set through either name is therefore written
        /// under dataParam.
        /// </summary>
        private CIntelligenceBid _dataParam = null;

        [XmlElement("supplierQuestion")]
        public string SupplierQuestion { get; set; }
        [XmlIgnore()]
        public string SupplierQuestionText {
            // Starts from SupplierQuestion and appends model-specific lines. A LiftRateModel
            // factor (code "B") with LiftRate set and a non-empty Unit gets a unit line, so the
            // question "Q" with Unit "kg" becomes "Q\r\n 单位: kg". A TimeModel factor (code "D")
            // with TimeModel set gets its delivery date. A null question with nothing appended
            // stays null; when a line is appended, the null joins as empty text.
            get {
                string tmpSupplierQuestionText = SupplierQuestion;
                if (FactorModelEnum == EnumFactorModel.LiftRateModel && LiftRate != null)
                {
                    if (!string.IsNullOrEmpty(Unit))
                    {
                        tmpSupplierQuestionText += "\r\n 单位: "+Unit;
                    }
                }
                // This test is separate from the one above, but FactorModelEnum holds one value at
                // a time, so at most one line is ever appended.
                if (FactorModelEnum == EnumFactorModel.TimeModel && TimeModel != null)
                { 
                    tmpSupplierQuestionText+="\r\n 规定日期: "+TimeModel.DeliveryDate;
                }
                return tmpSupplierQuestionText;
            }   
        }
        [XmlElement("bidFillMemo")]
        public string BidFillMemo { get; set; }
        [XmlElement("bidFillType")]
        public string BidFillType { get; set; }
        [XmlElement("correctResult")]
        public string CorrectResult { get; set; }
        /// <summary>
        /// 来源:A是用户自定义,B是系统采集,指标编制时的参考值
        /// </summary>
        [XmlElement("factorSource")]
        public string FactorSource { get; set; }
        [XmlIgnore()]
        public bool IsSystemToCollect
        { 
            // Case-sensitive exact match: "B" gives true, while lowercase "b", "A" and null give
            // false.
            get {
                if (FactorSource == "B")
                {
                    return true;
                }
                else {
                    return false; 
                }
            }
        } 

        /// <summary>
        /// 类型：A是经济部分,B是技术指标,C是其余部分
        /// </summary>
        [XmlElement("factorType")]
        public string FactorType { get; set; }
        [XmlElement("factorModel")]
        public string FactorModel{get;set;}

        [XmlIgnore()]
        public EnumFactorModel FactorModelEnum
        {
            // Maps the factorModel letter: A gives section, B lift-rate, C vote, D time and E
            // custom. Any other value, including null or a lowercase letter, gives UnKnow. The
            // enum's numeric order differs from the letters, so convert through this property
            // rather than by position.
            get {
                EnumFactorModel fatorModel= EnumFactorModel.UnKnow;
                switch (FactorModel)
                {
                    case "A": fatorModel=EnumFactorModel.SectionModel; break;
                    case "B": fatorModel = EnumFactorModel.LiftRateModel; break;
                    case "C": fatorModel = EnumFactorModel.VoteModel; break;
                    case "D": fatorModel = EnumFactorModel.TimeModel; break;
                    case "E": fatorModel=EnumFactorModel.CustomModel;break;
                }
                return fatorModel;
            }
        }

        [XmlElement("factorCode")]
        public string FactorCode{get;set;}
        [XmlElement("isNeedUploadFile")]
        public string IsNeedUploadFile { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [XmlElement("startDate")]
        public string StartDate{get;set;}
        /// <summary>
        /// 结束日期
        /// </summary>
        [XmlElement("endDate")]
        public string EndDate{get;set;}
        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("unit")]
        public string Unit{get;set;}
        /// <summary>
        /// 记名投票模型
        /// </summary>
        [XmlElement("voteModel")]
        public EvalVoteModel VoteModel{get;set;}
        /// <summary>
        /// 升降系数模型
        /// </summary>
        [XmlElement("liftRate")]
        public EvalLiftRate LiftRate{get;set;}
        /// <summary>
        /// 定时定点模型
        /// </summary>
        [XmlElement("timeModel")]
        public EvalTimeModel TimeModel{get;set;}
        /// <summary>
        /// 区间选值模型
        /// </summary>
        [XmlElement("section")]
        public EvalSection SectionModel{get;set;}
        /// <summary>
        /// 自由格式条件模型
        /// </summary>
        [XmlArray("customModelList")]
        public List<CustomModel> CustomModelList {get;set;}
        

        /// <summary>
        /// 是否必须 (the structural-indicator editor writes "" for a new node)
        /// </summary>
        [XmlElement("isNeed")]
        public string IsNeed { get; set; }
        /// <summary>
        /// 明暗标（"明标"/"暗标"; a root factor's, read by 216's binding check for its leaves)
        /// </summary>
        [XmlElement("lightOrDarkBid")]
        public string LightOrDarkBid { get; set; }
        /// <summary>
        /// 序号 (the numbering of the imported Excel rows; a child names its parent's)
        /// </summary>
        [XmlElement("order")]
        public string Order { get; set; }
        /// <summary>
        /// 报价表编码 (the price table a price factor is taken from)
        /// </summary>
        [XmlElement("bidPriceCode")]
        public string BidPriceCode { get; set; }
        /// <summary>
        /// 专家组
        /// </summary>
        [XmlElement("expertGroup")]
        public string ExpertGroup { get; set; }
        /// <summary>
        /// 评分项 (the scoring ways of a score factor)
        /// </summary>
        [XmlArray("scoreItemList")]
        public List<CScoreItem> ScoreItemList { get; set; }

        /// <summary>
        /// Public fields rather than properties, which XmlSerializer handles the same way. Only
        /// Options and ChildFactorList get lists in the constructor.
        /// </summary>
        [XmlArray("options")]
        public List<Option> Options;
        /// <summary>
        /// Child nodes of this factor, which every tree walker in PackEvalFactors recurses through.
        /// HasChildFactor, GetLeafNodeCount and GetLevelCount read Count without a null check, so
        /// code that assigns this field should keep it non-null.
        /// </summary>
        [XmlArray("childFactorList")]
        public List<Factor> ChildFactorList;
        /// <summary>
        /// Response items for this factor. DeepCopyByReflect skips this field, so a copy leaves it
        /// null.
        /// </summary>
        [XmlArray("respItemsList")]
        public List<WELRITEC.EvaluationFactorsModels.RespItemInfo> RespItemsList;
        [XmlArray("evaluationContentList")]
        public List<EvaluationContent> EvaluationContentList;
        [XmlIgnore()]
        public string NameWithScore
        {
            // Uses the name alone when Score is null or empty. Otherwise string.Format appends the
            // score in parentheses after the name.
            get {
                if (string.IsNullOrEmpty(Score)) return Name;
                else return string.Format("{0}({1})",Name,Score);
            }
        }

        [XmlIgnore()]
        public bool HasChildFactor {
            // Throws if ChildFactorList has been set to null. A newly constructed factor reports
            // false because its list starts empty.
            get { 
                return ChildFactorList.Count > 0; 
            } 
        }

        /// <summary>
        /// Creates only Options and ChildFactorList. CustomModelList, ScoreItemList, RespItemsList,
        /// EvaluationContentList and the scoring models all start null.
        /// </summary>
        public Factor()
        {
            Options = new List<Option>();
            ChildFactorList = new List<Factor>();
        }
        /// <summary>
        /// 克隆自己
        /// </summary>
        public Factor Clone(string pid)
        {
            Factor NewFac = new Factor();
            // Gives the clone a fresh Id: the "N" format writes the Guid as 32 hexadecimal digits
            // with no hyphens. Members not set below keep the constructor defaults, among them
            // Rate, Unit, FactorModel, the scoring models and the response lists.
            NewFac.Id = Guid.NewGuid().ToString("N");
            NewFac.Code = Code;
            NewFac.Name = Name;
            NewFac.ScoreType = ScoreType;
            NewFac.Score = Score;
            NewFac.MinScore = MinScore;
            NewFac.MaxScore = MaxScore;
            NewFac.Weight = Weight;
            NewFac.MustBoundFile = MustBoundFile;
            NewFac.EvalContent = EvalContent;
            NewFac.Objective = Objective;
            NewFac.ContainId = ContainId;
            NewFac.FactorType = FactorType;
            // Options and ChildFactorList are assigned by reference, so the clone and its source
            // share the same lists: a child added through one appears under the other.
            NewFac.Options = Options;
            NewFac.ChildFactorList = ChildFactorList;
            NewFac.IsLeaf = IsLeaf; 
            NewFac.Level = Level;
            NewFac.OptionString = OptionString;
            NewFac.Memo = Memo; 
            NewFac.PriceFormula = PriceFormula;
            NewFac.Remarks = Remarks;
            // PId is taken from the source, so the clone keeps the original's parent id.
            NewFac.PId = PId;
            NewFac.EvalBidType = EvalBidType;
            NewFac.RelChapterType = RelChapterType;
            return NewFac; 
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopyByReflect<T>(T obj)
        {
            //如果是字符串或值类型则直接返回
            if (obj is string || obj.GetType().IsValueType) return obj;

            // CreateInstance needs a public parameterless constructor. For a Factor it runs the
            // constructor, so the skipped ChildFactorList ends up as a new empty list. A null
            // argument has already thrown at GetType in the check above.
            object retval = Activator.CreateInstance(obj.GetType());
            // Collects public and non-public instance fields, plus static ones, from the runtime
            // type. Auto-property values are reached through their hidden backing fields.
            FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                try
                { 
                    // Skips the child and response lists by name, so the copy is not linked to the
                    // source's subtree.
                    if (field.Name == "ChildFactorList" || field.Name == "RespItemsList"|| field.Name == "_respItemsList") {  continue; }
                   
                    // Assigns each value as it is, so reference-type members such as rate,
                    // Options, the CData values and the scoring models are shared with the source,
                    // not duplicated. If one field fails, the exception is swallowed and that
                    // field keeps its default.
                    field.SetValue(retval, field.GetValue(obj)); 
                }
                catch { }
            }
            return (T)retval;

        }

        /// <summary>
        /// 节点数据选择
        /// </summary>
        [XmlIgnore()]
        public string IsSelected { get; set; }
  
    }
    #endregion

    #region 备选项

    [XmlType("option")]
    public class Option
    {
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("value")]
        public string Value { get; set; }
    }
    #endregion

    #region 包评审指标
    /// <summary>
    /// One pack's factors in four top-level lists: compliance, score, price and boq. Each list is
    /// the root level of a factor tree. The lists start empty, but setters and deserialization can
    /// replace them.
    /// </summary>
    [XmlType("packEvalFactors")]
    public class PackEvalFactors
    {
        [XmlElement("PackId")]
        public string PackId { get; set; }
        [XmlElement("packCode")]
        public string PackCode { get; set; }
        [XmlElement("packName")]
        public string PackName { get; set; }

        [XmlIgnore()]
        public string PackCodeAndPackName
        {
            // Puts the bracketed code before the name, so code "P1" and name "Lot" give "[P1]Lot";
            // a null part joins as empty text.
            get { 
                return "["+PackCode+"]"+PackName; 
            }
        }
        /// <summary>
        /// 符合性审核指标
        /// </summary>
        private List<Factor> complianceFactors = new List<Factor>();
        /// <summary>
        /// 详细评审指标
        /// </summary>
        private List<Factor> scoreFactors = new List<Factor>();
        /// <summary>
        /// 价格评审指标
        /// </summary>
        private List<Factor> priceFactors = new List<Factor>();
        /// <summary>
        /// Bill-of-quantities factors. Callers count or show them only when they pass isHaveBill,
        /// and GetLeafNodeCount() and GetLevelCount() leave them out.
        /// </summary>
        private List<Factor> boqFactors = new List<Factor>();
  
        /// <summary>
        /// 叶子节点指标个数
        /// </summary>
        public int GetFactorLeafNodeCount(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            // When both isOnlyPrice and isHavePrice are set, only price factors are counted, plus
            // boq factors if isHaveBill is also set. Otherwise compliance and score are always
            // counted, and price and boq follow the same flags. Each group is added only when it
            // is non-null and non-empty, which keeps the static counter from adding 1 for an empty
            // group. Example: 2 compliance, 5 score and 3 price leaves with isHavePrice true and
            // isOnlyPrice false give 10.
            int CountNum = 0;
            if (isOnlyPrice & isHavePrice) 
            {//1.若部分指标不参与,且有价格评审
                if (isHavePrice && PriceFactors != null && PriceFactors.Count != 0)
                {//存在价格评审指标
                    CountNum += GetLeafNodeCount(PriceFactors);
                    if (isHaveBill && BoqFactors != null && BoqFactors.Count != 0)
                    {//存在清单评审指标
                        CountNum += GetLeafNodeCount(BoqFactors);
                    }
                }
            }
            else 
            {//2.
                if (ComplianceFactors != null && ComplianceFactors.Count != 0)
                {//存在符合性评审指标
                    CountNum += GetLeafNodeCount(ComplianceFactors);
                }
                if (ScoreFactors != null && ScoreFactors.Count != 0)
                {//存在详细评审指标
                    CountNum += GetLeafNodeCount(ScoreFactors);
                }

                if (isHavePrice && PriceFactors != null && PriceFactors.Count != 0)
                {//存在价格评审指标
                    CountNum += GetLeafNodeCount(PriceFactors);

                    if (isHaveBill && BoqFactors != null && BoqFactors.Count != 0)
                    {//存在清单评审指标
                        CountNum += GetLeafNodeCount(BoqFactors);
                    }
                }
            }
             




            return CountNum;
        }

        public int GetLeafNodeCount()
        {
            // Sums the compliance, score and price groups without the non-empty guards, so each
            // empty group adds 1 and a null list throws; boq is excluded. Example: an empty
            // compliance group, 4 score leaves and an empty price group give 1 + 4 + 1 = 6.
            return GetLeafNodeCount(ComplianceFactors) + GetLeafNodeCount(ScoreFactors) + GetLeafNodeCount(PriceFactors);
        }
        /// <summary>
        /// 叶子节点指标个数
        /// </summary>
        public static int GetLeafNodeCount(List<Factor> factorList)
        {
            // A factor whose ChildFactorList is empty counts 1; otherwise its children are counted
            // instead of it. An empty list passed in counts 1, and recursion only enters non-empty
            // child lists, so that rule fires only at the top. Example: [A with children B and C,
            // D] gives 3, and [] gives 1. A null list anywhere throws.
            int CountNum = 0;
            if (factorList.Count == 0)
                CountNum++;
            foreach (Factor tempFactor in factorList)
            {
                if (tempFactor.ChildFactorList.Count == 0)
                {//叶子节点
                    CountNum++;
                }
                else
                {//不是叶子节点
                    CountNum += GetLeafNodeCount(tempFactor.ChildFactorList);
                }
            }
            return CountNum;
        }

        /// <summary>
        /// 得到所有的叶子节点（带层级）
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        public List<Factor> GetLeafNodeList(List<Factor> factorList)
        {
            // Returns every node, parents included, in depth-first pre-order, each parent just
            // before its descendants: [A with children B and C, D] gives A, B, C, D. A null child
            // list is treated as empty.
            List<Factor> tempFactorList = new List<Factor>();
             
            foreach (Factor tempFactor in factorList) {
                tempFactorList.Add(tempFactor);
                if (tempFactor.ChildFactorList != null && tempFactor.ChildFactorList.Count>0) {
                    tempFactorList.AddRange(GetLeafNodeList(tempFactor.ChildFactorList));
                }
            }
            return tempFactorList;
        }

        /// <summary>
        /// 指标中是否有必须绑定文件的指标（EvalFactorHelper 在取末级指标前询问）
        /// </summary>
        public bool HasNeedBandFactor(List<Factor> factorList)
        {
            // Checks only the factors directly in the given list, not their descendants; a null
            // list gives false.
            return factorList != null && factorList.Exists(f => f.IsMustBoundFile);
        }

        /// <summary>
        /// 得到所有不在带有子节点的指标集合
        /// </summary>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(List<Factor> factorList)
        {
            // Flattens the tree to its leaves in depth-first order, treating a factor with a null
            // or empty ChildFactorList as a leaf. Example: [A with children B and C, D] gives B,
            // C, D. The list passed in must not be null.
            List<Factor> finalFactorList = new List<Factor>();
            
            foreach (Factor tempFactor in factorList)
            {
                if (tempFactor.ChildFactorList != null)
                {
                    if (tempFactor.ChildFactorList.Count > 0)
                    {
                        finalFactorList.AddRange(GetAllFinalFactor(tempFactor.ChildFactorList));
                    }
                    else
                    {
                        finalFactorList.Add(tempFactor);
                    }
                }
                else {
                    finalFactorList.Add(tempFactor);
                }
            }
            return finalFactorList;
        }
        /// <summary>
        /// 得到树型结构的层级数 包含了脚部
        /// </summary>
        /// <returns></returns>
        public int GetLevelCount()
        {
            // Depth of the deepest of the compliance, score and price trees. Boq factors are not
            // measured, and the wrapper roots built by the Get methods add no level.
            return System.Math.Max(System.Math.Max(GetLevelCount(ComplianceFactors), GetLevelCount(ScoreFactors)), GetLevelCount(PriceFactors));
        }
        /// <summary>
        /// 得到树型结构的层级数
        /// </summary>
        public static int GetLevelCount(List<Factor> factorList)
        {
            // 不包含脚部
            if (factorList.Count == 0) return 0;
            // A non-empty level counts 1, plus the greatest depth found among the children.
            // Example: [A, whose child B has a child C, plus D] gives 1 + (1 + 1) = 3.
            int tempLevel = 1;
            int maxLevel = 0;
            foreach (Factor tempFactor in factorList)
            {
                if (tempFactor.ChildFactorList.Count > 0)
                {
                    maxLevel = System.Math.Max(maxLevel, GetLevelCount(tempFactor.ChildFactorList));
                }
            }
            tempLevel += maxLevel;
            return tempLevel;
        }

        /// <summary>
        /// 在指定集合中，删除匹配指标
        /// </summary>
        /// <param name="list">集合</param>
        /// <param name="factor">指标</param>
        /// <returns></returns>
        public bool DelFactor(List<Factor> list, Factor factor)
        {
            // Contains and Remove use Factor's default equality, meaning the same object, because
            // Factor does not override Equals; a separate factor with equal field values is not
            // removed. The current level is searched first, then each child subtree in order, and
            // only the first match is removed.
            if (list.Contains(factor))
            {
                list.Remove(factor);
                return true;
            }

            // A removal in a child list happens before that level's own loop starts, and a true
            // result returns at once, so no list is changed while it is being enumerated.
            foreach (Factor tempFactor in list)
            {
                if (tempFactor.HasChildFactor)
                {
                    if (DelFactor(tempFactor.ChildFactorList, factor))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds new wrapper roots on every call. In the price-only case (isOnlyPrice and
        /// isHavePrice), it adds the price wrapper and, with isHaveBill, the boq wrapper, each only
        /// if it has children. Otherwise the compliance and score wrappers are always added, even
        /// when empty. Example: isHavePrice true, isHaveBill false, isOnlyPrice false and 3 price
        /// factors give Ids "00", "01", "02".
        /// </summary>
        public List<Factor> GetAllRootFactors(bool isHavePrice, bool isHaveBill, bool isOnlyPrice)
        {
            List<Factor> AllRootFactors = new List<Factor>();

            if (isOnlyPrice & isHavePrice)
            {
                // These locals reuse the names of the PriceFactors and BoqFactors properties, but
                // here they hold wrapper factors, not the lists.
                Factor PriceFactors = GetPriceFactors();
                if (PriceFactors.HasChildFactor)
                {
                    AllRootFactors.Add(PriceFactors);
                }
                 
                if (isHaveBill)
                {
                    Factor BoqFactors = GetBoqFactors();
                    if (BoqFactors.HasChildFactor)
                    {
                        AllRootFactors.Add(BoqFactors);
                    }
                }
            }
            else {
                AllRootFactors.Add(GetComplianceFactor());
                AllRootFactors.Add(GetScoreFactor());

                if (isHavePrice)
                {
                    Factor PriceFactors = GetPriceFactors();
                    if (PriceFactors.HasChildFactor)
                    {
                        AllRootFactors.Add(PriceFactors);
                    }

                    if (isHaveBill)
                    {
                        Factor BoqFactors = GetBoqFactors();
                        if (BoqFactors.HasChildFactor)
                        {
                            AllRootFactors.Add(BoqFactors);
                        }
                    }
                }
            }

            return AllRootFactors;
        }
        /// <summary>
        /// 符合性审核指标
        /// </summary>
        [XmlArray("complianceFactors")]
        public List<Factor> ComplianceFactors
        {
            get { return complianceFactors; }
            set { complianceFactors = value; }
        }

        public Factor GetComplianceFactor()
        {
            // Wraps the compliance list in a new Factor with the fixed Id "00". The four group
            // roots are told apart by Id: "00" compliance, "01" score, "02" price, "03" boq.
            // Children are copied into the wrapper's own list, so adding or removing through the
            // wrapper leaves the pack's list unchanged, while edits to the child factors
            // themselves are shared.
            Factor tempFactor = new Factor();
            tempFactor.Name = ComplianceFactorsName;
            tempFactor.Id = "00";
            tempFactor.ChildFactorList.AddRange(complianceFactors);
            return tempFactor;
        }

        [XmlIgnore()]
        public  string ComplianceFactorsName {
            // A name set through the setter wins. Otherwise, if the language helper reports
            // support, the name is looked up under Model_ComplianceFactorsName with the Chinese
            // text as fallback; if not, the Chinese text is used directly. Because the property is
            // ignored by XmlSerializer, a custom name is not saved.
            get {
                if (complianceFactorsName != null) return complianceFactorsName;
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return LangHelperConsts.GetLangHelperInstance().GetValueByKey("Model_ComplianceFactorsName", "符合性评审指标");;
                }
                else return "符合性评审指标"; }
            set { complianceFactorsName = value; }
        }
        private string complianceFactorsName;
        /// <summary>
        /// 详细评审指标
        /// </summary>
        [XmlArray("scoreFactors")]
        public List<Factor> ScoreFactors
        {
            get { return scoreFactors; }
            set { scoreFactors = value; }
        }


        public Factor GetScoreFactor()
        {
            // Same wrapping as the compliance group, using Id "01" and the score list.
            Factor tempFactor = new Factor();
            tempFactor.Name = ScoreFactorsName;
            tempFactor.Id = "01";
            tempFactor.ChildFactorList.AddRange(ScoreFactors);
            return tempFactor;
        }

        [XmlIgnore()]
        public string ScoreFactorsName
        {
            // Same order as ComplianceFactorsName: the set value first, then the localized
            // Model_ScoreFactorsName, then the Chinese default.
            get{
                if (scoreFactorsName != null) return scoreFactorsName;
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return LangHelperConsts.GetLangHelperInstance().GetValueByKey("Model_ScoreFactorsName", "详细评审指标");;
                }
                else return "详细评审指标"; 
            }
            set { scoreFactorsName = value; }
        }
        private string scoreFactorsName;

        /// <summary>
        /// 价格评审指标
        /// </summary>
        [XmlArray("priceFactors")]
        public List<Factor> PriceFactors
        {
            get { return priceFactors; }
            set { priceFactors = value; }
        }


        public Factor GetPriceFactors()
        {
            // Wrapper with Id "02"; GetAllRootFactors adds it only when the price list is
            // non-empty.
            Factor tempFactor = new Factor();
            tempFactor.Name = PriceFactorsName;
            tempFactor.Id = "02";
            tempFactor.ChildFactorList.AddRange(PriceFactors);
            return tempFactor;
        }

        [XmlIgnore()]
        public string PriceFactorsName
        {
            // Same order as the other group names, under the key Model_PriceFactorsName.
            get {
                if (priceFactorsName != null) return priceFactorsName;
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return LangHelperConsts.GetLangHelperInstance().GetValueByKey("Model_PriceFactorsName", "价格评审指标"); ;
                }
                else return "价格评审指标"; }
            set { priceFactorsName = value; }
        }
        private string priceFactorsName;

        /// <summary>
        /// 清单评审指标
        /// </summary>
        [XmlArray("boqFactors")]
        public List<Factor> BoqFactors
        {
            get { return boqFactors; }
            set { boqFactors = value; }
        }
        public Factor GetBoqFactors()
        {
            // Wrapper with Id "03" around the boq list; GetAllRootFactors adds it only when
            // isHaveBill is set and the list is non-empty.
            Factor tempFactor = new Factor();
            tempFactor.Name = BoqFactorsName;
            tempFactor.Id = "03";
            tempFactor.ChildFactorList.AddRange(BoqFactors);
            return tempFactor;
        }

        [XmlIgnore()]
        public string BoqFactorsName
        {
            // Unlike the other three group names it has no setter and no stored value, so it is
            // always the localized Model_BoqFactorsName text or the Chinese default.
            get {
                if (LangHelperConsts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return LangHelperConsts.GetLangHelperInstance().GetValueByKey("Model_BoqFactorsName", "清单评审指标"); ;
                }
                else return "清单评审指标"; 
            }
        }
        /// <summary>
        /// 评审方法
        /// </summary>
        [XmlElement("evalMethod")]
        public string EvalMethod { get; set; }
        /// <summary>
        /// 专家人数
        /// </summary>
        [XmlElement("expertNum")]
        public string ExpertNum { get; set; }

        /// <summary>
        /// 检查所有的一级指标是否都绑定了响应文件
        /// </summary>
        /// <param name="factors"></param>
        /// <param name="respItemInfos"></param>
        /// <returns></returns>
        public bool CheckMustBind(List<Factor> factors, List<WELRITEC.EvaluationFactorsModels.RespItemInfo> respItemInfos, out Factor currFactor)
        {
            // Checks only the top-level factors passed in, in order. For each one with
            // IsMustBoundFile, it looks for a response item whose EvalFactorId equals the factor's
            // Code, or its Id when Code is null or empty. The first factor with no such item comes
            // back through currFactor together with false. Example: Code "" and Id "f1" require an
            // item with EvalFactorId "f1". Factors without the requirement never touch
            // respItemInfos.
            currFactor = null;
            foreach (var factor in factors)
            {
                if (factor.IsMustBoundFile)
                {
                    string id=string.IsNullOrEmpty(factor.Code)? factor.Id:factor.Code;
                    var Items = respItemInfos.FindAll(o => o.EvalFactorId == id);
                    if (Items == null || !(Items.Count>0))
                    {
                        currFactor = factor;
                        return false;
                    }
                }
            }
            return true;
        }
    }
    #endregion

    #region  项目评审指标

    /// <summary>
    /// Project-level root of the XML: the prjName and prjCode elements map to TenderName and
    /// TenderNo, followed by the pack flag and one PackEvalFactors per pack.
    /// </summary>
    [XmlType("PrjEvalFactors")]
    public class PrjEvalFactors
    {
        public PrjEvalFactors()
        {
            // Starts with an empty pack list so callers can add packs without a null check.
            PackEvalFactorList = new List<PackEvalFactors>();
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("prjName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("prjCode")]
        public string TenderNo { get; set; }
        /// <summary>
        /// 是否分包
        /// </summary>
        [XmlElement("isPack")]
        public bool IsPack { get; set; }
        /// <summary>
        /// 分包中指标集合
        /// </summary>
        [XmlArray("packEvalFactorList")]
        public List<PackEvalFactors> PackEvalFactorList { get; set; }

        /// <summary>
        /// XmlSerializer does not write const members, so this file name never appears in the XML
        /// itself.
        /// </summary>
        public const string EvalFactorsXmlFileName = "EvaluationFactors.xml";
    }

    #endregion

    #region 投标响应附件信息

    [XmlType("respItems")]
    public class RespItems
    {
        private List<WELRITEC.EvaluationFactorsModels.RespItemInfo> respItemList = new List<WELRITEC.EvaluationFactorsModels.RespItemInfo>();
        /// <summary>
        /// XmlElement on a list writes each item as a repeated RespItem element directly under the
        /// root, with no wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "RespItem")]
        public List<WELRITEC.EvaluationFactorsModels.RespItemInfo> RespItemList
        {
            get { return respItemList; }
            set { respItemList = value; }
        }

        public List<WELRITEC.EvaluationFactorsModels.RespItemInfo> GetRespItemListByEvalFactorId(string evalFactorId)
        {
            // Returns a new list of the items whose EvalFactorId matches exactly; no match gives
            // an empty list. A null RespItemList throws.
            List<WELRITEC.EvaluationFactorsModels.RespItemInfo> resItemList = RespItemList.FindAll(o => o.EvalFactorId == evalFactorId);
            return resItemList;
        }
    }

    #endregion

    #region 投标自评

    /// <summary>
    /// 单独自评项
    /// </summary>
    [XmlType("selfEvaluateItem")]
    public class SelfEvaluateItem
    {
        /// <summary>
        /// 指标Id
        /// </summary>
        [XmlElement("evalFactorId")]
        public string EvalFactorId { get; set; }
        /// <summary>
        /// 自评索引
        /// </summary>
        [XmlElement("selfEvaluateValue")]
        public CData SelfEvaluateValue { get; set; }
        /// <summary>
        /// 指标类型
        /// </summary>
        [XmlElement("evalFactorBidType")]
        public CData EvalFactorBidType { get; set; }
        /// <summary>
        /// 指标名称
        /// </summary>
        [XmlElement("evalFactorName")]
        public CData EvalFactorName { get; set; }
        /// <summary>
        /// 指标评审描述
        /// </summary>
        [XmlElement("evalFactorMemo")]
        public CData EvalFactorMemo { get; set; }
        /// <summary>
        /// 评分
        /// </summary>
        [XmlElement("evalFactorScore")]
        public CData EvalFactorScore { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        [XmlElement("pageNumber")]
        public CData PageNumber { get; set; }
    }

    /// <summary>
    /// 投标自评合集
    /// </summary>
    [XmlType("selfEvaluates")]
    public class SelfEvaluates
    {
        /// <summary>
        /// 供应商评标列表XML文件名
        /// </summary>
        public const string SelfEvaluatesXMLName = "SelfEvaluates.xml";

        private List<SelfEvaluateItem> selfEvaluateList = new List<SelfEvaluateItem>();
        /// <summary>
        /// As in RespItems, each entry is written as a repeated selfEvaluateItem element with no
        /// wrapper.
        /// </summary>
        [XmlElement(ElementName = "selfEvaluateItem")]
        public List<SelfEvaluateItem> SelfEvaluateItemList
        {
            get { return selfEvaluateList; }
            set { selfEvaluateList = value; }
        }

        public SelfEvaluateItem GetSelfEvaluateItemByEvalFactorId(string evalFactorId)
        {
            // With no match it returns a new empty item rather than null; its EvalFactorId stays
            // null, which tells it apart from a real entry.
            SelfEvaluateItem tempSelfEvaluateItem = new SelfEvaluateItem();
            // The loop does not stop at a match, so when several items share the id, the last one
            // wins.
            foreach (SelfEvaluateItem tempSelfEvaluateItem1 in SelfEvaluateItemList)
            {
                if (tempSelfEvaluateItem1.EvalFactorId == evalFactorId)
                {
                    tempSelfEvaluateItem = tempSelfEvaluateItem1;
                }
            }

            return tempSelfEvaluateItem;
        }
    }

    #endregion

    #region 评审因素类型
    /// <summary>
    /// 评审因素类型枚举
    /// </summary>
    public enum EnumScoreType
    {
        /// <summary>
        /// Implicit values: ExpertsEntry 0, ObjectiveSelect 1, ApprovalReview 2, Intelligent 3,
        /// UnKnow 4, SystemToCollect 5, OnSiteVerification 6. ManualScore shares 0 with
        /// ExpertsEntry, so the two compare equal and a switch cannot list both as separate cases.
        /// An unassigned variable of this type is ExpertsEntry, not UnKnow.
        /// </summary>
        ExpertsEntry,
        ObjectiveSelect,
        ApprovalReview,
        Intelligent,
        UnKnow,
        /// <summary>
        /// 系统采集（关联评审指标步骤不要求绑定）
        /// </summary>
        SystemToCollect,
        /// <summary>
        /// 现场核验（数据检查不要求系统采集的此类指标绑定）
        /// </summary>
        OnSiteVerification,
        /// <summary>
        /// 人工打分（数据检查的叫法，即专家录入）
        /// </summary>
        ManualScore = ExpertsEntry
    }
    #endregion

    #region 评审因素模型类型
    /// <summary>
    /// 评审因素模型枚举
    /// </summary>
    public enum EnumFactorModel
    {
        /// <summary>
        /// Implicit values run from LiftRateModel 0 to CustomModel 5, an order unrelated to the A–E
        /// letters, so "A" maps to SectionModel, value 3. UnKnow is 4, so an unassigned variable of
        /// this type reads as LiftRateModel.
        /// </summary>
        LiftRateModel,
        TimeModel,
        VoteModel,
        SectionModel,
        UnKnow,
        CustomModel
    }
    #endregion
}

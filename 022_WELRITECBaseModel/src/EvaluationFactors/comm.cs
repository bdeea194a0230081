using System.Xml.Serialization;
using System.Collections.Generic;
namespace WELRITEC.BaseModel.EvaluationFactors
{
	#region bidFile.xml  bidFileItem class

	/// <summary>
	/// 此类对应bidFile.xml中的bidFileItem节点
	/// </summary>
	[XmlType("bidFileItemList")]
	public class BidFileItems
	{
		
		/// <summary>
		/// Items are written inline as fileItem elements directly under bidFileItemList, with no
		/// wrapper element.
		/// </summary>
		private List<FileItem> bidFileItemList = new List<FileItem>();
		[XmlElement(ElementName="fileItem")]
		public List<FileItem> BidFileItemList
		{
			get
			{
				return bidFileItemList;
			}
			// Null is accepted here, but GetFileItemListByFileId would then throw in its foreach.
			set
			{
				bidFileItemList = value;
			}
		}

		/// <summary>
		/// 根据文件ID获取文件集合
		/// </summary>
		/// <param name="fileId"></param>
		/// <returns></returns>
		public List<FileItem> GetFileItemListByFileId(string fileId)
		{
			// The result is always a new list, and it is empty when nothing matches. Several items
			// may share one FileId, and all of them are returned in list order.
			var result = new List<FileItem>();
			foreach(var item in BidFileItemList)
			{
				if (item.FileId == fileId)
				{
					result.Add(item);
				}
			}
			return result;
		}


	}

	#endregion

	#region 不参与xml解析的类

	/// <summary>
	/// 公式条件类
	/// </summary>
	[XmlType("condition")]
	public class Condition
	{
		/// <summary>
		/// All three condition values are kept as text. Nothing in this class parses or
		/// range-checks them, so an empty or non-numeric entry loads without error.
		/// </summary>
		private string minRate;
		[XmlElement("minRate")]
		public string MinRate
		{
			get
			{
				return minRate;
			}
			set
			{
				minRate = value;
			}
		}

        private string maxEqRate;
        [XmlElement("maxEqRate")]
        public string MaxEqRate
        {
            get
            {
                return maxEqRate;
            }
            set
            {
                maxEqRate = value;
            }
        }
		
		private string conditionValue;
		[XmlElement("value")]
		public string ConditionValue
		{
			get
			{
				return conditionValue;
			}
			set
			{
				conditionValue = value;
			}
		}
		
	}
	#endregion

	#region ecpf.xml

    [XmlType("priceFormula")]
    public class CpriceFormula
    {
        /// <summary>
        /// Each part starts as null and stays null when its element is missing from the XML, so
        /// callers must check it before use. XmlSerializer leaves null parts out when writing.
        /// </summary>
        private CspecimenRange _specimenRange = null;
        [XmlElement(ElementName = "specimenRange")]
        public CspecimenRange SpecimenRange
        {
            set { this._specimenRange = value; }
            get { return this._specimenRange; }
        }
        private CbasePrice _basePrice = null;
        [XmlElement(ElementName = "basePrice")]
        public CbasePrice BasePrice
        {
            set { this._basePrice = value; }
            get { return this._basePrice; }
        }
        private CscoreCalculation _scoreCalculation = null;
        [XmlElement(ElementName = "scoreCalculation")]
        public CscoreCalculation ScoreCalculation
        {
            set { this._scoreCalculation = value; }
            get { return this._scoreCalculation; }
        }
    }


    public class CspecimenRange  //样本范围
    {
        /// <summary>
        /// Text settings here and in the other formula classes start as "" rather than null, so a
        /// missing element reads back as an empty string.
        /// </summary>
        private string _specimenType = "";
        [XmlElement(ElementName = "specimenType")]
        public string SpecimenType
        {
            set { this._specimenType = value; }
            get { return this._specimenType; }
        }

        private Ccount _count = null;
        [XmlElement(ElementName = "count")]
        public Ccount Count
        {
            set { this._count = value; }
            get { return this._count; }
        }
        private Cdispersion _dispersion = null;
        [XmlElement(ElementName = "dispersion")]
        public Cdispersion Dispersion
        {
            set { this._dispersion = value; }
            get { return this._dispersion; }
        }
        private Cother _other = null;
        [XmlElement(ElementName = "other")]
        public Cother Other
        {
            set { this._other = value; }
            get { return this._other; }
        }
    }

    //计算基准价
    public class CbasePrice
    {
        private string _basePriceType = "";
        [XmlElement(ElementName = "basePriceType")]
        public string BasePriceType
        {
            set { this._basePriceType = value; }
            get { return this._basePriceType; }
        }

        private string _basePricePoint = "";    //未公开属性
        [XmlElement(ElementName = "basePricePoint")]
        public string BasePricePoint
        {
            set { this._basePricePoint = value; }
            get { return this._basePricePoint; }
        }

        private CevaluationPrice _evaluationPrice = null;
        [XmlElement(Namespace = "evaluationPrice")]
        public CevaluationPrice EvaluationPrice
        {
            set { this._evaluationPrice = value; }
            get { return this._evaluationPrice; }
        }
        private CavgPrice _avgPrice = null;
        [XmlElement(Namespace = "avgPrice")]
        public CavgPrice AvgPrice
        {
            set { this._avgPrice = value; }
            get { return this._avgPrice; }
        }
        private CavgPriceByWeight _avgPriceByWeight = null;
        [XmlElement(Namespace = "avgPriceByWeight")]
        public CavgPriceByWeight AvgPriceByWeight
        {
            set { this._avgPriceByWeight = value; }
            get { return this._avgPriceByWeight; }
        }
    }

    public class CscoreCalculation   //评分计算
    {

        private string _calculateType = "";
        [XmlElement(ElementName = "calculateType")]
        public string CalculateType
        {
            set { this._calculateType = value; }
            get { return this._calculateType; }
        }

        private string _minuend = "";
        [XmlElement(ElementName = "minuend")]
        public string Minuend
        {
            set { this._minuend = value; }
            get { return this._minuend; }
        }

        private string _subtrahend = "";
        [XmlElement(ElementName = "subtrahend")]
        public string Subtrahend
        {
            set { this._subtrahend = value; }
            get { return this._subtrahend; }
        }

        /// <summary>
        /// The divisor is held as text and is not checked here, so an empty value or "0" loads
        /// without error.
        /// </summary>
        private string _divisor = "";
        [XmlElement(ElementName = "divisor")]
        public string Divisor
        {
            set { this._divisor = value; }
            get { return this._divisor; }
        }

        private string _priceScorePoint = "";
        [XmlElement(ElementName = "priceScorePoint")]
        public string PriceScorePoint
        {
            set { this._priceScorePoint = value; }
            get { return this._priceScorePoint; }
        }

        private CcostPerformance _costPerformance = null;
        [XmlElement(ElementName = "costPerformance")]
        public CcostPerformance CostPerformance
        {
            set { this._costPerformance = value; }
            get { return this._costPerformance; }
        }
        /// <summary>
        /// The linearDeviate element binds to the ClineInsert type, so renaming either side breaks
        /// loading of saved formulas.
        /// </summary>
        private ClineInsert _linearDeviate = null;
        [XmlElement(ElementName = "linearDeviate")]
        public ClineInsert LinearDeviate
        {
            set { this._linearDeviate = value; }
            get { return this._linearDeviate; }
        }
        private Cabsolute _absolute = null;
        [XmlElement(ElementName = "absolute")]
        public Cabsolute Absolute
        {
            set { this._absolute = value; }
            get { return this._absolute; }
        }

        private CpriceDeviateA _priceDeviateA = null;
        [XmlElement(ElementName = "priceDeviateA")]
        public CpriceDeviateA PriceDeviateA
        {
            set { this._priceDeviateA = value; }
            get { return this._priceDeviateA; }
        }

        private CstageDeviate _stageDeviate = null;
        [XmlElement(ElementName = "stageDeviate")]
        public CstageDeviate StageDeviate
        {
            set { this._stageDeviate = value; }
            get { return this._stageDeviate; }
        }
    }

	#endregion

}

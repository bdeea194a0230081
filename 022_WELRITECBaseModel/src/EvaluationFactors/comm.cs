/*
 * Declares XML-serializable types for evaluation factor data: BidFileItems is the bidFileItemList
 * root whose fileItem children are held in BidFileItemList, and Condition holds a formula
 * condition's minRate, maxEqRate and value as strings.
 */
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
		/// Starts as an empty list, so a root element with no fileItem children still yields a
		/// usable empty list.
		/// </summary>
		private List<FileItem> bidFileItemList = new List<FileItem>();
		[XmlElement(ElementName="fileItem")]
		public List<FileItem> BidFileItemList
		{
			get
			{
				return bidFileItemList;
			}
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
			// Builds a new list of every item whose FileId equals fileId under ==, in list order;
			// with no match the result is empty, not null.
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
		/// No numeric parsing happens in this class; each value is kept exactly as read from XML.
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

	// ecpf.xml: CpriceFormula, CspecimenRange, CbasePrice and CscoreCalculation are built from
	// AppraisalResults.cs, the fuller copy of the same classes.

}

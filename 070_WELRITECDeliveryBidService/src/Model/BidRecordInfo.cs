/*
 * Holds one bid or withdrawal record, returned singly by GetNewBidRecordInfo or in a list by
 * GetBidRecordInfoList; every value is a string.
 */
using System;

namespace WELRITEC.DeliveryBidService.Model
{
    /// <summary>
    /// Serializable marks the type for runtime serialization; all five backing fields are strings,
    /// so none of them blocks it.
    /// </summary>
    [Serializable]
	public  class BidRecordInfo
	{
		#region Model
		private string oprateType;
		private string oprateTime;
		private string fileSize;
		private string downLoadHuizhiUrl;
		private string huizhiFilePath;
		/// <summary>
		/// 操作类型(00-投标，01-撤标)
		/// </summary>
		public string OprateType
		{
			set{ oprateType=value;}
			get{return oprateType;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public string OprateTime
		{
			set{ oprateTime=value;}
			get{return oprateTime;}
		}
		/// <summary>
		/// 回执文件大小
		/// </summary>
		public string FileSize
		{
			set{ fileSize=value;}
			get{return fileSize;}
		}
		/// <summary>
		/// 回执的下载地址
		/// </summary>
		public string DownLoadHuizhiUrl
		{
			set{ downLoadHuizhiUrl=value;}
			get{return downLoadHuizhiUrl;}
		}
		/// <summary>
		/// 本地投标或撤标回执保存路径
		/// </summary>
		public string HuizhiFilePath
		{
			set{ huizhiFilePath=value;}
			get{return huizhiFilePath;}
		}
		#endregion Model

	}
}

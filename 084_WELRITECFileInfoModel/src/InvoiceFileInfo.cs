using System;
using System.Xml.Serialization;
using Comm.Library.XML;



namespace WELRITEC.FileInfoModel
{
	/// <summary>
	/// 电子发票附件信息
	/// </summary>
    [Serializable, XmlType("invoiceFileInfo")]
	public class InvoiceFileInfo
	{
		#region 属性
		/// <summary>
		/// 文件名称
		/// </summary>
		[XmlElement("fileName")]
		public CData FileName { get; set; }

		/// <summary>
		/// 文件ID
		/// </summary>
		[XmlElement("fileId")]
		public string FileId { get; set; }

		/// <summary>
		/// 文件大小
		/// </summary>
		[XmlElement("fileSize")]
		public long FileSize { get; set; }

		/// <summary>
		/// 文件扩展名称
		/// </summary>
		[XmlElement("fileExtName")]
		public string FileExtName { get; set; }
		#endregion
	}
}

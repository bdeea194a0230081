/*
 * Describes one invoice offered for download, read by XmlSerializer or Json.NET. It also has
 * properties without serializer attributes, plus a PDF path derived from the invoice number.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using WELRITEC.BaseLibrary;
    using Newtonsoft.Json;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class InvoiceDownloadInfo
    {
        [JsonProperty("commentInfo")]
        [XmlElement("commentInfo")]
        public string CommentInfo { get; set; }

        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// DownloadPer has no attribute, so both serializers fall back to the property name.
        /// </summary>
        public string DownloadPer { get; set; }

        /// <summary>
        /// Computed on every read from the invoice PDF folder and InvoiceNo: with InvoiceNo 123 the
        /// result is that folder combined with 123.pdf. A null InvoiceNo concatenates as empty,
        /// giving a file named .pdf.
        /// </summary>
        public string InvoiceFilePath
        {
            get
            {
                return Path.Combine(ApplicationConsts.GetInvoicePdfFilePath(), this.InvoiceNo + ".pdf");
            }
            internal set
            {
            }
        }

        [JsonProperty("invoiceKind")]
        [XmlElement("invoiceKind")]
        public string InvoiceKind { get; set; }

        [XmlElement("invoiceNo")]
        [JsonProperty("invoiceNo")]
        public string InvoiceNo { get; set; }

        [JsonProperty("invoiceOrderId")]
        [XmlElement("invoiceOrderId")]
        public string InvoiceOrderId { get; set; }

        [XmlElement("invoiceTitle")]
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can change the flag.
        /// </summary>
        public bool IsDownloading { get; internal set; }

        [JsonProperty("totalAmount")]
        [XmlElement("totalAmount")]
        public string TotalAmount { get; set; }
    }
}

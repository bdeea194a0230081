using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using Comm.Controls;
using Word = Microsoft.Office.Interop.Word;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseModel.DataItems.Item;
using WELRITEC.BaseModel.DataItems.Xml;
using WELRITEC.CountryPublicBiddingInfo.Forms.BiddingDocumentEditPlugin;
using Comm.Controls.Office.OfficeInterface;
using WELRITEC.CountryPublicBiddingInfo.Common.DataHelper;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.MessageShow;
using WELRITEC.CountryPublicBiddingInfo.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.EnvironmentalMonitoringTool.Forms;
using System.IO.Compression;
using WELRITEC.BaseLibrary.Extend;
using WELRITEC.BaseLibrary.OfficeHelper;
using Html2Pdf;
using Html2Pdf.Base.HtmlToPdf;
using Comm.Library.BaseService.SqlServerServiceCommon.Common.Databases;
using Comm.Library.BaseService.SqlServerServiceCommon.MssqlDatabase;
using Comm.Library.OracleServiceCommon.Utils;
using Comm.Library.OracleServiceCommon.OracleDatabase;
using Comm.Library;
using Comm.Library.OracleServiceCommon.BaseOperation;
using WELRITEC.BaseModel.StaticData;
using Comm.Library.OracleServiceCommon.Common.Databases;
using WELRITEC.CountryPublicBiddingInfo.ReportFormUtil;
using Word2 = Microsoft.Office.Interop.Word;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Functions
{
    /// <summary>
    /// 反射调用Html转Pdf的DLL操作
    /// </summary>
    public class HtmlToPdfReflection
    {
        /// <summary>
        /// 获取HTML转PDF的动态库代理
        /// </summary>
        /// <returns></returns>
        public static IHtmlToPdf GetHtmlToPdfInterface()
        {
            // A converter is loaded by assembly file name and full type name through
            // HtmlToPdfFactory. Both strings must match the deployed DLL, or the converter cannot
            // be created.
            return HtmlToPdfFactory.GetHtmlToPdf("HtmlToPdf.ByAspose.dll", "HtmlToPdf.ByAspose.HtmlToPdfByAspose");
        }


    }
}

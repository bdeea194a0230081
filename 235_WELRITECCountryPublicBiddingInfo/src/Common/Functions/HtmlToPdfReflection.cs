/*
 * Supplies the HTML-to-PDF converter through HtmlToPdfFactory, passing the implementing assembly
 * file and type name as strings instead of referencing that type directly.
 */
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using Comm.Controls;
using Word = Microsoft.Office.Interop.Word;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.BaseLibrary;
using System.IO.Compression;
using WELRITEC.BaseLibrary.OfficeHelper;
using Html2Pdf;
using Base.HtmlToPdf;
using Comm.Library;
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
            // The first argument is the DLL file name and the second is the full name of the class
            // implementing IHtmlToPdf.
            return HtmlToPdfFactory.GetHtmlToPdf("HtmlToPdf.ByAspose.dll", "HtmlToPdf.ByAspose.HtmlToPdfByAspose");
        }


    }
}

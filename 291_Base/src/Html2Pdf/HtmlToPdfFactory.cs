/*
 * Loads a converter assembly by file name from the application's startup folder and creates an
 * instance from it by full type name.
 */
using Base.HtmlToPdf;
using Comm.Library;
using System;
using System.IO;
using System.Windows.Forms;

namespace Html2Pdf
{
    public class HtmlToPdfFactory
    {
        public static IHtmlToPdf GetHtmlToPdf(string libName, string classType)
        {
            try
            {
                string filePath = Path.Combine(Application.StartupPath, libName);
                var comAssembly = System.Reflection.Assembly.LoadFile(filePath);

                // Yields null when the type is not found or does not implement IHtmlToPdf; load
                // failures are logged and also end in null.
                return comAssembly.CreateInstance(classType) as IHtmlToPdf;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            return null;
        }

    }
}

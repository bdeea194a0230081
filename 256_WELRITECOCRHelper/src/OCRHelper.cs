/*
 * Fills form fields from OCR results for an ID card or business license image. Each public method
 * reloads the control mapping XML into the shared static controlInfo and picks the SourceControl
 * whose MainControl equals the given id. It then calls the OCR service and, for each child
 * mapping, finds the control by id under parentControl and writes the matching result property
 * into it. The OCR message goes into the shared static info field, which is logged if an exception
 * occurs. A method returns true only when OCR gives a result, a mapping is found and nothing
 * throws.
 */
using System.Windows.Forms;
using WELRITEC.OcrModels;
using WELRITEC.OcrService;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.BaseModel;
using System;
using System.Reflection;
using Comm.Library.Log;

namespace WELRITEC.OCRHelper
{
    public static class OCRHelper
    {
        /// <summary>
        /// 控件信息配置文件路径
        /// </summary>
        public static string ControlInfoXMLPath = Path.Combine(Application.StartupPath + "\\Config", "controlInfo.xml");

        /// <summary>
        /// Replaced on every call, so it only holds the mapping from the most recent call.
        /// </summary>
        public static ControlInfo controlInfo = null;

        /// <summary>
        /// Filled through the out parameter of the OCR calls and read by the catch blocks. If
        /// something throws before the OCR call, the log shows the previous call's message.
        /// </summary>
        public static string info = "";
        /// <summary>
        /// 识别身份证信息到文本框中
        /// </summary>
        /// <param name="parentControl">父控件</param>
        /// <param name="imagePath">图片路径</param>
        /// <param name="mainControlId">主控件Id</param>
        /// <returns></returns>
        public static bool GetOcrIDCardToTextBox(Control parentControl, string imagePath, string mainControlId)
        {
            try
            {
                controlInfo = XmlSerializerHelper.DeserializerFromFile<ControlInfo>(ControlInfoXMLPath, "controlInfo");

                // Find returns the first entry with a matching MainControl, or null. A null
                // controlInfo or list throws here, which leads to the catch block and false.
                SourceControl sourceControl = controlInfo.SourceControlList.Find(o => o.MainControl == mainControlId);

                // OCR runs even when no mapping was found; the result is then discarded and false
                // is returned.
                IdCardInfo idCardInfo = OcrController.Instance.GetIdCardInfo(imagePath, "side", out info);
                if (idCardInfo != null && sourceControl != null)
                {
                    //赋值操作
                    foreach (var item in sourceControl.ChildControlList)
                    {
                        // Nested child controls are searched too, only the first match is used,
                        // and ids with no match are skipped.
                        var ctl = parentControl.Controls.Find(item.ChildControlId, true);
                        if (ctl.Length>0)
                        {
                            // The write is marshalled through the main form rather than done on
                            // the calling thread.
                            BidFile.BaseCommonHelper.ControlInvoke(BaseHelper.BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(delegate
                            {
                                // ModelId must name a public IdCardInfo property; an unknown name
                                // throws, the exception is caught, and false is returned, so
                                // earlier fields may already be filled. A null value leaves the field empty.
                                ctl[0].Text = Convert.ToString(typeof(IdCardInfo).GetProperty(item.ModelId).GetValue(idCardInfo, null));
                            }), false);
                        }
                    }
                    // Returned even when none of the mapped controls exist on the form.
                    return true;
                }
                return false;
            }
            catch (System.Exception)
            {
                LogHelper.WriteLog("获取取身份证信息失败：" + info);
                return false;
            }
        }
        /// <summary>
        /// 识别营业执照信息到文本框控件中
        /// </summary>
        /// <param name="parentControl">父控件</param>
        /// <param name="imagePath">图片路径</param>
        /// <param name="mainControlId">主控件Id</param>
        /// <returns></returns>
        public static bool GetOcrBlInfoToTextBox(Control parentControl, string imagePath, string mainControlId)
        {
            try
            {
                controlInfo = XmlSerializerHelper.DeserializerFromFile<ControlInfo>(ControlInfoXMLPath, "controlInfo");

                SourceControl sourceControl = controlInfo.SourceControlList.Find(o => o.MainControl == mainControlId);

                // Same flow as the ID card method, but the OCR call takes no side argument.
                BusinessLicenseInfo blInfo = OcrController.Instance.GetBLInfo(imagePath, out info);
                if (blInfo != null && sourceControl != null)
                {
                    //赋值操作
                    foreach (var item in sourceControl.ChildControlList)
                    {
                        var ctl = parentControl.Controls.Find(item.ChildControlId, true);
                        if (ctl.Length == 0)
                        {
                            continue;
                        }
                        // Ctrl_FormInput receives the value through InputInfo instead of Text.
                        // Here both writes happen directly on the calling thread.
                        if (ctl[0] is Ctrl_FormInput)
                        {
                            Ctrl_FormInput cfix = ctl[0] as Ctrl_FormInput;
                            cfix.InputInfo = Convert.ToString(typeof(BusinessLicenseInfo).GetProperty(item.ModelId).GetValue(blInfo, null));
                        }
                        else
                        {
                            ctl[0].Text = Convert.ToString(typeof(BusinessLicenseInfo).GetProperty(item.ModelId).GetValue(blInfo, null));
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                 // As with the ID card path, an unknown ModelId lands here after earlier fields
                 // may already have been written.
                 LogHelper.WriteLog("获取营业执照信息失败："+info);
                return false;
            }
        }
    }

}

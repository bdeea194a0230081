/*
 * Starts the tool: it sets up WinForms rendering and skin colours, parses the first command-line
 * argument into the shared Consts fields, and opens FrmForFormEdit only when parsing succeeded and
 * templateTypeCode names one of the three supported materials. The form is given an empty
 * argument, so it relies on the values parsed here. In any other case Main returns and the process
 * exits without a window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.Res;
using Comm.Library;

namespace WELRITEC.BiddingTemplateForForm
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A skin form is built and disposed before FrmSkin's static primary colours are copied
            // into GlobalColors, so those colours are read only after an instance has existed.
            FrmSkin _frm = new FrmSkin();
            _frm.Dispose();

            GlobalColors.NaviActiveBackColor = FrmSkin.StaticSkinPrimaryColor;
            GlobalColors.NaviActiveForeColor = FrmSkin.StaticSkinPrimaryForeColor;

            #region 界面启动，解析启动参数
            //将 args[0]字符串序列化字典
            bool blnMakeStr = MakeStrToDic(args.Length > 0 ? args[0] : string.Empty);
            // With no argument the empty string parses to true but leaves templateTypeCode empty,
            // so no branch below matches.
            if (blnMakeStr)
            {
                // Comparison is on the lower-cased code, so EvaluationIndex or EVALUATIONINDEX
                // both open the form.
                if (Consts.templateTypeCode.ToLower().Equals(Consts.CONST_EVALUATIONINDEX_MATERIAL) ||
                    Consts.templateTypeCode.ToLower().Equals(Consts.CONST_INVALIDCLAUSE_MATERIAL) ||
                    Consts.templateTypeCode.ToLower().Equals(Consts.CONST_TENDERDOCUMENT_MATERIAL))
                    Application.Run(new FrmForFormEdit(""));
            }
            #endregion
        }

        /// <summary>
        /// 字符串序列化字典
        /// </summary>
        /// <param name="_ParaStr"></param>
        private static bool MakeStrToDic(string _ParaStr)
        {
            // Same parsing as FrmForFormEdit.MakeStrToDic: a repeated key throws inside the loop,
            // the error is logged and the false result stops Main from opening any form.
            bool res = true;
            try
            {
                Dictionary<string, string> _listParam = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(_ParaStr))
                {
                    string _strParams = _ParaStr.Trim();
                    string[] strList = _strParams.Split('&');
                    foreach (var str in strList)
                    {
                        if (!string.IsNullOrEmpty(str) && str.Contains("="))
                        {
                            string key = str.Substring(0, str.IndexOf("="));
                            string value = str.Substring(str.IndexOf("=") + 1);
                            _listParam.Add(key, value);
                        }
                    }
                }


                foreach (var kv in _listParam)
                {
                    if (!string.IsNullOrEmpty(kv.Key))
                    {
                        switch (kv.Key.ToLower())
                        {
                            case "templatepath": Consts.templatePath = kv.Value; break;
                            case "templatetype": Consts.templateType = kv.Value; break;
                            case "templatetypecode": Consts.templateTypeCode = kv.Value; break;
                            case "industrytype": Consts.industryType = kv.Value; break;
                            case "industrytypecode": Consts.industryTypeCode = kv.Value; break;
                            case "professionaltype": Consts.professionalType = kv.Value; break;
                            case "professionaltypecode": Consts.professionalTypeCode = kv.Value; break;
                            case "fileid": Consts.fileID = kv.Value; break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                res = false;

                LogHelper.WriteLog("范本制作工具启动参数序列化异常:" + ex.Message);
            }
            return res;
        }
    }
}

/*
 * Starts the template-making tool. It sets skin colours, registers assembly search folders and
 * reads one '&'-separated key=value startup string into static Consts settings. It opens FrmFrame
 * on the template path only when the template type code is one of three supported values. Without
 * a startup argument it shows a message and exits, except under a debugger, where a built-in
 * sample string is used.
 */
using WELRITEC.BiddingTemplateMaker;
using WELRITEC.Res;
using Comm.Library;
using SkinForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.BiddingTemplateMakerNew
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
            SkinForm.FormUI.FrmSkin frm = new SkinForm.FormUI.FrmSkin(); //初始化GlobalColors.NaviActiveForeColor 和GlobalColors.NaviActiveBackColor
            frm.Dispose();

            // Set after the throwaway FrmSkin, so these values override what its construction put
            // in place.
            GlobalColors.NaviActiveBackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            GlobalColors.NaviActiveForeColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryForeColor;

            // Missing assemblies are looked for in the startup root and its DevExpress and CA
            // subfolders.
            AssemblyResolver assemblyResolver = new AssemblyResolver(new string[0]);
            string[] assemblyLoadPaths = new string[]
            {
                BaseLibrary.Application.GetZBGJStartupRootPath(),
                BaseLibrary.Application.GetZBGJStartupRootPath() + "\\DevExpress",
                BaseLibrary.Application.GetZBGJStartupRootPath() + "\\CA"
            };
            assemblyResolver.Init(assemblyLoadPaths);

            string testPara = "templatePath=C:\\Users\\user\\Documents\\TorvoMexFile\\TemplateCategoryProduct\\BiddingFile\\50d04a3fd5664ff48d211efd4be5c912&templateType=招标文件&templateTypeCode=BiddingFile&professionalType=货物类&professionalTypeCode=B&FileID=50d04a3fd5664ff48d211efd4be5c912&BiddingDocStruVisble=true&name=0901&accessToken=<ACCESS_TOKEN>&userName=demo_user&password=<PASSWORD>";
            // Debug-only fallback: with a debugger attached and no argument passed, the sample
            // string above is parsed instead.
            if (args.Length == 0 && System.Diagnostics.Debugger.IsAttached)
            {
                args = new string[] { testPara };
            }

            if (args.Length > 0)
            {
                Comm.Library.LogHelper.WriteLog($"启动参数【{args[0]}】");
            }
            else
            {
                MessageBox.Show("没有启动参数");
                return;
            }

            // Only args[0] is read; any further arguments are ignored.
            bool isConvertSuccess = MakeStrToDic(args[0]);
            if (isConvertSuccess)
            {
                // The type code is compared case-insensitively. Any other code, like a failed
                // parse, ends Main without opening a window.
                if (Consts.templateTypeCode.ToLower().Equals("biddingfile") || Consts.templateTypeCode.ToLower().Equals("prequalificationfile") || Consts.templateTypeCode.ToLower().Equals("procurementfile"))
                {
                    Application.Run(new FrmFrame(Consts.templatePath));
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// 将启动参数转化为命名-值对形式
        /// </summary>
        /// <param name="_ParaStr"></param>
        /// <returns></returns>
        private static bool MakeStrToDic(string _ParaStr)
        {
            bool _ret = true;
            try
            {
                Comm.Library.LogHelper.WriteLog(_ParaStr);
                Dictionary<string, string> _DicOut = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(_ParaStr))
                {
                    // Splits on '&', then each piece at its first '=' only, so "a=b=c" gives key
                    // "a" and value "b=c". Pieces without '=' are dropped.
                    string[] _SpArr = _ParaStr.Trim().Split(new char[] { '&' });
                    foreach (string key in _SpArr)
                    {
                        if (!string.IsNullOrEmpty(key) && key.Contains("="))
                        {
                            string _Key = key.Substring(0, key.IndexOf("="));
                            string _Val = key.Substring(key.IndexOf("=") + 1);
                            // A repeated key makes Add throw. The catch then returns false before
                            // any Consts value is set, since assignment happens only in the loop
                            // below.
                            _DicOut.Add(_Key, _Val);
                        }
                    }
                }
                ///启动参数相应赋值
                foreach (var keyitem in _DicOut)
                {
                    if (!string.IsNullOrEmpty(keyitem.Key))
                    {
                        // Keys match case-insensitively. Keys not listed here are ignored, and
                        // their values are stored nowhere.
                        switch (keyitem.Key.ToLower())
                        {
                            case "templatepath":
                                Consts.templatePath = keyitem.Value;
                                break;
                            case "templatetype":
                                Consts.templateType = keyitem.Value;
                                break;
                            case "templatetypecode":
                                Consts.templateTypeCode = keyitem.Value;
                                break;
                            case "industrytype":
                                Consts.industryType = keyitem.Value;
                                break;
                            case "industrytypecode":
                                Consts.industryTypeCode = keyitem.Value;
                                break;
                            case "professionaltype":
                                Consts.professionalType = keyitem.Value;
                                break;
                            case "professionaltypecode":
                                Consts.professionalTypeCode = keyitem.Value;
                                break;
                            case "fileid":
                                Consts.fileID = keyitem.Value;
                                break;
                            case "biddingdocstruvisble":
                                Consts._BiddingDocStruVisble = keyitem.Value;
                                break;
                            case "name":
                                Consts.FileName = keyitem.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string _ExpInf = ex.Message;
                _ret = false;
                Comm.Library.LogHelper.WriteLog("范本制作工具启动参数序列化异常:"+ex.Message);
            }
            // Also true for an empty string, in which case nothing is assigned.
            return _ret;
        }
    }
}

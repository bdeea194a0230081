/*
 * Static helpers for the bid file builder. Plugins are found in Plugins.xml under the startup
 * folder, loaded on the main form's thread and passed to the OpenDll handler. SetupDllParams fills
 * a plugin's parameter dictionary from Consts, chosen by the plugin name. The respItems XML in the
 * bid edit folder is rewritten when file ids change and again when chapter page numbers are mapped
 * onto the merged PDF. Several members read the shared BidFileIndexHelper lists, so these must be
 * filled first. The last helpers append PDFs or attachment notes to an Aspose document and report
 * progress.
 */
using Aspose.Pdf;
using Comm.Controls;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseHelper.BidPrice;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingToolController.Common;
using WELRITEC.BidFileMakingToolController.UI.View;
using WELRITEC.BidMakerController.BidFileBuilder.View;
using WELRITEC.BlankPageLibrary;
using WELRITEC.EditorPlugins;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginHelper;
using WELRITEC.PriceModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.BidMakerController.BidFileBuilder.Controller
{
    public class MainController
    {
        /// <summary>
        /// Handler that actually opens a loaded plugin. If none is set, InvokeDll still loads the
        /// plugin and returns true, but nothing opens it.
        /// </summary>
        public static FrmBidFileBuilderMain.OpenDllHandle OpenDll { get; set; }

        /// <summary>
        /// 接受插件传回的消息
        /// </summary>
        public static event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// 传出去的参数
        /// </summary>
        public static TransferMessageHandle transferMessage;

        /// <summary>
        /// Shared parameter list that GetClassName and InvokeDll both reset to a new empty list.
        /// The same instance is handed to OpenDll, so the plugin receives an empty list.
        /// </summary>
        private static List<string> listParam;

        /// <summary>
        /// 调用插件
        /// </summary>
        internal static bool InvokeDll(string pluginName, string dName)
        {
            // The class is looked up first, then the file is checked as a .dll and then as an .exe
            // in the startup folder, then the plugin is validated and finally loaded. Each failing
            // check logs a message and returns false, and any exception is logged and also returns
            // false.
            try
            {
                listParam = new List<string>();

                // The lookup matches pluginName against the filename attribute in Plugins.xml. It
                // yields an empty string when no entry matches.
                var className = GetClassName(pluginName);

                var fileName = Path.Combine(Application.StartupPath, pluginName + ".dll");

                bool isVaild = PluginHelper.PluginHelper.IsDllExists(fileName);
                // The .exe name is tried only when the .dll is missing. Only that existence check
                // is repeated for the .exe.
                if (!isVaild)
                {
                    fileName = Path.Combine(Application.StartupPath, pluginName + ".exe");
                    isVaild = PluginHelper.PluginHelper.IsDllExists(fileName);
                    if (!isVaild)
                    {
                        LogHelper.WriteLog(string.Format("{0}插件未找到！", fileName));
                        return false;
                    }
                }
                // Validation is by class name and plugin name, not by the resolved file path.
                bool isLoad = PluginHelper.PluginHelper.IsDllValid(className, pluginName);
                if (!isLoad)
                {
                    LogHelper.WriteLog(string.Format("{0}插件不可用！", fileName));
                    return false;
                }
                object obj = null;
                
                // Loading is marshalled onto the main form's thread so that any controls the
                // plugin creates belong to the UI thread. obj is captured by the delegate and read
                // after the invoke.
                BaseCommonHelper.ControlInvoke((Control)BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(delegate
                {
                    obj = PluginHelper.PluginHelper.LoadDll(pluginName, className);
                }),false);
                
                //调用方法
                if (obj != null)
                {
                    // The dName argument is passed through unchanged so the handler can tell which
                    // node opened the plugin.
                    OpenDll?.Invoke(obj, pluginName, dName, listParam);
                }
               
                // True means the checks passed; it is returned even when LoadDll gave back null
                // and no handler was called.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("检查插件失败!", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取插件名称
        /// </summary>
        public static string GetDllName(string name, out string pName)
        {
            // Both lookup values start empty. A missing Plugins.xml, no matching entry or any
            // exception (the catch is empty) returns "" and leaves pName as "".
            pName = "";
            string filename = "";
            try
            {
                XmlDocument document = new XmlDocument();
                string myFilePath = Path.Combine(Application.StartupPath, "Plugins.xml");
                if (!File.Exists(myFilePath))
                { return filename; }
                document.Load(myFilePath);
                var listmeta = document.SelectNodes("//Plugin");

                foreach (XmlNode rParam in listmeta)
                {
                    string pname = rParam.Attributes["name"] != null ? rParam.Attributes["name"].Value.ToLower() : string.Empty;
                    string fileName = rParam.Attributes["filename"] != null ? rParam.Attributes["filename"].Value : string.Empty;
                    // Matching ignores case because both sides are lowercased. The first match
                    // wins, and pName receives the lowercased name attribute. An entry with no
                    // name attribute becomes "" and can never match.
                    if (pname == name.ToLower() && !string.IsNullOrEmpty(pname))
                    {
                        filename = fileName;
                        pName = pname;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return filename;
        }

        /// <summary>
        /// 根据明细进准配置的插件名称取对应类名
        /// </summary>
        /// <param name="name">插件的名称</param>
        internal static string GetClassName(string name)
        {
            // This also resets the shared listParam, even when the method is called outside
            // InvokeDll.
            listParam = new List<string>();

            string filename = "";
            try
            {
                XmlDocument document = new XmlDocument();
                string myFilePath = Path.Combine(Application.StartupPath, "Plugins.xml");
                if (!File.Exists(myFilePath))
                { return filename; }
                document.Load(myFilePath);
                var listmeta = document.SelectNodes("//Plugin");

                foreach (XmlNode rParam in listmeta)
                {
                    string pname = rParam.Attributes["filename"] != null ? rParam.Attributes["filename"].Value.ToLower() : string.Empty;
                    string className = rParam.Attributes["className"] != null ? rParam.Attributes["className"].Value : string.Empty;

                    // This matches on the filename attribute, not on name as GetDllName does. For
                    // example, an entry with filename="Price" returns its className for "price".
                    // An entry without a className attribute returns "".
                    if (pname == name.ToLower() && !string.IsNullOrEmpty(pname))
                    {
                        return className;
                    }
                }
            }
            catch (Exception)
            {
            }
            return filename;
        }

        /// <summary>
        /// 往插件里面设置参数
        /// </summary>
        public static void SetupDllParams(string dName, Dictionary<string, string> dic, int levelStartNumber = 1)
        {
            // Each block is a separate if on the lowercased dName. Dictionary.Add throws if a key
            // such as PackId or OrganizationName is already in dic, so the caller must pass a
            // dictionary without these keys. A null dName throws here.
            if (dName.ToLower() == Consts.EnterpriseQualificationNodeName.ToLower())
            {
                //立项标企业资格项
                dic.Add("OrganizationName", Consts.OrganizationName);//单位名称
                dic.Add("PackId", Consts.PackId);//标段id
                dic.Add("UserId", Consts.UserId);//用户id
                dic.Add("Password", Consts.Password);//密码
                dic.Add("AccessToken", Consts.AccessToken);//令牌
                dic.Add("LevelStartNumber", levelStartNumber.ToString());
            }

            if (dName.ToLower() == Consts.MiniTemplatePluginName.ToLower())
            {
                //单位名称
                dic.Add("OrganizationName", Consts.OrganizationName);
                //开始时间
                dic.Add("BidStartTime", Consts.BidStartTime);
                //结束时间
                dic.Add("BidEndTime", Consts.BidEndTime);
                //标段名称
                dic.Add("PackName", Consts.PackName);
                //标段招标名称
                dic.Add("TenderName", Consts.TenderName);
                //招标编号
                dic.Add("TenderNo", Consts.TenderNo);
                //标段招标编号
                dic.Add("PackCode", Consts.PackCode);
                //项目采购人
                dic.Add("ProjectBuyersName", Consts.ProjectBuyersName);
            }
            // htmlFilePath and xmlFilePath are set with the indexer, so they may already exist or
            // be written more than once without throwing.
            if (dName.ToLower() == "billproject")
            {
                //清单类型
                dic.Add("billType", Consts.BillType);
                //标段id
                dic.Add("PackId", Consts.PackId);

                dic.Add("BidPath", Consts.BidPath);

                // Adds the htm/xml paths for a non-custom BidPrice child under a price-containing
                // root. A later such child overwrites the keys.
                foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    if (item.IsRootContainPrice)
                    {
                        //过滤掉定制节点
                        foreach (BidFileIndexItem bidChildItem in item.BidFileIndexItemList)
                        {
                            if (bidChildItem.ChapterType == "BidPrice"
                                 && !bidChildItem.IsOtherFile)
                            {
                                //html文件路径
                                dic["htmlFilePath"] = bidChildItem.FileId + ".htm";
                                //xml文件路径
                                dic["xmlFilePath"] = bidChildItem.FileId + ".xml";
                            }
                        }
                    }
                }
            }
            if (dName.ToLower() == "price" || dName.ToLower().Equals("goodsprice"))
            {
                //清标价格表需要参数
                if (Consts.BidPriceTableItemInfo == null
                    || Consts.BidPriceTableItemInfo.PriceTableType == null)
                {
                    // Used when no price table info is loaded or its type is null.
                    dic.Add("PriceTableType", "01");
                }
                else
                {
                    dic.Add("PriceTableType", Consts.BidPriceTableItemInfo.PriceTableType);
                }
                // Concatenating a bool gives "True" or "False", so a HasBill of "01" yields
                // "True".
                dic.Add("IsHasBill", "" + (Consts.HasBill == "01"));
                dic.Add("BidPath", Consts.BidPath);
                dic.Add("PackId", Consts.PackId);

                dic.Add("PackCode", Consts.PackCode);
                dic.Add("TenderNo", Consts.TenderNo);
                dic.Add("TenderNoNumber", Consts.TenderNoNumber);
                dic.Add("OrganizationName", Consts.OrganizationName);
                //是否分包
                dic.Add("isPack", Consts.IsPack);
            }
        }

        #region 封装

        /// <summary>
        /// 修改响应点fileid
        /// </summary>
        public static void ChangeFactorFileId(string oldFileId, string newFileId)
        {
            // The respItems list is loaded, entries whose FileId equals oldFileId are repointed to
            // newFileId, and the list is saved back. A missing file does nothing, and errors are
            // only logged.
            try
            {
                string controlPointPath = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(controlPointPath)) return;
                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(controlPointPath, "respItems");

                // Entries without an OriginalFileId are dropped here and therefore not written
                // back to the file.
                list.RemoveAll(c => string.IsNullOrEmpty(c.OriginalFileId));

                foreach (RespItemInfo respItemInfo in list)
                {
                    if (respItemInfo.FileId == oldFileId)
                    {
                        respItemInfo.FileId = newFileId;
                    }
                }
                XmlSerializerHelper.SerializerToFile(list, "respItems", controlPointPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并响应点失败", ex);
            }
        }

        /// <summary>
        /// 合并响应点pageNum位置 在构建完成后合并pdf文件前处理
        /// </summary>
        public static void MergeFactor()
        {
            // Each response point is matched to the child chapter whose FileId equals its
            // OriginalFileId. Its page is then moved into the merged root file, and its FileId is
            // switched to that root's id. PageNumInGenerateFile must already hold each child's
            // start page in the generated file.
            try
            {
                //获得响应点
                string controlPointPath = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(controlPointPath)) return;
                //获得响应点集合
                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(controlPointPath, "respItems");
                // A missing, unreadable-to-null or empty list leaves the file untouched.
                if (list == null || !(list.Count > 0))
                    return;
                //处理合并
                foreach (RespItemInfo respItem in list)
                {
                    foreach (BidFileIndexItem bidFileIndexItem in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        if (bidFileIndexItem.BidFileIndexItemList == null) continue;
                        foreach (BidFileIndexItem item in bidFileIndexItem.BidFileIndexItemList)
                        {
                            //根章节创建之前的fileId is null 跳过
                            if (!string.IsNullOrEmpty(respItem.OriginalFileId)
                                && !string.IsNullOrEmpty(respItem.OriginalPageNum)
                                && respItem.OriginalFileId == item.FileId)
                            {
                                if (respItem.OriginalPageNum != Consts.NoPdfFileItem)
                                {
                                    // The original page is one-based within the chapter. For a
                                    // chapter starting at page 15 with OriginalPageNum "3", this
                                    // gives 15 + 3 - 1 = 17. A non-numeric value throws here, so
                                    // nothing is saved and only the error is logged.
                                    respItem.PageNumber =
                                        (item.PageNumInGenerateFile + Convert.ToInt32(respItem.OriginalPageNum) - 1)
                                        .ToString();
                                }
                                else
                                {
                                    respItem.PageNumber = item.PageNumInGenerateFile.ToString();
                                }
                                // After this the point belongs to the root file, and it is no
                                // longer treated as new in the editor.
                                respItem.FileId = bidFileIndexItem.FileId;
                                respItem.IsNewRespItemInEditor = false;
                            }
                        }
                    }
                }
                XmlSerializerHelper.SerializerToFile(list, "respItems", controlPointPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并指标失败", ex);
            }
        }
        /// <summary>
        /// 获取所有的响应点
        /// </summary>
        public static List<RespItemInfo> GetAllItemResp()
        {
            // Only the second level is walked, root to child, and factors are fetched for each
            // child and not for the roots. Every root needs a non-null child list. Response points
            // from all factors are concatenated without removing duplicates.
            List<RespItemInfo> itemResps = new List<RespItemInfo>();

            foreach (BidFileIndexItem rootItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (BidFileIndexItem item in rootItem.BidFileIndexItemList)
                {
                    List<EvaluationFactors.Factor> factors = EvalFactorHelper.Instance().GetFactors(item);
                    if (factors != null && factors.Count > 0)
                    {
                        foreach (EvaluationFactors.Factor factor in factors)
                        {
                            if (factor.RespItemsList != null && factor.RespItemsList.Count > 0)
                            {
                                itemResps.AddRange(factor.RespItemsList);
                            }
                        }
                    }
                }
            }
            return itemResps;
        }

        /// <summary>
        /// 清单整理时将特殊文件（未栽入）装入结果中
        /// </summary>
        public static void BillSpecialCheck(Dictionary<string, List<BidFileIndexItem>> dict)
        {
            // Roots are scanned in order. A root that is itself the bid price file is taken before
            // its children are searched. Otherwise the first child marked as a price file is
            // taken, and its root is kept for the key. The search stops at the first hit.
            BidFileIndexItem itemBill = null;
            BidFileIndexItem itemBillRoot = null;
            foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (item.IsBidPriceFile)
                {
                    itemBill = item;
                    break;

                }
                BidFileIndexItem childItem = item.BidFileIndexItemList.Find(c => c.IsBidPriceFile);
                if (childItem != null)
                {
                    itemBill = childItem;
                    itemBillRoot = item;
                    break;
                }
            }

            // Only a price file that was not filled successfully is added. It is added under its
            // root's name, or under its own name when it is a root itself, and only if that key is
            // not already present.
            if (itemBill != null && !itemBill.IsFillSuccess)
            {
                if (!dict.ContainsValue(new List<BidFileIndexItem> { itemBill }))
                {
                    BidFileIndexItem keyItem = itemBillRoot ?? itemBill;
                    if (!dict.ContainsKey((string)keyItem.Name))
                    {
                        dict.Add((string)keyItem.Name, new List<BidFileIndexItem> { itemBill });
                    }
                }
            }
        }

        public static bool CheckBidListIsChanged()
        {
            try
            {
                // A missing or empty list counts as changed.
                if (BidFileIndexHelper.RootItemAndAttachmentItemList == null
                    || !(BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0))
                    return true;

                foreach (var item in BidFileIndexHelper.RootItemAndAttachmentItemList)
                {
                    if (!string.IsNullOrEmpty(item.FileId))
                        continue;

                    // Only root nodes without a FileId are checked, and the first one without a
                    // generated PDF reports a change. Errors are logged and reported as unchanged.
                    if (!item.IsGeneratePDF && item.IsRootNode)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("主界面判断文件列表是否改变失败！", ex);
                return false;
            }

        }
        #endregion

        #region 添加文件到aspose

        /// <summary>
        /// 增加文件到文档
        /// </summary>
        internal static bool AddFileToDocument(Document generateDoc, int i, string filePath,
            BidFileIndexItem item, BidFileIndexItem bidRoot)
        {
            // The append runs inside LoadHelper.ShowMsg, which supplies the msg object used to
            // show progress text. The lambda's result is returned.
            bool isSuccess = LoadHelper.ShowMsg(msg =>
            {
                string fileExtension = Path.GetExtension(filePath).ToLower();
                msg.Message = string.Format("开始追加{0}节点!", item.Name.Value);
                // Only paths whose extension contains "pdf" are appended. Any other file,
                // including one without an extension, is skipped, yet still reported as appended
                // successfully.
                if (fileExtension.Contains("pdf"))
                {
                    //增加pdf
                    if (!AsposePdfHelper.AddPdfFileToDocument(generateDoc, filePath))
                        return false;
                }
                  
                msg.Message = string.Format("追加{0}节点成功!", item.Name.Value);
                return true;
            });
            return isSuccess;
        }

        /// <summary>
        /// 添加附件文件
        /// </summary>
        internal static bool AddAttachmentFile(Document generateDoc, int i, string filePath,
            BidFileIndexItem item, BidFileIndexItem rootNode)
        {
            // Instead of the file itself, a text entry listing the attachment's name is added to
            // the document. 12 and false are passed through to AddStringToFile unchanged.
            bool isSuccess = LoadHelper.ShowMsg(msg =>
            {
                string content = "见附件列表：" + Environment.NewLine + item.Name.Value;

                // The scratch folder sits next to filePath and is created on demand for
                // AddStringToFile.
                string pdfTmpPath = Path.Combine(Path.GetDirectoryName(filePath), "pdfTmp");

                if (!Directory.Exists(pdfTmpPath))
                    Directory.CreateDirectory(pdfTmpPath);
                if (!AsposePdfHelper.AddStringToFile(generateDoc, content, 12, false, pdfTmpPath)) return false;

                msg.Message = string.Format("追加{0}节点成功!", item.Name.Value);
                return true;
            });
            return isSuccess;
        }

        #endregion
    }


}

/*
 * Turns a tree of evaluation factors into HTML table rows and writes them into an HTML page built
 * from a resource template. The caller sets the four data properties, then calls
 * CreateEvaluationFactorHTML, which flattens every pack's compliance, score and price factors,
 * counts the name columns with GetColCount and fills the "col" and "trs" entries through the
 * recursive CreateTableHtml. That dictionary is passed to Create, which substitutes each $key$
 * placeholder in the template and saves the page as UTF-8. CreateTableHtml and GetFileItemInfo
 * dereference SelfEvaluates, RespItemList and BidFileIndexs without null checks, so all of them
 * must be set before rendering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WELRITEC.BaseModel.EvaluationFactors;
using System.IO;
using System.Net;
using WELRITEC.Bid.Struct.Properties;

namespace WELRITEC.Bid.Struct.HtmlComm
{
    public class HtmlHelper
    {

        private List<PackEvalFactors> _PackEvalFactorsList;
        /// <summary>
        /// 兼通评估因素
        /// </summary>
        public List<PackEvalFactors> PackEvalFactorsList
        {
            get { return _PackEvalFactorsList; }
            set { _PackEvalFactorsList = value; }
        }

        private RespItems _RespItemList;
        /// <summary>
        /// 响应文件索引
        /// </summary>
        public RespItems RespItemList
        {
            get { return _RespItemList; }
            set { _RespItemList = value; }
        }
        private BidFileItems _BidFileIndexs;
        /// <summary>
        /// 投标人文件索引
        /// </summary>
        public BidFileItems BidFileIndexs
        {
            get { return _BidFileIndexs; }
            set { _BidFileIndexs = value; }
        }

        private SelfEvaluates _SelfEvaluates;
        /// <summary>
        /// 投标人自评
        /// </summary>
        public SelfEvaluates SelfEvaluates
        {
            get { return _SelfEvaluates; }
            set { _SelfEvaluates = value; }
        }
        /// <summary>
        /// 创建HTML
        /// </summary>
        /// <param name="path"></param>
        /// <param name="htmlname"></param>
        /// <param name="dic"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool Create(string path, string htmlname, Dictionary<string, string> dic, out string message)
        {
            // message stays empty on success and is set only when one of the caught exceptions
            // occurs.
            message = "";
            bool result = false;
            string pathDir = path;
            string htmlPath = Path.Combine(pathDir, htmlname);
            Encoding encode = Encoding.UTF8;
            StringBuilder sb = new StringBuilder();
            try
            {
                // If reading the template resource throws FileNotFoundException, the method
                // returns false with that message and writes nothing.
                sb.Append(Resources.HtmlTemp);
            }
            catch (FileNotFoundException fnex)
            {
                message = fnex.Message;
                return false;
            }
            // Each key becomes a $key$ token, so "col" replaces every "$col$". Template tokens
            // with no matching key are left as they are.
            foreach (KeyValuePair<string, string> k in dic)
            {
                sb.Replace(string.Format("${0}$", k.Key), k.Value);
            }
            try
            {            
                // 创建一个目录
                if (!Directory.Exists(pathDir))
                    Directory.CreateDirectory(pathDir);
                // Any existing file at htmlPath is overwritten. Only an IOException becomes a
                // false result, and other exceptions reach the caller.
                File.WriteAllText(htmlPath, sb.ToString(), encode);
                result = true;
            } catch (IOException ioex)
            {
                message = ioex.Message;
                return false;
            }


            return result;

        }

        /// <summary>
        /// 创建评估因素HTML表格
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> CreateEvaluationFactorHTML()
        {
            // key trs ,分两段
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                // Factors are appended pack by pack in the order compliance, score, price, and
                // that order becomes the row order of the table.
                List<Factor> tempList = new List<Factor>(); // tempList最后存储评估因素的所有节点

                // 按兼通评估因素大类遍历，获取各类评估因素节点生成了tempList
                foreach (PackEvalFactors pack in this.PackEvalFactorsList )
                {
                    tempList.AddRange(pack.ComplianceFactors);
                    tempList.AddRange(pack.ScoreFactors);
                    tempList.AddRange(pack.PriceFactors);
                }
                // The column count is worked out over the combined list, so every pack's rows
                // share the same number of name columns.
                int col = this.GetColCount(tempList);
                dic.Add("col", col.ToString()); // html列数
                StringBuilder trs = new StringBuilder();
                // Passing true makes each top-level factor open its own <tr>.
                this.CreateTableHtml(tempList, trs, true, col);
                dic.Add("trs", trs.ToString());
                return dic;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the depth of the factor tree, one level for this list plus the deepest child
        /// subtree. An empty list gives 0 and a list of leaves gives 1. For example, A with a child
        /// B that has a leaf child C gives 1 + (1 + 1) = 3.
        /// </summary>
        public int GetColCount(List<Factor> factorList)
        {
            if (factorList.Count == 0) return 0;

            int count = 1;
            int subcount = 0;
            foreach (Factor child in factorList)
            {
                if (child.ChildFactorList.Count > 0)
                {
                    subcount = Math.Max(subcount, this.GetColCount(child.ChildFactorList));
                }
            }
            count += subcount;
            return count;
        }
        /// <summary>
        /// 创建评估因素表格HTML片断
        /// </summary>
        /// <param name="factorList"></param>
        /// <param name="trs"></param>
        /// <param name="istr"></param>
        /// <param name="colspan"></param>
        /// <returns></returns>
        public string CreateTableHtml(List<Factor> factorList, StringBuilder trs, bool istr, int colspan)
        {
            // A top-level factor A with leaf children B and C and col = 2 renders as "<tr>", A
            // with rowspan 2, then B's cells and "</tr>", then "<tr >" with C's cells and "</tr>".
            for (int i = 0; i < factorList.Count; i++)
            {                
                // 当前评估因素
                Factor factor = factorList[i];          
                // Below the top level, the first child continues the row its parent's rowspan cell
                // opened. A later child opens a row here only if it has children, while later
                // leaves open their own "<tr >" below.
                if (istr || (i > 0 && factor.ChildFactorList.Count > 0))
                {
                    trs.Append("<tr>");
                }
                // The parent cell spans as many rows as it has leaf descendants, because each leaf
                // produces exactly one row.
                int rowspan = PackEvalFactors.GetLeafNodeCount(factor.ChildFactorList);
                if (factor.ChildFactorList.Count > 0)
                {
                    trs.AppendFormat("<td  style='text-align:center'  rowspan='{0}'>{1}</td>", rowspan, Encode(factor.Name));
                    this.CreateTableHtml(factor.ChildFactorList, trs, false, colspan);
                }
                else
                {
                    string respIndex = "";
                    // Response items are looked up by Code when it is present and otherwise by Id.
                    // Self-evaluations are always matched by Id.
                    if (string.IsNullOrEmpty(factor.Code))
                    {
                        respIndex = this.GetFileItemInfo(factor.Id);
                    }
                    else
                    {
                        respIndex=this.GetFileItemInfo(factor.Code);
                    }
                    string selfEvaluateValue = "";
                    //投标人评估响应
                    SelfEvaluateItem selfEvaluateItem = SelfEvaluates.GetSelfEvaluateItemByEvalFactorId(factor.Id);
                    // If a factor has no self-evaluation, its cell is left empty instead of
                    // failing.
                    if(selfEvaluateItem!=null){
                        selfEvaluateValue = selfEvaluateItem.SelfEvaluateValue; 
                    }
                    if (i == 0) // 判断是为第一个结点
                    {
                        // An empty PId marks a top-level factor. Only a leaf at top level gets
                        // colspan equal to the full column count, so its name fills every name
                        // column of a row that has no parent cells.
                        if (factor.PId == "") // 是否为根节点
                        {
                            trs.AppendFormat("<td style='text-align:center' colspan='{0}'>{1}</td>", colspan, Encode(factor.Name));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Memo));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Score));
                            trs.AppendFormat("<td>{0}</td>", Encode(selfEvaluateValue));
                            trs.AppendFormat("<td style='text-align:center'>{0}</td>", Encode(respIndex));
                            trs.Append("</tr>");
                        }
                        else
                        {
                            trs.AppendFormat("<td style='text-align:center'>{0}</td>", Encode(factor.Name));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Memo));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Score));
                            trs.AppendFormat("<td>{0}</td>", Encode(selfEvaluateValue));
                            trs.AppendFormat("<td style='text-align:center'>{0}</td>", Encode(respIndex));
                            trs.Append("</tr>");
                        }
                    }
                    else // 非第一个结点，直接添加
                    {
                        // Here the row was already opened, either at the top of the loop for a
                        // top-level leaf or by the "<tr >" written in the non-root branch.
                        if (factor.PId != "") // 判断是否为非根节点 
                        {
                            // 非根叶节点的打印
                            trs.AppendFormat("<tr ><td style='text-align:center'>{0}</td>", Encode(factor.Name));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Memo));
                            trs.AppendFormat("<td >{0}</td>", Encode(factor.Score));
                            trs.AppendFormat("<td>{0}</td>", Encode(selfEvaluateValue));
                            trs.AppendFormat("<td style='text-align:center'>{0}</td>", Encode(respIndex));
                            trs.Append("</tr>");
                        }//根叶子节点的打印
                        else
                        {
                            trs.AppendFormat("<td style='text-align:center' colspan='{0}'>{1}</td>", colspan, Encode(factor.Name));
                            trs.AppendFormat("<td>{0}</td>", Encode(factor.Memo));
                            trs.AppendFormat("<td >{0}</td>", Encode(factor.Score));
                            trs.AppendFormat("<td>{0}</td>", Encode(selfEvaluateValue));
                            trs.AppendFormat("<td style='text-align:center'>{0}</td>", Encode(respIndex));
                            trs.Append("</tr>");
                        }
                    }
                }              
            }
            // The returned string is the whole shared builder, including rows written before this
            // call and by the recursive calls.
            return trs.ToString();
        }

        private static string Encode(object value)
        {
            // Convert.ToString turns null into an empty string, and HtmlEncode escapes characters
            // such as < and & so factor text cannot change the table markup.
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// 获取响应文档响应文件各页码的方法
        /// </summary>
        /// <param name="evaluationFactorId"></param>
        /// <returns></returns>
        public string GetFileItemInfo(string evaluationFactorId)
        {
            // If no response items match the factor, the result is an empty string.
            string fileItemInfo = "";
            List<WELRITEC.EvaluationFactorsModels.RespItemInfo> respItemList = this.RespItemList.GetRespItemListByEvalFactorId(evaluationFactorId);
            if (respItemList != null)
            {
                foreach (WELRITEC.EvaluationFactorsModels.RespItemInfo respItem in respItemList)
                {
                    List<FileItem> FileItems = this.BidFileIndexs.GetFileItemListByFileId(respItem.FileId);
                    // A response item whose FileId matches no bid file is skipped. When several
                    // files match, only the first name is used.
                    if (FileItems.Count > 0)
                    {
                        // Each matching item adds one line naming the file and page, so a factor
                        // with two responses gets two lines in one cell.
                        fileItemInfo += "详见《" + FileItems[0].Name + "》 第" + respItem.PageNumber + "页 \n";
                    }
                }
            }
            return fileItemInfo;
        }
    }
}

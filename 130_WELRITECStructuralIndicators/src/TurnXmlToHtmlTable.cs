/*
 * Writes the evaluation factors of each pack, read through BiddingDocumentsOperating, into one
 * HTML page of bordered tables, one per non-empty compliance, scoring or price factor list. A
 * single StreamWriter opened by the constructor is shared by every writing method, and
 * ExecuteTransform or ExecuteTransformByTree writes the page head, walks the packs and closes it,
 * so one Execute call fits one instance. Each table first stores its deepest leaf level in
 * _highestLevel, then recurses through the factors: a parent cell spans the rows of its leaves, a
 * leaf's name cell spans the unused category columns, and each leaf ends its row and opens the
 * next. The tree path then reloads the file with HtmlAgilityPack to drop the empty rows this
 * leaves behind.
 */
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 评估因素xml转换html
    /// </summary>
    public class TurnXmlToHtmlTable
    {
        private string _xmlPath = "";
        /// <summary>
        /// Output file. An empty value is replaced by EvaluationFactors.htm in the current
        /// directory, and RemoveBlankLine reopens this same path after the writer is closed.
        /// </summary>
        private string _htmlPath = "";
        /// <summary>
        /// Number of category columns in the table being written, which is the largest Level among
        /// its leaves. It is reset to 0 and recomputed before each table, and the data writers read
        /// it for every leaf's colspan.
        /// </summary>
        private int _highestLevel = 0;
        /// <summary>
        /// Scratch leaf counter for rowspan values. Callers reset it to 0 just before each count
        /// and write the result straight into a rowspan attribute, so the nested recursion that
        /// reuses it next cannot change a value already written.
        /// </summary>
        private int _nodeCount = 0;

        private BiddingDocumentsOperating _biddingDocumentsOperating;
        private TreeViewOperating _treeViewOperating;
        /// <summary>
        /// Writer shared by every writing method. It is closed at the end of either Execute method,
        /// after which any further write fails.
        /// </summary>
        private System.IO.StreamWriter _fs;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlPath">xml路径</param>
        /// <param name="htmlPath">html路径</param>
        public TurnXmlToHtmlTable(string xmlPath, string htmlPath)
        {
            // Any failure in this block is only logged, so the object is still returned, possibly
            // without an open writer.
            try
            {
                _xmlPath = xmlPath;
                _htmlPath = htmlPath;

                _biddingDocumentsOperating = new BiddingDocumentsOperating(_xmlPath, false);
                _treeViewOperating = new TreeViewOperating();
                // An empty path selects the default file name. A given path has any existing file
                // deleted first.
                if (_htmlPath == "")
                    _htmlPath = System.Environment.CurrentDirectory + "\\EvaluationFactors.htm";
                else
                {
                    if (System.IO.File.Exists(_htmlPath))
                        System.IO.File.Delete(_htmlPath);
                }
                // The writer overwrites, so the file always starts empty. It
                // writes UTF-8, which matches the charset in the page head and the encoding
                // RemoveBlankLine reads back.
                _fs = new System.IO.StreamWriter(_htmlPath, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        #region 将Xml转换为Html表格

        /// <summary>
        /// 将Xml转换为Html表格（1.0写死）
        /// </summary>
        public void ExecuteTransform()
        {
            // The head, a fixed title and the inline stylesheet come first, ahead of any table.
            _fs.WriteLine("<html>");
            _fs.WriteLine("  <head>");
            _fs.WriteLine("     <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            _fs.WriteLine("      <title>");
            _fs.WriteLine("          测试");
            _fs.WriteLine("      </title>");
            _fs.WriteLine("  </head>");
            _fs.WriteLine("  <body>");

            _fs.WriteLine("  <style type=\"text/css\">");
            _fs.WriteLine("  table { font-family: verdana,arial,sans-serif;");
            _fs.WriteLine("  font-size:13px;");
            _fs.WriteLine("  color:#333333;");
            _fs.WriteLine("  border-width: 1px;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  border-collapse: collapse; }");
            _fs.WriteLine("  table caption { align: top;");
            _fs.WriteLine("  font-family: 黑体;");
            _fs.WriteLine("  font-size:20px;");
            _fs.WriteLine("  background-color: white; }");
            _fs.WriteLine("  table th {	border-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #dedede; }");
            _fs.WriteLine("  table td {	border-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #ffffff; }");
            _fs.WriteLine("  </style>");

            // Each pack gives up to three tables, always in the order compliance, scoring, price.
            // An empty factor list writes nothing, not even its caption.
            List<PackEvalFactors> packs = new List<PackEvalFactors>();
            packs = _biddingDocumentsOperating.GetPacks();
            for (int i = 0; i < packs.Count; i++)
            {
                string title="";
                var pack = packs[i];
                // The caption is the pack name joined directly to the section name, HTML-encoded
                // and preceded by a line break. For example, names A and B give <br>AB.
                title = "<br>" + HtmlText(pack.PackName + pack.ComplianceFactorsName);
                //符合性评审
                List<Factor> ComplianceFactors = packs[i].ComplianceFactors;
                // This path uses the four-column list layout for every section, compliance
                // included.
                if (ComplianceFactors.Count > 0) InitField(ComplianceFactors, title);
                //评标办法括号后标题模块
                title = "<br>" + HtmlText(pack.PackName + pack.ScoreFactorsName);
                //评标标准
                List<Factor> ScoreFactors = packs[i].ScoreFactors;
                if (ScoreFactors.Count > 0) InitField(ScoreFactors, title);
                //报价评审
                title = "<br>" + HtmlText(pack.PackName + pack.PriceFactorsName);
                List<Factor> PriceFactors = packs[i].PriceFactors;
                if (PriceFactors.Count > 0) InitField(PriceFactors, title);
            }
            _fs.WriteLine("</body>");
            _fs.WriteLine("</html>");
            // Closing flushes the buffered text. No blank-row cleanup follows on this path, so
            // each table keeps its trailing empty row.
            _fs.Close();
        }

        /// <summary>
        /// 将Xml转换为Html表格
        /// </summary>
        public void ExecuteTransformByTree()
        {
            _fs.WriteLine("<html>");
            _fs.WriteLine("  <head>");
            _fs.WriteLine("     <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            _fs.WriteLine("  </head>");
            _fs.WriteLine("  <body>");
            _fs.WriteLine("  <style type=\"text/css\">");
            _fs.WriteLine("  table { font-family: Microsoft Yahei;");
            _fs.WriteLine("  font-size:13px;");
            _fs.WriteLine("  color:#333333;");
            _fs.WriteLine("  border-width: 1px;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  border-collapse: collapse; }");
            _fs.WriteLine("  table th {	border-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #ffffff; }");
            _fs.WriteLine("  table td {	border-width: 1px;");
            _fs.WriteLine("  padding: 4px;");
            _fs.WriteLine("  border-style: solid;");
            _fs.WriteLine("  border-color: #666666;");
            _fs.WriteLine("  background-color: #ffffff; }");
            _fs.WriteLine("  </style>");

            List<PackEvalFactors> packs = new List<PackEvalFactors>();
            packs = _biddingDocumentsOperating.GetPacks();
            for (int i = 0; i < packs.Count; i++)
            {
                string title;
                var pack = packs[i];

                // A fresh TreeView per section is filled from the factor list by InitTreeRoot. The
                // writers below cast each node's Tag to Factor and use TreeNode.Level, which is 0
                // for root nodes.
                System.Windows.Forms.TreeView tv1 = new System.Windows.Forms.TreeView();
                //初始化符合性评审tv.Nodes
                _treeViewOperating.InitTreeRoot(pack.ComplianceFactors, tv1);
                //符合性评审
                title = "<br>" + HtmlText(pack.PackName + pack.ComplianceFactorsName);
                if (tv1.Nodes.Count > 0)
                {
                    // Compliance tables use the layout without a score column and hide CREDIT
                    // factors.
                    InitField(tv1, title);
                }
                title += "<br>";

                System.Windows.Forms.TreeView tv2 = new System.Windows.Forms.TreeView();
                //初始化评分标准tv.Nodes
                _treeViewOperating.InitTreeRoot(pack.ScoreFactors, tv2);
                title = "<br>" + HtmlText(pack.PackName + pack.ScoreFactorsName);
                if (tv2.Nodes.Count > 0)
                {
                    // Scoring tables add a score column and mark top-level factors with their full
                    // score and weight.
                    InitScoreField(tv2, title);
                }
                title += "<br>";

                System.Windows.Forms.TreeView tv3 = new System.Windows.Forms.TreeView();
                //初始化报价评审模型tv.Nodes
                _treeViewOperating.InitTreeRoot(pack.PriceFactors, tv3);
                title = "<br>" + HtmlText(pack.PackName + pack.PriceFactorsName);
                // Price tables put remarks and description together in one cell, broken into lines
                // at semicolons and full stops.
                if (tv3.Nodes.Count > 0) InitPriceField(tv3, title);
                title += "<br>";


            }
            _fs.WriteLine("</body>");
            _fs.WriteLine("</html>");
            // The writer must be closed before RemoveBlankLine, which reads the finished file back
            // from disk and overwrites it.
            _fs.Close();

            RemoveBlankLine();
        }
        /// <summary>
        /// html文件中删除空白行
        /// </summary>
        private void RemoveBlankLine()
        {
            HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
            html.Load(_htmlPath, System.Text.Encoding.UTF8);
            HtmlNode node = html.DocumentNode;
            // SelectNodes gives null rather than an empty collection when the page has no rows,
            // hence the check.
            HtmlNodeCollection nc = node.SelectNodes("//tr");
            if (nc != null)
            {
                for (int i = 0; i < nc.Count; i++)
                {
                    // A row holding only whitespace is the empty one that every table ends with,
                    // opened after its last leaf row.
                    if (string.IsNullOrEmpty(nc[i].InnerHtml.Trim()))
                    {
                        nc[i].Remove();
                        // The row is also taken out of the collection, so i-- keeps the index on
                        // the row that moved into this slot. For rows A, empty, B, removal at
                        // index 1 leaves A, B, and the next pass checks B.
                        nc.Remove(nc[i]);
                        i--;
                    }
                }
            }
            html.Save(_htmlPath);
        }

        #endregion

        #region 树形结构
        /// <summary>
        /// 符合性评审
        /// </summary>
        /// <param name="tv">树形结构</param>
        /// <param name="title">包组标题</param>
        private void InitField(System.Windows.Forms.TreeView tv,string title)
        {
            // This must run before any row is written, because InitData reads _highestLevel for
            // every leaf colspan.
            _highestLevel = 0;
            GetHighestLevel(tv.Nodes);

            _fs.WriteLine("      <table border=\"1\" width=\"100%\">");

            // With titles switched off, this table gets no caption element at all, while the other
            // layouts write an empty one.
            if (WELRITEC.StructuralIndicators.Common.Consts.IsShowTitle)
            {
                _fs.WriteLine("<caption>" + title + "</caption>");
            }

            _fs.WriteLine("          <tr>");
            // One category header is written per level. With _highestLevel 2 the header is two
            // category columns, then the criterion and description columns.
            for (int i = 0; i < _highestLevel; i++)
            {
                _fs.WriteLine("              <th width=\"10%\">");
                _fs.WriteLine("                  评审标准分类");
                _fs.WriteLine("              </th>");
            }
            _fs.WriteLine("              <th width=\"20%\">");
            _fs.WriteLine("                  评审标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"48%\">");
            _fs.WriteLine("                  描述");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("          </tr>");
            // Opens the first data row. The first leaf's chain of parent cells and its own cells
            // fill it, and every leaf closes and reopens a row after itself.
            _fs.WriteLine("          <tr>");
            // Numbering starts from an empty prefix, so root items are numbered 1, 2, 3 and their
            // children 1.1, 1.2.
            InitData(tv.Nodes, "");
            _fs.WriteLine("      </table>");
            
        }

        /// <summary>
        /// 评分标准表
        /// </summary>
        /// <param name="tv">树形结构</param>
        /// <param name="title">包组标题</param>
        private void InitScoreField(System.Windows.Forms.TreeView tv, string title)
        {
            // The layout is the compliance table plus a score column, so InitScoreData must write
            // four kinds of cell per leaf to match this header.
            _highestLevel = 0;
            GetHighestLevel(tv.Nodes);

            _fs.WriteLine("      <table border=\"1\" width=\"100%\">");
            if (WELRITEC.StructuralIndicators.Common.Consts.IsShowTitle)
            {
                _fs.WriteLine("<caption>" + title + "</caption>");
            }
            else
            {
                _fs.WriteLine("<caption>  </caption>");
            }
            _fs.WriteLine("          <tr>");
            for (int i = 0; i < _highestLevel; i++)
            {
                _fs.WriteLine("              <th width=\"10%\">");
                _fs.WriteLine("                  评审标准分类");
                _fs.WriteLine("              </th>");
            }
            _fs.WriteLine("              <th width=\"18%\">");
            _fs.WriteLine("                  评审标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"48%\">");
            _fs.WriteLine("                  描述");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"10%\">");
            _fs.WriteLine("                  评分标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("          </tr>");
            _fs.WriteLine("          <tr>");
            // true marks the root level, the only level whose names carry full score and weight.
            InitScoreData(tv.Nodes, true, "");
            _fs.WriteLine("      </table>");
            
        }

        /// <summary>
        /// 报价评审格式
        /// </summary>
        /// <param name="tv">树形结构</param>
        /// <param name="title">包组标题</param>
        private void InitPriceField(System.Windows.Forms.TreeView tv, string title)
        {
            _highestLevel = 0;
            GetHighestLevel(tv.Nodes);

            _fs.WriteLine("      <table border=\"1\" width=\"100%\">");

            if (WELRITEC.StructuralIndicators.Common.Consts.IsShowTitle)
            {
                _fs.WriteLine("<caption>" + title + "</caption>");
            }
            else
            {
                _fs.WriteLine("<caption>  </caption>");
            }

            _fs.WriteLine("          <tr>");
            for (int i = 0; i < _highestLevel; i++)
            {
                _fs.WriteLine("              <th width=\"10%\">");
                _fs.WriteLine("                  评审标准分类");
                _fs.WriteLine("              </th>");
            }
            _fs.WriteLine("              <th width=\"18%\">");
            _fs.WriteLine("                  评审标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"48%\">");
            _fs.WriteLine("                  描述");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"10%\">");
            _fs.WriteLine("                  评分标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("          </tr>");
            _fs.WriteLine("          <tr>");

            // The header is the same as the scoring table's. Only the description cell is built
            // differently, by InitPriceData.
            InitPriceData(tv.Nodes, true, "");

            _fs.WriteLine("      </table>");
            
        }
        #endregion

        #region list方式
        /// <summary>
        /// 列表方式
        /// </summary>
        /// <param name="factors">数据来源</param>
        /// <param name="title">包组标题</param>
        private void InitField(List<Factor> factors,string title)
        {
            // The category column count comes from the Level values stored in the factors, not
            // from how deeply they are nested.
            _highestLevel = 0;
            GetHighestLevel(factors);

            _fs.WriteLine("      <table border=\"1\" width=\"100%\">");
            if (WELRITEC.StructuralIndicators.Common.Consts.IsShowTitle)
            {
                _fs.WriteLine("<caption>" + title + "</caption>");
            }
            else
            {
                _fs.WriteLine("<caption>  </caption>");
            }
            _fs.WriteLine("          <tr>");
            for (int i = 0; i < _highestLevel; i++)
            {
                _fs.WriteLine("              <th width=\"10%\">");
                _fs.WriteLine("                  评审标准分类");
                _fs.WriteLine("              </th>");
            }
            _fs.WriteLine("              <th width=\"20%\">");
            _fs.WriteLine("                  评审标准");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"48%\">");
            _fs.WriteLine("                  描述");
            _fs.WriteLine("              </th>");
            _fs.WriteLine("              <th width=\"10%\">");
            _fs.WriteLine("                  评分标准");
            _fs.WriteLine("              </th>");

            _fs.WriteLine("          </tr>");
            _fs.WriteLine("          <tr>");
            // The list writer writes names without a numbering prefix and does not skip CREDIT
            // factors.
            InitData(factors);
            _fs.WriteLine("      </table>");
            
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 文本转为html
        /// </summary>
        /// <param name="text">文本</param>
        private static string HtmlText(string text)
        {
            // Escapes characters such as <, > and &, so names and scores show as literal text.
            return System.Net.WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// 描述转为html（保留换行）
        /// </summary>
        /// <param name="text">描述</param>
        private static string HtmlMemo(string text)
        {
            // Encode everything first, then turn the encoded <br/> back into a real line break.
            // Example: a<br/>b<i> becomes a<br/>b&lt;i&gt;.
            string encoded = HtmlText(text);
            // The encoder hands null back unchanged, so null input returns null here instead of
            // reaching Regex.Replace, which would throw.
            if (encoded == null)
                return encoded;
            // Matching on the encoded form ignores case, so <BR/> also becomes <br/>. <br> and <br
            // /> stay as escaped text.
            return System.Text.RegularExpressions.Regex.Replace(
                encoded,
                "&lt;br/&gt;",
                @"<br/>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// 获取最大级次
        /// </summary>
        /// <param name="treeNodeCollection">树形结构</param>
        private void GetHighestLevel(System.Windows.Forms.TreeNodeCollection treeNodeCollection)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    // Only leaves can raise the maximum. A leaf at or below the current maximum
                    // takes the else branch and recurses into its empty child list, which does
                    // nothing. A root leaf plus a leaf at Level 2 gives 2.
                    if (node.Nodes.Count == 0 && node.Level > _highestLevel)
                        _highestLevel = node.Level;
                    else
                        GetHighestLevel(node.Nodes);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, leaving the maximum found so far.
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 获取最大级次
        /// </summary>
        /// <param name="factors">list方式</param>
        private void GetHighestLevel(List<Factor> factors)
        {
            try
            {
                foreach (Factor factor in factors)
                {
                    // Same rule, using the factor's own Level converted to int. A value that
                    // cannot be converted throws, which is logged below and ends the scan of that
                    // sibling list only.
                    if (factor.ChildFactorList.Count == 0 && Convert.ToInt32(factor.Level) > _highestLevel)
                        _highestLevel = Convert.ToInt32(factor.Level);
                    else
                        GetHighestLevel(factor.ChildFactorList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 初始化数据-树形结构
        /// </summary>
        /// <param name="treeNodeCollection">数据集合</param>
        /// <param name="startIndex">序号</param>
        private void InitData(System.Windows.Forms.TreeNodeCollection treeNodeCollection, string startIndex)
        {
            try
            {
                int count = 1;
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    // A CREDIT node is skipped before count++, so the numbering has no gaps. Its
                    // whole subtree is dropped with it.
                    if ((node.Tag as Factor).FactorType == "CREDIT")   //不验证因素不显示
                    {
                        continue;
                    }

                    // A parent writes one cell spanning the rows of all its visible leaves, then
                    // recurses without ending the row, so its first leaf shares this row.
                    if (node.Nodes.Count > 0)
                    {
                        _nodeCount = 0;
                        // The CREDIT-aware counter keeps the rowspan equal to the rows this method
                        // actually writes, since hidden leaves write no row.
                        GetShownTreeViewNodeCount(node.Nodes);
                        _fs.WriteLine("              <td rowspan=\""+_nodeCount.ToString()+"\">");
                        _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name));
                        _fs.WriteLine("              </td>");
                        // Child numbers extend the parent's: prefix 1. with count 2 gives 1.2.
                        InitData(node.Nodes,startIndex+count.ToString()+".");
                    }
                    else
                    {

                        // The leaf's name cell also fills the category columns that its missing
                        // ancestors would have taken, so every row has _highestLevel + 2 cells.
                        // With _highestLevel 2, a Level 2 leaf spans 1 column and a root leaf
                        // spans 3.
                        _fs.WriteLine("              <td colspan=\"" + (_highestLevel - node.Level + 1).ToString() + "\">");
                        _fs.WriteLine("                  "+startIndex+count.ToString()+" " + HtmlText((node.Tag as Factor).Name));
                        _fs.WriteLine("              </td>");

                        _fs.WriteLine("              <td>");
                        // The memo is read through its Value. A null Memo gives a null string,
                        // which writes an empty cell.
                        string memo = (node.Tag as Factor).Memo?.Value;

                        if ((node.Tag as Factor).Memo != null && !string.IsNullOrEmpty(memo))
                        {
                            // <br/> in any case is swapped for a placeholder before angle brackets
                            // are escaped, then put back. Line breaks survive and other tags print
                            // as text. Example: a<br/>b<i> becomes a<br/>b&lt;i&gt;.
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo, 
                                @"<br/>",
                                "\0x07\0x08",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            memo = memo.Replace("<", "&lt;").Replace(">", "&gt;");
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo,
                                "\0x07\0x08",
                                @"<br/>",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase); 
                             
                        }
                        _fs.WriteLine("                  " + memo);
                        _fs.WriteLine("              </td>");


                        // Ending each leaf row opens the next one, so the table always ends with
                        // an empty row, which RemoveBlankLine deletes.
                        _fs.WriteLine("          </tr>");
                        _fs.WriteLine("          <tr>");
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                // The exception is rethrown after logging, so a failure at any depth ends the
                // whole transform.
                throw;
            }
        }

        /// <summary>
        /// 初始化数据-树形结构 分值
        /// </summary>
        /// <param name="treeNodeCollection">数据集合</param>
        /// <param name="isTop"></param>
        /// <param name="startIndex">序号</param>

        private void InitScoreData(System.Windows.Forms.TreeNodeCollection treeNodeCollection, bool isTop, string startIndex)
        {
            try
            {
                int count = 1;
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    // Unlike InitData, no factor type is skipped here, and rowspan counts every
                    // leaf.
                    if (node.Nodes.Count > 0)
                    {
                        _nodeCount = 0;
                        GetTreeViewNodeCount(node.Nodes);
                        _fs.WriteLine("              <td rowspan=\"" + _nodeCount.ToString() + "\">");
                        // Only root factors get the suffix. With Name A, Score 30 and an empty
                        // Weight, the cell reads 1 A(满分30分,权重100%), the weight defaulting to 100.
                        // The whole text is HTML-encoded.
                        if (isTop)
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name + "(满分" + (node.Tag as Factor).Score + "分,权重" + (string.IsNullOrEmpty((node.Tag as Factor).Weight) ? "100" : (node.Tag as Factor).Weight) + "%)"));
                        }
                        else
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name));
                        }

                        _fs.WriteLine("              </td>");
                        // Passing false keeps the suffix off every deeper level.
                        InitScoreData(node.Nodes,false, startIndex + count.ToString() + ".");
                    }
                    else
                    {

                        _fs.WriteLine("              <td colspan=\"" + (_highestLevel - node.Level + 1).ToString() + "\">");
                        if (isTop)
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name + "(满分" + (node.Tag as Factor).Score + "分,权重" + (string.IsNullOrEmpty((node.Tag as Factor).Weight) ? "100" : (node.Tag as Factor).Weight) + "%)"));
                        }
                        else
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name));
                        }
                        _fs.WriteLine("              </td>");
                        _fs.WriteLine("              <td>");
                        string memo = (node.Tag as Factor).Memo?.Value;

                        // The memo gets the same <br/>-preserving escape as in InitData.
                        if ((node.Tag as Factor).Memo != null && !string.IsNullOrEmpty(memo))
                        {
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo,
                                @"<br/>",
                                "\0x07\0x08",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            memo = memo.Replace("<", "&lt;").Replace(">", "&gt;");
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo,
                                "\0x07\0x08",
                                @"<br/>",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase); 
                        }
                        _fs.WriteLine("                  " + memo);
                        _fs.WriteLine("              </td>");

                        _fs.WriteLine("              <td>");
                        // An empty Score shows as 0.
                        _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).Score == "" ? "0" : (node.Tag as Factor).Score));
                        _fs.WriteLine("              </td>");


                        _fs.WriteLine("          </tr>");
                        _fs.WriteLine("          <tr>");
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                throw;
            }
        }


        /// <summary>
        /// 初始化数据-树形结构 报价评审
        /// </summary>
        /// <param name="treeNodeCollection">数据集合</param>
        /// <param name="isTop"></param>
        /// <param name="startIndex">序号</param>
        private void InitPriceData(System.Windows.Forms.TreeNodeCollection treeNodeCollection, bool isTop, string startIndex)
        {
            try
            {
                int count = 1;
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    if (node.Nodes.Count > 0)
                    {
                        _nodeCount = 0;
                        GetTreeViewNodeCount(node.Nodes);
                        _fs.WriteLine("              <td rowspan=\"" + _nodeCount.ToString() + "\">");
                        if (isTop)
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name + "(满分" + (node.Tag as Factor).Score + "分,权重" + (string.IsNullOrEmpty((node.Tag as Factor).Weight) ? "100" : (node.Tag as Factor).Weight) + "%)"));
                        }
                        else
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name));
                        }

                        _fs.WriteLine("              </td>");
                        InitPriceData(node.Nodes,false,startIndex+count.ToString()+".");
                    }
                    else
                    {

                        _fs.WriteLine("              <td colspan=\"" + (_highestLevel - node.Level + 1).ToString() + "\">");
                        if (isTop)
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name + "(满分" + (node.Tag as Factor).Score + "分,权重" + (string.IsNullOrEmpty((node.Tag as Factor).Weight) ? "100" : (node.Tag as Factor).Weight) + "%)"));
                        }
                        else
                        {
                            _fs.WriteLine("                  " + startIndex + count.ToString() + " " + HtmlText((node.Tag as Factor).Name));
                        }

                        _fs.WriteLine("              </td>");
                        _fs.WriteLine("              <td>");
                        // Here the memo comes through ToString, with null giving an empty string,
                        // while Remarks is used directly.
                        string memo = (node.Tag as Factor).Memo?.ToString() ?? "";
                        string remarks = (node.Tag as Factor).Remarks.ToString();
                        if (!string.IsNullOrEmpty(memo))
                        {
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo,
                                @"<br/>",
                                "\0x07\0x08",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            memo = memo.Replace("<", "&lt;").Replace(">","&gt;");
                            memo = System.Text.RegularExpressions.Regex.Replace(
                                memo,
                                "\0x07\0x08",
                                @"<br/>",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase); 
                        }

                        // Remarks get the same <br/>-preserving escape as the memo.
                        if (!string.IsNullOrEmpty(remarks))
                        {
                          
                            remarks = System.Text.RegularExpressions.Regex.Replace(
                                remarks,
                                @"<br/>",
                                "\0x07\0x08",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            remarks = remarks.Replace("<", "&lt;").Replace(">", "&gt;");
                            remarks = System.Text.RegularExpressions.Regex.Replace(
                                remarks,
                                "\0x07\0x08",
                                @"<br/>",
                                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        }

                        // A line break goes after each ASCII semicolon that does not end an &lt or
                        // &gt entity produced above, after each full-width semicolon (which also
                        // becomes ASCII), and after each 。. The full-width replacement runs after
                        // the regex, so its new semicolons are not doubled. For example,
                        // a;b&lt;c；d。 becomes a;<br>b&lt;c;<br>d。<br>.
                        var oper3 = System.Text.RegularExpressions.Regex.Replace(remarks, "(?<!&lt|&gt);", ";<br>").Replace("；", ";<br>").Replace("。", "。<br>");
                        var oper32 = System.Text.RegularExpressions.Regex.Replace(memo, "(?<!&lt|&gt);", ";<br>").Replace("；", ";<br>").Replace("。", "。<br>");

                        // Remarks come first, then a break, then the memo. With empty remarks the
                        // cell begins with <br>.
                        _fs.WriteLine("                  " + oper3 + "<br>" + oper32);
                        _fs.WriteLine("              </td>");

                        _fs.WriteLine("              <td>");
                        _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).Score == "" ? "0" : (node.Tag as Factor).Score));
                        _fs.WriteLine("              </td>");


                        _fs.WriteLine("          </tr>");
                        _fs.WriteLine("          <tr>");
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
                throw;
            }
        }
        /// <summary>
        /// 获取子树节点总数
        /// </summary>
        /// <param name="tns">子树集合</param>
        private void GetTreeViewNodeCount(System.Windows.Forms.TreeNodeCollection tns)
        {
            try
            {
                // Counts leaves only, adding to _nodeCount without resetting it, so callers zero
                // it first. A parent whose two children hold three leaves between them gives 3.
                foreach (System.Windows.Forms.TreeNode node in tns)
                {
                    if (node.Nodes.Count > 0)
                        GetTreeViewNodeCount(node.Nodes);
                    else
                        _nodeCount++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 获取子树节点总数（不含CREDIT因素）
        /// </summary>
        /// <param name="tns">子树集合</param>
        private void GetShownTreeViewNodeCount(System.Windows.Forms.TreeNodeCollection tns)
        {
            foreach (System.Windows.Forms.TreeNode node in tns)
            {
                // A CREDIT node and everything under it are left out, mirroring what InitData
                // skips. With no handler here, errors propagate to InitData, which logs and
                // rethrows.
                if ((node.Tag as Factor).FactorType == "CREDIT")
                    continue;
                if (node.Nodes.Count > 0)
                    GetShownTreeViewNodeCount(node.Nodes);
                else
                    _nodeCount++;
            }
        }

        /// <summary>
        /// 初始化数据-list方式
        /// </summary>
        /// <param name="factors">数据集合</param>
        private void InitData(List<Factor> factors)
        {
            try
            {
                foreach (Factor f in factors)
                {
                    // Uses the same parent-rowspan and leaf-colspan scheme as the tree writer, but
                    // names are unnumbered and colspan comes from the stored Level.
                    if (f.ChildFactorList.Count > 0)
                    {
                        _nodeCount = 0;
                        GetFactorCount(f.ChildFactorList);
                        _fs.WriteLine("              <td rowspan=\"" + _nodeCount.ToString() + "\">");
                        _fs.WriteLine("                  " + HtmlText(f.Name));
                        _fs.WriteLine("              </td>");
                        InitData(f.ChildFactorList);
                    }
                    else
                    {
                        // With _highestLevel 3, a factor at Level 2 spans 3 - 2 + 1 = 2 columns.
                        _fs.WriteLine("              <td colspan=\"" + (_highestLevel - Convert.ToInt32(f.Level) + 1).ToString() + "\">");
                        _fs.WriteLine("                  " + HtmlText(f.Name));
                        _fs.WriteLine("              </td>");
                        _fs.WriteLine("              <td>");
                        // HtmlMemo encodes the memo text but keeps <br/> as a real line break.
                        _fs.WriteLine("                  " + HtmlMemo(Convert.ToString(f.Memo)));
                        _fs.WriteLine("              </td>");

                        _fs.WriteLine("              <td>");
                        _fs.WriteLine("                  " + HtmlText(f.Score == "" ? "0" : f.Score));
                        _fs.WriteLine("              </td>");


                        _fs.WriteLine("          </tr>");
                        _fs.WriteLine("          <tr>");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The loop at this level stops, but a caller's loop one
                // level up carries on with its next factor.
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 获取节点总数-list方式
        /// </summary>
        /// <param name="factors">数据集合</param>
        private void GetFactorCount(List<Factor> factors)
        {
            try
            {
                foreach (Factor factor in factors)
                {
                    // Counts leaves of the list form into _nodeCount, which the caller resets
                    // first.
                    if (factor.ChildFactorList.Count > 0)
                        GetFactorCount(factor.ChildFactorList);
                    else
                        _nodeCount++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        #endregion


        #region 汇报表
        /// <summary>
        /// 汇报表 - 评标标准
        /// </summary>
        /// <param name="treeNodeCollection">节点集合</param>
        private void InitHBBasicData(System.Windows.Forms.TreeNodeCollection treeNodeCollection)
        {
            try
            {
                // Writes one flat row per top-level node, with no recursion: sequence number,
                // name, EvalContent and an empty cell. CREDIT nodes are skipped before count++, so
                // the numbers stay consecutive.
                int count = 1;
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    if ((node.Tag as Factor).FactorType == "CREDIT") //不验证因素不显示
                    {
                        continue;
                    }

                    _fs.WriteLine("              <td align=\"center\">");
                    _fs.WriteLine("                  " + count.ToString());
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).Name));
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).EvalContent));
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  ");
                    _fs.WriteLine("              </td>");


                    // Rows use the same close-and-reopen convention as the other writers, so the
                    // table ends with an empty row.
                    _fs.WriteLine("          </tr>");
                    _fs.WriteLine("          <tr>");
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// 汇报表 - 附表
        /// </summary>
        /// <param name="treeNodeCollection">节点集合</param>
        private void InitHBAttachData(System.Windows.Forms.TreeNodeCollection treeNodeCollection)
        {
            try
            {
                // Writes flat rows of sequence number, name, score (empty shows as 0) and an empty
                // cell. No factor type is skipped and there is no recursion.
                int count = 1;
                foreach (System.Windows.Forms.TreeNode node in treeNodeCollection)
                {
                    _fs.WriteLine("              <td align=\"center\">");
                    _fs.WriteLine("                  " + count.ToString());
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).Name));
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  " + HtmlText((node.Tag as Factor).Score == "" ? "0" : (node.Tag as Factor).Score));
                    _fs.WriteLine("              </td>");

                    _fs.WriteLine("              <td>");
                    _fs.WriteLine("                  ");
                    _fs.WriteLine("              </td>");


                    _fs.WriteLine("          </tr>");
                    _fs.WriteLine("          <tr>");
                    count++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }
        #endregion

    }
}

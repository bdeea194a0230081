/*
 * Turns bookmark markup in an HTML bid document into editable form controls, and turns those
 * controls back into bookmark spans or plain text. ReplaceBookmarkToInput runs a fixed pipeline:
 * bookmark spans become inputs, then qualifying anchors, then adjacent inputs with the same id are
 * merged and the head and body are given a script block and a wrapping div, and finally the price
 * table gets an id. Each step reads the static string field the previous step wrote, so the steps
 * must run in that order after CleatData. The filter and effective mark lists must be filled by
 * InitializeContext before any bookmark test is made. ConverInputToMark reverses the conversion,
 * ReplacePriceValue fills the two price inputs, and SaveAduitInfoToFile writes the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.Configuration;
using WELRITEC.BidPrice.Common;
using Comm.Library;
using Comm.Library.Log;
using HtmlAgilityPack;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice
{
    public class HtmlHelper
    {
        private void HemlHelper()
        {

            InitializeContext();
        }

        /// <summary>
        /// 初始化上下文
        /// 为 listFilterMark 和 listEffectiveMark两个list添加一些列不必要的书签和有必要的书签，
        /// 便于后面处理Html文件时使用
        /// </summary>
        public static void InitializeContext()
        {
            #region 添加需过滤的书签
            // Every filter mark is matched as a substring anywhere in a bookmark header, not as a
            // whole name. "_Ref" therefore filters any header that contains it, such as
            // "mso-bookmark:_Ref12345".
            string _Ref = "_Ref";
            string _Toc = "_Toc";
            string _Hlk = "_Hlk";
            string EvalFactorAccordStart = "EvalFactorAccordStart";
            string EvalFactorAccordEnd = "EvalFactorAccordEnd";
            string EvalFactorScoreStart = "EvalFactorScoreStart";
            string EvalFactorScoreEnd = "EvalFactorScoreEnd";
            string SpecifComplianceTable = "SpecifComplianceTable"; 
            string score = "score";
            string accord = "accord";

            string packRecures = "packRecures";
            string packCopy = "packCopy";

            // These two marks start with a space, so they match only where a space comes right
            // before the name inside the header text.
            string tenderStruct = " tenderStruct";
            string SubmitDocStruct = " SubmitDocStruct";


            // Each call appends to the static lists again. Calling InitializeContext twice
            // duplicates entries. Lookups only test containment, so the results stay the same, but
            // each test scans the longer list.
            listFilterMark.Add(packCopy);  //套卷副本
            listFilterMark.Add(EvalFactorAccordEnd);
            listFilterMark.Add(EvalFactorAccordStart);
            listFilterMark.Add(EvalFactorScoreEnd);
            listFilterMark.Add(EvalFactorScoreStart);
            listFilterMark.Add(score);
            listFilterMark.Add(_Ref);
            listFilterMark.Add(_Toc);
            listFilterMark.Add(accord);
            listFilterMark.Add(SpecifComplianceTable); 
            listFilterMark.Add(SubmitDocStruct); //提交文档详解结构树
            listFilterMark.Add(tenderStruct); //招标文档详解结构树
            listFilterMark.Add(_Hlk);
            listFilterMark.Add(packRecures);
            // "gxebd_" and "gxebdItem_" are in both lists. An anchor named "gxebd_x" passes
            // IsEffectiveBookMark but is then treated as filtered and left as it is. Names that
            // start with "gxebdprice_" contain neither mark, so they are the ones that get
            // converted.
            listFilterMark.Add("gxebd_"); //替换标记
            listFilterMark.Add("gxebdItem_"); //替换标记
            #endregion

            #region 添加有效的书签
            // IsEffectiveBookMark tests against this list to decide which anchors step two hands
            // on for conversion.
            string effectiveMark = "gxebd_";
            string effectiveMarkItemName = "gxebdItem_";
            string effectiveMarkItemPriceName = "gxebdprice_";
            listEffectiveMark.Add(effectiveMark);
            listEffectiveMark.Add(effectiveMarkItemName);
            listEffectiveMark.Add(effectiveMarkItemPriceName);
            #endregion
        }

        /// <summary>
        /// 将Html文件中的lowercase和writecase相关的input标签的value替换掉
        /// 控制小写和大写金额书写
        /// </summary>
        /// <param name="strHtml">包含lowercase和writecase相关的input的HTML源码</param>
        /// <param name="lowerPrice">小写的金额</param>
        /// <param name="upperPrice">大写的金额</param>
        /// <param name="rhtml">修改过的HTML源码</param>
        public static void ReplacePriceValue(string strHtml, string lowerPrice, string upperPrice, out string rhtml)
        {
            // The regex finds the first input whose id begins with "gxebdprice_lowercase_" and
            // takes it up to "/>" or "</input>". It is case-insensitive. Without Singleline, the
            // lazy ".*?" cannot cross a line break, so the tag end must lie on the same line as
            // the id.
            string pattern = @"<input[^<]*?id\s*=\s*(gxebdprice_lowercase_).*?((/>)|(</input>))";

            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase);

            Match match = reg.Match(strHtml);



            // With no lowercase match, neither price is written, and rhtml gets the HTML
            // unchanged.
            if (!string.IsNullOrEmpty(match.Value))
            {
                string valueTmp = match.Value;
                // The tag is cut right after "value=" (6 characters). The new value goes after
                // that point, and the old value text is dropped up to the first space that
                // follows.
                int index = valueTmp.IndexOf("value=", StringComparison.InvariantCultureIgnoreCase);
                string spiltValuePrefix = valueTmp.Substring(0, index + 6);
                string strValueTmp = valueTmp.Substring(index + 6, valueTmp.Length - index - 6);

                // Example: for "value='' style=.../>", the text after "value=" is "''
                // style=.../>". Its first space is at 2, so the tail is " style=.../>", and
                // lowerPrice "123" gives "value=123  style=.../>".
                int lastSpaceIndex = strValueTmp.IndexOf(" ");
                string lastSpaceSpilt = strValueTmp.Substring(lastSpaceIndex, strValueTmp.Length - lastSpaceIndex);
                string strValueReplace = spiltValuePrefix + lowerPrice + " " + lastSpaceSpilt;
                // string.Replace swaps every identical copy of the matched tag text, not only the
                // first one.
                strHtml = strHtml.Replace(match.Value, strValueReplace);

                #region 查找纯WriteCase类型的填值
                // The uppercase input is searched only after a lowercase input was found, and it
                // is searched in the HTML already updated with the lowercase value.
                pattern = @"<input[^<]*?id\s*=\s*(gxebdprice_uppercase_).*?((/>)|(</input>))";

                Regex reg2 = new Regex(pattern, RegexOptions.IgnoreCase);

                Match match2 = reg2.Match(strHtml);

                if (!string.IsNullOrEmpty(match2.Value))
                {
                    string valueTmp2 = match2.Value;
                    int index2 = valueTmp2.IndexOf("value=", StringComparison.InvariantCultureIgnoreCase);
                    string spiltValuePrefix2 = valueTmp2.Substring(0, index2 + 6);
                    string strValueTmp2 = valueTmp2.Substring(index2 + 6, valueTmp2.Length - index2 - 6);

                    int lastSpaceIndex2 = strValueTmp2.IndexOf(" ");
                    string lastSpaceSpilt2 = strValueTmp2.Substring(lastSpaceIndex2, strValueTmp2.Length - lastSpaceIndex2);
                    string strValueReplace2 = spiltValuePrefix2 + upperPrice + " " + lastSpaceSpilt2;
                    strHtml = strHtml.Replace(match2.Value, strValueReplace2);
                }
                #endregion
            }

            // rhtml is assigned on every path, so callers always get either the updated or the
            // original HTML.
            rhtml = strHtml;
        }

        /// <summary>
        /// 将Html文件中的书签转换成Input标签
        /// </summary>
        public static bool ReplaceBookmarkToInput(string strHtml, string strUnit, out string strHtmlManaged)
        {
            // The unit is kept in a static field. ConvertSingleSpanToInput and
            // TransformationAMarkToInput read it there to choose the script handlers for the
            // lowercase price input.
            HtmlHelper.strUnit = strUnit;
            // The filter list is filled only when it is empty. This avoids appending the marks
            // again on each run.
            if (listFilterMark.Count == 0)
            {
                InitializeContext();
            }
            LogHelper.WriteLog("当前进度：开始解析Html文件！");
            // Stale step results from an earlier run are cleared here. Step two appends to its
            // field with +=, so without this reset it would carry old output forward.
            CleatData();
            strHtmlManaged = "";
            bool isSuccess = false;
            try
            {
                //将上述Span处理合并在一起 可按照第三步方法处理 预防第二步类似问题此处进行相关处理
                string patten = "<span\\s+style='mso-bookmark:";
                // The later steps split on the exact text "<span style='mso-bookmark:". Any run of
                // whitespace between "<span" and "style" is collapsed to one space first, so such
                // spans are still found.
                strHtml = Regex.Replace(strHtml, patten, "<span style='mso-bookmark:");

                // The Vertical name wins when both names occur. The check ignores case. When
                // neither occurs, the name stays empty from CleatData.
                if (strHtml.IndexOf("gxebdItem_price_Vertical", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    strPriceTableName = "gxebdItem_price_Vertical";
                }
                else if (strHtml.IndexOf("gxebdItem_price_Horizontal", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    strPriceTableName = "gxebdItem_price_Horizontal";
                }
                //步骤一：将 <span style='mso-bookmark: */span > 格式的组件的书签文本，及有效组件的显示文本转换成Input_Text框
                LogHelper.WriteLog("当前进度：开始解析Html文件第一步！");
                // Output lands in strFirstStepmanaged, which step two reads as its input.
                ConvertSpanToInputAsFirstStep(strHtml);
                LogHelper.WriteLog("当前进度：解析Html文件第一步完成！");

                //步骤二：将 <a> </a>格式的组件的书签文本，及有效组件的显示文本转换成Input_Text框
                LogHelper.WriteLog("当前进度：开始解析Html文件第二步！");
                // Output lands in strSecondStepmanaged, which step three reads.
                ConvertAToInputAsSecondStep(strFirstStepmanaged);
                LogHelper.WriteLog("当前进度：解析Html文件第二步完成！");

                //步骤三：将处理有效组件步骤一和步骤二的所有组件信息合并
                LogHelper.WriteLog(">>>当前进度：开始解析Html文件第三步！");
                // Output lands in strThirdStepmanaged, which the id step below rewrites in place.
                MergeInputAsThirdStep(strSecondStepmanaged);
                LogHelper.WriteLog(">>>当前进度：解析Html文件第三步完成！");

                // The table id is built from strPriceTableName, which was chosen above before step
                // one ran.
                LogHelper.WriteLog(">>>当前进度：开始为开标一览表添加ID！");
                //步骤四：为开标一览表添加ID
                strThirdStepmanaged = SetPriceTableId(strThirdStepmanaged);
                LogHelper.WriteLog(">>>当前进度：为开标一览表添加ID完成！");

                strHtmlManaged = strThirdStepmanaged;
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception in a step, such as a missing app setting, ends the run here. The
                // caller gets the normalized input HTML and false. The step fields keep whatever
                // partial output was written.
                LogHelper.WriteLog("异常", ex);
                isSuccess = false;
                strHtmlManaged = strHtml;
            }
            return isSuccess;
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        private static void CleatData()
        {
            // Only the step outputs and the table name are reset. strUnit and isContainPriceTable
            // keep their previous values until the next run sets them.
            strFirstStepmanaged = "";
            strSecondStepmanaged = "";
            strThirdStepmanaged = "";
            strPriceTableName = "";
        }          

        /// <summary>
        /// 步骤一：
        /// 将 <span style='mso-bookmark: */span > 格式的组件的书签文本，及有效组件的显示文本转换成Input_Text框
        /// </summary>
        /// <param name="strHtml"></param>
        private static void ConvertSpanToInputAsFirstStep(string strHtml)
        {
            // Piece 0 is the text before the first bookmark span. Each later piece is one bookmark
            // span's text without its prefix, which is added back below.
            string[] strs = Regex.Split(strHtml, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);
            int beginIndex = 0;
            int endIndex = 0;
            string strSpans = "";

            // beginIndex and endIndex count the "<span" opens and "</span>" closes of the current
            // group. strSpans collects that group's text across pieces until the counts match.
            for (int i = 0; i < strs.Length; i++)
            {
                if (i != 0)
                {
                    // The prefix removed by the split is restored, so each piece starts with its
                    // own "<span" and counts as the group's first open.
                    string strSpan = "<span style='mso-bookmark:" + strs[i];

                    //情况一：strSpans 为Empty
                    if (string.IsNullOrEmpty(strSpans))
                    {
                        #region 情况一：strSpans 为Empty
                        // Only a piece that starts a new group is tested against the filter list.
                        // A filtered header there is copied through untouched. A filtered span
                        // inside an open group is absorbed into that group instead.
                        int endBoorMarkIndex = 0;
                        endBoorMarkIndex = strs[i].IndexOf(">");
                        if (endBoorMarkIndex != -1)
                        {
                            string strBookMark = strs[i].Substring(0, endBoorMarkIndex);
                            //如果书签名字满足下列条件直接输出 这些是注释性文字书签
                            if (IsInvalidBookMark(strBookMark))
                            {
                                strFirstStepmanaged += strSpan;
                                continue;
                            }
                        }
                        #endregion
                    }

                    //情况二：具体情况具体分析
                    int indexStart = 0;
                    int indexEnd = 0;
                    // The earlier of the next open and the next close decides the step. Each step
                    // moves strSpan past the tag it consumed.
                    indexStart = strSpan.IndexOf("<span");
                    indexEnd = strSpan.IndexOf("</span>");

                    // An indexStart equal to indexEnd can only be -1 for both, which ends the
                    // loop.
                    while ((indexStart != -1) || (indexEnd != -1))
                    {

                        // A close with no further open consumes text through "</span>" (7
                        // characters). When opens and closes balance, the group is complete. It is
                        // converted as a whole, and the rest of the piece is copied as plain text.
                        if (indexStart == -1 && indexEnd != -1)
                        {
                            strSpans += strSpan.Substring(0, indexEnd + 7);
                            endIndex++;
                            strSpan = strSpan.Substring(indexEnd + 7);
                            // Example: "<span style='mso-bookmark:X'><span
                            // lang=EN>100</span></span> tail" counts two opens, then two closes.
                            // At the second close the group goes to ManageSpanMark, and " tail" is
                            // copied.
                            if (beginIndex == endIndex)
                            {
                                if (!string.IsNullOrEmpty(strSpans))
                                {
                                    string temp = ManageSpanMark(strSpans);
                                    strFirstStepmanaged += temp;
                                    strSpans = "";
                                }
                                if (!string.IsNullOrEmpty(strSpan))
                                {
                                    strFirstStepmanaged += strSpan;
                                }
                                beginIndex = 0;
                                endIndex = 0;
                                break;
                            }
                        }
                        else if (indexStart != -1 && indexEnd == -1)
                        {
                            // Opens remain but no close does, so the whole remainder joins the
                            // pending group. The loop breaks and the group continues in the next
                            // piece.
                            beginIndex++;
                            strSpans += strSpan;
                            break;
                        }
                        else
                        {
                            // This is the same as the first branch: the close comes before the
                            // next open.
                            if (indexStart > indexEnd)
                            {
                                strSpans += strSpan.Substring(0, indexEnd + 7);
                                endIndex++;
                                strSpan = strSpan.Substring(indexEnd + 7);
                                if (beginIndex == endIndex)
                                {
                                    if (!string.IsNullOrEmpty(strSpans))
                                    {
                                        string temp = ManageSpanMark(strSpans);
                                        strFirstStepmanaged += temp;
                                        strSpans = "";
                                    }
                                    if (!string.IsNullOrEmpty(strSpan))
                                    {
                                        strFirstStepmanaged += strSpan;
                                    }
                                    beginIndex = 0;
                                    endIndex = 0;
                                    break;
                                }
                            }
                            else if (indexStart < indexEnd)
                            {
                                // An open comes first. Only "<span" (5 characters) is consumed, so
                                // the rest of that tag stays in strSpan for the next search.
                                strSpans += strSpan.Substring(0, indexStart + 5);
                                beginIndex++;
                                strSpan = strSpan.Substring(indexStart + 5);
                            }
                        }

                        indexStart = strSpan.IndexOf("<span");
                        indexEnd = strSpan.IndexOf("</span>");
                    }
                }
                else
                {
                    // Text before the first bookmark span is copied as it is.
                    strFirstStepmanaged += strs[i];
                }
            }
        }

        private static string ManageSpanMark(string strSpan)
        {
            string strSpanMark = "";
            // If the prefix's first and last positions differ, the group holds two or more
            // bookmark spans and needs the nested handling. A single bookmark span goes to the
            // simpler path.
            if (strSpan.IndexOf("<span style='mso-bookmark:") != strSpan.LastIndexOf("<span style='mso-bookmark:"))
            {
                //说明有子span标签
                strSpanMark = MangeVariedSpanMark(strSpan);
            }
            else
            {
                //当前标签不包含子SPAN标签
                strSpanMark = MangeSingleSpanMark(strSpan);
            }
            return strSpanMark;
        }

        /// <summary>
        /// 处理单一书签标签，替换成tempated Template
        /// </summary>
        /// <param name="strSpan"></param>
        /// <returns></returns>
        private static string MangeSingleSpanMark(string strSpan)
        {
            string strTemplateMark = "";
            // A filtered bookmark header keeps the span unchanged. Any other header is turned into
            // a control.
            if (IsInvalidBookMark(strSpan))

            {
                strTemplateMark = strSpan;
            }
            else
            {
                //需要转换的代码
                strTemplateMark = ConvertSingleSpanToInput(strSpan);
            }
            return strTemplateMark;
        }

        private static string ConvertSingleSpanToInput(string strSpan)
        {
            string strInput = "";
            string strHead = "<input type='text' id='";//第一个属性不需加空格
            string strBeginValue = "' value='";
            string strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  ";
            string strEnd = "></input>";
            string name = "";
            string value = "";

            int indexStart = 0;
            indexStart = strSpan.IndexOf("<span style='mso-bookmark:");
            // Searches the text after the opening prefix. The result of this check is used only to
            // find the first inner "<span" and the first "</span>".
            string strSpanMove = strSpan.Substring(indexStart + 27);
            int indexEnd = strSpanMove.IndexOf("</span>");
            int indexSpan = strSpanMove.IndexOf("<span");
            // A span is converted only when an inner "<span" opens before the first "</span>".
            // "<span style='mso-bookmark:X'>text</span>" is returned unchanged, while "...X'><span
            // lang=EN>100</span></span>" goes on to be converted.
            if (indexSpan <= 0 || indexEnd < indexSpan)
            {
                return strSpan;
            }

            // For the second example above, this yields name "X" and value "100".
            GetNameAndValueFromSpanMark(strSpan, out name, out value);

            value = value.Replace("&nbsp;", " ");
            // A name that starts with "_" is treated as a hidden bookmark, so its shown text is
            // not copied into the control.
            if (name.Trim().IndexOf("_") == 0)
            {
                value = "";
            }
            // The lowercase price input gets change and keyup handlers picked by strUnit. "万元"
            // uses changeW and keyUPW, "%" uses change and keyUPB, and "元", any other unit or an
            // empty unit uses change and keyUP.
            if (name.Trim().StartsWith("gxebdprice_lowercase"))
            {
                if (!string.IsNullOrEmpty(strUnit)&&strUnit.Trim().Equals("万元"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='changeW(this)' onkeyup='keyUPW(this)'";
                }
                else if (!string.IsNullOrEmpty(strUnit) && strUnit.Trim().Equals("元"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUP(this)'";
                }
                else if (!string.IsNullOrEmpty(strUnit) && strUnit.Trim().Equals("%"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUPB(this)'";
                }
                else
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUP(this)'";
                }
                

            }
            else if (name.Trim().StartsWith("gxebdprice_uppercase"))
            {
                // The uppercase price input is made read-only, so only the lowercase field is
                // typed into.
                strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'    readonly ";
            }
            string strDataSource = "";
            string strType = GetDataType(name, out strDataSource);
            if (strType == "dateTimePicker")
            {
                strEnd = "onfocus = 'setday(this,this)'" + strEnd;
            }
            else if (strType == "dropdownlist")
            {
                string strHeadSelect = "<select ' id='";
                string strlast = "' style='background:FFFFE1;' >";
                string strSelectEnd = "</select>";
                string[] strArray = Regex.Split(strDataSource, ",", RegexOptions.IgnoreCase);
                for (int j = 0; j < strArray.Length; j++)
                {
                    value = value + "<option>" + strArray[j] + "</option>";
                }
                strInput = strHeadSelect + name + strlast + value + strSelectEnd;
                return strInput;
            }
            else if (strType == "stringArea")
            {
                string strHeadArea = "<textarea type='text' cols:100%; id = '";
                string strlast = "' style='overflow:auto;' >";
                string strAreaEnd = "</textarea>";
                strInput = strHeadArea + name + strlast + strAreaEnd;
                return strInput;
            }
            // Example: name "gxebdprice_lowercase_1" and value "100" give "<input type='text'
            // id='gxebdprice_lowercase_1' value='100' style=... onchange=...
            // onkeyup=...></input>".
            strInput = strHead + name + strBeginValue + value + strLastValue + strEnd;

            return strInput;
        }
        private static void GetNameAndValueFromSpanMark(string strSpan, out string id, out string value)
        {
            value = "";
            id = "";
            // The id is the text between the first two single quotes, after its first ":".
            // "style='mso-bookmark:gxebdprice_lowercase_1'" gives "gxebdprice_lowercase_1". If
            // more styles follow, as in "mso-bookmark:N;layout-grid-mode:line", the result is
            // "N;layout-grid-mode".
            id = Regex.Split(strSpan, "'", RegexOptions.IgnoreCase)[1].Replace("\r\n", "").Split(':')[1].ToString().Trim();
            int startIndex = strSpan.IndexOf("<");
            int lastIndex = strSpan.IndexOf(">");
            // The value is found by repeatedly cutting from the first "<" to the first ">". This
            // strips every tag and leaves only the text, so "<span ...><span
            // lang=EN>100</span></span>" becomes "100".
            while (startIndex != -1)
            {
                strSpan = strSpan.Substring(0, startIndex) + strSpan.Substring(lastIndex + 1);
                startIndex = strSpan.IndexOf("<");
                lastIndex = strSpan.IndexOf(">");
            }
            value = strSpan;
        }
        /// <summary>
        /// 判断是否是不必要书签标记
        /// </summary>
        /// <param name="strSpan"></param>
        /// <returns></returns>
        private static bool IsInvalidBookMark(string strSpan)
        {
            // Only the header up to the first ">" is tested, so text inside the span cannot match
            // a filter mark.
            string strBookMark = strSpan.Split('>')[0];

            foreach (var strName in listFilterMark)
            {
                if (strBookMark.IndexOf(strName) != -1)
                {
                    // The editable exception is checked only after some filter mark matched. A
                    // header containing "gxebdprice_editable" is therefore effective whichever
                    // mark matched it.
                    string scoreItem = "gxebdprice_editable";
                    if (strBookMark.IndexOf(scoreItem) != -1)
                    {
                        //gxebdprice_editable标识在开标一览表中的发布人可编辑项，该情况属于有效项
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否是有效书签标记
        /// </summary>
        /// <param name="strSpan"></param>
        /// <returns></returns>
        private static bool IsEffectiveBookMark(string strSpan)
        {
            // Any header containing "gxebd_", "gxebdItem_" or "gxebdprice_" counts. With an empty
            // list, the result is false.
            string strBookMark = strSpan.Split('>')[0];

            foreach (var strName in listEffectiveMark)
            {
                if (strBookMark.IndexOf(strName) != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据Name获得DataSouce
        /// </summary>
        /// <param name="name"></param>
        /// <param name="strSelectItem">多选下拉框的内容</param>
        /// <returns></returns>
        private static string GetDataType(string name, out string strSelectItem)
        {
            string type = "";
            strSelectItem = "";
            return type;
        }

        /// <summary>
        /// 处理步骤一处理后剩余的书签字符串
        /// 包括两种情况
        /// 情况一：splitMark(<span A>)，splitMark(<span B>)，...，</span>，</span>这种情形，这种遍历的记录值AB的范围
        /// 情况二：splitMark(<span A> <span B> </span> </span>)，splitMark(<span).....这种情形是否存在？
        /// </summary>
        /// <param name="strSpans"></param>
        /// <returns></returns>
        private static string MangeVariedSpanMark(string strSpans)
        {
            //易流程里的表格设计书签内嵌Span标签产生多层套嵌导致 将</span> </span>替换为</span>   认定此处为自我递归嵌套
            //Mark中含有多个组件时配置 组织跳转,招标文件目录两个配置项
            //for example,BidPrice.docx招标文件第一章针对的Input<a>的操作类型
            if (strSpans.IndexOf("SpecifComplianceTable") != -1)
            {
                // A group that contains "SpecifComplianceTable" anywhere is kept exactly as it
                // came in.
                return strSpans;
            }
            string strSpans_Result = "";
            string strHead = "";
            string strLast = "";
            string strLast_Effective = "";
            string strHead_Effective = "";

            string lastSpanMove = "";

            // The last piece is the innermost bookmark with its content and all the closing tags.
            // Each middle piece peels one outer "</span>" off that tail. Filtered wrappers end up
            // outermost, effective wrappers inside them, and the content innermost.
            string[] strSpanArry = Regex.Split(strSpans, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);
            string strLastMark = strSpanArry[strSpanArry.Length - 1];
            int i = 0;
            foreach (var item in strSpanArry)
            {
                // The last piece is recognized by equal text, not by position.
                if (item == strSpanArry[strSpanArry.Length - 1])
                {
                    //最后一个span特殊处理
                    string strLastMarkHead = "<span style='mso-bookmark:" + strLastMark.Substring(0, strLastMark.IndexOf(">") + 1);
                    strLastMark = strLastMark.Substring(strLastMark.IndexOf(">") + 1);
                    // The content is rebuilt from every piece but the last two, each closed with
                    // "</span>" again, plus the second-to-last piece with no close. Example:
                    // "<span lang=EN>100</span></span>" splits into three pieces and rebuilds as
                    // "<span lang=EN>100</span>", so the innermost bookmark's own close is
                    // removed.
                    string[] array = Regex.Split(strLastMark, "</span>", RegexOptions.IgnoreCase);
                    string Last_Blank = "</span>";
                    strLastMark = "";
                    for (int j = 0; j < array.Length; j++)
                    {
                        if (j < array.Length - 2)
                        {
                            strLastMark += array[j] + "</span>";
                        }
                        else if (j == array.Length - 2)
                        {
                            strLastMark += array[j];
                        }
                    }
                    // The innermost header's close is added first to the chosen tail, which keeps
                    // the closing order nested correctly.
                    if (IsInvalidBookMark(strLastMarkHead))
                    {
                        strHead += strLastMarkHead;
                        strLast = Last_Blank + strLast;
                    }
                    else
                    {
                        strHead_Effective += strLastMarkHead;
                        strLast_Effective = Last_Blank + strLast_Effective;
                        lastSpanMove = strLastMarkHead;
                    }
                    // Example: "_Hlk1" wrapping "gxebdprice_lowercase_1" gives "<span
                    // ..._Hlk1'><span ...gxebdprice_lowercase_1'><span
                    // lang=EN>100</span></span></span>". The last effective header is then handed
                    // on for conversion.
                    strSpans_Result = strHead + strHead_Effective + strLastMark + strLast_Effective + strLast;
                    if (!string.IsNullOrEmpty(lastSpanMove.Trim()))
                    {
                        strSpans_Result = CovertSpanToInput(strSpans_Result, lastSpanMove);
                    }
                }
                else
                {
                    if (i != 0)
                    {
                        // A middle piece keeps its header and any text that follows it before the
                        // next bookmark span.
                        string strBegin = "<span style='mso-bookmark:" + item;
                        string[] array = Regex.Split(strLastMark, "</span>", RegexOptions.IgnoreCase);
                        // The second-to-last piece of the tail, plus its "</span>", is the closing
                        // text that belongs to this wrapper. The tail is then rebuilt without the
                        // last two pieces.
                        string Last_Blank = array[array.Length - 2] + "</span>";
                        strLastMark = "";
                        for (int j = 0; j < array.Length; j++)
                        {
                            if (j < array.Length - 2)
                            {
                                strLastMark += array[j] + "</span>";
                            }
                        }

                        // A later effective header replaces lastSpanMove, so the innermost
                        // effective bookmark is the one converted.
                        if (IsInvalidBookMark(strBegin))
                        {
                            strHead += strBegin;
                            strLast = Last_Blank + strLast;

                        }
                        else
                        {
                            strHead_Effective += strBegin;
                            strLast_Effective = Last_Blank + strLast_Effective;
                            lastSpanMove = strBegin;
                        }

                    }
                }

                i++;
            }
            return strSpans_Result;
        }

        /// <summary>
        /// 解决书签<Span>子级含有<A>组件情况
        /// </summary>
        /// <param name="strSpans">原</Span>书签内容</param>
        /// <param name="strLastSpansMove">最后转成input的span Mark</param>
        /// <returns></returns>
        private static string CovertSpanToInput(string strSpans, string strLastSpansMove)
        {
            // The text from strLastSpansMove onward is converted, and the text before it is kept
            // as it is. Continuing the example, strChild is "<span
            // ...gxebdprice_lowercase_1'><span lang=EN>100</span></span></span></span>" and
            // strSupper is the "_Hlk1" header.
            string strSpans_Result = "";

            int indexA = 0;
            indexA = strSpans.IndexOf(strLastSpansMove);
            string strChild = strSpans.Substring(indexA);//需转成input
            string strSupper = strSpans.Substring(0, indexA);//前置针对A标签的内容

            string strSpans_Move = "";
            string lastSpanMove = "";

            // Splitting on "<span" leaves an empty piece 0 for a child that starts with the tag.
            // Each later piece is one tag without "<span".
            string[] strSpanArry_moves = Regex.Split(strChild, "<span", RegexOptions.IgnoreCase);
            int index = 0;
            int blankTag = 0;
            string strMoved = "";
            string tempMove = "";
            List<string> strList = new List<string>();
            // Opens and closes are counted in the same way as in step one. In the example, the
            // first piece opens (index 1) and the second opens again (index 2), then two closes
            // bring blankTag to 2, which completes the group.
            for (int i = 0; i < strSpanArry_moves.Length; i++)
            {
                if (i != 0)
                {
                    //判断是否是筛选的标签 如果是加入strList
                    string tempSpan = "<span" + strSpanArry_moves[i];
                    int indexStart = 0;
                    int indexEnd = 0;
                    indexStart = tempSpan.IndexOf("<span");
                    indexEnd = tempSpan.IndexOf("</span>");
                    while (indexStart != -1 || indexEnd != -1)
                    {

                        if (indexStart == -1 && indexEnd != -1)
                        {
                            tempMove += tempSpan.Substring(0, indexEnd + 7);
                            blankTag++;
                            tempSpan = tempSpan.Substring(indexEnd + 7);
                            // The completed group "<span ...gxebdprice_lowercase_1'><span
                            // lang=EN>100</span></span>" becomes an input. The remaining
                            // "</span></span>" is kept as lastSpanMove.
                            if (index == blankTag)
                            {
                                if (!string.IsNullOrEmpty(tempMove))
                                {
                                    strSpans_Move += MangeSingleSpanMark(tempMove);
                                    strList.Add(tempMove);
                                    strMoved += tempMove;
                                    tempMove = "";
                                }
                                if (!string.IsNullOrEmpty(tempSpan))
                                {
                                    strList.Add(tempSpan);
                                    strMoved += tempSpan;
                                    // Only the latest leftover text is kept, so the output ends
                                    // with the closing tags that follow the last balanced group.
                                    lastSpanMove = tempSpan;
                                }
                                index = 0;
                                blankTag = 0;
                                break;
                            }

                        }
                        else if (indexStart != -1 && indexEnd == -1)
                        {
                            index++;
                            tempMove += tempSpan;
                            break;

                        }
                        else
                        {
                            if (indexStart > indexEnd)
                            {
                                tempMove += tempSpan.Substring(0, indexEnd + 7);
                                blankTag++;
                                tempSpan = tempSpan.Substring(indexEnd + 7);
                                if (index == blankTag)
                                {
                                    if (!string.IsNullOrEmpty(tempMove))
                                    {
                                        // This branch sends the group through ManageSpanMark, so
                                        // nested bookmark spans are handled again at this level.
                                        strSpans_Move += ManageSpanMark(tempMove);
                                        strList.Add(strSpans);
                                        strMoved += tempMove;
                                        tempMove = "";
                                    }
                                    if (!string.IsNullOrEmpty(tempSpan))
                                    {
                                        strList.Add(tempSpan);
                                        strMoved += tempSpan;
                                        lastSpanMove = tempSpan;
                                    }
                                    index = 0;
                                    blankTag = 0;
                                    break;
                                }
                            }
                            else if (indexStart < indexEnd)
                            {
                                tempMove += tempSpan.Substring(0, indexStart + 5);
                                index++;
                                tempSpan = tempSpan.Substring(indexStart + 5);
                            }
                        }

                        indexStart = tempSpan.IndexOf("<span");
                        indexEnd = tempSpan.IndexOf("</span>");

                    }
                }
                else
                {
                    strList.Add(strSpanArry_moves[i]);
                    strMoved += strSpanArry_moves[i];
                }
            }


            // Example result: "<span ..._Hlk1'>" + "<input ... id='gxebdprice_lowercase_1'
            // value='100' ...></input>" + "</span></span>".
            strSpans_Result = strSupper + strSpans_Move + lastSpanMove;
            return strSpans_Result;
        }

        /// <summary>
        /// 判断Input是否一样
        /// </summary>
        /// <param name="strInput1"></param>
        /// <param name="strInput2"></param>
        /// <param name="strInputManaged"></param>
        /// <returns></returns>
        private static bool IsSameInputName(string strInput1, string strInput2, out string strInputManaged)
        {
            // strInputManaged is empty unless the two ids match. Step three calls this with an
            // empty first input for the first tag, and it returns false.
            strInputManaged = "";
            try
            {
                string id1 = "";
                #region 获取此Name用于比较

                if (strInput1.IndexOf("<input") == -1 || strInput2.IndexOf("<input") == -1)
                {
                    return false;
                }

                // The id is the text between the first two quotes after the first "id", ignoring
                // case. For "<input type='text' id='A' value=...", that is "A".
                id1 = Regex.Split(Regex.Split(strInput1, "id", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];

                #endregion

                string id2 = "";

                id2 = Regex.Split(Regex.Split(strInput2, "id", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];

                // Values are joined in document order. Example: id 'A' with value '12' and id 'A'
                // with value '34' give a single tag with value='1234'. The rest of the first tag
                // is kept after it.
                if (id1.Trim() == id2.Trim())
                {
                    /*
                    <input type='text' id='QB003', '7101-002' value='' style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  ></input>
                    <input type='text' id='QB003', '7101-002' value='1' style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  ></input>
                    */
                    string value1 = "";
                    value1 = Regex.Split(Regex.Split(strInput1, "value", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
                    string value2 = "";
                    value2 = Regex.Split(Regex.Split(strInput2, "value", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
                    // The old value is regex-escaped, so characters such as "." or "(" in it are
                    // matched literally when the rest of the tag is cut off.
                    string endStr1 = string.Format("value='{0}", Regex.Escape(value1));
                    string lastStr1 = Regex.Split(strInput1, endStr1, RegexOptions.IgnoreCase)[1];
                    value1 = value1 + value2;
                    strInputManaged = Regex.Split(strInput1, "value", RegexOptions.IgnoreCase)[0] + "value='" + value1 + lastStr1;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A tag whose id or value cannot be found makes an index throw. It is logged and
                // treated as not the same, so the two inputs stay separate.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }

        }

        /// <summary>
        /// 步骤二：
        /// 将 <a> </a>格式的组件的书签文本，及有效组件的显示文本转换成Input_Text框
        /// </summary>
        /// <param name="strHtml"></param>
        private static void ConvertAToInputAsSecondStep(string strHtml)
        {
            // The split ignores case and matches any text starting with "<a". Each later piece is
            // cut at its first "</a>" into the anchor and the text that follows it.
            string[] strs = Regex.Split(strHtml, "<a", RegexOptions.IgnoreCase);
            string strA = "";
            string otherStr = "";
            for (int i = 0; i < strs.Length; i++)
            {
                if (i != 0)
                {
                    /*
                        <a 
                            style='font-size:10.5pt;line-height:200%'
                            name = 'EvalFactorScoreStart_Operating'     
                            _moz-userdefined =''
                        >
                        </a>
                    */
                    strA = "<a" + strs[i].Substring(0, strs[i].IndexOf("</a>") + 4);//加4是包含</a>
                    otherStr = strs[i].Substring(strs[i].IndexOf("</a>") + 4);
                    // Only anchors whose text before the first ">" holds an effective mark are
                    // handed on. Every other anchor is copied unchanged.
                    if (IsEffectiveBookMark(strA))
                    {
                        strA = ManageAMark(strA);
                    }
                    // Appends to the field that CleatData emptied at the start of the run.
                    strSecondStepmanaged = strSecondStepmanaged + strA + otherStr;

                }
                else
                {
                    // Text before the first "<a" is copied as it is.
                    strSecondStepmanaged += strs[i].ToString();
                }
            }

        }

        private static string ManageAMark(string strAs)
        {
            string strAMark = "";
            int beginIndex = strAs.IndexOf("<span style='mso-bookmark:");
            int lastIndex = strAs.LastIndexOf("<span style='mso-bookmark:");
            // An anchor holding a bookmark span is handled like a nested group. A bare anchor is
            // converted or kept directly.
            if (strAs.IndexOf("<span style='mso-bookmark:") != -1)
            {
                //当前标签包含子SPAN标签
                strAMark = MangeVariedAMark(strAs);
            }
            else
            {

                strAMark = ManageSingleAMark(strAs);

            }
            return strAMark;
        }

        private static string ManageSingleAMark(string strA)
        {
            string strAMark = "";
            // Example: an anchor named "gxebdprice_bidCurrency" is converted. One named "gxebd_x"
            // matches a filter mark and is kept as written.
            if (IsInvalidBookMark(strA))
            {
                strAMark = strA;
            }
            else
            {
                strAMark = TransformationAMarkToInput(strA);
            }
            return strAMark;
        }

        private static string MangeVariedAMark(string strA)
        {
            string strA_Result = "";
            string strHead = "";
            string strLast = "";
            string strLast_Effective = "";
            string strHead_Effective = "";

            string lastAMove = "";

            // Piece 0 is the anchor's own opening text. The remaining pieces are the bookmark
            // spans inside it, peeled from the tail the same way as in MangeVariedSpanMark.
            string[] strSpanArry = Regex.Split(strA, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);
            string strLastMark = strSpanArry[strSpanArry.Length - 1];
            int i = 0;
            foreach (var item in strSpanArry)
            {
                //未处理情况：筛选看不见的 现只左前后都有上述无效 标签
                if (i == strSpanArry.Length - 1)
                {
                    //最后一个span特殊处理
                    int idxA = 0;
                    // Only the header up to the first ">" of the innermost span is kept as its
                    // wrapper. Its text is taken from the tail below.
                    idxA = item.IndexOf(">");
                    string strLastMarkHead = "<span style='mso-bookmark:" + strLastMark.Substring(0, idxA + 1);//覆盖掉idxA 存在情况MCWM009:_Hlk384119763>第四章形式响应和有效性评审程序</span><span，现以解决去掉后没有问题
                    strLastMark = strLastMark.Substring(strLastMark.IndexOf(">") + 1);
                    string[] array = Regex.Split(strLastMark, "</span>", RegexOptions.IgnoreCase);
                    string Last_Blank = "</span>";
                    strLastMark = "";
                    for (int j = 0; j < array.Length; j++)
                    {
                        if (j < array.Length - 2)
                        {
                            strLastMark += array[j] + "</span>";
                        }
                        else if (j == array.Length - 2)
                        {
                            strLastMark += array[j];
                        }
                    }

                    if (IsInvalidBookMark(strLastMarkHead))
                    {
                        strHead += strLastMarkHead;
                        strLast = Last_Blank + strLast;
                    }
                    else
                    {
                        strHead_Effective += strLastMarkHead;
                        // For an effective innermost span, the text after the content's last
                        // "</span>" goes in front of the effective closing tail.
                        strLast_Effective = strLastMark.Substring(strLastMark.LastIndexOf("</span>") + 7) + strLast_Effective;
                        lastAMove = strLastMarkHead;
                    }
                    // Filtered wrappers stay outermost, effective ones sit inside, and the content
                    // is innermost, matching the span version.
                    strA_Result = strHead + strHead_Effective + strLastMark + strLast_Effective + strLast;

                    if (!string.IsNullOrEmpty(lastAMove.Trim()))
                    {
                        // lastAMove is either a span header (it contains "<span") or the anchor's
                        // opening text (it contains "<a"). ChangADateItemToInput picks its branch
                        // from that.
                        strA_Result = ChangADateItemToInput(strA_Result, lastAMove);
                    }
                }
                else
                {
                    string strBegin = item;
                    if (i == 0)
                    {
                        // For the anchor's own text, the part of the tail after its last "</span>"
                        // (for example "</a>") moves to the matching closing tail. The tail is cut
                        // to end at that "</span>".
                        if (IsInvalidBookMark(item))
                        {
                            strHead += strBegin;
                            strLast = strLastMark.Substring(strLastMark.LastIndexOf("</span>") + 7) + strLast;
                            strLastMark = strLastMark.Substring(0, strLastMark.LastIndexOf("</span>") + 7);
                        }
                        else
                        {
                            strHead_Effective += strBegin;
                            strLast_Effective = strLastMark.Substring(strLastMark.LastIndexOf("</span>") + 7) + strLast;
                            strLastMark = strLastMark.Substring(0, strLastMark.LastIndexOf("</span>") + 7);
                            // An effective anchor becomes the conversion target unless a later
                            // effective span header replaces it.
                            lastAMove = strBegin;
                        }
                    }
                    else
                    {
                        int idxA = 0;
                        idxA = item.IndexOf(">");//覆盖掉idxA 存在情况MCWM009:_Hlk384119763>第四章形式响应和有效性评审程序</span><span，现以解决去掉后没有问题
                        // A middle span keeps only its header up to ">". The wrapper's closing
                        // text is taken from the tail in the next lines.
                        strBegin = "<span style='mso-bookmark:" + item.Substring(0, idxA + 1);
                        string[] array = Regex.Split(strLastMark, "</span>", RegexOptions.IgnoreCase);
                        // The second-to-last piece of the tail, with its "</span>", is this
                        // wrapper's close. The rest is rebuilt without the last two pieces.
                        string Last_Blank = array[array.Length - 2] + "</span>";
                        strLastMark = "";
                        for (int j = 0; j < array.Length; j++)
                        {
                            if (j < array.Length - 2)
                            {
                                strLastMark += array[j] + "</span>";
                            }
                        }

                        if (IsInvalidBookMark(strBegin))
                        {
                            strHead += strBegin;
                            strLast = Last_Blank + strLast;

                        }
                        else
                        {
                            strHead_Effective += strBegin;
                            strLast_Effective = Last_Blank + strLast_Effective;
                            lastAMove = strBegin;
                        }
                    }

                }

                i++;
            }
            return strA_Result;
        }

        private static string ChangADateItemToInput(string strA, string strLastAMove)
        {
            string strA_Result = "";
            // A span target is converted by CovertSpanToInput. An anchor target has its first "<a
            // ...</a>" cut out, converted and put back between the text before and after it.
            if (strLastAMove.IndexOf("<span") != -1)
            {
                //child Span
                strA_Result = CovertSpanToInput(strA, strLastAMove);
            }
            else if (strLastAMove.IndexOf("<a") != -1)
            {
                //child A
                /*
                 <span  style='mso-bookmark:EvalFactorScoreStart_Technology; layout-grid-mode:line'>
                        <span style='mso-bookmark:_Hlk384118822'>
                              <a  style='font-size:10.5pt;line-height:200%'                       name = 'EvalFactorScoreStart_Technology'       _moz-userdefined =''

                              > 
                              </a>
                        </span>
                  </span>
                 */
                int indexAStart = strA.IndexOf("<a");
                // The first "<a" and the first "</a>" bound the child. The 4 added characters keep
                // "</a>" inside it.
                int indexAEnd = strA.IndexOf("</a>");
                string strBegin = strA.Substring(0, indexAStart);
                string strLast_str = strA.Substring(indexAEnd + 4);//4是包含</a>
                string strChild = strA.Substring(indexAStart, indexAEnd - indexAStart + 4);
                strChild = TransformationAMarkToInput(strChild);
                strA_Result = strBegin + strChild + strLast_str;
            }
            // In the one caller, lastAMove always contains "<span" or "<a", so one of the branches
            // sets the result.
            return strA_Result;
        }

        private static string TransformationAMarkToInput(string strmsg)
        {
            // Everything after the first "</a>" is kept as strLast. The default input path appends
            // it after the control.
            string strInput = "";
            //获得A标记的最后一个下标
            int indexA = strmsg.IndexOf("/a>");
            //获得A标记的内容:如 <a  style='font-size:10.5pt;line-height:200%'                       name = 'EvalFactorScoreStart_Technology'                    _moz-userdefined =''                 >    </a>
            string strA = strmsg.Substring(0, indexA + 3);
            Dictionary<string, string> attr;
            string name = "";
            string value = "";
            // Attributes and text come from parsing the anchor text with HtmlAgilityPack. If no
            // top-level anchor is found, both come back empty.
            GetATagAttributeAndValue(strA, out attr, out value);

            /*开始对字符串截取  截取前部份*/
            string strLast = strmsg.Substring(indexA + 3);
            // By default the anchor becomes a text input with special-character and paste filters,
            // limited to 200 characters.
            string strHead = "<input type='text' id='";
            string strBeginValue = "' value='";
            string strLastValue = "' onkeypress=\"return filterSpecialChar(event)\" onpaste=\"    return onPaste(event)\"  style='width:200;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  maxlength='200' ";
            string strEnd = " ></input>";

            //转换成input框框Text类型的数据


            if (attr.ContainsKey("name")) name = attr["name"];
            // Non-breaking space entities in the shown text are turned into plain spaces before
            // the text is used as a value.
            value = value.Replace("&nbsp;", " ");
            // A name that starts with "_" is a hidden bookmark, so its text is not carried into
            // the control.
            if (name.Trim().IndexOf("_") == 0)
            {
                value = "";
            }
            // The deposit field becomes a select. Its options are read from the
            // "gxebdprice_bidDeposit" app setting, and any anchor text comes before the first
            // option.
            if (name.Trim().StartsWith("gxebdprice_bidDeposit"))
            {
                //1.标书保证金
                string endStr = System.Configuration.ConfigurationManager.AppSettings["gxebdprice_bidDeposit"];
                // Options are separated by commas. "A,B" gives
                // "<option>A</option><option>B</option>". A missing setting makes Split throw, and
                // ReplaceBookmarkToInput then fails as a whole.
                string[] strArray = endStr.Split(',');
                strHead = "<select runat=\"server\" id=\"";
                strBeginValue = "\" onkeypress=\"return filterSpecialChar(event)\" onpaste=\" return onPaste(event)\"  style='width:75;padding-bottom:0;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1' >";
                strEnd = "</select>";
                for (int i = 0; i < strArray.Length; i++)
                {
                    value = value + "<option>" + strArray[i] + "</option>";
                }
                strInput = strHead + name + strBeginValue + value + strEnd;
                return strInput;
            }
            LogHelper.WriteLog("333");
            // The currency field is a select built from the "gxebdprice_bidCurrency" app setting.
            // Each comma-separated entry has the form "code|name|unit".
            if (name.Trim().StartsWith("gxebdprice_bidCurrency"))
            {
                //2.投标币种
                string endStr = System.Configuration.ConfigurationManager.AppSettings["gxebdprice_bidCurrency"];
                string[] endStrArray = endStr.Split(',');
                // The three arrays are filled from the same entries in the same order, so index i
                // refers to the same currency in each. An entry with fewer than three parts
                // throws.
                string[] strArray = GetCurrencyName(endStrArray); //币种名称
                string[] strCodeArray = GetCurrencyCode(endStrArray); //币种代码
                string[] strUnitArray = GetCurrencyUnit(endStrArray); //币种单位
                strHead = "<select runat=\"server\" id=\"";
                strBeginValue = "\" onkeypress=\"return filterSpecialChar(event)\" onpaste=\" return onPaste(event)\"  style='width:150;padding-bottom:0;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1' >";
                strEnd = "</select>";
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Example: entry "C1|Name1|U1" gives "<option
                    // valCode=\"C1\"valUnit=\"U1\">Name1</option>". The code and unit ride along
                    // as attributes, and the name is shown.
                    value = value + "<option valCode=\"" + strCodeArray[i] + "\"valUnit=\"" + strUnitArray[i] + "\">" + strArray[i] + "</option>";
                }
                strInput = strHead + name + strBeginValue + value + strEnd;
                return strInput;
            }
            else if (name.Trim().StartsWith("gxebdprice_lowercase"))
            {
                // The unit picks the handlers in the same way as for spans. This path also limits
                // input to numbers on keydown and paste, with a maximum length of 20.
                if (!string.IsNullOrEmpty(strUnit) && strUnit.Trim().Equals("万元"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='changeW(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUPW(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
                }
                else if (!string.IsNullOrEmpty(strUnit) && strUnit.Trim().Equals("元"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUP(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
                }
                else if (!string.IsNullOrEmpty(strUnit) && strUnit.Trim().Equals("%"))
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUPB(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
                }
                else
                {
                    strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUP(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
                }
                // The unit used here is also stored in Common.Consts.PriceUnit, so other code can
                // read the unit the price input was built for.
                Common.Consts.PriceUnit = strUnit;
 
            }
            else if (name.Trim().StartsWith("gxebdprice_uppercase"))
            {
                // The uppercase field is read-only and keeps the default tag ending.
                strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  readonly ";
            }
            else if (name.Trim().StartsWith("gxebdprice_editable_"))
            {
                // Example: "gxebdprice_editable_1_TNqty" splits into four parts, and part 3
                // "TNqty" starts with "TN", so the field accepts numbers only and at most 50
                // characters. Names with three parts or fewer keep the default text input.
                string[] array = name.Split('_');
                if (array.Length > 3)
                {
                    if (array[3].StartsWith("TN"))
                    {
                        strLastValue = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;' onkeydown='return onlyNumbersControl(this, event)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='50'";
                    }
                }
            }

            string strDataSource = "";
            string strType = GetDataType(name, out strDataSource);
            if (strType == "dateTimePicker")
            {
                strEnd = "onfocus = 'setday(this,this)'" + strEnd;
            }
            else if (strType == "dropdownlist")
            {
                string strHeadSelect = "<select ' id='";
                string strlast = "'style='background:FFFFE1;' >";
                string strSelectEnd = "</select>";
                string[] strArray = Regex.Split(strDataSource, ",", RegexOptions.IgnoreCase);
                for (int j = 0; j < strArray.Length; j++)
                {
                    value = value + "<option>" + strArray[j] + "</option>";
                }
                strInput = strHeadSelect + name + strlast + value + strSelectEnd;
                return strInput;
            }
            // The text that followed "</a>" is appended after the control, so nothing past the
            // anchor is lost.
            strInput = strHead + name + strBeginValue + value + strLastValue + strEnd + strLast;

            return strInput;
        }

        /// <summary>
        /// 输入字符串返回拥有属性组及属性
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="attr">属性组</param>
        /// <param name="value">A标签的文本</param>
        private static void GetATagAttributeAndValue(string str, out Dictionary<string, string> attr, out string value)
        {
            // The fragment is parsed on its own, and "a" selects only anchors at the top level of
            // that fragment.
            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
            htmlDocument.LoadHtml(str);
            HtmlAgilityPack.HtmlNodeCollection allElementNode = htmlDocument.DocumentNode.SelectNodes("a");
            attr = new Dictionary<string, string>();
            value = "";
            if (allElementNode == null || allElementNode.Count == 0)
            {
            }
            else
            {
                HtmlNode node = allElementNode[0];
                // Every attribute of the first anchor goes into the dictionary under its name as
                // parsed. TransformationAMarkToInput reads only "name".
                foreach (HtmlAttribute attribute in node.Attributes)
                {
                    attr.Add(attribute.Name, attribute.Value);
                }
                // InnerText includes the text of nested elements as well.
                value = node.InnerText;
            }

        }
        private static void GetNameAndValueFromAMark(string str, out string name, out string value)
        {
            name = "";
            value = "";
            if (str.IndexOf("<span") == -1)
            {
                //不带子书签的

                int nameIndex = str.IndexOf("name");
                if (nameIndex == -1)
                {
                    return;
                }
                name = str.Substring(nameIndex).Split('\u0022')[1].Trim();
                value = str.Substring(nameIndex).Split('>')[1].Split('<')[0];
            }
            else
            {
                //有子书签的，如注册码和序列号 ，自已另写解析
                #region 自已解析 EvalFactorCompanyStart
                string[] strSub = Regex.Split(str, "<span", RegexOptions.IgnoreCase);
                string strHeadTmp = Regex.Split(strSub[0], "name", RegexOptions.IgnoreCase)[1];
                name = str.Split('\u0022')[1].Trim();//该方法只能取EvalFactorAccordEnd_Author
                if (!IsEffectiveBookMark(name))
                {
                    value = "";
                }


                int startIndex = str.IndexOf("<");
                int lastIndex = str.IndexOf(">");
                while (startIndex != -1)
                {
                    str = str.Substring(0, startIndex) + str.Substring(lastIndex + 1);
                    startIndex = str.IndexOf("<");
                    lastIndex = str.IndexOf(">");
                }
                value = str;
                #endregion
            }

        }

        /// <summary>
        /// 步骤三：
        /// 将步骤一和步骤二中的有效单项的Input合并，形成connect 的Input
        /// </summary>
        /// <param name="strHtml"></param>
        private static void MergeInputAsThirdStep(string strHtml)
        {
            // The head and body changes come before the merge, so their split points are found in
            // the step-two output.
            strHtml = AddjavascriptForInputValue(strHtml);
            strHtml = AddBodyStyle(strHtml);

            string strHealth = "";
            string name = "";
            string strCurr = "";
            string otherStr = "";
            string innerStr = "";
            string temp = "";
            // Each later piece starts right after an "<input". Its opening tag runs to the first
            // ">", and everything after that is trailing text.
            string[] strs = Regex.Split(strHtml, "<input", RegexOptions.IgnoreCase);
            int index = -1;
            string samenameString = "";
            for (int i = 0; i < strs.Length; i++)
            {
                if (i != 0)
                {
                    //strs=<input type='text' id='Wam_Name_Company_Name' value='' style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  ></input>
                    //<input type='text' id='Wam_Name_DateTime' value='' style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onfocus = 'setday(this,this)'></input>
                    //<input type='text' id='Wam_Name_Text4' value='' style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  > Inpu </input>

                    index = strs[i].IndexOf(">");
                    // temp holds the pending input tag and innerStr holds the text after it. They
                    // are written out only once a different id, or the last piece, is reached.
                    strCurr = "<input" + strs[i].Substring(0, index + 1);
                    otherStr = strs[i].Substring(index + 1);
                    // When the ids match, the merged tag becomes the new pending tag. The current
                    // tag is dropped, but its trailing text is kept in innerStr.
                    bool isSameName = IsSameInputName(temp, strCurr, out samenameString);//field

                    if (isSameName)
                    {
                        // On the last piece, the pending merged tag and all the collected text are
                        // flushed, since no later piece can do it.
                        if (i == strs.Length - 1)
                        {
                            strHealth = strHealth + samenameString + innerStr + otherStr;
                        }
                        else
                        {
                            // Example: "<input id='A' value='12'>X<input id='A' value='34'>Y" ends
                            // as the single tag with value='1234' followed by "XY".
                            temp = samenameString;
                            innerStr += otherStr;
                            continue;
                        }
                    }
                    else
                    {
                        // A different id flushes the pending tag and its text, and the current tag
                        // becomes the new pending one. On the last piece both are written.
                        if (i == strs.Length - 1)
                        {
                            strHealth = strHealth + temp + innerStr + strCurr + otherStr;
                        }
                        else
                        {
                            strHealth = strHealth + temp + innerStr;
                            temp = strCurr;
                            innerStr = otherStr;
                        }
                    }
                }
                else
                {
                    // Text before the first input is copied as it is.
                    strHealth += strs[i];
                }
            }
            strThirdStepmanaged = strHealth;
        }

        /// <summary>
        /// 添加javascript验证
        /// </summary> 
        private static string AddjavascriptForInputValue(string strHtml)
        {
            // The style block centers a div with id "wrap" at 794px wide. AddBodyStyle puts the
            // body content inside that div.
            string strHealth = "";
            string strStyle = "<style>";
            strStyle += " div#wrap {";
            strStyle += " width:794px; ";
            strStyle += " margin:0 auto;";
            strStyle += "position: relative;";
            strStyle += " }";
            strStyle += " </style>";

            string strJavascript = "   <script type='text/javascript' language='javascript' >  ";
            // A "BidPriceJavaScript.js" file beside the executable takes precedence. Without it,
            // the embedded resource text is used.
            string path = System.IO.Path.Combine(Application.StartupPath, "BidPriceJavaScript.js");
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    strJavascript += sr.ReadToEnd();
                }
            }
            else
                strJavascript += Properties.Resources.BidPriceJavaScript;
            strJavascript += "</script>";


            // The style and script are placed just before each "</head>". When the head already
            // has a script, the head text from the last "<style>" onward is removed first, so
            // re-processed pages do not get the block twice; a head with no "<style>" is kept.
            string[] strs = Regex.Split(strHtml, "</head>", RegexOptions.IgnoreCase);//split后为</head>
            string subStrs = strs[0];
            // The check needs idx > 0, so a "<script" at the very start of the text before
            // "</head>" does not trigger the removal.
            int idx = subStrs.LastIndexOf("<script");
            if (idx > 0)
            {
                idx = subStrs.LastIndexOf("<style>");
                if (idx >= 0)
                    strs[0] = subStrs.Remove(idx);//直接移除<style与<script中间数据
            }

            // With no "</head>", the split yields one piece and the page gets neither block.
            for (int j = 0; j < strs.Length; j++)
            {
                if (j == 0)
                {
                    strHealth = strs[j];
                }
                else
                {
                    // The "</head>" removed by the split is written back after the inserted
                    // blocks.
                    strHealth = strHealth + strStyle + strJavascript + "</head>" + strs[j];
                }
            }

            return strHealth;
        }

        private static string AddBodyStyle(string strHtml)
        {
            string strHealth = "";
            // The div id matches the "div#wrap" rule added to the head, which centers the body
            // content.
            string divBegin = "<DIV id='wrap'>";
            int presion = -1;//控制<body near beation
            
            bool isRevise = false;
            // Piece 0 is everything before the first "<BODY" (any case). The tag name is written
            // back in upper case.
            string[] strBody = Regex.Split(strHtml, "<BODY", RegexOptions.IgnoreCase);
            for (int i = 0; i < strBody.Length; i++)
            {
                if (i == 0)
                {
                    strHealth = strBody[i] + "<BODY";
                }
                else
                {
                    presion = strBody[i].IndexOf(">");
                    // "<DIV" is looked for in the 10 characters starting at the end of the body's
                    // opening tag, in an upper-cased copy. A div that follows right away is reused
                    // as the wrapper.
                    if (strBody[i].ToUpper().IndexOf("<DIV", presion, 10) != -1)
                    {
                        isRevise = true;
                        string[] strDiv = Regex.Split(strBody[i], "<DIV", RegexOptions.IgnoreCase);
                        for (int j = 0; j < strDiv.Length; j++)
                        {
                            if (j == 0)
                            {
                                strHealth += strDiv[j];
                                continue;
                            }
                            if (j == 1)
                            {
                                // The first div's own opening tag is replaced by the wrap tag, and
                                // its content is kept. Example: "<body lang=X><div class=S>text"
                                // becomes "<BODY lang=X><DIV id='wrap'>text".
                                int beginIndex = strDiv[j].IndexOf(">");
                                strHealth = strHealth + divBegin + strDiv[j].Substring(beginIndex + 1);
                            }
                            else
                            {
                                strHealth = strHealth + "<DIV" + strDiv[j];

                            }

                        }
                    }

                    else
                    {
                        // With no div right after the body tag, a new wrap div is opened just
                        // after the body's ">".
                        strHealth = strHealth + strBody[i].Substring(0, presion + 1) + divBegin + strBody[i].Substring(presion + 1);
                    }

                }
            }
            //最后一个</body /></div border
            string divEnd = "</DIV>";
            string strHealthManage = "";
            // The end of the body is found by splitting on "</BODY>" (any case). Only the part
            // before the first one is changed.
            string[] strDivEnd = Regex.Split(strHealth, "</BODY>", RegexOptions.IgnoreCase);//finale situiton maybe there exist 2 div or 1 div
            for (int m = 0; m < strDivEnd.Length; m++)
            {
                if (m == 0)
                {
                    if (!isRevise)
                    {
                        // A newly opened wrap div is closed right before "</BODY>".
                        strHealthManage = strDivEnd[m] + divEnd + "</BODY>";
                    }
                    else
                    {
                        // A reused div already has a close. The text is cut at its last "</DIV>",
                        // and "</DIV></BODY>" is written back, so anything between that close and
                        // the body end is dropped.
                        int divEndIndex = strDivEnd[m].ToUpper().LastIndexOf(divEnd);
                        strHealthManage = strDivEnd[m].Substring(0, divEndIndex) + divEnd + "</BODY>";
                    }

                }
                else
                {
                    strHealthManage += strDivEnd[m];

                }
            }

            return strHealthManage;
        }

        /// <summary>
        /// 设置Price列表的ID
        /// </summary>
        /// <param name="strHtml"></param>
        /// <returns></returns>
        private static string SetPriceTableId(string strHtml)
        {
            // Uses the step-three HTML. Only the first "gxebdItem_price" and the first "<table"
            // after it are considered.
            string strRes = "";
            //开标一览表用“gxebdItem_price”开头的书签
            int index = strHtml.IndexOf("gxebdItem_price", StringComparison.CurrentCultureIgnoreCase);
            // Without the bookmark, the HTML is returned unchanged and the flag is cleared.
            if (index == -1)
            {
                isContainPriceTable = false;
                return strHtml;
            }
            // The flag is set from the bookmark alone, before a table is looked for, so it stays
            // true even when no "<table" follows.
            isContainPriceTable = true;
            string strHead = strHtml.Substring(0, index);
            string strLast = strHtml.Substring(index);
            strRes = strHead;
            // Case is ignored, so "<TABLE" also counts.
            int indexTable = strLast.IndexOf("<table", StringComparison.CurrentCultureIgnoreCase);
            //然而有的开标一览表里没有框框，单纯的表格
            //同时开标一览表这个书签里没有<table这个关键字可能就没有设置过Pirce表格ID标识
            if (indexTable != -1)
            {
                string pahtTable = strLast.Substring(0, indexTable);
                // This adds "_Table" to the name kept in the static field, which CleatData resets
                // before each run of ReplaceBookmarkToInput.
                strPriceTableName = strPriceTableName + "_Table";
                string lastmove = strLast.Substring(indexTable + 6);
                // The "<table" text is replaced by "<table id='...'" and the rest of the tag is
                // kept. Example: "gxebdItem_price_Vertical" gives id
                // 'gxebdItem_price_Vertical_Table'. A bookmark with neither suffix leaves the name
                // empty, which gives '_Table'.
                strRes = strRes + pahtTable + "<table id='" + strPriceTableName + "' " + lastmove;
            }
            else
            {
                // No table after the bookmark returns the original HTML, not the head and tail
                // joined together.
                return strHtml;
            }

            return strRes;
        }
       
        /// <summary>
        /// 将Html文件里的input标记转换为书签标记，即用书签标记替换掉input+value(解决Html内容带有空格或者换行等标记替换失败问题，参照方法ReplaceBookmarkToInput)
        /// </summary>
        /// <param name="webBrowser">解析Html文件用的webBrowser</param>
        /// <param name="strHtmlFromWebBrowser">准备保存的解析过的Html内容</param>
        /// <returns>转换之后的Html内容</returns>
        public static string ConverInputToMark(WebBrowser webBrowser, string strHtmlFromWebBrowser)
        {
            // Each input in the saved HTML is replaced by a bookmark span holding the value read
            // from the live browser document. Text before the first input is kept.
            string str = "";
            string[] strs = Regex.Split(strHtmlFromWebBrowser, "<input", RegexOptions.IgnoreCase);
            for (int i = 0; i < strs.Length; i++)
            {
                int index = strs[i].Length;
                string strTemp = "";
                if (i != 0)
                {
                    // Each piece lacks its "<input" prefix. ManageInput rebuilds the tag and
                    // returns the span followed by the text after the tag.
                    strTemp = ManageInput(webBrowser, strs[i]);
                    str += strTemp;
                }
                else
                {
                    str = strs[i];
                }
            }
            return str;
        }

        /// <summary>
        /// 将单个的Input转换成书签标记
        /// </summary>
        /// <param name="webBrowser">解析Html文件用的webBrowser</param>
        /// <param name="strInput">要过滤的Input</param>
        /// <returns>返回的组件标记</returns>
        private static string ManageInput(WebBrowser webBrowser, string strInput)
        {
            string strRes = "";

            string stringSeparators = "</input>";
            // The search ignores case, so "</INPUT>" also ends the tag.
            int index = strInput.IndexOf(stringSeparators, StringComparison.CurrentCultureIgnoreCase);
            if (index == -1)
            {
                stringSeparators = ">";
                index = strInput.IndexOf(stringSeparators, StringComparison.CurrentCultureIgnoreCase);
                if (index == -1)
                {
                    // A piece with no ">" at all returns an empty string, so that piece's text is
                    // dropped.
                    return "";
                }

            }
            // The tag is cut at "</input>" when present, or else at the first ">".
            string strCurrInput = "<input" + strInput.Substring(0, index + stringSeparators.Length);
            string strOtherInput = strInput.Substring(index + stringSeparators.Length);
            // The id is taken as written: from after the first "id=" up to the next space, and cut
            // at ">" if one comes first. "id=A value=1>" gives "A", and any quotes around it stay
            // part of the id.
            string id = Regex.Split(Regex.Split(strCurrInput, "id=", RegexOptions.IgnoreCase)[1], " ", RegexOptions.IgnoreCase)[0];
            int idx = id.IndexOf(">", StringComparison.CurrentCultureIgnoreCase);
            if (idx != -1)
            {
                id = id.Substring(0, idx);
            }

            string value = GetInputValue(webBrowser, id);
            // The value is wrapped in a blue span inside a bookmark span named by the id, so
            // ReplaceBookmarkToInput can turn it back into an input later.
            string strHeadSpan = "<span style='mso-bookmark:" + id + "'>" + "<span style='color:blue'>" + value + "</span>" + "</span>";
            strRes = strHeadSpan + strOtherInput;
            return strRes;
        }
        /// <summary>
        /// 根据id找到book里的value赋值
        /// </summary>
        /// <param name="webBrowser">解析Html文件用的webBrowser</param>
        /// <param name="strId">input的Id</param>
        /// <returns>根据id返回的input的value值</returns>
        private static string GetInputValue(WebBrowser webBrowser, string strId)
        {
            // Without a loaded document, the value is empty and the bookmark span is written with
            // no text.
            string value = "";

            if (webBrowser.Document != null)
            {
                //实际替换
                HtmlElementCollection inputs = webBrowser.Document.GetElementsByTagName("input");
                // The search stops at the first input with this id. Since it is then removed from
                // the document, the next call with the same id finds the next such input. The nth
                // tag in the string gets the nth element's value.
                foreach (HtmlElement inputItem in inputs)
                {
                    // The matching input is emptied in the live document once its value is read.
                    if (inputItem.Id == strId)
                    {
                        // The value attribute is read from the live element, so it reflects what
                        // was typed in the browser.
                        value = inputItem.GetAttribute("value");
                        inputItem.OuterHtml = "";
                        break;
                    }

                }
            }
            return value;
        }

        /// <summary>
        /// 去掉Html中的Input，如果input中有value，就将其转化为input之前的字符串
        /// 替换完之后的Html文件变成只可看不可编辑状态
        /// </summary>
        /// <param name="htmlStr">从数据库中查询出来的作为webBrowser展示使用的Html内容</param>
        /// <returns>修改后的Html内容</returns>
        public static string ConverInputToMark(string htmlStr)
        {
            // Inputs are found anywhere in the document, through the "//input" path.
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmlStr);
            // With no inputs, the parsed document is returned as it is.
            HtmlAgilityPack.HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//input");
            if (nodes == null)
            {
                return doc.DocumentNode.OuterHtml;
            }
            // The inputs are visited from last to first. Each is replaced by its value, or removed
            // when the value is empty or missing.
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                HtmlNode node = nodes[i];
                string value = node.GetAttributeValue("value", "");

                if (!string.IsNullOrEmpty(value))
                {
                    // The value is parsed as HTML and inserted just before the input, so the text
                    // stays where the field was and can no longer be edited.
                    HtmlNode newNode = HtmlNode.CreateNode(value);
                    node.ParentNode.InsertBefore(newNode, node);
                }
                node.Remove();
                
            }

            return doc.DocumentNode.OuterHtml;
        }

        /// <summary>
        /// 将字符串数组全部转成中文字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string[] GetChineseStrSpilt(string[] str)
        {
            // Each entry is reduced to its first run of CJK ideographs. An entry with none becomes
            // an empty string. Example: "CNY人民币" gives "人民币".
            Regex reg = new Regex(@"[\u4e00-\u9fa5]+");
            string[] strRes = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                Match macth = reg.Match(str[i]);
                strRes[i] = macth.Value;
            }
            return strRes;
        }


        private static string[] GetCurrencyName(string[] str)
        {
            // Takes part 1 of each "code|name|unit" entry. An entry with fewer than two parts
            // throws.
            string[] strRes = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                strRes[i] = str[i].Split('|')[1];
            }
            return strRes;
        }


        private static string[] GetCurrencyCode(string[] str)
        {
            // Takes part 0 of each entry. An entry without "|" is kept whole.
            string[] strRes = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                strRes[i] = str[i].Split('|')[0];
            }
            return strRes;
        }

        private static string[] GetCurrencyUnit(string[] str)
        {
            // Takes part 2 of each entry. An entry with fewer than three parts throws.
            string[] strRes = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                strRes[i] = str[i].Split('|')[2];
            }
            return strRes;
        }

        /// <summary>
        /// 将字符串数组全部转成英文本字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string[] GetEnglishStrSpilt(string[] str)
        {
            // Each entry is reduced to its first run of ASCII letters. Example: "CNY人民币" gives
            // "CNY", and an entry with no letters gives an empty string.
            Regex reg = new Regex(@"[a-zA-Z]+");
            string[] strRes = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                Match macth = reg.Match(str[i]);
                strRes[i] = macth.Value;
            }
            return strRes;
        }

        public static void SaveAduitInfoToFile(string strHtmlManaged, string strModelEssayPathTmp)
        {
            StreamWriter sw = null;
            // The encoding is chosen by EncodingType.GetType from the HTML text itself.
            System.Text.Encoding codeType = EncodingType.GetType(strHtmlManaged);
            // Passing false overwrites an existing file instead of appending to it.
            sw = new StreamWriter(strModelEssayPathTmp, false, codeType);
            sw.Write(strHtmlManaged);
            sw.Flush();
            sw.Close();
            sw.Dispose();
        }

        #region 数据成员
        private static readonly List<Point> listFilterCell = new List<Point>();
        /// <summary>
        /// The reference is readonly, but the contents are filled by InitializeContext and shared
        /// by every call in the process.
        /// </summary>
        private static readonly List<string> listFilterMark = new List<string>();
        /// <summary>
        /// IsEffectiveBookMark reads this list to pick the anchors that step two processes.
        /// </summary>
        private static readonly List<string> listEffectiveMark = new List<string>();
        /// <summary>
        /// The step results are public statics. Each one is written by its step and read by the
        /// next, and all are reset by CleatData.
        /// </summary>
        public static string strFirstStepmanaged = "";
        public static string strSecondStepmanaged = "";
        public static string strThirdStepmanaged = "";
 
        /// <summary>
        /// Set by SetPriceTableId on each run and not reset by CleatData, so it reflects the most
        /// recent run.
        /// </summary>
        public static bool isContainPriceTable = false;//确保未设置过ID标识 只查看Data
        /// <summary>
        /// Holds "gxebdItem_price_Vertical", "gxebdItem_price_Horizontal" or an empty string.
        /// SetPriceTableId adds "_Table" to it when it tags the table.
        /// </summary>
        private static String strPriceTableName = "";

        /// <summary>
        /// 获取价格单位 解决格式转换报价填报与开标价格一览表单位不一致问题
        /// </summary>
        private static string strUnit = "";  

        #endregion
    }
}

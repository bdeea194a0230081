/*
 * Converts Office-style HTML, in which bookmarks appear as spans styled mso-bookmark or as named
 * anchors, into a fillable form and back again. ReplaceBookmarkToInput runs three steps in a fixed
 * order, and each step reads the public static string written by the one before. Step one turns
 * bookmark span groups into input controls and step two turns selected anchors into inputs or
 * selects. Step three adds script, CSS and a wrapper div and merges adjacent inputs that share an
 * id, after which the first price table gets an id. The mark lists, price unit and price table
 * name are static state shared by all methods, so each run overwrites the last one's results.
 * ConverInputToMark turns inputs back into bookmark spans holding values read from a live
 * WebBrowser document, or, in its string overload, into their value text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BidFileMaker.Common;
using HtmlAgilityPack;

namespace WELRITEC.BidFileMaker
{
	/// <summary>
	/// Every field and public method is static, so callers use the class without creating an
	/// instance.
	/// </summary>
	public class HtmlHelper
	{
        private readonly static List<Point> listFilterCell = new List<Point> { };  //过滤样式单元格标识
		/// <summary>
		/// IsInvalidBookMark matches these as plain substrings of a bookmark's opening tag text; a
		/// hit means the bookmark is copied through unchanged instead of being converted.
		/// </summary>
		private readonly static List<string> _listFilterMark = new List<string>() { };    //过滤隐藏文本书签标识
		/// <summary>
		/// IsEffectiveBookMark matches these against an anchor's opening tag; only anchors that hit
		/// one of them reach ManageAMark in step two.
		/// </summary>
		private readonly static List<string> _listEffectiveMark = new List<string>() { };   //隐藏文本是否解析标识
		/// <summary>
		/// Output of step one and input of step two. The steps build these three strings by
		/// appending, so CleatData must empty them before each run or the previous result would end
		/// up in front of the new one.
		/// </summary>
		public static string strFirstStepmanaged = "";
		public static string strSecondStepmanaged = "";
		public static string strThirdStepmanaged = "";
		/// <summary>
		/// Set by SetPriceTableID: it becomes true once a gxebdItem_price marker is found in the
		/// step-three output, even when no table follows the marker.
		/// </summary>
		public static bool isContainPriceTable = false;
		/// <summary>
		/// Holds gxebdItem_price_Vertical or gxebdItem_price_Horizontal when the input names one,
		/// otherwise empty; SetPriceTableID appends a suffix and uses the result as the table id.
		/// </summary>
		private static string strPriceTableName = "";
		/// <summary>
		/// Price unit from the latest ReplaceBookmarkToInput call; it picks the change and keyup
		/// handlers written on lowercase price inputs. CleatData does not reset it.
		/// </summary>
		private static string _strUnit = "";
		private void HemlHelper()
		{
			InitializeContext();
		}
		/// <summary>
		/// 初始化变量
		/// </summary>
		public static void InitializeContext()
		{
			//隐藏文本过滤标识

			_listFilterMark.Add("packCopy");
			// Each call appends again without clearing, so a second call doubles the entries;
			// ReplaceBookmarkToInput only calls this while the filter list is empty.
			_listFilterMark.Add("EvalFactorAccordEnd");
			_listFilterMark.Add("EvalFactorAccordStart");
			_listFilterMark.Add("EvalFactorScoreEnd");
			_listFilterMark.Add("EvalFactorScoreStart");
			_listFilterMark.Add("score");
			_listFilterMark.Add("_Ref");
			_listFilterMark.Add("_Toc");
			_listFilterMark.Add("accord");
			_listFilterMark.Add("SpecifComplianceTable");
			// These two entries begin with a space, so they only match where a space comes before
			// the name inside the tag text.
			_listFilterMark.Add(" SubmitDocStruct");
			_listFilterMark.Add(" tenderStruct");
			_listFilterMark.Add("_Hlk");
			_listFilterMark.Add("packRecures");
			_listFilterMark.Add("gxebd_");
			_listFilterMark.Add("gxebdItem_");

			//隐藏文本是否解析标识
			_listEffectiveMark.Add("gxebd_");
			// gxebd_ and gxebdItem_ are on both lists, so such an anchor passes
			// IsEffectiveBookMark but ManageSingleAMark keeps it unchanged unless its tag also
			// holds gxebdprice_editable. A name carrying only gxebdprice_ is converted.
			_listEffectiveMark.Add("gxebdItem_");
			_listEffectiveMark.Add("gxebdprice_");
		}

		/// <summary>
		/// 替换全局一览表报价唯一字段值
		/// </summary>
		public static void ReplacePriceValue(string strHtml, string lowerPrice, string upperPrice, out string rhtml)
		{
			// Matches the first input tag whose id starts with gxebdprice_lowercase_, with
			// optional spaces around '=', lazily up to the first '/>' or '</input>'.
			string patternLower = string.Format("<input[^<]*?id\\s*=\\s*(gxebdprice_lowercase_).*?((/>)|(</input>))");
			Regex regLower = new Regex(patternLower, RegexOptions.IgnoreCase);
			Match chLower = regLower.Match(strHtml);

			if (!string.IsNullOrEmpty(chLower.Value))
			{
				string tmpValueLower = chLower.Value;
				// Keeps everything through 'value=', drops the old value up to the first space
				// after it, and splices in the new price plus a space. For value='12' style='a'
				// and price 99 the tag becomes value=99  style='a', so the new value has no
				// quotes.
				int valueIndexLower = tmpValueLower.IndexOf("value=", StringComparison.InvariantCultureIgnoreCase);
				string valueStrLower = tmpValueLower.Substring(0, valueIndexLower + 6);
				string valueTmpLower = tmpValueLower.Substring(valueIndexLower + 6, tmpValueLower.Length - valueIndexLower - 6);
				int posLower = valueTmpLower.IndexOf(" ");
				string suffixStrLower = valueTmpLower.Substring(posLower, valueTmpLower.Length - posLower);
				string newValueStrLower = valueStrLower + lowerPrice + " " + suffixStrLower;

				// Replace swaps every occurrence of the matched tag text, not only the matched
				// position.
				strHtml = strHtml.Replace(chLower.Value, newValueStrLower);



				// The uppercase input is only rewritten when a lowercase input was found, because
				// this search sits inside that branch.
				string patternUpper = string.Format("<input[^<]*?id\\s*=\\s*(gxebdprice_uppercase_).*?((/>)|(</input>))");
				Regex regUpper = new Regex(patternUpper, RegexOptions.IgnoreCase);
				Match chUpper = regUpper.Match(strHtml);

				if (!string.IsNullOrEmpty(chUpper.Value))
				{
					string tmpValueUpper = chUpper.Value;
					int valueIndexUpper = tmpValueUpper.IndexOf("value=", StringComparison.InvariantCultureIgnoreCase);
					string valueStrUpper = tmpValueUpper.Substring(0, valueIndexUpper + 6);
					string valueTmpUpper = tmpValueUpper.Substring(valueIndexUpper + 6, tmpValueUpper.Length - valueIndexUpper - 6);
					int posUpper = valueTmpUpper.IndexOf(" ");
					string suffixStrUpper = valueTmpUpper.Substring(posUpper, valueTmpUpper.Length - posUpper);
					string newValueStrUpper = valueStrUpper + upperPrice + " " + suffixStrUpper;

					strHtml = strHtml.Replace(chUpper.Value, newValueStrUpper);
				}
			}

			rhtml = strHtml;
		}

		/// <summary>
		/// 将HTML中标签转换为文本框等
		/// </summary>
		public static bool ReplaceBookmarkToInput(string strHtml, string strUnit, out string strHtmlManaged)
		{
			// Kept for the whole run; the control builders in steps one and two read it to pick
			// the handlers for price inputs.
			_strUnit = strUnit;
			// Sets up the mark lists lazily on first use.
			if (_listFilterMark.Count == 0)
			{
				InitializeContext();
			}
 
			LogHelper.WriteLog("当前进度：开始解析Html文件！");
			// Empties the three step strings and the price table name, which the steps build by
			// appending.
			CleatData();
			strHtmlManaged = "";
			bool isSuccessed = false;

			try
			{
				// 1.为了适应,缺少'mso-bookmark'双引号的情况
				string patternAs = "<span\\s+style='mso-bookmark:";
				// Collapses any whitespace between '<span' and style so that the later literal
				// splits on the bookmark opener find every bookmark. This replace is
				// case-sensitive, so '<SPAN' is left as it is.
				strHtml=Regex.Replace(strHtml, patternAs, "<span style='mso-bookmark:");

				//检查此表格是否为开标一览表
				if (strHtml.IndexOf("gxebdItem_price_Vertical", StringComparison.CurrentCultureIgnoreCase) >= 0)
				{
					strPriceTableName = "gxebdItem_price_Vertical";
				}
				else if (strHtml.IndexOf("gxebdItem_price_Horizontal", StringComparison.CurrentCultureIgnoreCase) >= 0)
				{
					strPriceTableName = "gxebdItem_price_Horizontal";
				}

				// 2.（第一步）解析后将条件语句转成隐藏标签(转换对象：span标签)   
				LogHelper.WriteLog("当前进度：开始解析Html文件第一步！");
				// The steps must run in this order, because each one reads the static string that
				// the one before it wrote.
				ConvertSpanToInputAsFirstStep(strHtml);
				LogHelper.WriteLog("当前进度：解析Html文件第一步完成！");

				// 3.将隐藏标签转换为文本框等(第二步）
				LogHelper.WriteLog("当前进度：开始解析Html文件第二步！");
				ConvertAToInputAsSecondStep(strFirstStepmanaged);
				LogHelper.WriteLog("当前进度：解析Html文件第二步完成！");

				// 4.合并部分<input>
				LogHelper.WriteLog(">>>当前进度：开始解析Html文件第三步！");
				MergeInputAsThirdStep(strSecondStepmanaged);
				LogHelper.WriteLog(">>>当前进度：解析Html文件第三步完成！");
				
				//为开标一览表添加ID
				LogHelper.WriteLog(">>>当前进度：开始为开标一览表添加ID！");
				// SetPriceTableID appends "_Table" to the stored name, which CleatData resets
				// before each run.
				strThirdStepmanaged = SetPriceTableID(strThirdStepmanaged);
				LogHelper.WriteLog(">>>当前进度：为开标一览表添加ID完成！");

				strHtmlManaged = strThirdStepmanaged;
				isSuccessed = true;
			}
			catch (Exception ex)
			{
				// On any exception the method returns false and hands back the input HTML,
				// including the span normalisation already applied above.
				LogHelper.WriteLog("异常", ex);
				isSuccessed = false;
				strHtmlManaged = strHtml;
			}

			return isSuccessed;
		}
        /// <summary>
        /// Leaves _strUnit, isContainPriceTable and the mark lists as they are.
        /// </summary>
        private static void CleatData()
        {
            strFirstStepmanaged = "";
            strSecondStepmanaged = "";
            strThirdStepmanaged = "";
            strPriceTableName = "";
        }

		#region 将<span>转换为<input>
		/// <summary>
		/// 解析转情况下的SPAN文本，来取出其中操作的特定语言的
		/// </summary>
		private static void ConvertSpanToInputAsFirstStep(string strHtml)
		{

			// Each piece after the first starts just after a bookmark opener, and the opener is
			// put back in front of it below. Piece 0 is the text before the first bookmark and is
			// copied as it is.
			string[] strAllSplitSpans = Regex.Split(strHtml, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);
			int bookmarkCount = 0; //stat的个数
			int spanEndCount = 0; //筛选结束的 span 个数
			// Holds a span group that is still open across pieces. While it is non-empty the
			// filter check below is skipped, so the next piece joins the open group.
			string stippedSpansMarked = "";
			for (int j = 0; j < strAllSplitSpans.Length; j++)
			{
				if (j == 0)
				{
					strFirstStepmanaged = strFirstStepmanaged + strAllSplitSpans[j];
					continue;
				}
				string strSpanMark = "<span style='mso-bookmark:" + strAllSplitSpans[j];

				//获取第一个过滤标记
				if (string.IsNullOrEmpty(stippedSpansMarked))
				{
					int spanPosition = 0;
					spanPosition = strAllSplitSpans[j].IndexOf(">");
					if (spanPosition != -1)
					{
						string strMark = strAllSplitSpans[j].Substring(0, spanPosition);
						// A filtered bookmark that opens no group is copied through unconverted;
						// strMark is the text from the bookmark name up to the first '>'.
						if (IsInvalidBookMark(strMark))
						{
							strFirstStepmanaged = strFirstStepmanaged + strSpanMark;
							continue;
						}
					}
				}

				int startSpanPosition = 0;
				int endSpanPosition = 0;
				//Span标签位置判断
				startSpanPosition = strSpanMark.IndexOf("<span");
				// The loop below counts '<span' opens and '</span>' closes until they balance,
				// then hands the whole group to ManageSpanMark. For "<span
				// style='mso-bookmark:item7'><span lang=EN>abc</span></span> tail" it counts two
				// opens and two closes, converts the group and then appends ' tail'.
				endSpanPosition = strSpanMark.IndexOf("</span>");

				while (startSpanPosition != -1 || endSpanPosition != -1)
				{
					if (startSpanPosition == -1 && endSpanPosition != -1)
					{
						// Only closes remain, so the text is taken through the close and the group
						// is checked for balance.
						stippedSpansMarked = stippedSpansMarked + strSpanMark.Substring(0, endSpanPosition + 7);//"</span>"
						spanEndCount++;
						strSpanMark = strSpanMark.Substring(endSpanPosition + 7);//"</span>"
						if (bookmarkCount == spanEndCount)
						{
							if (!string.IsNullOrEmpty(stippedSpansMarked))
							{
								stippedSpansMarked = ManageSpanMark(stippedSpansMarked);
								strFirstStepmanaged = strFirstStepmanaged + stippedSpansMarked;
								stippedSpansMarked = "";
							}
							if (!string.IsNullOrEmpty(strSpanMark))
							{
								strFirstStepmanaged = strFirstStepmanaged + strSpanMark;
							}
							bookmarkCount = 0;
							spanEndCount = 0;
							break;
						}
					}
					else
					{
						// This branch catches any segment that has an opening tag but no closing
						// tag. The segment is carried into
						// the next split element while the group stays open.
						if (startSpanPosition != -1 && endSpanPosition == -1)
						{
							bookmarkCount++;
							stippedSpansMarked = stippedSpansMarked + strSpanMark;
							break;
						}
						else if (startSpanPosition > endSpanPosition)
						{
							stippedSpansMarked = stippedSpansMarked + strSpanMark.Substring(0, endSpanPosition + 7);//"</span>"
							spanEndCount++;
							strSpanMark = strSpanMark.Substring(endSpanPosition + 7);//"</span>"
							if (bookmarkCount == spanEndCount)
							{
								if (!string.IsNullOrEmpty(stippedSpansMarked))
								{
									stippedSpansMarked = ManageSpanMark(stippedSpansMarked);
									strFirstStepmanaged = strFirstStepmanaged + stippedSpansMarked;
									stippedSpansMarked = "";

								}
								if (!string.IsNullOrEmpty(strSpanMark))
								{
									strFirstStepmanaged = strFirstStepmanaged + strSpanMark;
								}
								bookmarkCount = 0;
								spanEndCount = 0;
								break;
							}
						}
						else if (startSpanPosition < endSpanPosition)
						{
							// An open comes first. Only the five characters of '<span' are
							// consumed, so the next search finds the tag after it.
							stippedSpansMarked = stippedSpansMarked + strSpanMark.Substring(0, startSpanPosition + 5);//"<span"
							bookmarkCount++;
							strSpanMark = strSpanMark.Substring(startSpanPosition + 5);//"<span"
						}
					}
					startSpanPosition = strSpanMark.IndexOf("<span");
					endSpanPosition = strSpanMark.IndexOf("</span>");
				}
			}
		}
		/// <summary>
		/// 转换span标签
		/// </summary>
		/// <param name="strSpan"></param>
		/// <returns></returns>
		private static string ManageSpanMark(string strSpan)
		{
			// The first and last positions of the bookmark opener differ only when the group holds
			// two or more bookmarks; a group with one bookmark, or none, takes the single path.
			string strSpanManaged = "";
			//如果 strMark 字符串中含有 <span...</span> 的字符串，则转到 MangeVariedSpanMark(..) 函数进行处理，否则转到 MangeSingleSpanMark(..) 函数进行处理
			if (strSpan.IndexOf("<span style='mso-bookmark:") != strSpan.LastIndexOf("<span style='mso-bookmark:"))
			{
				//含有多个 span,将数据分割成多个 SPAN，如：Span1</span>span2</span>mession</span>span3</span>;span1</span> 处理成：span1</span>span2</span> 和 mession</span>span3</span>,span1</span>
				strSpanManaged = MangeVariedSpanMark(strSpan);//对含有多个span的进行
			}
			else
			{
				strSpanManaged = MangeSingleSpanMark(strSpan);//对含有单个的span的进行
			}
			return strSpanManaged;
		}
		/// <summary>
		/// 单个span的处理入口
		/// </summary>
		/// <param name="strSpan"></param>
		/// <returns></returns>
		private static string MangeSingleSpanMark(string strSpan)
		{
			string strSpanMessage = "";
			// Filtered bookmarks, judged on the text before the first '>', are returned unchanged.
			if (IsInvalidBookMark(strSpan))
			{
				strSpanMessage = strSpan;
			}
			else
			{
				strSpanMessage = ConvertSingleSpanToInput(strSpan);
			}
			return strSpanMessage;
		}
		/// <summary>
		/// 单个span，替换成Input
		/// </summary>
		/// <param name="strSpan"></param>
		/// <returns></returns>
		private static string ConvertSingleSpanToInput(string strSpan)
		{
			string strInputMessage = "";
			// Pieces of the generated control; a text input is put together as type, id, value,
			// style and end, in that order.
			string strInputTypeItem = "<input type='text' id='";
			string strInputValueItem = "' value='";
			string strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  ";
			string strInputEnd = "></input>";
			string name = "";//文本框控件ID
			string value = "";//文本框控件value
			int startPos = 0;//判段是不是span是不是隐藏标签的内的唯一span，如 <span .....> <span></span> </span>
			startPos = strSpan.IndexOf("<span style='mso-bookmark:");
			// Skips past the outer bookmark opener so that the '<span' search below finds a nested
			// span instead of the outer one.
			string strSpanTmp = strSpan.Substring(startPos + 27);//'mso-bookmark:tenderStart'> 是27个字节
			int endPos = strSpanTmp.IndexOf("</span>");
			// Conversion needs a nested span that opens before the first close. If there is no
			// nested span, the nested span sits at position 0, or a close comes first, the group
			// is returned unchanged.
			int strSpanNextStartPos = strSpanTmp.IndexOf("<span");
			//没有内嵌的span时，不需要进行转换
			if (strSpanNextStartPos <= 0 || endPos < strSpanNextStartPos)
			{
				return strSpan;
			}

			// The id is the bookmark name, and the value is the group's text with every tag
			// removed.
			GetNameAndValueFromSpanMark(strSpan, out name, out value);
			value = value.Replace("&nbsp;", " ");

			// Names that begin with an underscore get an empty value.
			if (name.Trim().IndexOf("_") == 0)
			{
				value = "";
			}

			// Lowercase price inputs get handlers that depend on the unit: 万元 uses changeW and
			// keyUPW, % uses keyUPB, and 元 or any other unit uses change and keyUP.
			if (name.Trim().StartsWith("gxebdprice_lowercase"))
			{
				if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("万元"))
				{
					strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='changeW(this)' onkeyup='keyUPW(this)'";
				}
				else if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("元"))
				{
					strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUP(this)'";
				}
				else if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("%"))
				{
					strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUPB(this)'";
				}
				else
				{
					strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)' onkeyup='keyUP(this)'";
				}
			}
			// The uppercase price input is made read-only.
			if (name.Trim().StartsWith("gxebdprice_uppercase"))
			{
				strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'    readonly ";
			}
			string strSelectItem;
			string dataType = GetDataType(name, out strSelectItem);//合并单元格的判断，是否有值判断,Item33,Item33，主要2处标记一样
			if (dataType == "dateTimePicker")
			{
				strInputEnd = "onfocus = 'setday(this,this)'" + strInputEnd;
			}
			else if (dataType == "dropdownlist")
			{
				string strSelectDefaultItem = "<select ' id='";
				string strSelectDefaultStyle = "' style='background:FFFFE1;' >";
				string strSelectEnd = "</select>";
				string[] strData = Regex.Split(strSelectItem, ",", RegexOptions.IgnoreCase);
				for (int i = 0; i < strData.Length; i++)
				{
					value = value + "<option>" + strData[i] + "</option>";
				}
				strInputMessage = strSelectDefaultItem + name + strSelectDefaultStyle + value + strSelectEnd;
				return strInputMessage;
			}
			else if (dataType == "stringArea")
			{
				string strBoxDefaultItem = "<textarea type='text' cols:100%; id = '";
				string strBoxDefaultStyle = "' style='overflow:auto;' >";
				string strBoxEnd = "</textarea>";
				strInputMessage = strBoxDefaultItem + name + strBoxDefaultStyle + strBoxEnd;
				return strInputMessage;
			}
			// For name item7 and text abc this gives <input type='text' id='item7' value='abc',
			// followed by the default style and '></input>'.
			strInputMessage = strInputTypeItem + name + strInputValueItem + value + strInputDefaultStyle + strInputEnd;
			return strInputMessage;
		}
		/// <summary>
		/// 从<span>标签中获取name和value
		/// </summary>
		private static void GetNameAndValueFromSpanMark(string strSpan, out string id, out string value)
		{
			value = "";
			id = "";
			//消除的Span标记，只是追加文本
			id = Regex.Split(strSpan, "'", RegexOptions.IgnoreCase)[1].Replace("\r\n", "").Split(':')[1].ToString().Trim();//取时间段中的文本
			// Repeatedly removes the text from the first '<' to the first '>' until no '<'
			// remains, so <span ...><b>x</b></span> leaves x.
			int posMarkStart = strSpan.IndexOf("<");//从第一个"<"开始到">"范围内的字符全替换了
			int posMarkEnd = strSpan.IndexOf(">");
			while (posMarkStart != -1)
			{
				strSpan = strSpan.Substring(0, posMarkStart) + strSpan.Substring(posMarkEnd + 1);
				posMarkStart = strSpan.IndexOf("<");
				posMarkEnd = strSpan.IndexOf(">");
			}
			value = strSpan;
		}

		/// <summary>
		/// 隐藏文本是否可以过滤
		/// </summary>
		private static bool IsInvalidBookMark(string strSpan)
		{
			// Only the text before the first '>' is tested, so marks that appear in the content do
			// not count.
			string strMark = strSpan.Split('>')[0];
			foreach (string s in _listFilterMark)
			{
				// The first filter mark found decides the result: the bookmark is filtered unless
				// its tag also holds gxebdprice_editable.
				if (strMark.IndexOf(s) != -1)
				{
					string mark = "gxebdprice_editable";
					if (strMark.IndexOf(mark) != -1)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 标识是文本域是否要进行解析
		/// </summary>
		/// <param name="strSpan"></param>
		/// <returns></returns>
		private static bool IsEffectiveBookMark(string strSpan)
		{
			// True when the tag text before the first '>' contains any of the effective marks.
			string strMark = strSpan.Split('>')[0];
			foreach (string s in _listEffectiveMark)
			{
				if (strMark.IndexOf(s) != -1)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		///  //取出合并单元格的的每个字段中的,来判断是下拉列表项，或是日期选择项
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private static string GetDataType(string name, out string strSelectItem)
		{
			string dataType = "";
			strSelectItem = "";
			return dataType;
		}
        /// <summary>
        /// 对含有多个span的变量进行分析
        /// </summary>
		private static string MangeVariedSpanMark(string strSpans)
		{
			// Groups that mention SpecifComplianceTable anywhere are returned unchanged.
			if (strSpans.IndexOf("SpecifComplianceTable") != -1)
			{
				return strSpans;
			}
			string strSpanMessage = "";//处理修改后的字符串（变量替换成Input等）
			string strSpanFirstMoveManaged = "";//span中的起始span填写格式的变量
			string strSpanLastMoveManaged = "";//span中的东东span填写格式的变量
			string strSpanNameLastMoveManaged = "";//变量span的结束标记
			string strSpanName = "";//span中填写格式的变量
			string strLastSpanName = "";//最后一个需要解析的span标记
			//按&nbsp;来分割，可以将相邻的span分割开来
			string[] strs = Regex.Split(strSpans, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);//是一个变量被span分隔了
			// The last piece holds the innermost bookmark's content and all the closing tags.
			// Middle pieces peel their closes off its end, and the last branch finishes it.
			string strLastSpansmove = strs[strs.Length - 1];
			int intFirstSpan = 0;
			string strLastSpanMark;
			string[] strItems;
			string strLastSpan;
			foreach (string strItem in strs)
			{
				// Piece 0, the text before the first opener, takes neither branch. For <span
				// style='mso-bookmark:_Toc1'><span style='mso-bookmark:item7'>abc</span></span>
				// the pieces are '', "_Toc1'>" and "item7'>abc</span></span>". _Toc1 is filtered
				// into the outer wrapper with one close, and item7 becomes the named wrapper. The
				// rebuilt group then goes to CovertSpanToInput with item7's opener as the last
				// name.
				if (strItem == strs[strs.Length - 1])
				{                 
					// Cuts the last piece at its first '>' to rebuild its opener. The loop below
					// keeps a close only on pieces before the last two, so the final '</span>' and
					// anything after it are dropped.
					strLastSpanMark = "<span style='mso-bookmark:" + strLastSpansmove.Substring(0, strLastSpansmove.IndexOf(">") + 1); //变量中最后一个 span标记
					strLastSpansmove = strLastSpansmove.Substring(strLastSpansmove.IndexOf(">") + 1);
					strItems = Regex.Split(strLastSpansmove, "</span>", RegexOptions.IgnoreCase);
					strLastSpan = "</span>";
					strLastSpansmove = "";
					for (int i = 0; i < strItems.Length; i++)
					{
						if (i < strItems.Length - 2)
						{
							strLastSpansmove = strLastSpansmove + strItems[i] + "</span>";
						}
						else if (i == strItems.Length - 2)
						{
							strLastSpansmove = strLastSpansmove + strItems[i];
						}
					}

					// A filtered opener goes on the outer wrapper and its close goes at the very
					// end. A convertible opener goes on the inner wrapper and is remembered as the
					// name to convert.
					if (IsInvalidBookMark(strLastSpanMark))
					{
						strSpanFirstMoveManaged = strSpanFirstMoveManaged + strLastSpanMark;
						strSpanLastMoveManaged = strLastSpan + strSpanLastMoveManaged;

					}
					else
					{
						strSpanName = strSpanName + strLastSpanMark;
						strSpanNameLastMoveManaged = strLastSpan + strSpanNameLastMoveManaged;
						strLastSpanName = strLastSpanMark;
					}
					// The order is filtered openers, convertible openers, content, convertible
					// closes, then filtered closes.
					strSpanMessage = strSpanFirstMoveManaged + strSpanName + strLastSpansmove + strSpanNameLastMoveManaged + strSpanLastMoveManaged;
					//将变量丰满写在strSpanMessage的列中
					if (!string.IsNullOrEmpty(strLastSpanName.Trim()))
					{
						strSpanMessage = CovertSpanToInput(strSpanMessage, strLastSpanName);
					}
				}
				else if (intFirstSpan != 0) //不是第一个单独span就转成Input。前端与XML统一的
				{
					// A middle piece takes its matching close from the end of the remaining last
					// piece: the segment before the last '</span>' plus that close. Text after the
					// last close is dropped, and the remainder keeps the earlier closes.
					strLastSpanMark = "<span style='mso-bookmark:" + strItem;
					strItems = Regex.Split(strLastSpansmove, "</span>", RegexOptions.IgnoreCase);
					strLastSpan = strItems[strItems.Length - 2] + "</span>";
					strLastSpansmove = "";
					for (int i = 0; i < strItems.Length; i++)
					{
						if (i < strItems.Length - 2)
						{
							strLastSpansmove = strLastSpansmove + strItems[i] + "</span>";
						}
					}
					if (IsInvalidBookMark(strLastSpanMark))
					{
						strSpanFirstMoveManaged = strSpanFirstMoveManaged + strLastSpanMark;
						strSpanLastMoveManaged = strLastSpan + strSpanLastMoveManaged;
					}
					else
					{
						strSpanName = strSpanName + strLastSpanMark;
						strSpanNameLastMoveManaged = strLastSpan + strSpanNameLastMoveManaged;
						strLastSpanName = strLastSpanMark;
					}
				}
				intFirstSpan++;
			}
			return strSpanMessage;
		}
		/// <summary>
		/// 替换成Input,变量有正确的span语句
		/// </summary>
		/// <param name="strSpans"></param>
		/// <param name="strLastSpansMove"></param>
		/// <returns></returns>
		private static string CovertSpanToInput(string strSpans, string strLastSpansMove)
		{
			//将整个HTMl的span被切成块
			string strSpanMessage = "";
			// Everything before the last convertible opener is kept word for word as a prefix;
			// only the part from that opener on is scanned.
			int intLastSpanMovePos = 0;
			intLastSpanMovePos = strSpans.IndexOf(strLastSpansMove);
			string strLastSpanMessage = strSpans.Substring(intLastSpanMovePos);//变量从开始到结尾
			string strSpanFormat = strSpans.Substring(0, intLastSpanMovePos);//开始状态
			string strSpanMarkData = "";
			string strLastMove = "";
			// Splits on '<span' in any case. Each later piece is re-prefixed and scanned with the
			// same open and close counting as step one.
			string[] strAllSpans = Regex.Split(strLastSpanMessage, "<span", RegexOptions.IgnoreCase);//是一个变量被span分隔了隔开，如：<SPAN><SPAN>通过选择此</SPAN>项,可忽略</SPAN>域。
			int intStartSpan = 0;
			int intEndSpan = 0;
			string strDropDown = "";//下来框
			string strInputAdd = "";
			List<string> strsData = new List<string>();
			//找到最后一个span,将每个span编辑成一个单独的有文本框的语句。
			for (int i = 0; i < strAllSpans.Length; i++)
			{
				if (i == 0) //第二个开始是span
				{
					// Piece 0 holds the text before the first '<span' and does not reach the
					// result.
					strsData.Add(strAllSpans[i]);
					strSpanMarkData = strSpanMarkData + strAllSpans[i];
					continue;
				}
				string strSpan = "<span" + strAllSpans[i];
				int startSpanPosition = 0;
				int endSpanPosition = 0;
				//Span标签位置判断
				startSpanPosition = strSpan.IndexOf("<span");
				endSpanPosition = strSpan.IndexOf("</span>");

				while (startSpanPosition != -1 || endSpanPosition != -1)
				{
					if (startSpanPosition == -1 && endSpanPosition != -1)
					{
						strInputAdd = strInputAdd + strSpan.Substring(0, endSpanPosition + 7);//"</span>"
						intEndSpan++;
						strSpan = strSpan.Substring(endSpanPosition + 7);//"</span>"
						if (intStartSpan == intEndSpan)
						{
							if (!string.IsNullOrEmpty(strInputAdd))
							{
								// A group that balances in the close-only branch goes through
								// MangeSingleSpanMark; the branch below uses ManageSpanMark, which
								// may split the group again.
								strDropDown = strDropDown + MangeSingleSpanMark(strInputAdd);
								strsData.Add(strInputAdd);
								strSpanMarkData = strSpanMarkData + strInputAdd;
								strInputAdd = "";
							}
							if (!string.IsNullOrEmpty(strSpan))
							{
								strsData.Add(strSpan);
								strSpanMarkData = strSpanMarkData + strSpan;
								// Each balanced piece overwrites strLastMove, so only the trailing
								// text of the last balanced piece is kept.
								strLastMove = strSpan;
							}
							intStartSpan = 0;
							intEndSpan = 0;
							break;
						}
					}
					else
					{
						// Unlike the first step, this compares with 1, so any open tag with no
						// close keeps the group open.
						if (startSpanPosition != 1 && endSpanPosition == -1)
						{
							intStartSpan++;
							strInputAdd = strInputAdd + strSpan;
							break;
						}
						else if (endSpanPosition < startSpanPosition)
						{

							strInputAdd = strInputAdd + strSpan.Substring(0, endSpanPosition + 7);//"</span>"

							intEndSpan++;
							strSpan = strSpan.Substring(endSpanPosition + 7);//"</span>"
							if (intStartSpan == intEndSpan)
							{

								if (!string.IsNullOrEmpty(strInputAdd))
								{
									strDropDown = strDropDown + ManageSpanMark(strInputAdd);
									strsData.Add(strSpans);
									strSpanMarkData = strSpanMarkData + strInputAdd;
									strInputAdd = "";
								}
								if (!string.IsNullOrEmpty(strSpan))
								{
									strsData.Add(strSpan);
									strSpanMarkData = strSpanMarkData + strSpan;
									strLastMove = strSpan;
								}
								intStartSpan = 0;
								intEndSpan = 0;
								break;
							}
						}
						else if (endSpanPosition > startSpanPosition)
						{
							strInputAdd = strInputAdd + strSpan.Substring(0, startSpanPosition + 5);//"<span"
							intStartSpan++;
							strSpan = strSpan.Substring(startSpanPosition + 5);//"<span"
						}
					}
					startSpanPosition = strSpan.IndexOf("<span");
					endSpanPosition = strSpan.IndexOf("</span>");
				}

			}
			// The result is the prefix, then every converted group in order, then the last
			// trailing text. In the worked case from MangeVariedSpanMark, the prefix is the _Toc1
			// opener, the item7 group has no nested span and comes back unchanged, and the
			// trailing '</span>' closes the prefix.
			strSpanMessage = strSpanFormat + strDropDown + strLastMove;
			return strSpanMessage;
		}
		#endregion

		#region 合并相同的相邻<input>
		/// <summary>
		/// 如果两个</input>标记中的ID相同，则可以合并两个控件，主要用在：Word转换时被强行截断
		/// </summary>
		private static bool IsSameInputName(string strInput1, string strInput2, out string strInputManaged)
		{
			strInputManaged = "";
			try
			{
				string strID1 = "";
				//检查如果不是resultTable的情况
				if (strInput1.IndexOf("<input") == -1 || strInput2.IndexOf("<input") == -1)
				{
					return false;
				}

				// The id is the first quoted text after the first 'id' in any case. For <input
				// type='text' id='a' value='x'> the quote split gives '=', 'a' and so on, which
				// yields a.
				strID1 = Regex.Split(Regex.Split(strInput1, "id", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
				string strID2 = "";
				strID2 = Regex.Split(Regex.Split(strInput2, "id", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
				if (strID1.Trim() == strID2.Trim())
				{
					//取value数据分割
					string strValue1 = Regex.Split(Regex.Split(strInput1, "value", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
					string strValue2 = Regex.Split(Regex.Split(strInput2, "value", RegexOptions.IgnoreCase)[1], "'", RegexOptions.IgnoreCase)[1];
					//取出第一个Value后面所有的字符串
					string matchValue = string.Format("value='{0}", Regex.Escape(strValue1));
					string strSpaceRestLast1 = Regex.Split(strInput1, matchValue, RegexOptions.IgnoreCase)[1];
					//合并第一个和第二个的value
					strValue1 = strValue1 + strValue2;
					// Rebuilds the first input as its text before 'value', the joined values and
					// its own remainder. For values 'ab' and 'cd' the result has value='abcd' and
					// keeps the first input's other attributes.
					strInputManaged = Regex.Split(strInput1, "value", RegexOptions.IgnoreCase)[0] + "value=\'" + strValue1 + strSpaceRestLast1;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				// Any parsing failure, such as a tag without a quoted id or value, is logged and
				// treated as not the same, so the inputs stay separate.
				Comm.Library.LogHelper.WriteLog(ex.Message, ex);
				return false;
			}
		}
		#endregion

		#region 将<a>转换为<input>
		//将a转换为input
		private static void ConvertAToInputAsSecondStep(string strHtml)
		{
			// Splits on '<a' in any case. Piece 0 is copied as it is; each later piece is
			// re-prefixed and cut after its first '</a>'. The anchor goes through ManageAMark only
			// when its opening tag holds an effective mark.
			string[] strASpans = Regex.Split(strHtml, "<a", RegexOptions.IgnoreCase);
			string strAMessage = "";
			string strAMessageLast = "";
			//遍历所有a结构的span，将标志转换为文本框的标识
			for (int Position = 0; Position < strASpans.Length; Position++)//遍历所有a结构的标签
			{
				if (Position != 0)//<a>开始的语句
				{
					strAMessage = "<a" + strASpans[Position].Substring(0, strASpans[Position].IndexOf("</a>") + 4);
					strAMessageLast = strASpans[Position].Substring(strASpans[Position].IndexOf("</a>") + 4);//取的Lastb
					// The text after '</a>' is appended unchanged whether or not the anchor was
					// converted.
					if (IsEffectiveBookMark(strAMessage))//判断，这些是不是解析用的数据
					{
						strAMessage = ManageAMark(strAMessage);//替换解析文本信息
					}
					strSecondStepmanaged = strSecondStepmanaged + strAMessage + strAMessageLast;//成定型文本框
				}
				else
				{
					strSecondStepmanaged = strSecondStepmanaged + strASpans[Position];
				}
			}
		}
		/// <summary>
		/// 含有<a></a>的隐藏标签进行解析
		/// </summary>
		private static string ManageAMark(string strAs)
		{
			string strSpanMesage = "";
			int intPositionStart = strAs.IndexOf("<span style='mso-bookmark:");
			int intPositionEnd = strAs.LastIndexOf("<span style='mso-bookmark:");
			// An anchor that contains a bookmark span takes the multi path; a bare anchor is
			// judged on its own tag.
			if (strAs.IndexOf("<span style='mso-bookmark:") != -1)
			{
				strSpanMesage = MangeVariedAMark(strAs);
			}
			else
			{
				strSpanMesage = ManageSingleAMark(strAs);
			}
			return strSpanMesage;
		}
		/// <summary>
		/// 单个隐藏文本替换，入口点
		/// </summary>
		/// <param name="strA"></param>
		/// <returns></returns>
		private static string ManageSingleAMark(string strA)
		{
			string messageManaged = "";
			// Filtered anchors, judged on the '<a ...>' tag text, come back unchanged.
			if (IsInvalidBookMark(strA))
			{
				messageManaged = strA;
			}
			else
			{
				messageManaged = TransformationAMarkToInput(strA);
			}
			return messageManaged;
		}
		/// <summary>
		/// 多个隐藏文本
		/// </summary>
		/// <param name="strA"></param>
		/// <returns></returns>
		private static string MangeVariedAMark(string strA)
		{
			//处理修改后的字符串（变量替换成Input）
			string strAMessage = "";
			//span中的起始<a></a> 填写格式的变量
			string strAFirstMoveManaged = "";
			//span中的东东<a></a> 填写格式的变量
			string strALastMoveManaged = "";
			//变量<a></a>的结束文本
			string strANameLastMoveManaged = "";
			//span中<a></a> 填写格式的变量
			string strAName = "";
			//最后一个需要解析的标记
			string strLastAMark = "";
			//按&nbsp;来分割，可以将相邻的span分割开来
            string[] strAAllMarks = Regex.Split(strA, "<span style='mso-bookmark:", RegexOptions.IgnoreCase);//是一个变量被span分隔了， 如：xy值GXE扩展符xy值</span>SDFDS<span style=""mso-bookmark:gxebd_item7"">yyy</span >
            // ManageAMark only calls this when an opener exists, so the split yields at least two
            // pieces. Piece 0, the anchor tag and the text before the first bookmark, is therefore
            // never the last piece.
            string strLastAMove = strAAllMarks[strAAllMarks.Length - 1];//最后一个
			int intFirstSpan = 0;
			foreach (string strItem in strAAllMarks)
			{
				string strAItem = "";
				string[] strItems;
				string strLastA;
				// Here the last piece is found by index. It is cut at its first '>' to rebuild its
				// opener, and its final '</span>' and trailing text are dropped, as in
				// MangeVariedSpanMark.
				if (intFirstSpan == strAAllMarks.Length - 1)
				{
					//取出没有条件语句的最后一个span
					int intPos = 0;
					intPos = strItem.IndexOf(">");
					strAItem = "<span style='mso-bookmark:" + strLastAMove.Substring(0, intPos + 1); //变量中最后一个 <a></a>标记
					strLastAMove = strLastAMove.Substring(strLastAMove.IndexOf(">") + 1);
					strItems = Regex.Split(strLastAMove, "</span>", RegexOptions.IgnoreCase);
					strLastA = "</span>";
					strLastAMove = "";
					for (int i = 0; i < strItems.Length; i++)
					{
						//由于最后一个是</A></SPAN>所以需要分解
						if (i < strItems.Length - 2)
						{
							strLastAMove = strLastAMove + strItems[i] + "</span>";
						}
						else if (i == strItems.Length - 2)
						{
							strLastAMove = strLastAMove + strItems[i];
						}
					}
					//解析最后一个<a></a>属性
					if (IsInvalidBookMark(strAItem))
					{
						strAFirstMoveManaged = strAFirstMoveManaged + strAItem;
						strALastMoveManaged = strLastA + strALastMoveManaged;

					}
					else
					{
						strAName = strAName + strAItem;
						// When the last opener is convertible, the text after the last remaining
						// '</span>' is placed in front of the named closes.
						strANameLastMoveManaged = strLastAMove.Substring(strLastAMove.LastIndexOf("</span>") + 7) + strANameLastMoveManaged;
						strLastAMark = strAItem;
					}
					// The message is assembled in the same order as in MangeVariedSpanMark:
					// filtered openers, named openers, content, named closes, filtered closes.
					strAMessage = strAFirstMoveManaged + strAName + strLastAMove + strANameLastMoveManaged + strALastMoveManaged;
					if (!string.IsNullOrEmpty(strLastAMark.Trim()))
					{
						strAMessage = ChangADateItemToInput(strAMessage, strLastAMark);
					}
				}
				else
				{
					//分割各项
					strAItem = strItem;
					// Piece 0 is the anchor itself. Whichever wrapper it joins, the text after the
					// last '</span>' of the last piece moves in front of that wrapper's closes and
					// is cut off the last piece.
					if (intFirstSpan == 0) //是第一个进行<a></a>的转化
					{
						if (IsInvalidBookMark(strItem))
						{
							strAFirstMoveManaged = strAFirstMoveManaged + strAItem;
							strALastMoveManaged = strLastAMove.Substring(strLastAMove.LastIndexOf("</span>") + 7) + strALastMoveManaged;
							strLastAMove = strLastAMove.Substring(0, strLastAMove.LastIndexOf("</span>") + 7);
						}
						else
						{
							strAName = strAName + strAItem;
							strANameLastMoveManaged = strLastAMove.Substring(strLastAMove.LastIndexOf("</span>") + 7) + strALastMoveManaged;
							strLastAMove = strLastAMove.Substring(0, strLastAMove.LastIndexOf("</span>") + 7);
							// A convertible anchor becomes the remembered mark, so
							// ChangADateItemToInput sees '<a' in it and converts the anchor,
							// unless a later convertible opener replaces it.
							strLastAMark = strAItem;
						}
					}
					else//不是第一个单独span就转成Input。前端与XML统一的
					{
						int intPos = 0;
						intPos = strItem.IndexOf(">");
						// A middle piece keeps only its opener tag and takes its close from the
						// end of the remaining last piece, as in MangeVariedSpanMark.
						strAItem = "<span style='mso-bookmark:" + strItem.Substring(0, intPos + 1); //变量中最后一个 SPAN标记
						strItems = Regex.Split(strLastAMove, "</span>", RegexOptions.IgnoreCase);
						strLastA = strItems[strItems.Length - 2] + "</span>";
						strLastAMove = "";
						for (int i = 0; i < strItems.Length; i++)
						{
							if (i < strItems.Length - 2)
							{
								strLastAMove = strLastAMove + strItems[i] + "</span>";
							}
						}
						if (IsInvalidBookMark(strAItem))
						{
							strAFirstMoveManaged = strAFirstMoveManaged + strAItem;
							strALastMoveManaged = strLastA + strALastMoveManaged;
						}
						else
						{
							strAName = strAName + strAItem;
							strANameLastMoveManaged = strLastA + strANameLastMoveManaged;
							strLastAMark = strAItem;
						}
					}
				}
				intFirstSpan++;
			}
			return strAMessage;
		}
		/// <summary>
		/// 替换多个单独的隐藏span
		/// </summary>
		/// <returns></returns>
		private static string ChangADateItemToInput(string strA, string strLastAMove)
		{
			string strAMessage = "";
			// A mark holding '<span' is a bookmark opener and goes to CovertSpanToInput. A mark
			// holding '<a' is the anchor piece: its first <a>...</a> is cut out, converted and put
			// back between the text around it. A mark with neither gives an empty string.
			if (strLastAMove.IndexOf("<span") != -1)
			{
				strAMessage = CovertSpanToInput(strA, strLastAMove);
			}
			else if (strLastAMove.IndexOf("<a") != -1)
			{
				int intS = strA.IndexOf("<a");
				int intE = strA.IndexOf("</a>");
				string strSFormat = "";
				string strEFormat = "";
				strSFormat = strA.Substring(0, intS);
				strEFormat = strA.Substring(intE + 4);
				string strAWithoutStyle = strA.Substring(intS, intE - intS + 4);//去掉样式格式后的a文本
				strAWithoutStyle = TransformationAMarkToInput(strAWithoutStyle);
				strAMessage = strSFormat + strAWithoutStyle + strEFormat;
			}
			return strAMessage;
		}
		/// <summary>
		/// a转换成input
		/// </summary>
		private static string TransformationAMarkToInput(string strmsg)
		{
			string strAMessage = "";
			// The anchor is cut after its first '/a>'. Whatever follows is kept as strPrice and is
			// re-attached only by the plain input path at the end, so the select paths drop it.
			int Pos = strmsg.IndexOf("/a>");
			string strOne = strmsg.Substring(0, Pos + 3);
			Dictionary<string, string> attr;
			string name = "";
			string value = "";
			// HtmlAgilityPack supplies the anchor's attributes and its inner text, and that text
			// becomes the initial value.
			GetATagAttributeAndValue(strOne, out attr, out value);
			string strPrice = strmsg.Substring(Pos + 3);
			string strInputTypeItem = "<input type='text' id='";
			string strInputValueItem = "' value='";
			string strInputDefaultStyle = "' onkeypress=\"return filterSpecialChar(event)\" onpaste=\"    return onPaste(event)\"" + "  style='width:200;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  maxlength='200' ";
			string strInputEnd = " ></input>";

			if (attr.ContainsKey("name"))
				name = attr["name"];
			value = value.Replace("&nbsp;", " ");

			if (name.Trim().IndexOf("_") == 0)
			{
				value = "";
			}
			// A bid deposit becomes a select whose options are the comma-separated app setting
			// gxebdprice_bidDeposit, with the anchor text in front of them. A missing setting
			// makes Split throw, and ReplaceBookmarkToInput catches that and reports failure.
			if (name.Trim().StartsWith("gxebdprice_bidDeposit"))
			{
				string strCurrencyConfig = ConfigurationManager.AppSettings["gxebdprice_bidDeposit"];
				string[] strCurrencyConfigs = strCurrencyConfig.Split(',');

				strInputTypeItem = "<select runat=\"server\" id=\"";
				strInputValueItem = "\" onkeypress=\"return filterSpecialChar(event)\" onpaste=\" return onPaste(event)\"" + "  style='width:75;padding-bottom:0;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1' >";
				strInputEnd = "</select>";

				for (int i = 0; i < strCurrencyConfigs.Length; i++)
				{
					value = value + "<option>" + strCurrencyConfigs[i] + "</option>";
				}
				strAMessage = strInputTypeItem + name + strInputValueItem + value + strInputEnd;
				return strAMessage;
			}
			else
			{
				LogHelper.WriteLog("333");
				if (name.Trim().StartsWith("gxebdprice_bidCurrency"))
				{
					// Each comma-separated entry of gxebdprice_bidCurrency is read as
					// code|name|unit, so 'A|Alpha|U' becomes an option with valCode A, valUnit U
					// and text Alpha. An entry with fewer than three parts throws in the helpers
					// below.
					string strCurrencyConfig = ConfigurationManager.AppSettings["gxebdprice_bidCurrency"];
					string[] strCurrencyConfigs = strCurrencyConfig.Split(',');
					string[] strTmpName = GetCurrencyName(strCurrencyConfigs);
					string[] strTmpCode = GetCurrencyCode(strCurrencyConfigs);
					string[] strTmpUnit = GetCurrencyUnit(strCurrencyConfigs);

					strInputTypeItem = "<select runat=\"server\" id=\"";
					strInputValueItem = "\" onkeypress=\"return filterSpecialChar(event)\" onpaste=\" return onPaste(event)\"" + "  style='width:150;padding-bottom:0;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1' >";
					strInputEnd = "</select>";

					for (int i = 0; i < strTmpName.Length; i++)
					{
						value = value + "<option valCode=\"" + strTmpCode[i] + "\"" + "valUnit=\"" + strTmpUnit[i] + "\">"
						+ strTmpName[i] + "</option>";
					}
					strAMessage = strInputTypeItem + name + strInputValueItem + value + strInputEnd;
					return strAMessage;
				}
				else
				{
					// Uses the same unit choice as step one, plus onlyNumbers key filtering, a
					// numeric paste handler and a 20-character limit. The unit is also stored in
					// Consts.PriceUnit.
					if (name.Trim().StartsWith("gxebdprice_lowercase"))
					{
						if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("万元"))
						{
							strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='changeW(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUPW(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
						}
						else if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("元"))
						{
							strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUP(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
						}
						else if (!string.IsNullOrEmpty(_strUnit) && _strUnit.Trim().Equals("%"))
						{
							strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUPB(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
						}
						else
						{
							strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  onchange='change(this)'  onkeydown='return onlyNumbers(this, event)' onkeyup='keyUP(this)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='20'";
						}
						WELRITEC.BidFileMaker.Common.Consts.PriceUnit = _strUnit;
					}
					else if (name.Trim().StartsWith("gxebdprice_uppercase"))
					{
						//大写金额只读
						strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;'  readonly ";
					}
					//普通的可编辑字段的控件
					//分割他们的信息 item1_TT_D_N
					else if (name.Trim().StartsWith("gxebdprice_editable_"))
					{
						// For gxebdprice_editable_item1_TN the parts are gxebdprice, editable,
						// item1 and TN. A fourth part starting with TN selects the numbers-only
						// style with a 50-character limit; names with fewer parts keep the default
						// text style.
						string[] arrNameInfo = name.Split('_');
						if (arrNameInfo.Length > 3)
						{
							//是数字
							if (arrNameInfo[3].StartsWith("TN"))
							{
								strInputDefaultStyle = "'   style='width:250;overflow:hidden;text-align:left;border:0;border-bottom:1 solid black;background:FFFFE1;' onkeydown='return onlyNumbersControl(this, event)' onpaste=\"    return onNumberInputPaste(event)\" maxlength='50'";
							}
						}
					}

					string strSelectItem;
					string dataType = GetDataType(name, out strSelectItem);
					if (dataType == "dateTimePicker")
					{
						strInputEnd = "onfocus = 'setday(this,this)'" + strInputEnd;
					}
					else if (dataType == "dropdownlist")
					{
						string strSelectDefaultItem = "<select ' id='";
						string strSelectDefaultStyle = "'style='background:FFFFE1;' >";
						string strSelectEnd = "</select>";
						string[] strData = Regex.Split(strSelectItem, ",", RegexOptions.IgnoreCase);
						for (int i = 0; i < strData.Length; i++)
						{
							value = value + "<option>" + strData[i] + "</option>";
						}
						strAMessage = strSelectDefaultItem + name + strSelectDefaultStyle + value + strSelectEnd;
						return strAMessage;
					}
					// On the plain path the result is the input followed by the text that came
					// after the anchor.
					strAMessage = strInputTypeItem + name + strInputValueItem + value + strInputDefaultStyle + strInputEnd + strPrice;
					return strAMessage;
				}
			}
		}
		/// <summary>
		///从<a>中取出的属性
		/// </summary>
		private static void GetATagAttributeAndValue(string str, out Dictionary<string, string> attr, out string value)
		{
			//用HtmlAgilityPack解析<A>或者<a>
			HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
			doc.LoadHtml(str);
			// The XPath 'a' selects only anchors at the top level of the parsed fragment, and the
			// first one is used.
			HtmlNodeCollection collection = doc.DocumentNode.SelectNodes("a");
			attr = new Dictionary<string, string>();
			value = "";
			if (collection.Count == 0)//不是<A>或者<a>
			{
				return;
			}
			HtmlNode node = collection[0];
			foreach (var att in node.Attributes)
			{
				attr.Add(att.Name, att.Value);
			}
			// InnerText joins the text of the anchor and its children without their tags.
			value = node.InnerText;
		}
		/// <summary>
		/// 从<a></a>的属性值中取出name和value
		/// </summary>
		private static void GetNameAndValueFromAMark(string str, out string name, out string value)
		{
			name = "";
			value = "";
			if (str.IndexOf("<span") == -1)//单个的直接取属性值
			{
				int intS = str.IndexOf("name");

				//含有结束符如下标记的,则此处没有。如：：<A style="TEXT-DECORATION: none"> name="item11" gxebd_subItem item11
				//<A style="TEXT-DECORATION: none" name="item12">item12 发布公告时间, 以及
				//发布公告的媒介全称及网址

				if (intS == -1)
				{
					return;
				}

				name = str.Substring(intS).Split('"')[1].Trim();
				string strV = str.Substring(intS).Split('>')[1];
				value = strV.Split('<')[0];
			}
			else
			{
				string[] strSpans = Regex.Split(str, "<span", RegexOptions.IgnoreCase);
				string strAfterFilte = Regex.Split(strSpans[0], "name", RegexOptions.IgnoreCase)[1];//从name开始使用文本
				name = str.Split('"')[1].Trim();//找出开始文本
				if (!IsEffectiveBookMark(name))           //是变量的<A>进行处理
				{
					value = "";
				}
				int posMarkStart = str.IndexOf("<");
				int posMarkEnd = str.IndexOf(">");
				while (posMarkStart != -1)
				{
					str = str.Substring(0, posMarkStart) + str.Substring(posMarkEnd + 1);
					posMarkStart = str.IndexOf("<");
					posMarkEnd = str.IndexOf(">");
				}
				value = str;
			}
		}
		#endregion

		#region 合并分割后的<input>
		/// <summary>
		/// 合并被分割的<input>,如果是相同的ID合并控件的Value值
		/// </summary>
		private static void MergeInputAsThirdStep(string strHtml)
		{
			//添加输入框的JavaScrip脚本处理函数
			strHtml = AddjavascriptForInputValue(strHtml);
			//添加页面包裹层
			strHtml = AddBodyStyle(strHtml);
			//2.设置输入框Input的属性
			string strInputManaged = "";
			string strInputMessage = "";
			//当前input标识之后的文本
			string strInputLastMessage = "";
			//前一个input标识
			string strInputFirstMessage = "";
			//前一个input标识之后的文本
			string strInputFirstLastMessage = "";
			// Splits on '<input' in any case and takes each piece's text up to its first '>' as
			// the tag. One input is held back as pending together with the text after it. A
			// following input with the same id is merged into it and its text appended; otherwise
			// the pending one is written out. For <input id='a' value='x'>T1<input id='a'
			// value='y'>T2 the output is <input id='a' value='xy'>T1T2.
			string[] strAllInputSpans = Regex.Split(strHtml, "<input", RegexOptions.IgnoreCase);
			int intMarkEndPosition = -1;  //文本框标识中最后的文本
			string strEffectedMessage = "";//合并后的文本
			for (int i = 0; i < strAllInputSpans.Length; i++)
			{
				if (i != 0)
				{
					intMarkEndPosition = strAllInputSpans[i].IndexOf(">");//取第一个标识
					strInputMessage = "<input" + strAllInputSpans[i].Substring(0, intMarkEndPosition + 1);//第一个inpu标识中内容
					strInputLastMessage = strAllInputSpans[i].Substring(intMarkEndPosition + 1);//input标识>后文本内容
					bool isEffied = IsSameInputName(strInputFirstMessage, strInputMessage, out strEffectedMessage);
					if (isEffied)  //两个input的ID相同，则替换掉与之不同的文本，判断是不是最后一个，是的话就在他的整个文本的后面追加文本
					{
						// The last piece must write out the pending input and all held text, since
						// nothing does so after the loop.
						if (i == strAllInputSpans.Length - 1)
						{
							strInputManaged = strInputManaged + strEffectedMessage + strInputFirstLastMessage + strInputLastMessage;
						}
						else
						{
							strInputFirstMessage = strEffectedMessage;
							strInputFirstLastMessage = strInputFirstLastMessage + strInputLastMessage;
						}
					}
					else
					{
						if (i == strAllInputSpans.Length - 1)
						{
							strInputManaged = strInputManaged + strInputFirstMessage + strInputFirstLastMessage + strInputMessage + strInputLastMessage;
						}
						else
						{
							strInputManaged = strInputManaged + strInputFirstMessage + strInputFirstLastMessage;
							strInputFirstMessage = strInputMessage;
							strInputFirstLastMessage = strInputLastMessage;
						}
					}
				}
				else
				{
					// Piece 0, the text before the first input, is written at once; when there is
					// no input it is the whole page.
					strInputManaged = strInputManaged + strAllInputSpans[i];
				}
			}
			strThirdStepmanaged = strInputManaged;
		}
		/// <summary>
		/// 添加JvaScrip函数
		/// </summary>
		private static string AddjavascriptForInputValue(string strHtml)
		{

			string strHtmlManaged = "";
			// This CSS centres the 794px-wide wrap div that AddBodyStyle places inside the body.
			string strCss = "<style>";
			strCss += " div#wrap {";
			strCss += " width:794px; ";
			strCss += " margin:0 auto;";
			strCss += "position: relative;";
			strCss += " }";
			strCss += " </style>";
			string strScriptInputValue = "   <script type='text/javascript' language='javascript' >  ";
			// A BidPriceJavaScript.js file next to the executable takes precedence over the copy
			// embedded in the resources.
			string strPriceJavaScript = Path.Combine(Application.StartupPath, "BidPriceJavaScript.js");
			if (File.Exists(strPriceJavaScript))
			{
				// The reader is disposed once the script has been read.
				using (StreamReader reader = new StreamReader(strPriceJavaScript))
				{
					strScriptInputValue += reader.ReadToEnd();
				}
			}
			else
			{
				strScriptInputValue += WELRITEC.BidFileMaker.Properties.Resources.BidPriceJavaScript;
			}
			strScriptInputValue += "</script>";

			// Splits at every '</head>' in any case; the CSS and script are inserted before each
			// one.
			string[] strsHeadMessage = Regex.Split(strHtml, "</head>", RegexOptions.IgnoreCase);

			//删除htnl head 中js
			string strsHeadTem = strsHeadMessage[0];
			int lastScriptIndex = strsHeadTem.LastIndexOf("<script");
			// If the head has a script, the head is cut at its last "<style>", dropping that style
			// and everything after it. With no "<style>" at all, the head is left as is.
			if (lastScriptIndex > 0)
			{
				lastScriptIndex = strsHeadTem.LastIndexOf("<style>"); ;
				if (lastScriptIndex >= 0)
					strsHeadMessage[0] = strsHeadTem.Remove(lastScriptIndex);// 只到style开始  <script 全部过滤
			}
			// With no '</head>' there is only one piece, so nothing is inserted.
			for (int i = 0; i < strsHeadMessage.Length; i++)
			{
				if (i == 0)
				{
					strHtmlManaged = strsHeadMessage[i];
				}
				else
				{
					strHtmlManaged = strHtmlManaged + strCss + strScriptInputValue + "</head>" + strsHeadMessage[i];
				}
			}
			return strHtmlManaged;

		}
		/// <summary>
		/// 在<body>标志后添加包裹层<DIV id='wrap'>
		/// </summary>
		private static string AddBodyStyle(string strHtml)
		{
			string strHtmlManaged = "";
			//body标签
			string strBody = "<DIV id='wrap'>";
			int intPos = -1;
			bool bIsDiv = false;
			// Splits on '<BODY' in any case. Piece 0 always gets '<BODY' written back after it,
			// and the body tag runs to the first '>' of the next piece.
			string[] strsBody = Regex.Split(strHtml, "<BODY", RegexOptions.IgnoreCase);
			for (int i = 0; i < strsBody.Length; i++)
			{
				if (i == 0)
				{
					strHtmlManaged = strsBody[i] + "<BODY";
				}
				else
				{
					intPos = strsBody[i].IndexOf(">");
					string strDiv = "<DIV";
					// Looks for '<DIV' in the ten characters starting at the body tag's '>'. A div
					// found there has its opening tag replaced by the wrap div, losing its
					// attributes, and later divs are written back with '<DIV'.
					if (strsBody[i].ToUpper().IndexOf(strDiv, intPos, 10) != -1)
					{
						bIsDiv = true;
						string[] strsDIV = Regex.Split(strsBody[i], "<DIV", RegexOptions.IgnoreCase);
						for (int j = 0; j < strsDIV.Length; j++)
						{
							if (j == 0)
							{
								strHtmlManaged += strsDIV[j];
							}
							else if (j == 1)
							{
								int intDivPos = strsDIV[j].IndexOf(">");
								strHtmlManaged = strHtmlManaged + strBody + strsDIV[j].Substring(intDivPos + 1);
							}
							else
							{
								strHtmlManaged = strHtmlManaged + strDiv + strsDIV[j];
							}
						}
					}
					else
					{
						// Without such a div, the wrap div is inserted right after the body tag.
						strHtmlManaged = strHtmlManaged + strsBody[i].Substring(0, intPos + 1) + strBody + strsBody[i].Substring(intPos + 1);
					}
				}
			}
			//解决Div </div>不匹配问题，增加一个</div>在</BODY>中
			string strEndDivBody = "</DIV>";
			string strResult = "";
			// The wrap needs a close before '</BODY>'. If the wrap div was inserted, a new
			// '</DIV>' is added. If an existing div was replaced, the text is cut at its last
			// '</DIV>' and that close is put back, dropping anything between it and '</BODY>'.
			string[] strsEnd = Regex.Split(strHtmlManaged, "</BODY>", RegexOptions.IgnoreCase);
			for (int i = 0; i < strsEnd.Length; i++)
			{
				if (i == 0)
				{
					if (!bIsDiv)
					{
						strResult = strsEnd[i] + strEndDivBody + "</BODY>";
					}
					else
					{
						int intPosEnd = strsEnd[i].ToUpper().LastIndexOf(strEndDivBody);
						strResult = strsEnd[i].Substring(0, intPosEnd) + strEndDivBody + "</BODY>";
					}
				}
				else
				{
					strResult = strResult + strsEnd[i];
				}
			}
			return strResult;
		}
		private static string SetPriceTableID(string strHtml)
		{
			string strResult = "";
			// Only the first gxebdItem_price marker counts, and the first '<table' after it gets
			// the id.
			int iPos = strHtml.IndexOf("gxebdItem_price", StringComparison.CurrentCultureIgnoreCase);
			if (iPos == -1)
			{
				isContainPriceTable = false;
				return strHtml;
			}
			isContainPriceTable = true;
			string strFormer = strHtml.Substring(0, iPos);
			string strTable = strHtml.Substring(iPos);
			strResult = strFormer;
			int tPos = strTable.IndexOf("<table", StringComparison.CurrentCultureIgnoreCase);
			if (tPos != -1)
			{
				string leftTable = strTable.Substring(0, tPos);
				strPriceTableName += "_Table";
				string rightTable = strTable.Substring(tPos + 6);
				// Replaces '<table' with <table id='NAME' followed by the old attributes. After
				// gxebdItem_price_Vertical was found earlier the id is
				// gxebdItem_price_Vertical_Table; when neither full name was found the id is just
				// _Table.
				strResult += leftTable + "<table id='" + strPriceTableName + "' " + rightTable;
			}
			else
			{
				return strHtml;
			}
			return strResult;
		}
		#endregion

		/// <summary>
		/// 将input转换成标签
		/// </summary>
		public static string ConverInputToMark(WebBrowser webBrowser, string strHtmlFromWebBrowser)
		{
			string strResult = "";
			// Splits on '<input' in any case. Piece 0 is copied, and every later piece is replaced
			// by ManageInput's result, which includes the text that followed the input.
			string[] strAllInput = Regex.Split(strHtmlFromWebBrowser, "<input", RegexOptions.IgnoreCase);
			for (int i = 0; i < strAllInput.Length; i++)
			{
				int iE = strAllInput[i].Length;
				string strTem = "";
				if (i != 0)
				{
					strTem = ManageInput(webBrowser, strAllInput[i]);
					strResult = strResult + strTem;

				}
				else
				{
					strResult = strAllInput[i];
				}
			}

			return strResult;
		}
		/// <summary>
		/// 处理Input
		/// </summary>
		private static string ManageInput(WebBrowser webBrowser, string strInput)
		{
			string strResult = "";
			//先找文本框关闭标志</input>，不存在就找>
			string strInputEnd = "</input>";
			int iPosInput = strInput.IndexOf(strInputEnd, StringComparison.CurrentCultureIgnoreCase);
			//文档中没有进行文本框关闭，当做</input>处理。
			if (iPosInput == -1)
			{
				strInputEnd = ">";
				iPosInput = strInput.IndexOf(strInputEnd, StringComparison.CurrentCultureIgnoreCase);
				if (iPosInput == -1)
				{
					// A piece with neither '</input>' nor '>' is dropped together with all its
					// text.
					return "";
				}
			}

			string strSpan = "<input" + strInput.Substring(0, iPosInput + strInputEnd.Length);
			string strAfter = strInput.Substring(iPosInput + strInputEnd.Length);
			// The id is the text after the first 'id=' up to the next space, so id=gxebd_a value=3
			// gives gxebd_a; any quotes around it are kept.
			string strId = Regex.Split(Regex.Split(strSpan, "id=", RegexOptions.IgnoreCase)[1], " ", RegexOptions.IgnoreCase)[0];
			//"itemID"><input value="tt" class="class1"><input value="tt" class="class1">rt   这样id会导致错误，修复此情况
			int iPosWrong = strId.IndexOf(">", StringComparison.CurrentCultureIgnoreCase);
			if (iPosWrong != -1)
			{
				strId = strId.Substring(0, iPosWrong);
			}
			string strValue = GetInputValue(webBrowser, strId);
			// For id gxebd_a and value 3 this gives <span style='mso-bookmark:gxebd_a'><span
			// style='color:blue'>3</span></span> followed by the text after the input, which is
			// the bookmark shape that step one reads.
			strResult = "<span style='mso-bookmark:" + strId + "'><span style='color:blue'>" + strValue + "</span></span>" + strAfter;
			return strResult;
		}
		/// <summary>
		/// 取出指定文本框ID的值
		/// </summary>
		private static string GetInputValue(WebBrowser webBrowser, string strID)
		{
			string strValue = "";
			// Without a loaded document the value is empty; only the first input whose Id matches
			// is read.
			if (webBrowser.Document != null)
			{
				//获取输出框
				HtmlElementCollection hec1 = webBrowser.Document.GetElementsByTagName("input");
				//循环获取输入框
				foreach (HtmlElement hinput in hec1)
				{
					// Sets OuterHtml on the matching input after reading its value, so only the
					// match itself is emptied in the live document.
					if (hinput.Id == strID)
					{
						strValue = hinput.GetAttribute("value");
						hinput.OuterHtml = "";
						break;
					}
				}
			}
			return strValue;
		}

		/// <summary>
		/// 将input转换成其值对应的内容
		/// </summary>
		/// <param name="htmlStr"></param>
		/// <returns></returns>
		public static string ConverInputToMark(string htmlStr)
		{
			HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
			doc.LoadHtml(htmlStr);
			HtmlNodeCollection collection = doc.DocumentNode.SelectNodes("//input");
			// SelectNodes returns null, not an empty collection, when nothing matches, so a page
			// without inputs is returned as parsed.
			if (collection == null)
			{
				return doc.DocumentNode.OuterHtml;
			}

			// Walks the matches from last to first, replacing each input with a node parsed from
			// its value attribute; an input whose value is missing or empty is simply removed.
			for (int i = collection.Count - 1; i >= 0; --i)
			{
				var node = collection[i];
				string v = node.GetAttributeValue("value", "");
				if (!string.IsNullOrEmpty(v))
				{
					// The value is parsed as HTML, so any markup in it becomes real nodes rather
					// than text.
					var newNode = HtmlAgilityPack.HtmlNode.CreateNode(v);
					node.ParentNode.InsertBefore(newNode, node);
				}
				node.Remove();
			}
			return doc.DocumentNode.OuterHtml;

		}

		private static string[] GetChineseStrSpilt(string[] str)
		{
			// Keeps the first run of characters in the range U+4E00 to U+9FA5 from each string, or
			// an empty string where there is none; the output has the same length as the input.
			Regex regCh = new Regex("[\u4E00-\u9FA5]+");
			string[] strTemp = new string[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				Match mat = regCh.Match(str[i]);
				strTemp[i] = mat.Value;
			}
			return strTemp;
		}
		/// <summary>
		/// Each of these three helpers reads one field from code|name|unit entries split on '|':
		/// the code is part 0, the name part 1 and the unit part 2.
		/// </summary>
		private static string[] GetCurrencyName(string[] str)
		{
			string[] re = new string[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				re[i] = str[i].Split('|')[1];
			}
			return re;
		}
		private static string[] GetCurrencyCode(string[] str)
		{
			string[] re = new string[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				re[i] = str[i].Split('|')[0];
			}
			return re;
		}
		private static string[] GetCurrencyUnit(string[] str)
		{
			string[] re = new string[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				re[i] = str[i].Split('|')[2];
			}
			return re;
		}
		private static string[] GetEnglishStrSpilt(string[] str)
		{
			// Keeps the first run of ASCII letters from each string, or an empty string where
			// there is none.
			Regex regEn = new Regex("[a-zA-Z]+");
			string[] strTemp = new string[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				Match mat = regEn.Match(str[i]);
				strTemp[i] = mat.Value;
			}
			return strTemp;
		}
		/// <summary>
		/// 将转换后的html存档
		/// </summary>
		public static void SaveAduitInfoToFile(string strHtmlManaged, string strModelEssayPathTmp)
		{
			//Staream写数据流对象
			StreamWriter sw = null;
			//检测文本的编码类型
			System.Text.Encoding fileEncoding = EncodingType.GetType(strHtmlManaged);
			//以写入方式打开strFileName中的文件，如果存在则覆盖，如果不存在则新建
			sw = new StreamWriter(strModelEssayPathTmp, false, fileEncoding);
			//将要写入文件的字符串strBuilder，写入文件strFileName
			sw.Write(strHtmlManaged);
			//清除缓存区
			sw.Flush();
			//关闭文件写入
			sw.Close();
			// The target file is created or overwritten using the encoding that
			// EncodingType.GetType returns for the text; Close has already released the writer, so
			// Dispose adds nothing further.
			sw.Dispose();

		}
	}
}

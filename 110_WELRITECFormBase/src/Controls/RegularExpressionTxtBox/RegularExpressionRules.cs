/*
 * Loads named validation rules from an XML config file next to the assembly and checks text
 * against them, alongside a set of static validators with fixed patterns. The private constructor
 * reads the file once, when Instance is first used, into lstRegularExpressionModel.
 * ReadRegularExpressionCheck, ReadMaxLength and ReadregularExpressionChineseName then look up the
 * entry whose name equals the given RegularExpression enum name. When the file is missing or
 * unreadable, those lookups return fallback values instead of failing. The static Is* methods do
 * not use the config; each writes its own length into the shared strMaxlength before matching.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Model;
using Comm.Library.Log;
using System.IO;

namespace WELRITEC.FormBase.Controls.RegularExpressionTxtBox
{
    /// <summary>
    /// 校验正则规则库
    /// </summary>
    public class RegularExpressionRules
    {        
        /// <summary>
        /// Lock object that guards creation of the single instance.
        /// </summary>
        private static readonly object _obj = new object();

        private static RegularExpressionRules instance = null;

        /// <summary>
        /// 以内部本方法实现单例
        /// </summary>
        public static RegularExpressionRules Instance
        {
            get
            {
                // The lock is taken on every read, so two threads racing on first use cannot build
                // two instances or read the config twice.
                lock (_obj)
                {
                    if (instance == null)
                        instance = new RegularExpressionRules();

                    return instance;
                }
            }
        }

        /// <summary>
        /// Entries from the config, in file order. It stays null when the file does not exist.
        /// Because it is created before the file is loaded, it stays empty but non-null if Load
        /// throws.
        /// </summary>
        public List<RegularExpressionModel> lstRegularExpressionModel = null;
        /// <summary>
        /// 读取配置文件
        /// </summary>
        private RegularExpressionRules()
        {
            // Nothing in this class reads the config again, so later edits to the file are not
            // seen by this instance.
            ReadRegularExpressionModel();
        }      

        #region 读取文本框最大长度

        /// <summary>
        /// 文本框最大长度
        /// </summary>
        public static string[] RegularMaxLength = new string[] { "11", "13", "30","6","18" };


        /// <summary>
        /// Shared by every caller. Each Is* validator overwrites it with its own length, so it
        /// holds the value of whichever validator ran last, across all controls and threads.
        /// </summary>
        public static string strMaxlength = "";
        #endregion


        #region 校验数据正则

        /// <summary>
        /// 电话
        /// </summary>
        public static bool IsTelephone(string str_telephone)
        {
            strMaxlength = "13";
            // Matches an optional 3–4 digit area code with a hyphen, then 6–8 digits:
            // "010-12345678" passes, while "12345" fails as too short. Regex.IsMatch throws
            // ArgumentNullException on null input, here and in each sibling validator.
            return System.Text.RegularExpressions.Regex.IsMatch(str_telephone, @"^(\d{3,4}-)?\d{6,8}$");
        }

        /// <summary>
        /// 手机
        /// </summary>
        public static bool IsHandset(string str_handset)
        {
            strMaxlength = "11";
            // Requires exactly 11 digits: a leading 1, then a digit from 3 to 9. "13800000000"
            // passes; "12000000000" fails on its second digit.
            return System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^1[3456789]\d{9}$");
        }

        /// <summary>
        /// 身份证
        /// </summary>
        public static bool IsIDcard(string str_idcard)
        {
            strMaxlength = "18";
            // Both alternatives are anchored, so only exactly 15 digits, or 17 digits followed by
            // a digit or the check letter X, pass.
            return System.Text.RegularExpressions.Regex.IsMatch(str_idcard, @"(^\d{17}[\dXx]$)|(^\d{15}$)");
        }

        /// <summary>
        /// 数字
        /// </summary>
        public static bool IsNumber(string str_number)
        {
            // The * quantifier lets an empty string pass, and only the ASCII digits 0–9 are
            // accepted.
            strMaxlength = "30";
            return System.Text.RegularExpressions.Regex.IsMatch(str_number, @"^[0-9]*$");
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public static bool IsPostalcode(string str_postalcode)
        {
            strMaxlength = "6";
            // Requires exactly six digits, with nothing before or after.
            return System.Text.RegularExpressions.Regex.IsMatch(str_postalcode, @"^\d{6}$");
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        public static bool IsEmail(string inputData)
        {
            strMaxlength = "30";
            return System.Text.RegularExpressions.Regex.IsMatch(inputData, @"^[\w-]+(\.[\w-]+)*@[\w-]+(\.[\w-]+)*\.[A-Za-z]{2,}$");
        }

        #endregion

        #region 获取正则配置文件中的全部正则，最大长度，校验名称,以及某个正则的是否校验和具体值
        /// <summary>
        /// 读取配置文件
        /// </summary>
        private bool ReadRegularExpressionModel()
        {
            try
            {
                //配置Xml文件路径
                string path = Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\FormBase.config");
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // references.
                doc.XmlResolver = null;
                if (File.Exists(path))
                {
                    lstRegularExpressionModel = new List<RegularExpressionModel>();
                    doc.Load(path);
                    // Each child of the root element becomes one entry. Its child elements are
                    // matched by name; unknown ones are ignored, and missing ones leave that
                    // property at its default.
                    XmlNodeList list = doc.DocumentElement.ChildNodes;
                    foreach (XmlNode item in list)
                    {
                        RegularExpressionModel itemreuglarExpressionModel = new RegularExpressionModel();
                        XmlNodeList lists = item.ChildNodes;
                        foreach (XmlNode items in lists)
                        {
                            if (items.Name == "regularExpressionName")
                            {
                                itemreuglarExpressionModel.RegularExpressionName = items.InnerText;
                            }
                            else if (items.Name == "regularExpressionRule")
                            {
                                itemreuglarExpressionModel.RegularExpressionRule = items.InnerText;
                            }
                            else if (items.Name == "maxLength")
                            {
                                itemreuglarExpressionModel.MaxLength = items.InnerText;
                            }
                            else if (items.Name == "isCheck")
                            {
                                itemreuglarExpressionModel.IsCheck = items.InnerText;
                            }
                            else if (items.Name == "chineseName")
                            {
                                itemreuglarExpressionModel.ChineseName = items.InnerText;
                            }
                        }
                        // The entry is added even when none of its child elements matched a known
                        // name.
                        lstRegularExpressionModel.Add(itemreuglarExpressionModel);
                    }
                    return true;
                }
                else
                {
                    LogHelper.WriteLog("FormBase配置文件不存在！");
                    // Leaves lstRegularExpressionModel null, which the lookup methods treat as
                    // having no entries.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A malformed file lands here; the list has already been created, so it stays
                // empty rather than null.
                LogHelper.WriteLog("读取FormBase配置文件出现错误：", ex);
                return false;
            }
        }
        /// <summary>
        /// 校验输入的文本是否符合要求
        /// </summary>
        /// <param name="regularExpression">正则名字</param>
        /// <param name="inputData">输入的数据</param>
        /// <param name="msg">返回提示消息</param>
        /// <param name="innerCheckRule">返回配置文件中正则的是否需要校验</param>
        /// <param name="isCheck">指定是否校验，为空时使用配置文件中的值</param>
        /// <returns>正确返回true，不正确返回false</returns>
        public bool ReadRegularExpressionCheck(RegularExpression regularExpression,string inputData, out string msg, out string innerCheckRule,string isCheck=null)
        {
            // Stays null when no entry matches. In that case innerCheckRule comes back null, msg
            // is empty, and the method returns false.
            string strCheck = null;
            bool blIsCheckRegular = false;
            string strMsg = "";
            try
            {
                // Contains keeps every entry whose name merely includes the enum name, so the
                // exact comparison below is what selects the entry. With no list loaded, re is
                // null and the defaults above are returned.
                var re = lstRegularExpressionModel?.FindAll(p => p.RegularExpressionName.ToString().Contains(regularExpression.ToString()));
                if (re != null)
                {
                    foreach (RegularExpressionModel item in re)
                    {
                        // The first exact match wins: the break after the switch stops the loop
                        // there, even if later entries share the name.
                        if (regularExpression.ToString() == item.RegularExpressionName)
                        {
                            // A non-empty isCheck overrides the configured mode; null or "" falls
                            // back to the entry's IsCheck. The mode actually used is what
                            // innerCheckRule returns.
                            if (!string.IsNullOrEmpty(isCheck))
                            {
                                strCheck = isCheck;
                            }
                            else
                            {
                                strCheck = item.IsCheck;
                            }
                            // Mode "00" skips matching and returns true. "01" matches but returns
                            // true either way, so only the message reports the outcome. "02"
                            // returns the match result. Any other value returns false with an
                            // empty message.
                            switch (strCheck)
                            {
                                case "00":
                                    strMsg = "不校验：" + item.ChineseName;
                                    blIsCheckRegular = true;
                                    break;
                                case "01":
                                    // For TelAndMob, the stored rule is split at each '|' and only
                                    // the first two pieces are tried; either one matching passes.
                                    // A rule "A|B" tests "A", then "B". If there is no '|' and the
                                    // first piece fails, reading piece [1] throws, and the catch
                                    // returns false.
                                    if (item.RegularExpressionName == RegularExpression.TelAndMob.ToString())
                                    {
                                        string[] AllregularExpressionRule = item.RegularExpressionRule.Split('|');
                                        if ((Regex.IsMatch(inputData, AllregularExpressionRule[0]) || Regex.IsMatch(inputData, AllregularExpressionRule[1])))
                                        {
                                            strMsg = "校验：" + item.ChineseName + "正确！";
                                            blIsCheckRegular = true;
                                        }
                                        else
                                        {
                                            strMsg = "校验：" + item.ChineseName + "不正确！";
                                            blIsCheckRegular = true;
                                        }
                                    }
                                    else
                                    {
                                        // Regex.IsMatch is unanchored, so a configured rule
                                        // without ^ and $ passes when any substring of the input
                                        // matches.
                                        if ((Regex.IsMatch(inputData, item.RegularExpressionRule)))
                                        {
                                            strMsg = "校验：" + item.ChineseName + "正确！";
                                            blIsCheckRegular = true;
                                        }
                                        else
                                        {
                                            strMsg = "校验：" + item.ChineseName + "不正确！";
                                            blIsCheckRegular = true;
                                        }
                                    }
                                    break;
                                case "02":
                                    if (item.RegularExpressionName == RegularExpression.TelAndMob.ToString())
                                    {
                                        string[] AllregularExpressionRule = item.RegularExpressionRule.Split('|');
                                        if ((Regex.IsMatch(inputData, AllregularExpressionRule[0]) || Regex.IsMatch(inputData, AllregularExpressionRule[1])))
                                        {
                                            strMsg = "校验：" + item.ChineseName + "通过！";
                                            blIsCheckRegular = true;
                                        }
                                        else
                                        {
                                            strMsg = "校验：" + item.ChineseName + "不通过！";
                                            blIsCheckRegular = false;
                                        }
                                    }
                                    else
                                    {
                                        if ((Regex.IsMatch(inputData, item.RegularExpressionRule)))
                                        {
                                            strMsg = "校验：" + item.ChineseName + "通过！";
                                            blIsCheckRegular = true;
                                        }
                                        else
                                        {
                                            strMsg = "校验：" + item.ChineseName + "不通过！";
                                            blIsCheckRegular = false;
                                        }
                                    }
                                    break;
                                default:
                                    strMsg = "";
                                    blIsCheckRegular = false;
                                    break;
                            }
                            break;
                        }
                    }
                }
                msg = strMsg;
                innerCheckRule = strCheck;
                return blIsCheckRegular;
            }
            catch (Exception ex)
            {
                // Any exception here gives false, the exception text in msg and an empty
                // innerCheckRule. This includes a null inputData or an invalid configured pattern
                // reaching Regex.IsMatch.
                LogHelper.WriteLog("校验正则发生错误：", ex);
                msg = "校验正则发生错误：" + ex.Message;
                innerCheckRule = "";
                return false;
            }
        }

        /// <summary>
        /// 读取该正则的最大长度
        /// </summary>
        /// <param name="regularExpression">正则名字</param>
        public int ReadMaxLength(RegularExpression regularExpression)
        {
            // Returned when no list is loaded or no entry's name equals the enum name.
            int MaxLength = 10;
            try
            {
                var re = lstRegularExpressionModel?.FindAll(p => p.RegularExpressionName.ToString().Contains(regularExpression.ToString()));
                if (re != null)
                {
                    foreach (RegularExpressionModel item in re)
                    {
                        if (regularExpression.ToString() == item.RegularExpressionName)
                        {
                            // Convert.ToInt32 turns a null MaxLength into 0 and throws on
                            // non-numeric text, which the catch turns into 10. A stored "18" gives
                            // 18.
                            MaxLength = Convert.ToInt32( item.MaxLength);
                            break;
                        }
                    }
                }
                return MaxLength;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取文本框最大长度出现错误：", ex);
                return 10;
            }
        }

        /// <summary>
        /// 读取该正则的校验名称
        /// </summary>
        /// <param name="regularExpression">正则名字</param>
        public string ReadregularExpressionChineseName(RegularExpression regularExpression)
        {
            // Returned unchanged when the list is not loaded or nothing matches.
            string ChineseName = "长度";
            try
            {
                var re = lstRegularExpressionModel?.FindAll(p => p.RegularExpressionName.ToString().Contains(regularExpression.ToString()));
                if (re != null)
                {
                    // The filtered result only decides whether this loop runs. The scan walks the
                    // full loaded list and takes the first entry whose name equals the enum name
                    // exactly, which picks the same entry as the other lookups.
                    foreach (RegularExpressionModel item in lstRegularExpressionModel)
                    {
                        if (regularExpression.ToString() == item.RegularExpressionName)
                        {
                            ChineseName = item.ChineseName;
                            break;
                        }
                    }
                }
                return ChineseName;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取校验名字：", ex);
                return ChineseName;
            }
        }


        #endregion
    }
}

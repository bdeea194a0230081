/*
 * Carries one page of extraction-application summary data: eleven string properties plus a list of
 * ApplySituationProjectInfo rows. Nothing here is computed, and every member is a plain get/set
 * over a private field. Only the list carries serializer attributes, so JSON and XML serializers
 * read and write the other properties under their own member names, while the list uses the name
 * applySituationProjectInfo.
 */
using WELRITEC.ExpertLibraryService.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibrary.Model
{
    /// <summary>
    /// There is no XmlType or Serializable attribute, so XML uses the class name as the type name,
    /// and renaming any of the unattributed properties changes its name in the data.
    /// </summary>
    public class ApplySituationProjectView
    {

        /// <summary>
        /// 获取或设置抽取申请数量.
        /// </summary>
        /// <value> 抽取申请数量. </value>
        public string extractApplyNum
        {
            get { return this._extractApplyNum; }
            set { this._extractApplyNum = value; }
        }

        /// <summary>
        /// Counts are held as text, not numbers. Nothing parses or checks them, so any string
        /// passes through, including a non-numeric one, and a count that is never set stays null.
        /// </summary>
        private string _extractApplyNum = null;

        /// <summary>
        /// 获取或设置未提交数量.
        /// </summary>
        /// <value> 未提交数量. </value>
        public string unSubmiteNum
        {
            get { return this._unSubmiteNum; }
            set { this._unSubmiteNum = value; }
        }

        private string _unSubmiteNum = null;

        /// <summary>
        /// 获取或设置待审核数量.
        /// </summary>
        /// <value> 待审核数量. </value>
        public string waitAuditNum
        {
            get { return this._waitAuditNum; }
            set { this._waitAuditNum = value; }
        }

        private string _waitAuditNum = null;

        /// <summary>
        /// 获取或设置已通过数量.
        /// </summary>
        /// <value> 已通过数量. </value>
        public string passAuditNum
        {
            get { return this._passAuditNum; }
            set { this._passAuditNum = value; }
        }

        private string _passAuditNum = null;

        /// <summary>
        /// 获取或设置已拒绝数量.
        /// </summary>
        /// <value> 已拒绝数量. </value>
        public string overAuditNum
        {
            get { return this._overAuditNum; }
            set { this._overAuditNum = value; }
        }

        private string _overAuditNum = null;

        /// <summary>
        /// 获取或设置未提取数量.
        /// </summary>
        /// <value> 未提取数量. </value>
        public string waitExtractNum
        {
            get { return this._waitExtractNum; }
            set { this._waitExtractNum = value; }
        }

        private string _waitExtractNum = null;

        /// <summary>
        /// 获取或设置已提取数量.
        /// </summary>
        /// <value> 已提取数量. </value>
        public string noticingExtractNum
        {
            get { return this._noticingExtractNum; }
            set { this._noticingExtractNum = value; }
        }

        private string _noticingExtractNum = null;

        /// <summary>
        /// 获取或设置已完成提取数量.
        /// </summary>
        /// <value> 已完成提取数量. </value>
        public string sucessExtractNum
        {
            get { return this._sucessExtractNum; }
            set { this._sucessExtractNum = value; }
        }

        private string _sucessExtractNum = null;

        /// <summary>
        /// 获取或设置未提取完成数量.
        /// </summary>
        /// <value> 未提取完成数量. </value>
        public string lackExtractNum
        {
            get { return this._lackExtractNum; }
            set { this._lackExtractNum = value; }
        }

        private string _lackExtractNum = null;

        /// <summary>
        /// 获取或设置总页数.
        /// </summary>
        /// <value> 总页数. </value>
        public string pageTotal
        {
            get { return this._pageTotal; }
            set { this._pageTotal = value; }
        }

        /// <summary>
        /// pageTotal is stored on its own. No code here derives it from the number of rows in
        /// applySituationProjectInfolist or checks it against that number.
        /// </summary>
        private string _pageTotal = null;

        /// <summary>
        /// 获取或设置已撤回数量.
        /// </summary>
        /// <value> 已撤回数量. </value>
        public string retractNum
        {
            get { return this._retractNum; }
            set { this._retractNum = value; }
        }

        private string _retractNum = null;


        /// <summary>
        /// Starts null and nothing in the class creates it, so a reader must handle a null list as
        /// well as an empty one.
        /// </summary>
        private List<ApplySituationProjectInfo> _applySituationProjectInfolist = null;

        /// <summary>
        /// 获取或设置抽取项目信息列表.
        /// </summary>
        /// <value> 抽取项目信息列表. </value>
        [XmlElement("applySituationProjectInfo")]
        [JsonProperty("applySituationProjectInfo")]
        public List<ApplySituationProjectInfo> applySituationProjectInfolist
        {
            // With XmlElement on a list, XmlSerializer writes each row as its own
            // applySituationProjectInfo element with no wrapping element, and JSON writes one
            // array under the same name.
            get { return this._applySituationProjectInfolist; }
            set { this._applySituationProjectInfolist = value; }
        }
    }
}

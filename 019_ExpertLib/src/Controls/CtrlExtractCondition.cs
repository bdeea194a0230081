/*
 * Edits one expert-extraction condition. GetExtractConditionSetting builds a new
 * ExtractConditionSetting from the text fields, the number box and the checked lists.
 * SetExtractConditionSetting copies a setting into the text fields and keeps it for later. On
 * load, the control fills its pick lists from the shared lists on FrmMain. If a setting was kept,
 * it then checks the list items whose codes appear in that setting's comma-separated values.
 * Multi-value fields travel as comma-joined strings both ways: names from each item's Value, codes
 * from its TagString. So SetExtractConditionSetting must run before the Load event for the checks
 * to be restored.
 */
using ExpertLibrary = WELRITEC.ExpertLibraryService.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpertLib.Controls
{
    [LicenseProvider(typeof(WELRITEC.Comm.Controls.MyLicenseProvider))]
    public partial class CtrlExtractCondition: UserControl
    {
        /// <summary>
        /// Holds the setting last passed to SetExtractConditionSetting or built by
        /// GetExtractConditionSetting. The Load handler reads it to restore the number box and the
        /// checked items, and skips restoring while it is null.
        /// </summary>
        private ExpertLibrary.ExtractConditionSetting _ExtractConditionSetting;

        public CtrlExtractCondition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new setting on every call and also replaces the kept field with it. Each text
        /// field maps to its own property, and a null EditValue becomes an empty string. The eight
        /// checked-list properties come from the get* helpers below; each one moves focus, so focus
        /// ends on the tender-kind list, the last one called. A count of 0 in the number box is
        /// sent as an empty string, which SetExtractConditionSetting turns back into 0.
        /// </summary>
        public ExpertLibrary.ExtractConditionSetting GetExtractConditionSetting()
        {

            _ExtractConditionSetting = new ExpertLibrary.ExtractConditionSetting();
            _ExtractConditionSetting.ExtractSourceCode = this.txtExtractSourceCode.EditValue == null ? "" : this.txtExtractSourceCode.EditValue.ToString();
            _ExtractConditionSetting.ExtractSourceName = this.txtExtractSourceName.EditValue == null ? "" : this.txtExtractSourceName.EditValue.ToString();
            _ExtractConditionSetting.ExtractType = this.txtExtractType.EditValue == null ? "" : this.txtExtractType.EditValue.ToString();
            _ExtractConditionSetting.JoinSpecialtyName = getJoinSpecialtyName();
            _ExtractConditionSetting.JoinSpecialtyType = getJoinSpecialtyType();
            _ExtractConditionSetting.OrgCode = this.txtOrgCode.EditValue == null ? "" : this.txtOrgCode.EditValue.ToString();
            _ExtractConditionSetting.RangeIndustryName = getRangeIndustryName();
            _ExtractConditionSetting.RangeIndustryType = getRangeIndustryType();
            _ExtractConditionSetting.TechArticleName = getTechArticleName();
            _ExtractConditionSetting.TechArticleType = getTechArticleType();
            _ExtractConditionSetting.ExtractNum = this.nudExtractNum.Value == 0 ? "" : this.nudExtractNum.Value.ToString();
            _ExtractConditionSetting.ApplySource = this.txtApplySource.EditValue == null ? "" : this.txtApplySource.EditValue.ToString();
            _ExtractConditionSetting.EcsId = this.txtEcsId.EditValue == null ? "" : this.txtEcsId.EditValue.ToString();
            _ExtractConditionSetting.ExtractApplyCode = this.txtExtractApplyCode.EditValue == null ? "" : this.txtExtractApplyCode.EditValue.ToString();
            _ExtractConditionSetting.RangeCityName = this.txtRangeCityName.EditValue == null ? "" : this.txtRangeCityName.EditValue.ToString();
            _ExtractConditionSetting.RangeCityType = this.txtRangeCityType.EditValue == null ? "" : this.txtRangeCityType.EditValue.ToString();
            _ExtractConditionSetting.RangeOrgName = this.txtRangeOrgName.EditValue == null ? "" : this.txtRangeOrgName.EditValue.ToString();
            _ExtractConditionSetting.RangeOrgType = this.txtRangeOrgType.EditValue == null ? "" : this.txtRangeOrgType.EditValue.ToString();
            _ExtractConditionSetting.TenderKindName = getTenderKindName();
            _ExtractConditionSetting.TenderKindType = getTenderKindType();
            return _ExtractConditionSetting;
        }
        /// <summary>
        /// A null argument is ignored and leaves the control as it was. Otherwise the setting is
        /// kept in the field and each string property goes to its text field, with null becoming
        /// empty. The checked lists are not touched here. The Load handler sets them later from the
        /// kept setting and from the type text fields written below.
        /// </summary>
        public void SetExtractConditionSetting(ExpertLibrary.ExtractConditionSetting extractConditionSetting)
        {
            if (extractConditionSetting != null)
            {
                _ExtractConditionSetting = extractConditionSetting;
                this.txtExtractSourceCode.Text = extractConditionSetting.ExtractSourceCode == null ? "" : extractConditionSetting.ExtractSourceCode;
                this.txtExtractSourceName.Text = extractConditionSetting.ExtractSourceName == null ? "" : extractConditionSetting.ExtractSourceName;
                this.txtExtractType.Text = extractConditionSetting.ExtractType == null ? "" : extractConditionSetting.ExtractType;
                this.txtOrgCode.Text = extractConditionSetting.OrgCode == null ? "" : extractConditionSetting.OrgCode;
                this.txtRangeCityName.Text = extractConditionSetting.RangeCityName == null ? "" : extractConditionSetting.RangeCityName;
                this.txtRangeCityType.Text = extractConditionSetting.RangeCityType == null ? "" : extractConditionSetting.RangeCityType;
                this.txtRangeOrgName.Text = extractConditionSetting.RangeOrgName == null ? "" : extractConditionSetting.RangeOrgName;
                this.txtRangeOrgType.Text = extractConditionSetting.RangeOrgType == null ? "" : extractConditionSetting.RangeOrgType;
                // An empty count becomes 0; any other text is parsed with Convert.ToDecimal, and a
                // number outside the box's minimum and maximum makes setting Value throw.
                this.nudExtractNum.Value = (decimal)(extractConditionSetting.ExtractNum == "" ? 0 : Convert.ToDecimal( extractConditionSetting.ExtractNum));
                this.txtApplySource.Text = extractConditionSetting.ApplySource == null ? "" : extractConditionSetting.ApplySource;
                this.txtEcsId.Text = extractConditionSetting.EcsId == null ? "" : extractConditionSetting.EcsId;
                this.txtJoinSpecialtyName.Text = extractConditionSetting.JoinSpecialtyName == null ? "" : extractConditionSetting.JoinSpecialtyName;
                this.txtJoinSpecialtyType.Text = extractConditionSetting.JoinSpecialtyType == null ? "" : extractConditionSetting.JoinSpecialtyType;
                this.txtApplySource.Text = extractConditionSetting.ApplySource == null ? "" : extractConditionSetting.ApplySource;
                this.txtExtractApplyCode.Text = extractConditionSetting.ExtractApplyCode == null ? "" : extractConditionSetting.ExtractApplyCode;
                this.txtRangeCityName.Text = extractConditionSetting.RangeCityName == null ? "" : extractConditionSetting.RangeCityName;
                this.txtRangeCityType.Text = extractConditionSetting.RangeCityType == null ? "" : extractConditionSetting.RangeCityType;
                this.txtRangeOrgName.Text = extractConditionSetting.RangeOrgName == null ? "" : extractConditionSetting.RangeOrgName;
                this.txtRangeOrgType.Text = extractConditionSetting.RangeOrgType == null ? "" : extractConditionSetting.RangeOrgType;
                this.txtTenderKindName.Text = extractConditionSetting.TenderKindName == null ? "" : extractConditionSetting.TenderKindName;
                this.txtTenderKindType.Text = extractConditionSetting.TenderKindType == null ? "" : extractConditionSetting.TenderKindType;
                this.txtRangeIndustryName.Text = extractConditionSetting.RangeIndustryName == null ? "" : extractConditionSetting.RangeIndustryName;
                this.txtRangeIndustryType.Text = extractConditionSetting.RangeIndustryType == null ? "" : extractConditionSetting.RangeIndustryType;
                this.txtTechArticleName.Text = extractConditionSetting.TechArticleName == null ? "" : extractConditionSetting.TechArticleName;
                this.txtTechArticleType.Text = extractConditionSetting.TechArticleType == null ? "" : extractConditionSetting.TechArticleType;
            }
        }
        /// <summary>
        /// Joins the TagString of every checked item in the specialty list with commas, in
        /// CheckedItems order, and returns an empty string when nothing is checked. Example:
        /// checked items tagged A and B give "A,B". Every checked item must be an ItemValue, or the
        /// cast throws.
        /// </summary>
        public string getJoinSpecialtyType()
        {
            // Focus moves to the list before its checked items are read; every getter here does
            // this, so calling any of them changes the active control.
            checkedListBoxControl_JoinSpecialtyType.Focus();
            string result = "";
            if (checkedListBoxControl_JoinSpecialtyType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBoxControl_JoinSpecialtyType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBoxControl_JoinSpecialtyType.CheckedItems[i]);
                    result = result + am.TagString+",";
                }
                // Drops the comma added after the last item; this runs only when at least one item
                // was appended, so the string is never empty here.
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Walks the same list in the same order as getJoinSpecialtyType but joins each item's
        /// Value, so the two strings line up: the nth name belongs to the nth code.
        /// </summary>
        public string getJoinSpecialtyName()
        {
            checkedListBoxControl_JoinSpecialtyType.Focus();
            string result = "";
            if (checkedListBoxControl_JoinSpecialtyType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBoxControl_JoinSpecialtyType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBoxControl_JoinSpecialtyType.CheckedItems[i]);
                    result = result + am.Value + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Comma-joined TagString codes of the checked industry items, or empty when none; pairs
        /// position by position with getRangeIndustryName.
        /// </summary>
        public string getRangeIndustryType()
        {
            checkedListBox_RangeIndustryType.Focus();
            string result = "";
            if (checkedListBox_RangeIndustryType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_RangeIndustryType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_RangeIndustryType.CheckedItems[i]);
                    result = result + am.TagString + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Comma-joined Value names of the checked industry items, in the same order as the codes
        /// from getRangeIndustryType.
        /// </summary>
        public string getRangeIndustryName()
        {
            checkedListBox_RangeIndustryType.Focus();
            string result = "";
            if (checkedListBox_RangeIndustryType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_RangeIndustryType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_RangeIndustryType.CheckedItems[i]);
                    result = result + am.Value + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Comma-joined codes of the checked tender-kind items, or empty when none; pairs with
        /// getTenderKindName.
        /// </summary>
        public string getTenderKindType()
        {
            checkedListBox_TenderKindType.Focus();
            string result = "";
            if (checkedListBox_TenderKindType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_TenderKindType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_TenderKindType.CheckedItems[i]);
                    result = result + am.TagString + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Names of the checked tender-kind items, in the same order as getTenderKindType's codes.
        /// </summary>
        public string getTenderKindName()
        {
            checkedListBox_TenderKindType.Focus();
            string result = "";
            if (checkedListBox_TenderKindType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_TenderKindType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_TenderKindType.CheckedItems[i]);
                    result = result + am.Value + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Comma-joined codes of the checked tech-article items, or empty when none; pairs with
        /// getTechArticleName.
        /// </summary>
        public string getTechArticleType()
        {
            checkedListBox_TechArticleType.Focus();
            string result = "";
            if (checkedListBox_TechArticleType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_TechArticleType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_TechArticleType.CheckedItems[i]);
                    result = result + am.TagString + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// Names of the checked tech-article items, in the same order as getTechArticleType's
        /// codes.
        /// </summary>
        public string getTechArticleName()
        {
            checkedListBox_TechArticleType.Focus();
            string result = "";
            if (checkedListBox_TechArticleType.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBox_TechArticleType.CheckedItems.Count; i++)
                {
                    WELRITEC.Comm.Controls.ItemValue am = ((WELRITEC.Comm.Controls.ItemValue)checkedListBox_TechArticleType.CheckedItems[i]);
                    result = result + am.Value + ",";
                }
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        #region 初始化专业
        /// <summary>
        /// Adds one item per job category, built from its name and code, to
        /// checkedListComboBoxEdit_JoinSpecialtyType; a null shared list adds nothing. Items are
        /// appended without clearing, so a second call would list every category twice.
        /// </summary>
        public void InitJoinSpecialtyTypeItem()
        {
            if (FrmMain._JobCategoryList == null)
            {
                return;
            }
            foreach (ExpertLibrary.JobCategory joblist in FrmMain._JobCategoryList)
            {
                WELRITEC.Comm.Controls.ItemValue jobItem = new WELRITEC.Comm.Controls.ItemValue(joblist.CategoryName, joblist.CategoryCode, 100);
                checkedListComboBoxEdit_JoinSpecialtyType.Properties.Items.Add(jobItem);
            }
        }
        #endregion
        #region 初始化地域
        /// <summary>
        /// Adds up to three region items, one per prefix of the user's region code of length 2, 4
        /// and 6, each named by GetCityNameByRegionCode for that prefix. A 5-character code gives
        /// two items (lengths 2 and 4). A code longer than 6 still gives only three. A null, empty
        /// or 1-character code adds nothing.
        /// </summary>
        public void InitRangeCityTypeItem()
        {
            if (string.IsNullOrEmpty(FrmMain._UserInfo.OrgRegionCode))
            {
                return;
            }
            if (FrmMain._UserInfo.OrgRegionCode.Length >= 2)
            {
                string name = WELRITEC.BaseLibrary.Static.GetCityNameByRegionCode(FrmMain._UserInfo.OrgRegionCode.Substring(0, 2));
                // regionItemView is reused for each prefix, so after the call it holds only the
                // last item added.
                regionItemView = new RegionItem(name, FrmMain._UserInfo.OrgRegionCode.Substring(0, 2));
                checkedComboBoxEdit_RangeCityType.Properties.Items.Add(regionItemView);

            }
            if (FrmMain._UserInfo.OrgRegionCode.Length >= 4)
            {
                string name = WELRITEC.BaseLibrary.Static.GetCityNameByRegionCode(FrmMain._UserInfo.OrgRegionCode.Substring(0, 4));
                regionItemView = new RegionItem(name, FrmMain._UserInfo.OrgRegionCode.Substring(0, 4));
                checkedComboBoxEdit_RangeCityType.Properties.Items.Add(regionItemView);
            }
            if (FrmMain._UserInfo.OrgRegionCode.Length >= 6)
            {
                string name = WELRITEC.BaseLibrary.Static.GetCityNameByRegionCode(FrmMain._UserInfo.OrgRegionCode.Substring(0, 6));
                regionItemView = new RegionItem(name, FrmMain._UserInfo.OrgRegionCode.Substring(0, 6));
                checkedComboBoxEdit_RangeCityType.Properties.Items.Add(regionItemView);
            }
        }
        #endregion
        #region 招标组织形式
        /// <summary>
        /// Appends one item per organisation type to checkedListBox_RangeOrgType; nothing is added
        /// when the shared list is null. The Load handler later checks these items from the kept
        /// setting's RangeOrgType codes.
        /// </summary>
        public void InitRangeOrgTypeItemList()
        {
            if (FrmMain._RangeOrgTypeList == null)
            {
                return;
            }
            foreach (ExpertLibrary.BidOrganizeType lib in FrmMain._RangeOrgTypeList)
            {
                WELRITEC.Comm.Controls.ItemValue item = new WELRITEC.Comm.Controls.ItemValue(lib.TypeName, lib.TypeCode, 100);
                checkedListBox_RangeOrgType.Items.Add(item);
            }
        }
        #endregion
        #region 初始化标段类型
        /// <summary>
        /// Appends one item per tender kind to checkedListBox_TenderKindType, or nothing when the
        /// shared list is null; the tender-kind getters read this list.
        /// </summary>
        public void InitTenderKindTypeItemList()
        {
            if (FrmMain._TenderKindTypeList == null)
            {
                return;
            }
            foreach (ExpertLibrary.TenderKindType lib in FrmMain._TenderKindTypeList)
            {
                WELRITEC.Comm.Controls.ItemValue item = new WELRITEC.Comm.Controls.ItemValue(lib.TypeName, lib.TypeCode,100);
                checkedListBox_TenderKindType.Items.Add(item);
            }
        }
        #endregion
        #region 初始化招标行业
        /// <summary>
        /// Appends one item per industry type to checkedListBox_RangeIndustryType, or nothing when
        /// the shared list is null; the industry getters read this list.
        /// </summary>
        public void InitRangeIndustryTypeItemList()
        {
            if (FrmMain._RangeIndustryTypeList == null)
            {
                return;
            }
            foreach (ExpertLibrary.RangeIndustryType lib in FrmMain._RangeIndustryTypeList)
            {
                WELRITEC.Comm.Controls.ItemValue item = new WELRITEC.Comm.Controls.ItemValue(lib.TypeName, lib.TypeCode, 100);
                checkedListBox_RangeIndustryType.Items.Add(item);
            }
        }
        #endregion
        #region 初始化技术进步条件
        /// <summary>
        /// Appends one item per tech article type to checkedListBox_TechArticleType, or nothing
        /// when the shared list is null; the tech-article getters read this list.
        /// </summary>
        public void InitTechArticleTypeItemList()
        {
            if (FrmMain._TechArticleList == null)
            {
                return;
            }
            foreach (ExpertLibrary.TechArticleType lib in FrmMain._TechArticleList)
            {
                WELRITEC.Comm.Controls.ItemValue item = new WELRITEC.Comm.Controls.ItemValue(lib.TypeName, lib.TypeCode, 100);
                checkedListBox_TechArticleType.Items.Add(item);
            }
        }
        #endregion
        RegionItem regionItemView;
        /// <summary>
        /// Returns at once in the designer, so the shared FrmMain lists are not read there. The
        /// pick lists are filled first and items are checked only afterwards, because checking
        /// matches codes against items that must already exist. Restoring happens only if
        /// SetExtractConditionSetting ran before the control loaded.
        /// </summary>
        private void CtrlExtractCondition_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }


            #region 初始化抽取方式

            // Four fixed extraction modes are added with codes 10, 20, 30 and 40, in that order,
            // each kept in its own field.
            extractTypeItem = new ExtractTypeItem("自主抽取", "10");
            txtExtractType.Properties.Items.Add(extractTypeItem);
            extractTypeItem1 = new ExtractTypeItem("定向抽取", "20");
            txtExtractType.Properties.Items.Add(extractTypeItem1);
            extractTypeItem2 = new ExtractTypeItem("指定抽取", "30");
            txtExtractType.Properties.Items.Add(extractTypeItem2);
            extractTypeItem3 = new ExtractTypeItem("直投抽取", "40");
            txtExtractType.Properties.Items.Add(extractTypeItem3);

            #endregion

            InitJoinSpecialtyTypeItem();
            this.InitRangeCityTypeItem();
            InitRangeOrgTypeItemList();
            InitTenderKindTypeItemList();
            InitRangeIndustryTypeItemList();
            InitTechArticleTypeItemList();

            // City, organisation and specialty codes come from the kept setting. Tender kind,
            // industry and tech article codes are read back from the text fields that
            // SetExtractConditionSetting filled from that same setting.
            if (_ExtractConditionSetting != null)
            {
                // Only a non-empty count is parsed; an empty one leaves the number box at its
                // current value.
                if (!string.IsNullOrEmpty(_ExtractConditionSetting.ExtractNum)) { nudExtractNum.Value = Convert.ToDecimal(_ExtractConditionSetting.ExtractNum); }

                setValueComboBoxEdit(this.checkedComboBoxEdit_RangeCityType, _ExtractConditionSetting.RangeCityType);
                setValueComboBoxEdit(this.checkedListBox_RangeOrgType, _ExtractConditionSetting.RangeOrgType);
                setValueComboBoxEdit(this.checkedListBox_TenderKindType, txtTenderKindType.EditValue == null ? "" : txtTenderKindType.EditValue.ToString());
                setValueComboBoxEdit(this.checkedListBox_RangeIndustryType, txtRangeIndustryType.EditValue == null ? "" : txtRangeIndustryType.EditValue.ToString());
                setValueComboBoxEdit(this.checkedListBox_TechArticleType, txtTechArticleType.EditValue == null ? "" : txtTechArticleType.EditValue.ToString());
                setValueComboBoxEdit(this.checkedComboBoxEdit_JoinSpecialtyType, _ExtractConditionSetting.JoinSpecialtyType);
            }
        }

       #region 设置多选

        /// <summary>
        /// Splits a comma-separated code string and passes the resulting array to the editor's
        /// SetEditValue; null or empty input leaves the editor as it is. Example: "A,B" is passed
        /// on as the two codes A and B.
        /// </summary>
        public void setValueComboBoxEdit(DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_RangeCityType, string typeValue)
        {


            if (string.IsNullOrEmpty(typeValue))
            {
                return;
            }
            string[] mulValue = typeValue.Split(',');
            if (mulValue.Length == 0)
            {
                return;
            }

            checkedComboBoxEdit_RangeCityType.SetEditValue(mulValue);

        }

       

        /// <summary>
        /// For each code in the string, checks the first item whose TagString equals it, then stops
        /// scanning for that code. Unmatched codes are ignored, and a repeated code just checks the
        /// same item again. Nothing is ever unchecked, so items already checked stay checked.
        /// Example: "B,Z" against items tagged A, B, C checks only B. Each item must be an
        /// ItemValue, or the as-cast yields null and reading TagString throws.
        /// </summary>
        public void setValueComboBoxEdit(DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_JoinSpecialtyType1, string typeValue)
       {


           if (string.IsNullOrEmpty(typeValue))
           {
               return;
           }
           // Split returns at least one element for a non-empty string, so "A," yields A plus an
           // empty code, which matches only an item whose TagString is empty.
           string[] mulValue = typeValue.Split(',');
           if (mulValue.Length == 0)
           {
               return;
           }
           for (int i = 0; i <= mulValue.Length - 1; i++)
           {
               for (int k = 0; k <= checkedListBoxControl_JoinSpecialtyType1.Items.Count - 1; k++)
               {
                   WELRITEC.Comm.Controls.ItemValue code = checkedListBoxControl_JoinSpecialtyType1.Items[k] as WELRITEC.Comm.Controls.ItemValue;

                   if (code.TagString == mulValue[i])
                   {
                       checkedListBoxControl_JoinSpecialtyType1.SetItemChecked(k, true);
                       break;

                   }
               }
           }

       }
        /// <summary>
        /// Same matching as the string overload, but takes codes already split; the array must not
        /// be null, since its Length is read first. Comparison is exact, so a code with surrounding
        /// spaces finds no item.
        /// </summary>
        public void setValueComboBoxEdit(DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_JoinSpecialtyType1, string[] mulValue)
       {


           if (mulValue.Length == 0)
           {
               return;
           }
           for (int i = 0; i <= mulValue.Length - 1; i++)
           {
               for (int k = 0; k <= checkedListBoxControl_JoinSpecialtyType1.Items.Count - 1; k++)
               {
                   WELRITEC.Comm.Controls.ItemValue code = checkedListBoxControl_JoinSpecialtyType1.Items[k] as WELRITEC.Comm.Controls.ItemValue;

                   if (code.TagString == mulValue[i])
                   {
                       checkedListBoxControl_JoinSpecialtyType1.SetItemChecked(k, true);
                       break;

                   }
               }
           }

       }

       
       #endregion

        #region 初始化专业
        public void InitSpecialty()
        {

        }
        #endregion

    }
}

/*
 * Describes an enterprise profile as a serializable data object mapped to JSON by Json.NET. It
 * covers registration numbers, location, legal representative, bank details, capital and currency,
 * contacts, a certification flag and four AttachmentFile values. Most members are a private field
 * with a pass-through property, and the last four are auto-properties that behave the same at
 * runtime. Several JSON keys are all lower case, such as bankname, linktel and regcapital, while
 * their C# properties use mixed case. The JsonProperty attribute, not the property name, therefore
 * decides what is read and written. No member computes or checks a value.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 企业信息
    /// </summary>
    [Serializable]
    public class OrgInfo
    {
        /// <summary>
        /// Nothing in the class assigns defaults, so every field starts null. A profile read from
        /// JSON that omits a key keeps that member null.
        /// </summary>
        private string departId;

        /// <summary>
        /// departId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("departId")]
        public string DepartId
        {
            get { return departId; }
            set { departId = value; }
        }
        private string departName;

        /// <summary>
        /// 企业名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("departName")]
        public string DepartName
        {
            get { return departName; }
            set { departName = value; }
        }
        private string departRoleName;

        /// <summary>
        /// departRoleName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("departRoleName")]
        public string DepartRoleName
        {
            get { return departRoleName; }
            set { departRoleName = value; }
        }
        /// <summary>
        /// Province and city are separate strings with no link between them. Keeping them
        /// consistent is left to whoever sets them.
        /// </summary>
        private string orgProvince;

        /// <summary>
        /// 省
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgProvince")]
        public string OrgProvince
        {
            get { return orgProvince; }
            set { orgProvince = value; }
        }
        private string orgTown;

        /// <summary>
        /// 市
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgTown")]
        public string OrgTown
        {
            get { return orgTown; }
            set { orgTown = value; }
        }
        private string corporation;

        /// <summary>
        /// 企业法人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("corporation")]
        public string Corporation
        {
            get { return corporation; }
            set { corporation = value; }
        }
        /// <summary>
        /// The legal representative's identity number is plain text. The property Corporateid and
        /// the key corporateid differ only in case.
        /// </summary>
        private string corporateid;

        /// <summary>
        /// 法人身份证
        /// </summary>
        [Newtonsoft.Json.JsonProperty("corporateid")]
        public string Corporateid
        {
            get { return corporateid; }
            set { corporateid = value; }
        }
        private string entPrpt;

        /// <summary>
        /// 企业性质
        /// </summary>
        [Newtonsoft.Json.JsonProperty("entPrpt")]
        public string EntPrpt
        {
            get { return entPrpt; }
            set { entPrpt = value; }
        }
        private string unitScape;

        /// <summary>
        /// 单位规模
        /// </summary>
        [Newtonsoft.Json.JsonProperty("unitScape")]
        public string UnitScape
        {
            get { return unitScape; }
            set { unitScape = value; }
        }
        /// <summary>
        /// The industry name and its code are stored independently, so setting one does not update
        /// the other. Callers must set both to keep them in step.
        /// </summary>
        private string belongindustry;

        /// <summary>
        /// 所属行业
        /// </summary>
        [Newtonsoft.Json.JsonProperty("belongindustry")]
        public string BelongIndustry
        {
            get { return belongindustry; }
            set { belongindustry = value; }
        }
        private string belongindustryCode;

        /// <summary>
        /// 所属行业编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("belongindustryCode")]
        public string BelongIndustryCode
        {
            get { return belongindustryCode; }
            set { belongindustryCode = value; }
        }
        private string qualevelValue;

        /// <summary>
        /// 企业资质等级
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qualevelValue")]
        public string QuaLevelValue
        {
            get { return qualevelValue; }
            set { qualevelValue = value; }
        }
        /// <summary>
        /// These keys are written as bankname and bankaccount in lower case, whereas InvoiceInfo
        /// writes bankName and bankAccount. JSON produced by the two classes therefore differs in
        /// key casing for the same kind of value.
        /// </summary>
        private string bankname;

        /// <summary>
        /// 开户银行
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bankname")]
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
        private string bankaccount;

        /// <summary>
        /// 银行账户
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bankaccount")]
        public string BankAccount
        {
            get { return bankaccount; }
            set { bankaccount = value; }
        }
        /// <summary>
        /// Registered capital is a string rather than a number, so amounts are not parsed or
        /// range-checked here. Its unit and currency are held separately in CurrenciesUnit and
        /// CurrenCies.
        /// </summary>
        private string regcapital;

        /// <summary>
        /// 注册资本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("regcapital")]
        public string RegCapital
        {
            get { return regcapital; }
            set { regcapital = value; }
        }
        private string currenciesUnit;

        /// <summary>
        /// 币种单位
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currenciesUnit")]
        public string CurrenciesUnit
        {
            get { return currenciesUnit; }
            set { currenciesUnit = value; }
        }
        /// <summary>
        /// The property is spelled CurrenCies, but its key is currencies. Renaming the property
        /// leaves the JSON unchanged, while editing the attribute string would change it.
        /// </summary>
        private string currencies;

        /// <summary>
        /// 币种
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currencies")]
        public string CurrenCies
        {
            get { return currencies; }
            set { currencies = value; }
        }
        private string linkname;

        /// <summary>
        /// 联系人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkname")]
        public string LinkName
        {
            get { return linkname; }
            set { linkname = value; }
        }
        private string linktel;

        /// <summary>
        /// 联系电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linktel")]
        public string LinkTel
        {
            get { return linktel; }
            set { linktel = value; }
        }
        private string address;

        /// <summary>
        /// 地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("address")]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        private string email;

        /// <summary>
        /// 邮箱
        /// </summary>
        [Newtonsoft.Json.JsonProperty("email")]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// Because the postcode is a string, leading zeros survive a round trip through JSON.
        /// </summary>
        private string orgPostCode;

        /// <summary>
        /// orgPostCode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgPostCode")]
        public string OrgPostCode
        {
            get { return orgPostCode; }
            set { orgPostCode = value; }
        }
        private string descr;

        /// <summary>
        /// 简介
        /// </summary>
        [Newtonsoft.Json.JsonProperty("descr")]
        public string Descr
        {
            get { return descr; }
            set { descr = value; }
        }
        /// <summary>
        /// The certification flag is a string, not a bool. Its values come from the data source,
        /// and no true/false conversion happens here.
        /// </summary>
        private string isCert;

        /// <summary>
        /// 是否认证企业
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isCert")]
        public string IsCert
        {
            get { return isCert; }
            set { isCert = value; }
        }
        /// <summary>
        /// Each registration number here (business licence, tax registration, organization code)
        /// pairs with an AttachmentFile property further down. The number and its attachment are
        /// set independently, so one can be present without the other.
        /// </summary>
        private string businesslicence;

        /// <summary>
        /// 营业执照号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("businesslicence")]
        public string Businesslicence
        {
            get { return businesslicence; }
            set { businesslicence = value; }
        }
        private string nationaltaxno;

        /// <summary>
        /// 税务登记证
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nationaltaxno")]
        public string Nationaltaxno
        {
            get { return nationaltaxno; }
            set { nationaltaxno = value; }
        }
        private string orglicensecerno;

        /// <summary>
        /// 组织机构代码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orglicensecerno")]
        public string Orglicensecerno
        {
            get { return orglicensecerno; }
            set { orglicensecerno = value; }
        }
        /// <summary>
        /// Attachment setters keep the given reference as is, and a null attachment simply means
        /// none has been assigned.
        /// </summary>
        private AttachmentFile businesslicenceAttr;

        /// <summary>
        /// 企业营业执照
        /// </summary>
        [Newtonsoft.Json.JsonProperty("businesslicenceAttr")]
        public AttachmentFile BusinesslicenceAttr
        {
            get { return businesslicenceAttr; }
            set { businesslicenceAttr = value; }
        }
        private AttachmentFile nationaltaxnoAttr;

        /// <summary>
        /// 企业税务登记证
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nationaltaxnoAttr")]
        public AttachmentFile NationaltaxnoAttr
        {
            get { return nationaltaxnoAttr; }
            set { nationaltaxnoAttr = value; }
        }
        private AttachmentFile orglicensecernoAttr;

        /// <summary>
        /// 企业组织机构代码证
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orglicensecernoAttr")]
        public AttachmentFile OrglicensecernoAttr
        {
            get { return orglicensecernoAttr; }
            set { orglicensecernoAttr = value; }
        }
        private AttachmentFile orgLogo;

        /// <summary>
        /// 企业标志
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgLogo")]
        public AttachmentFile OrgLogo
        {
            // OrgLogo is the last field-backed member. The auto-properties after it (OrgName,
            // OrgCode, Meifmena, Platform) store their values implicitly but serialize the same
            // way through their attributes, with Meifmena read and written under the key meifmena.
            get { return orgLogo; }
            set { orgLogo = value; }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// 单位代码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 单位名称（项目管理模块"02"时显示的名称）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meifmena")]
        public string Meifmena { get; set; }

        /// <summary>
        /// 所属平台
        /// </summary>
        [Newtonsoft.Json.JsonProperty("platform")]
        public string Platform { get; set; }
    }
}

/*
 * Holds a form's base record as public mutable fields with no behavior; any holder of an instance
 * can read or overwrite each field, and every string starts empty except status.
 */
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager
{
    using System.Runtime.CompilerServices;

    public class AddFormBaseinfo
    {
        public string guidID = string.Empty;
        /// <summary>
        /// ±í¸ñÃûÏîÄ¿
        /// </summary>
        public string fileName = string.Empty;
        /// <summary>
        /// ±í¸ñÀàÐÍµ¥Ôª¸ñÈÝ
        /// </summary>
        public string templateType = string.Empty;
        public string templateTypeCode = string.Empty;
        /// <summary>
        /// ÐÐÒµµ¥Ôª
        /// </summary>
        public string industryType = string.Empty;
        public string industryTypeCode = string.Empty;
        /// <summary>
        /// Each instance gets its own ProfessionalTypeItem here and at templateProfessionalType, so
        /// neither starts null.
        /// </summary>
        public ProfessionalTypeItem professionalType = new ProfessionalTypeItem();
        /// <summary>
        /// °æ±¾µ¥Ôª
        /// </summary>
        public string version = string.Empty;
        public string desc = string.Empty;
        /// <summary>
        /// The only string field with a non-empty default.
        /// </summary>
        public string status = "1";
        //ÎÄ¼þ·¾¶
        public string FilePath = string.Empty;

        /// <summary>
        /// Starts null, unlike the other reference fields, so check it before use.
        /// </summary>
        public TemplateCategory TemplateCateg = null;
        public string currentTemplateDir = string.Empty;
        public ProfessionalTypeItem templateProfessionalType = new ProfessionalTypeItem();
        //开标一览表子类型
        public string bidOpenListSubType = string.Empty;
        public string bidOpenListSubTypeName = string.Empty;
        //招标文件、投标文件结构是否显示（"true"/"false"）
        public string biddingDocStruVisble = string.Empty;
        public string tenderingDocStruVisble = string.Empty;
        //是否上传过（"true"/"false"）、默认文件名（TemplateCategoryItem 的 isHaveUpload、defaultFileName）
        public string isHaveUpload = string.Empty;
        public string defaultFileName = string.Empty;
    }
}

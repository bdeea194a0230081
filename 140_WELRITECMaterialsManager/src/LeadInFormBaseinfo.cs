/*
 * Plain data holder whose public fields callers set and read directly; it has no methods or
 * checks.
 */
using WELRITEC.MaterialsManager.Models;
using System.Runtime.CompilerServices;

namespace WELRITEC.MaterialsManager
{
    public class LeadInFormBaseinfo
    {
        /// <summary>
        /// String fields start as empty strings, not null, so reading one before it is assigned
        /// yields "".
        /// </summary>
        public string guidID = string.Empty;

        public string name = string.Empty;

        public string fileFullPath = string.Empty;

        public string templateType = string.Empty;

        public string templateTypeCode = string.Empty;

        public string industryType = string.Empty;

        public string industryTypeCode = string.Empty;

        public ProfessionalTypeItem professionalType = new ProfessionalTypeItem();

        public string version = string.Empty;

        public string desc = string.Empty;

        /// <summary>
        /// Unlike the other fields, this one has no initializer and starts at its type's default
        /// value.
        /// </summary>
        public TemplateCategory TemplateCateg;
    }
}

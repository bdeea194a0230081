/*
 * Ties one qualification chapter to fixed names by overriding ModelBase: QuaSignName and FileId
 * both return the stem QualificationKJYF_SJ, the three file-name properties append .xml, .docx and
 * .pdf to it, and ChapterType returns the class name without its Model suffix.
 */
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.QualificationModels.StructModel
{
    public class EQ_Qualification_KJYF_SJModel : ModelBase
    {
        
        /// <summary>
        /// Each name is a separate literal, so renaming the class or editing one getter leaves the
        /// rest unchanged.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationKJYF_SJ";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationKJYF_SJ.xml";
            }
        }
        /// <summary>
        /// FileId holds the same text as QuaSignName, but as a separate literal, so changing one
        /// does not change the other.
        /// </summary>
        public override string FileId
        {
            get
            {
                return "QualificationKJYF_SJ";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationKJYF_SJ.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationKJYF_SJ.pdf";
            }
        }
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_KJYF_SJ";
            }
        }

        /// <summary>
        /// These overriding auto-properties have their own backing fields, so they stay null on a
        /// new instance until a caller sets them.
        /// </summary>
        public override List<IStructModel> Qualifications
        {
            get; set;
        }

        public override List<IStructModel> QualificationRefs
        {
            get; set;
        }

        public override FormInfos FormInfos
        {
            get; set;
        }
        public override UpdateDelegateClass.upDateDelegate UpDate
        {
            get; set;
        }
    }
}

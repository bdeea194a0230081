/*
 * Ties one qualification chapter to fixed names by overriding ModelBase: QuaSignName returns the
 * stem QualificationZLJX_SJ, the three file-name properties append .xml, .docx and .pdf to that
 * stem, and ChapterType returns the class name without its Model suffix.
 */
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.QualificationModels.StructModel
{
    public class EQ_Qualification_ZLJX_SJModel : ModelBase
    {
        
        /// <summary>
        /// Each name is a separate literal, so renaming the class or changing one name does not
        /// update the others.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationZLJX_SJ";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationZLJX_SJ.xml";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationZLJX_SJ.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationZLJX_SJ.pdf";
            }
        }
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_ZLJX_SJ";
            }
        }

        /// <summary>
        /// These overriding auto-properties have their own backing fields, so each is null on a new
        /// instance until a caller assigns it.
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

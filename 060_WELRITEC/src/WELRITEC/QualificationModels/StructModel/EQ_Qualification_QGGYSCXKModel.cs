/*
 * Ties one qualification chapter to fixed names by overriding ModelBase: QuaSignName returns the
 * stem QualificationQGGYSCXK, the three file-name properties append .xml, .docx and .pdf to that
 * stem, and ChapterType returns the class name without its Model suffix.
 */
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.QualificationModels.StructModel
{
    public class EQ_Qualification_QGGYSCXKModel : ModelBase
    {
        
        /// <summary>
        /// Each name is its own literal, so a new stem has to be typed into every getter here for
        /// the file names to keep following it.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationQGGYSCXK";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationQGGYSCXK.xml";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationQGGYSCXK.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationQGGYSCXK.pdf";
            }
        }
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_QGGYSCXK";
            }
        }

        /// <summary>
        /// An overriding auto-property gets its own storage and does not use the base accessors, so
        /// this list and the members below start null until set.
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

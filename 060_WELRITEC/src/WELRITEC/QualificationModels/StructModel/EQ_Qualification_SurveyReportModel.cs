/*
 * Ties one qualification chapter to fixed names by overriding ModelBase: QuaSignName returns the
 * stem Qualification_SurveyReport, with an underscore after Qualification, and the three file-name
 * properties append .xml, .docx and .pdf to it. ChapterType returns the class name without its
 * Model suffix.
 */
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.QualificationModels.StructModel
{
    public class EQ_Qualification_SurveyReportModel : ModelBase
    {
        
        /// <summary>
        /// Each name is its own literal, so a change to the stem must be repeated in every getter
        /// below, for example giving Qualification_SurveyReport.docx for DocFileName.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "Qualification_SurveyReport";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "Qualification_SurveyReport.xml";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "Qualification_SurveyReport.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "Qualification_SurveyReport.pdf";
            }
        }
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_SurveyReport";
            }
        }

        /// <summary>
        /// An overriding auto-property gets its own storage and does not call the base accessors,
        /// so this list and the members below are null until set.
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

/*
 * Technology-related qualification chapters cannot be changed through ModifyChapter, which only
 * shows a modal notice. LoadTenderStructDetails binds the selected chapter to techEQDetails inside
 * the shared enterprise qualification panel.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.TenderStructure.Model;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;

namespace WELRITEC.TenderStructure
{
	/// <summary>
	/// 技术相关件
	/// </summary>
	public class ChapterEnterpriseQualification_technology : IChapter
	{
		public ChapterEnterpriseQualification_technology(TenderStructureControl context)
			: base(context)
		{
		}

		/// <summary>
		/// 修改节点信息，可能需要修改类型或是否需要投标响应等，如果影响到其它节点，需要将其它节点也改变
		/// </summary>
		public override void ModifyChapter()
		{
			// Nothing is modified. The notice only points to the 'must respond to tender' setting.
			FrmMessage.ShowModal("不允许修改，但可以设置是否‘必须投标响应’");
		}

        /// <summary>
        /// 加载章节下关联项到界面
        /// </summary>
        public override void LoadTenderStructDetails()
        {
            Context.ApplicationMainForm.tenderStructureDetailUnfold = true;
            Context.ApplicationMainForm.pnlExEnterpriseQualificationDetails.Visible = true;
            Context.ApplicationMainForm.tenderStructureDetailUnfold = true;
            Context.ApplicationMainForm.pnlExEnterpriseQualificationDetails.Visible = true;
            Context.ApplicationMainForm.techEQDetails.SetObjects(Context.ApplicationMainForm.selectedChapterItem);
            // ChapterEnterpriseQualification embeds olvEQDetails into this same panel instead.
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.techEQDetails, Context.ApplicationMainForm.pnlExEnterpriseQualificationDetails);
        }
	}
}

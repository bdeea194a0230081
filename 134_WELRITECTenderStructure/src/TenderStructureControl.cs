/*
 * Carries the state one chapter action needs: the chapter name that Factory turns into a handler
 * class name, the currently selected chapter item, and the main form whose controls the handlers
 * use. The form is fixed at construction; the other two are public fields set afterwards.
 */
using System;
using WELRITEC.MaterialsManager.Controllers;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 投标文件每个章节的上下文类
    /// 通过每个章节的章节窗体initForm一开始创建此上下文类
    /// </summary>
    public class TenderStructureControl
    {

        /// <summary>
        /// 章节名称
        /// </summary>
        public String chapterName;

        /// <summary>
        /// 章节单元
        /// </summary>
        public WELRITEC.TenderStructure.Model.ChapterItem currentSelectItem;

        /// <summary>
        /// 主页面上下文
        /// </summary>
        public FrmTenderStruct _applicationMainForm;
        public FrmTenderStruct ApplicationMainForm
        {
            get
            {
                return _applicationMainForm;
            }
        }

        #region 构造函数
        public TenderStructureControl(FrmTenderStruct frmFrame)
        {
            this._applicationMainForm = frmFrame;
        }
        #endregion
    }
}

/*
 * Default chapter handling that overrides only ModifyChapter. It lets the user edit the selected
 * tree node in FrmDataItemOperator and then refreshes the tree. Every other operation is inherited
 * from IChapter.
 */
using WELRITEC.FrmMessageBox;
using System.Collections.Generic;
using WELRITEC.TenderStructure.Model;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;
using Comm.Library;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 默认的章节处理
    /// </summary>
    public class ChapterDefault:IChapter
    {
        public ChapterDefault(TenderStructureControl context)
            : base(context)
        {
        }

        /// <summary>
        /// 修改节点信息，可能需要修改类型或是否需要投标响应等，如果影响到其它节点，需要将其它节点也改变
        /// </summary>
        public override void ModifyChapter()
        {
            // Only a CanEditor value of exactly "N" blocks editing. Null or any other value opens
            // the dialog.
            if (Context.ApplicationMainForm.selectedChapterItem.CanEditor=="N")
            {
                FrmMessage.Show("该项不允许修改");
            }
            else
            {
                Consts.IsTenderStructChanged = true;
                List<ChapterItem> allChapters = new List<ChapterItem>();
                // The tree's objects are copied into a new list the dialog may change. On Yes,
                // that list is set back into the tree and fully expanded.
                foreach (ChapterItem cp in Context.ApplicationMainForm.olvTenderStructListTree.Objects)
                {
                    allChapters.Add(cp);
                }
                FrmDataItemOperator frmEQNodeModify = new FrmDataItemOperator(Context.ApplicationMainForm.selectedChapterItem, allChapters);
                DialogResult result = frmEQNodeModify.ShowDialog();
                // Any result other than Yes leaves the tree as it was, although
                // IsTenderStructChanged was already set above.
                if (result == DialogResult.Yes)
                {
                    Consts.IsTenderStructChanged = true;
                    Context.ApplicationMainForm.olvTenderStructListTree.SetObjects(allChapters);
                    Context.ApplicationMainForm.olvTenderStructListTree.ExpandAll();
                }
            }
        }       
    }
}

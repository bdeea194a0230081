/*
 * Handles a chapter node for the business review factor table, with two operations. ModifyChapter
 * lets the user edit the selected tree node in a dialog and then refreshes the tree. EditChapter
 * saves the tender structure and regenerates the table before running the base editing step. Both
 * work on Context.ApplicationMainForm and the static Consts.IsTenderStructChanged flag.
 */
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using WELRITEC.TenderStructure.Model;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;
using System.IO;
using Comm.Library;
using System.Diagnostics;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 章节为商务评审因素统计表时的操作
    /// </summary>
    public class ChapterBusFactorTable : IChapter
    {
        public ChapterBusFactorTable(TenderStructureControl context) : base(context)
        {
        }

        /// <summary>
        /// 修改节点信息，可能需要修改类型或是否需要投标响应等，如果影响到其它节点，需要将其它节点也改变
        /// </summary>
        public override void ModifyChapter()
        {
            // Only a CanEditor value of exactly "N" blocks editing. Any other value, null
            // included, opens the dialog.
            if (Context.ApplicationMainForm.selectedChapterItem.CanEditor=="N")
            {
                FrmMessage.Show("该项不允许修改");
            }
            else
            {
                Consts.IsTenderStructChanged = true;
                List<ChapterItem> allChapters = new List<ChapterItem>();
                // The dialog gets a fresh copy of the tree's objects, so SetObjects below can push
                // whatever the dialog changed in that list back into the tree.
                foreach (ChapterItem cp in Context.ApplicationMainForm.olvTenderStructListTree.Objects)
                {
                    allChapters.Add(cp);
                }
                FrmDataItemOperator frmEQNodeModify = new FrmDataItemOperator(Context.ApplicationMainForm.selectedChapterItem, allChapters);
                DialogResult result = frmEQNodeModify.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    Consts.IsTenderStructChanged = true;
                    Context.ApplicationMainForm.olvTenderStructListTree.SetObjects(allChapters);
                    Context.ApplicationMainForm.olvTenderStructListTree.ExpandAll();
                }
            }
        }
        /// <summary>
        /// 生成商务、技术评审因素统计表
        /// </summary>
        public override void EditChapter()
        {
            try
            {
                // Inside the process named welritec.materialsmanager (compared in lower case),
                // saving and table generation are skipped, but base.EditChapter still runs.
                if (Process.GetCurrentProcess().ProcessName.ToLower() != "welritec.materialsmanager")
                {
                    Context.ApplicationMainForm.SaveTenderStruct();
                    LogHelper.WriteLog("非素材制作，开始生成商务、技术评审因素统计表");
                    string message;
                    // ChapterTecFactorTable makes the same call with "02". A false result is only
                    // logged, and base.EditChapter still runs.
                    if (!CreateBusTecTable.Create("01", out message))
                    {
                        LogHelper.WriteLog(message);
                    }
                }
                base.EditChapter();
            }
            catch (Exception ex)
            {
                // An exception, including one from SaveTenderStruct, skips base.EditChapter and is
                // only logged. The user sees no message.
                LogHelper.WriteLog(ex.Message);
            }          
        }
    }
}

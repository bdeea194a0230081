using System.Collections.Generic;
using System.IO;
using System.Linq;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.EditorPlugins;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidFileBuilder.Controller
{
    /// <summary>
    /// 投标文件章节的数据检查：章节是否完成（已导入或编辑器已填写），离开章节时保存其编辑器，
    /// 检查不通过时在目录树上选中该章节并打开它
    /// </summary>
    public class DataCheckController
    {
        public delegate void InitEditorHandle(BidFileIndexItem bii);
        public delegate void ShowItemHandle(BidFileIndexItem bii);

        /// <summary>
        /// 打开章节的编辑器（目录树设置）
        /// </summary>
        public static InitEditorHandle InitEditor;
        /// <summary>
        /// 在目录树上选中章节（主窗体设置）
        /// </summary>
        public static ShowItemHandle ShowItem;

        /// <summary>
        /// 检查章节：isStoreBidFileIndexItem 时先保存其编辑器中修改的数据。
        /// 离开章节（单章节检查）时只要求保存成功；做好标书时要求章节已完成，未完成的章节记为未完成
        /// </summary>
        public static bool IsNodeFinish(BidFileIndexItem item, MainOperType operType, bool isStoreBidFileIndexItem)
        {
            IPluginInterfaceBase editor = item.Editor as IPluginInterfaceBase;
            if (editor != null && isStoreBidFileIndexItem && editor.IsChangeData())
            {
                if (!editor.SaveData())
                {
                    return false;
                }
                // The chapter changed, so its part of the bid file has to be generated again.
                BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.Find(r => r == item || r.GetAllChildBidFileIndexItem().Contains(item));
                if (root != null)
                {
                    root.IsGeneratePDF = false;
                }
            }
            if (operType == MainOperType.单章节检查 || operType == MainOperType.t_其他类型)
            {
                return true;
            }
            bool isFinish = item.IsFillSuccess
                || (editor != null && editor.IsFillData())
                || (!string.IsNullOrEmpty(item.FileName) && !string.IsNullOrEmpty(item.FileId)
                    && File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName))));
            item.IsComplete = isFinish;
            return isFinish;
        }

        /// <summary>
        /// 招标文件索引（BidFileIndex.xml）中的章节都要在投标文件目录中：重新下载招标文件后被删去的章节重新加上
        /// </summary>
        public static bool CheckConstraintsItem()
        {
            string indexFile = Path.Combine(Consts.BidEditPath, Consts.TenderDocumentXmlName);
            if (!File.Exists(indexFile))
            {
                return true;
            }
            List<BidFileIndexItem> indexItems = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(indexFile, Consts.BidFileRootName);
            if (indexItems == null)
            {
                return true;
            }
            List<BidFileIndexItem> treeItems = BidFileIndexHelper.BidFileIndexItemList.SelectMany(r => r.GetAllChildBidFileIndexItem()).ToList();
            foreach (BidFileIndexItem indexItem in indexItems)
            {
                if (treeItems.Exists(o => o.Id == indexItem.Id))
                {
                    continue;
                }
                BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.Find(r => r.IsRootNode && r.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(indexItem.Type));
                if (root != null)
                {
                    root.BidFileIndexItemList.Add(indexItem);
                    root.IsGeneratePDF = false;
                }
            }
            return true;
        }

        /// <summary>
        /// 要求填写项目负责人时（设置 IsCheckProjectManagerFill），项目负责人章节须已完成
        /// </summary>
        public static bool IsProjectManagerFill()
        {
            if (!BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCheckProjectManagerFill())
            {
                return true;
            }
            foreach (BidFileIndexItem root in BidFileIndexHelper.BidFileIndexItemList)
            {
                BidFileIndexItem leader = root.GetAllChildBidFileIndexItem().Find(o => o.ChapterType == Consts.KeyPersonChapterType);
                if (leader != null && !IsNodeFinish(leader, MainOperType.b_做好标书, false))
                {
                    FrmMessage.ShowModal("请填写项目负责人信息！");
                    ShowItem?.Invoke(leader);
                    InitEditor?.Invoke(leader);
                    return false;
                }
            }
            return true;
        }
    }
}

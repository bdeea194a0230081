/*
 * Filters Aspose.Words warnings. Only a major formatting loss whose description mentions an
 * unsupported image format or an out-of-memory error counts, and only when a delegate was given.
 * The delegate is called with "ImageWaring" and the running count, then an exception aborts the
 * operation. SourceType labels import, save and compound operations.
 */
namespace Comm.Library.AsposeHelper.Common
{
    /// <summary>
    /// 加载处理文档时报警提示
    /// </summary>
    public class HandleDocumentWarnings : Aspose.Words.IWarningCallback
    {
        public System.Action<string, int> waringFunc = null;
        public int icount = 0;

        public HandleDocumentWarnings(System.Action<string, int> WaringFunc)
        {
            waringFunc = WaringFunc;
        }

        public void Warning(Aspose.Words.WarningInfo info)
        {
            if (info.WarningType == Aspose.Words.WarningType.MajorFormattingLoss)
            {
                if (info.Description.Contains("Unsupported image format") || info.Description.Contains("System.OutOfMemoryException"))
                {
                    if (waringFunc != null)
                    {
                        icount++;
                        waringFunc("ImageWaring", icount);
                        throw new System.Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                    }
                }
            }
        }
    }

    public enum SourceType
    {
        Import, //导入
        Save, //保存
        Compound, //合成
    }
}

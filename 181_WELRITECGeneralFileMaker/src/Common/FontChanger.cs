namespace WELRITEC.GeneralFileMaker.Common
{
    using Aspose.Words;

    /// <summary>
    /// 填写数据项后统一字体：段落中的文字取其前一段文字的字体和字号（填入的值与周围的文字一致）
    /// </summary>
    public class FontChanger : DocumentVisitor
    {
        public override VisitorAction VisitRun(Run run)
        {
            Run previous = run.PreviousSibling as Run;
            if (previous != null)
            {
                run.Font.Name = previous.Font.Name;
                run.Font.Size = previous.Font.Size;
            }
            return VisitorAction.Continue;
        }
    }
}

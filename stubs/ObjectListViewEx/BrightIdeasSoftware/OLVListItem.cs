// Stand-in for the list-view library, which no registry serves: its row item under the
// namespace BrightIdeasSoftware, which one part names through a using alias.
namespace BrightIdeasSoftware
{
    /// <summary>
    /// 对应一个模型对象的行（同 ObjectListViewEx.OLVListItem）
    /// </summary>
    public class OLVListItem : ObjectListViewEx.OLVListItem
    {
        public OLVListItem(object rowObject) : base(rowObject)
        {
        }
    }
}

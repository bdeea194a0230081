using System;

namespace WELRITEC.BidLibrary.Interface
{
    /// <summary>
    /// 可被引用的标书库列表窗体：InitInRefrence 显示选择列和“引用”按钮，引用时以选中的记录为 sender 激发 RefFile。
    /// </summary>
    public interface IReference
    {
        event EventHandler RefFile;

        void InitInRefrence();
    }
}

namespace WELRITEC.ProjectManage.Views
{
    //<summary>
    // 下拉选择项目参考对象数据载体
    //</summary>
    public class ComboboxItem
    {
        // <summary>
        // 参考项目数据对象Key
        //</summary>
        public string Key
        {
            get;
            set;
        }
        // <summary>
        // 参考项目数据对象Value
        //</summary>
        public string Value
        {
            get;
            set;
        }

        // <summary>
        //  构造器
        // </summary>
        // <param name="_text"></param>
        // <param name="_value"></param>
        public ComboboxItem(string _text, string _value)
        {
            Key = _text;
            Value = _value;
        }

        // <summary>
        //  toString 方法覆盖
        // </summary>
        // <returns></returns>
        public override string ToString()
        {
            // With no DisplayMember set, a Windows Forms ComboBox shows this return value as the
            // item's text, so the list shows Key.
            return Key;
        }
    }
}

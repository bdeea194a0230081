namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 文档中数据项的值被修改（数据项ID，新值）
    /// </summary>
    public delegate void ModifyDataItemValue(string id, string value);
}

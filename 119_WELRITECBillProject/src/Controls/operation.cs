namespace WELRITEC.BillProject.Controls
{
    //操作类型
enum operation
{
    /// <summary>
    /// Values start at 1, so default(operation), which is 0, is neither member.
    /// </summary>
    MATCH = 1, //匹配
    NOMATCH = 2 //不匹配
}
}

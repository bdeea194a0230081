namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// 处理添加操作
    /// </summary>
    /// <param name="time"></param>
    /// <param name="log"></param>
    public delegate void AddOpration(string time, string log);
}

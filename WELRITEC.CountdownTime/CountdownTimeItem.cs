namespace WELRITEC.CountdownTime
{
    /// <summary>
    /// 一行倒计时：名称（如“投标截止时间：”）、截止时间、倒计时说明（如“距投标截止剩余：”）
    /// </summary>
    public class CountdownTimeItem
    {
        public string Name { get; set; }

        public string DeadTime { get; set; }

        public string Desc { get; set; }
    }
}

namespace Pridevio.Entities
{
    /// <summary>
    /// 项目授权检查结果：access 是否有权限，qr 需要扫码授权时的二维码
    /// </summary>
    public class AuthStatusChk
    {
        public string access { get; set; }
        public string qr { get; set; }
    }
}

namespace Pridevio.Utils
{
    /// <summary>
    /// 钥匙服务（PRIDEVIOServices 实现）
    /// </summary>
    public interface UTCFactory
    {
    }
}

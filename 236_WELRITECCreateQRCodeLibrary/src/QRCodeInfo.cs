using System.Drawing;

namespace WELRITEC.CreateQRCodeLibrary
{
    /// <summary>
    /// 二维码对象
    /// </summary>
    public class QRCodeInfo
    {
        /// <summary>
        /// 二维码图片
        /// </summary>
        public Bitmap QRCodeImage { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string TId { get; set; }
        /// <summary>
        /// 二维码类型
        /// </summary>
        public string QRCodeType { get; set; }
    }
}

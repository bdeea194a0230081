// Stand-in for iTextSharp's BarcodeQRCode (the member 149 calls): the QR code of a text as a picture
// of the given size, made by QRCoder.
using System.Collections.Generic;
using System.Drawing;
using QRCoder;

namespace iTextSharp.text.pdf
{
    public class BarcodeQRCode
    {
        private readonly string content;
        private readonly int width;
        private readonly int height;

        public BarcodeQRCode(string content, int width, int height, IDictionary<object, object> hints)
        {
            this.content = content;
            this.width = width;
            this.height = height;
        }

        /// <summary>The QR code, black on white, width x height pixels.</summary>
        public Image GetAImage()
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (QRCode code = new QRCode(data))
            using (Bitmap bitmap = code.GetGraphic(10))
            {
                return new Bitmap(bitmap, width, height);
            }
        }
    }
}

// Stand-in for the DevControl controls 235 uses (DateEditEx, BarCodeControlEx, QRCodeVersionEx): the
// library can't be had. Only the members 235 calls, working over WinForms and ZXing.Net.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace DevControl
{
    /// <summary>
    /// A date (and time) box: the text is the date in DisplayFormat, or empty. A typed date is
    /// shown again in DisplayFormat when the box is left; a date before MinValue is raised to it.
    /// </summary>
    public class DateEditEx : TextBox
    {
        private string _displayFormat = "yyyy-MM-dd";

        public string DisplayFormat
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }

        /// <summary>
        /// The time is edited with the date (DisplayFormat shows it).
        /// </summary>
        public bool VistaEditTime { get; set; }

        public DateTime MinValue { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The date of the text; DateTime.MinValue while the text is empty or no date.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                DateTime value;
                if (DateTime.TryParseExact(Text.Trim(), _displayFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                    || DateTime.TryParse(Text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    return value;
                return DateTime.MinValue;
            }
            set { Text = value == DateTime.MinValue ? string.Empty : value.ToString(_displayFormat, CultureInfo.InvariantCulture); }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Text.Trim().Length > 0)
            {
                DateTime value = DateTime;
                if (value != DateTime.MinValue)
                    DateTime = value < MinValue ? MinValue : value;
            }
            base.OnLeave(e);
        }
    }

    public enum QRCodeVersionEx
    {
        Version1 = 1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10
    }

    /// <summary>
    /// Draws the QR code of its Text (ZXing.Net), at least as large as QRCodeVersion's size.
    /// </summary>
    public class BarCodeControlEx : Control
    {
        public QRCodeVersionEx QRCodeVersion { get; set; } = QRCodeVersionEx.Version3;

        public BarCodeControlEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text) || ClientSize.Width < 21 || ClientSize.Height < 21)
                return;
            int side = Math.Min(ClientSize.Width, ClientSize.Height);
            QrCodeEncodingOptions options = new QrCodeEncodingOptions { Width = side, Height = side, Margin = 1, CharacterSet = "UTF-8" };
            options.Hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.M;
            options.Hints[EncodeHintType.QR_VERSION] = (int)QRCodeVersion;
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = options };
            Bitmap code;
            try
            {
                code = writer.Write(Text);
            }
            catch (WriterException)
            {
                // The text does not fit the version: the smallest version that holds it.
                options.Hints.Remove(EncodeHintType.QR_VERSION);
                code = writer.Write(Text);
            }
            using (code)
            {
                e.Graphics.DrawImage(code, (ClientSize.Width - side) / 2, (ClientSize.Height - side) / 2, side, side);
            }
        }
    }
}

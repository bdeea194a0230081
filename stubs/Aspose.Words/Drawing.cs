// Stand-in for Aspose.Words (a paid library that is not used here): shapes and pictures.
// Only the members that the parts call. A picture keeps its image bytes; it is written into .docx
// through NPOI and drawn into PDF through PDFsharp.
using System;
using System.Drawing;
using System.IO;

namespace Aspose.Words.Drawing
{
    public enum ShapeType { Image = 75, Rectangle = 1, TextBox = 202, TextPlainText = 136, NonPrimitive = 0 }
    public enum HorizontalAlignment { None, Left, Center, Right, Inside, Outside, Default = None }
    public enum VerticalAlignment { None, Top, Center, Bottom, Inside, Outside, Inline = -1, Default = None }
    public enum RelativeHorizontalPosition { Margin, Page, Column, Character, LeftMargin, RightMargin, InsideMargin, OutsideMargin, Default = Column }
    public enum RelativeVerticalPosition { Margin, Page, Paragraph, Line, TopMargin, BottomMargin, InsideMargin, OutsideMargin, Default = Paragraph }
    public enum WrapType { None, Inline, TopBottom, Square, Tight, Through }

    /// <summary>图形（这里用于图片）。</summary>
    public class Shape : CompositeNode
    {
        public Shape(DocumentBase doc, ShapeType shapeType) : base(doc) { ShapeType = shapeType; ImageData = new ImageData(this); }
        public override NodeType NodeType => NodeType.Shape;
        public ShapeType ShapeType { get; }
        public ImageData ImageData { get; }
        public bool HasImage => ImageData.HasImage;
        public bool IsImage => ShapeType == ShapeType.Image;
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public WrapType WrapType { get; set; } = WrapType.Inline;
        public bool BehindText { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public RelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
        public RelativeVerticalPosition RelativeVerticalPosition { get; set; }
        public string Name { get; set; } = string.Empty;
        public Paragraph ParentParagraph => ParentNode as Paragraph;
        public override string GetText() => string.Empty;

        internal override Node CloneCore()
        {
            var s = new Shape(Document, ShapeType)
            {
                Width = Width, Height = Height, Left = Left, Top = Top, WrapType = WrapType, BehindText = BehindText,
                HorizontalAlignment = HorizontalAlignment, VerticalAlignment = VerticalAlignment, Name = Name,
                RelativeHorizontalPosition = RelativeHorizontalPosition, RelativeVerticalPosition = RelativeVerticalPosition
            };
            s.ImageData.ImageBytes = ImageData.ImageBytes;
            return s;
        }
    }

    /// <summary>图片数据。</summary>
    public class ImageData
    {
        private readonly Shape _shape;
        internal ImageData(Shape shape) { _shape = shape; }

        public byte[] ImageBytes { get; set; }
        public bool HasImage => ImageBytes != null && ImageBytes.Length > 0;

        public void SetImage(Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ImageBytes = ms.ToArray();
            }
            SizeFrom(image);
        }

        public void SetImage(string fileName) => SetImage(File.ReadAllBytes(fileName));

        public void SetImage(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            SetImage(ms.ToArray());
        }

        private void SetImage(byte[] bytes)
        {
            ImageBytes = bytes;
            using (var img = Image.FromStream(new MemoryStream(bytes))) SizeFrom(img);
        }

        private void SizeFrom(Image image)
        {
            if (_shape.Width > 0 && _shape.Height > 0) return;
            _shape.Width = image.Width * 72.0 / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96);
            _shape.Height = image.Height * 72.0 / (image.VerticalResolution > 0 ? image.VerticalResolution : 96);
        }

        public Image ToImage() => Image.FromStream(new MemoryStream(ImageBytes));
        public void Save(string fileName) => File.WriteAllBytes(fileName, ImageBytes);
        public void Save(Stream stream) => stream.Write(ImageBytes, 0, ImageBytes.Length);
    }
}

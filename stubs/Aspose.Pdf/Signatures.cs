// Stand-in for Aspose.Pdf (a paid library that is not used here): signature fields and page images.
// Only the members that the parts call (095 AsposePdfHelper.IsHaveSignature and PDFToImg).
// PdfFileSignature reads the signature fields (/FT /Sig) of the file's AcroForm through PDFsharp:
// a field with a value (/V) is signed, one without is blank. JpegDevice renders a page with
// pdftoppm (Debian's poppler-utils), as the PDF viewer stand-ins do.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace Aspose.Pdf.Facades
{
    /// <summary>PDF 的签名域：已签的与空白的。</summary>
    public class PdfFileSignature : Facade
    {
        public PdfFileSignature(Document document) { Document = document; }

        /// <summary>已签名（有值）的签名域名称。</summary>
        public IList<string> GetSignNames() => SignatureFields(true);

        /// <summary>未签名（无值）的签名域名称。</summary>
        public IList<string> GetBlankSignNames() => SignatureFields(false);

        private List<string> SignatureFields(bool signed)
        {
            var names = new List<string>();
            var acroForm = Document.Pdf.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            Collect(acroForm?.Elements.GetArray("/Fields"), null, signed, names);
            return names;
        }

        private static void Collect(PdfArray fields, string inheritedType, bool signed, List<string> names)
        {
            if (fields == null) return;
            foreach (var item in fields.Elements)
            {
                var field = (item as PdfReference)?.Value as PdfDictionary ?? item as PdfDictionary;
                if (field == null) continue;
                string type = field.Elements.ContainsKey("/FT") ? field.Elements.GetName("/FT") : inheritedType;
                if (type == "/Sig" && field.Elements.ContainsKey("/T") && field.Elements.ContainsKey("/V") == signed)
                    names.Add(field.Elements.GetString("/T"));
                Collect(field.Elements.GetArray("/Kids"), type, signed, names);
            }
        }
    }
}

namespace Aspose.Pdf.Annotations
{
    /// <summary>表单域的控件注释。</summary>
    public class WidgetAnnotation : Annotation
    {
        public WidgetAnnotation(Page page, Rectangle rect) : base(page, rect) { }
        public Forms.Field Parent { get; set; }
        public override AnnotationType AnnotationType => AnnotationType.Widget;
    }
}

namespace Aspose.Pdf.Forms
{
    /// <summary>签名域。</summary>
    public class SignatureField : Field { }
}

namespace Aspose.Pdf.Devices
{
    /// <summary>把一页转为 JPEG 图片（pdftoppm）。</summary>
    public class JpegDevice
    {
        private readonly int _resolution;

        public JpegDevice(int resolution) { _resolution = resolution; }

        public void Process(Page page, Stream output)
        {
            string dir = Path.Combine(Path.GetTempPath(), "JpegDevice_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string pdf = Path.Combine(dir, "doc.pdf");
                File.WriteAllBytes(pdf, page.Document.Snapshot());
                string jpg = Path.Combine(dir, "page");
                var psi = new System.Diagnostics.ProcessStartInfo("pdftoppm",
                    string.Format("-jpeg -r {0} -f {1} -l {1} -singlefile \"{2}\" \"{3}\"", _resolution, page.Number, pdf, jpg))
                { UseShellExecute = false, CreateNoWindow = true };
                using (var p = System.Diagnostics.Process.Start(psi)) p.WaitForExit();
                if (!File.Exists(jpg + ".jpg")) throw new InvalidOperationException("The page could not be rendered.");
                using (var fs = File.OpenRead(jpg + ".jpg")) fs.CopyTo(output);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

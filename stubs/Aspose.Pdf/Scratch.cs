namespace Aspose.Pdf { public class Document{} public class Page{} public class License{} public enum SaveFormat{Pdf} public class DocumentInfo{} public class TextStamp{} public class Matrix{} public class Color{} public class XImage{} public enum HorizontalAlignment{Center} }
namespace Aspose.Pdf.Annotations { internal static class NamespaceMarker {} }
namespace Aspose.Pdf.Devices { internal static class NamespaceMarker {} }
namespace Aspose.Pdf.Drawing { public class Graph{} public class Rectangle{} }
namespace Aspose.Pdf.Facades { public class Bookmarks{} }
namespace Aspose.Pdf.Forms { internal static class NamespaceMarker {} }
namespace Aspose.Pdf.Generator { internal static class NamespaceMarker {} }
namespace Aspose.Pdf.Text { public class FontRepository{} public enum FontStyles{Regular,Bold,Italic} public class TextState{} public enum TabLeaderType{Dot} public class TextFragment{} }

// Stand-in for Aspose.Words (a paid library that is not used here): namespaces that the parts import
// without using a type from them.
namespace Aspose.Words.Bookmarks { internal static class NamespaceMarker { } }
namespace Aspose.Words.Themes { internal static class NamespaceMarker { } }
namespace Aspose.Words.Markup { internal static class NamespaceMarker { } }
namespace Aspose.Words.MailMerging { internal static class NamespaceMarker { } }
namespace Aspose.Words.Drawing.Ole { internal static class NamespaceMarker { } }
namespace Aspose.Words.Drawing.Charts { internal static class NamespaceMarker { } }
namespace Aspose { internal static class NamespaceMarker { } }

// Stand-in for the interop library iWebPDFAddinLib of the iStylePDF ActiveX control (a COM
// library that can't be had here). It holds only the members that PDF.Evtalin (090) calls; the
// object behind it is AxiStylePDF.AxSPApplication.iWebPDFFun (stubs/AxiStylePDF).
namespace iWebPDFAddinLib
{
    /// <summary>
    /// 文档操作接口：打开、翻页、签章、保存
    /// </summary>
    public interface IiWebPDFFun
    {
        /// <summary>打开本地文件，成功返回非0</summary>
        int WebOpenLocalFile(string fileName);
        /// <summary>当前文档的文件全路径</summary>
        string WebGetFilePath();
        /// <summary>保存到本地文件</summary>
        void WebSaveLocalFile(string fileName);
        /// <summary>关闭文档，成功返回非0</summary>
        int WebClose();
        /// <summary>是否已打开文档（非0为已打开）</summary>
        int isOpen { get; }
        /// <summary>文档是否被修改过（非0为已修改）</summary>
        int DocumentModified { get; }
        /// <summary>总页数</summary>
        int PageCount { get; }
        /// <summary>当前页，从1开始</summary>
        int CurPage { get; set; }
        /// <summary>是否显示侧边栏</summary>
        bool ShowSides { get; set; }
        /// <summary>是否显示工具栏</summary>
        bool ShowTools { get; set; }
        /// <summary>是否显示菜单</summary>
        bool ShowMenus { get; set; }
        /// <summary>是否显示起始页</summary>
        bool StartPageVisible { get; set; }
        /// <summary>按名称（分号分隔）设置工具按钮的状态</summary>
        void EnableTools(string toolNames, int state);
        /// <summary>设置签章参数</summary>
        void SetSignatureParam(string name, string value, string reserved);
        /// <summary>弹出签章对话框，成功返回非0</summary>
        int ShowSignDlg(int sealType);
        /// <summary>按印章图片快速签章，成功返回0</summary>
        int FastSignatureByImage(string picFilePath, string pwd, bool showDlg);
        /// <summary>按页码范围批量签章</summary>
        int CreateSignaturePages(int sealStartNo, string pwd, string pages, int mode, string pos, string area);
        /// <summary>序列号签章</summary>
        int SeriesSignature(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area);
        /// <summary>文档中的签章个数（不含作废的）</summary>
        int SignatureCount();
        /// <summary>第index个签章的信息（XML）</summary>
        string SignatureItem(int index);
        /// <summary>插入的Key中可用的证书个数</summary>
        int GetKeyCount();
        /// <summary>给页码范围加文字水印</summary>
        bool WateMark(int startPage, int endPage, string text, int nstrok, int fontSize, int rotate, bool back, int x, int y);
    }
}

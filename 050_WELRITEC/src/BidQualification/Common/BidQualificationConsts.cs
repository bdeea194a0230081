using System.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.BidQualification.Common
{
    /// <summary>
    /// 企业资质编辑器的公共参数（编辑器的 InitData 设置）
    /// </summary>
    public static class BidQualificationConsts
    {
        /// <summary>投标文件编辑目录</summary>
        public static string BidEditPath { get; set; }

        /// <summary>投标单位名称</summary>
        public static string OrganizationName { get; set; }

        public static string PackId { get; set; }

        /// <summary>模板类型（资格表单配置的表单类型）</summary>
        public static string TemplateType { get; set; } = "";

        /// <summary>编辑器显示的内容：01 为合成后的PDF</summary>
        public static string EQEditorType { get; set; }

        /// <summary>合成后资质文件的PDF预览</summary>
        public static CtrlPDFPreview EQPDFEditor { get; set; }

        public static string EQCompositeFileName = "EQCompositeFileName.pdf";

        public static string DocPropsFileName = "DocProps.xml";

        /// <summary>主要人员汇总表、简历表的章节名</summary>
        public static string KeyPersonCollectName { get; set; }

        public static string KeyPersonResumeName { get; set; }

        public static bool IsFileLocked(string fileName)
        {
            return FileOperateHelper.IsFileLocked(fileName);
        }

        /// <summary>
        /// 列表的统一样式：整行选中、表头样式
        /// </summary>
        public static void SetOLVGridSttyle(ObjectListViewEx.ObjectListView grid, ObjectListViewEx.HeaderFormatStyle headerFormatStyle)
        {
            grid.FullRowSelect = true;
            grid.HeaderUsesThemes = false;
            grid.HeaderFormatStyle = headerFormatStyle;
        }
    }
}

using WELRITEC.BaseLibrary;

namespace WELRITEC.FrmMessageBox
{
    /// <summary>
    /// 投标文件制作工具及报价编辑器的错误提示：按错误类别给出说明，并附错误代码（BMS/BP/BPC/BPM/BPZ...）便于客服查找
    /// </summary>
    public class FrmErrorMessage
    {
        /// <summary>
        /// 工具启动失败（启动参数为空或不正确）
        /// </summary>
        public static void ShowStartErrorModal(string code)
        {
            ShowErrorModal("投标文件制作工具启动失败", "请从“我的项目”中重新打开投标文件制作工具。", code);
        }

        /// <summary>
        /// 制作所需的文件缺失
        /// </summary>
        public static void ShowFileLoseErrorModal(string code)
        {
            ShowErrorModal("投标文件数据缺失", "制作投标文件所需的文件缺失，请重新下载招标文件后再制作。", code);
        }

        /// <summary>
        /// 报价信息读取失败
        /// </summary>
        public static void ShowPriceErrorModal(string code)
        {
            ShowErrorModal("报价信息读取失败", "未找到报价表索引信息，请重新下载招标文件后再制作。", code);
        }

        /// <summary>
        /// 数据文件生成失败
        /// </summary>
        public static void ShowXMLErrorModal(string code)
        {
            ShowErrorModal("数据文件生成失败", "投标数据文件生成失败，请关闭工具后重试。", code);
        }

        /// <summary>
        /// 数据未生成
        /// </summary>
        public static void ShowDataNotCreateErrorModal(string code)
        {
            ShowErrorModal("报价数据未生成", "报价数据未能生成，请关闭工具后重试。", code);
        }

        /// <summary>
        /// 工作路径过长
        /// </summary>
        public static void ShowPathTooLongModal(string code)
        {
            ShowErrorModal("工作路径过长", "您当前的工作路径太长，请重新设置工作路径后再试。", code);
        }

        /// <summary>
        /// 没有写入工作路径的权限
        /// </summary>
        public static void ShowUAErrorModal(string code)
        {
            ShowErrorModal("没有访问权限", "没有写入工作路径的权限，请以管理员身份运行或更换工作路径。", code);
        }

        /// <summary>
        /// 其他原因导致创建路径失败
        /// </summary>
        public static void ShowOtherCreatePathErrorModal(string code)
        {
            ShowErrorModal("创建文件夹失败", "创建投标文件的编辑文件夹失败，请检查工作路径后重试。", code);
        }

        private static void ShowErrorModal(string largeText, string message, string code)
        {
            FrmMessage.Show(largeText, message + "（错误代码：" + code + "）", "错误", FrmMessageType.OK, ImageType.unhappy);
        }
    }
}

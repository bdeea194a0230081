using System.Windows.Forms;

namespace PDF.Interface
{
    /// <summary>
    /// PDF签章控件接口，每个签章控件（PDF.Evtalin、QRCodePDF.V4等）都实现此接口，
    /// 由PdfHelper.GetPDF按PDF.config创建
    /// </summary>
    public interface IPdf
    {
        /// <summary>
        /// 控件类型（与PDF.config中的id相同）
        /// </summary>
        /// <returns></returns>
        string PdfType();
        /// <summary>
        /// 初始化控件环境
        /// </summary>
        void InitializePdfComponent();
        /// <summary>
        /// 表示控件已经初始化成功
        /// </summary>
        bool IsInitSuccess { get; }
        /// <summary>
        /// 显示文档的控件嵌入到Control中的停靠方式
        /// </summary>
        DockStyle Dock { get; set; }
        /// <summary>
        /// 返回UserControl用于嵌入主窗口
        /// </summary>
        UserControl Control { get; }
        /// <summary>
        /// 是否已打开文件
        /// </summary>
        bool IsOpening { get; }
        /// <summary>
        /// 文档视图方式：0－保留原格式，1－保留原尺寸，2－适应版面，3－保留原宽度，4－保留原高度，128－隐藏书签结构
        /// </summary>
        int ShowView { get; set; }
        /// <summary>
        /// 是否显示滚动条按钮
        /// </summary>
        int ShowScrollBarButton { get; set; }
        /// <summary>
        /// 是否显示工具栏
        /// </summary>
        bool ShowToolBar { get; set; }
        /// <summary>
        /// 是否显示默认菜单
        /// </summary>
        bool ShowDefMenu { get; set; }
        /// <summary>
        /// 当前页码，从1开始
        /// </summary>
        int CurrPage { get; set; }
        /// <summary>
        /// 文档的总页数
        /// </summary>
        int PageCount { get; }
        /// <summary>
        /// 打开指定的文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>成功返回true</returns>
        bool LoadFile(string filename);
        /// <summary>
        /// 当前文档的文件完整路径
        /// </summary>
        string PathName { get; }
        /// <summary>
        /// 添加电子签章
        /// </summary>
        /// <returns></returns>
        bool AddSeal();
        /// <summary>
        /// 按页码范围批量添加电子签章
        /// </summary>
        /// <param name="sealStartNo">印章序号</param>
        /// <param name="pwd">密码</param>
        /// <param name="pages">页码范围，如"1-5"</param>
        /// <param name="mode">签章方式</param>
        /// <param name="pos">位置</param>
        /// <param name="area">区域</param>
        /// <returns></returns>
        int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area);
        /// <summary>
        /// 另存文档（空文件名保存到当前文件）
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        bool SaveAs(string filename);
        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="closeType">0：只关闭文档，不提示是否保存文档</param>
        /// <returns></returns>
        bool CloseDoc(int closeType);
        /// <summary>
        /// 文档是否已签章
        /// </summary>
        bool IsHaveSigned { get; }
        /// <summary>
        /// 签章个数
        /// </summary>
        /// <returns></returns>
        int SignatureCount();
        /// <summary>
        /// 第index个签章的信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        string SignatureItem(int index);
        /// <summary>
        /// 第index个签章的证书主题
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        string SignatureItemSubject(int index);
        /// <summary>
        /// 是否有验证通过的证书（Key）
        /// </summary>
        /// <returns></returns>
        bool HasValidKey();
        /// <summary>
        /// 签章完成事件
        /// </summary>
        event ControlEventHandler OnAddSignature;
        /// <summary>
        /// 删除签章事件
        /// </summary>
        event ControlEventHandler OnDelSignature;
        /// <summary>
        /// 添加水印
        /// </summary>
        /// <returns></returns>
        bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y);
        /// <summary>
        /// 最近操作的错误原因
        /// </summary>
        /// <returns></returns>
        string GetLastErrorMsg();
        /// <summary>
        /// 签章是否带时间
        /// </summary>
        /// <param name="visible"></param>
        void SetSignatureWithTimeVisible(bool visible);
        /// <summary>
        /// 最后一个签章的坐标
        /// </summary>
        /// <returns></returns>
        string GetLastSignatureCoordinate();
        /// <summary>
        /// 设置预览界面
        /// </summary>
        void SetPreview();
        /// <summary>
        /// 设置签章界面
        /// </summary>
        void SetSignView();
        /// <summary>
        /// 释放控件
        /// </summary>
        void Dispose();
    }
}

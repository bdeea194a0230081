/*
 * A base Windows form declares empty virtual members for a document editing and preview window,
 * and a static factory reads the IsDependOffice app setting to choose which derived form to
 * create. Callers hold the result as IPreview and call these members without knowing the concrete
 * form, so each override supplies the real behaviour.
 */
using System;
namespace WELRITEC.BiddingFileMaker
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Timers;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.GeneralFileService;
    using Comm.Controls.Office;
    using WELRITEC.BiddingFileMaker.Common;
    using WELRITEC.ProjectService;
    using WELRITEC.UserService;
    /// <summary>
    /// Every method body here is empty, so a derived form that does not override a member does
    /// nothing when it is called, and this base never raises ChangeViewModeEvent.
    /// </summary>
    public class IPreview : Form
    {
        /// <summary>
        /// 当前文件完全限定名称
        /// </summary>
        public virtual string currentFileFullName { get; set; }
        /// <summary>
        /// 设置编辑框的顶部菜单
        /// </summary>
        public virtual void SetEditFrmTopMenu(Color pnlTopBackColor, TemplateFileSourceEnum fileSourceEnum = TemplateFileSourceEnum.LocalFile, bool isCanAppend = false)
        {
        }

        /// <summary>
        /// 成为离开窗体的事件处理
        /// </summary>
        public virtual void BeforeLeave()
        {
        }

        /// <summary>
        /// 获取文档修改状态 若有修改则刷新节点有关章节的数据
        /// </summary>
        public virtual void UpdateMessageHandler(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 完全刷新文件(直接加载本地变更文件)
        /// </summary>
        /// <param name="chapterName"></param>
        public virtual void RefreshData(string chapterName = "")
        {

        }
        /// <summary>
        /// 切换浏览模式事件
        /// </summary>
        public virtual event EventHandler ChangeViewModeEvent;
        /// <summary>
        /// 退出并且清理非保存的临时文件
        /// </summary>
        public virtual void SaveAndDispose()
        {

        }

        /// <summary>
        /// 刷新整个文档数据： 预览文档在有更新时调用
        /// </summary>
        public virtual void WordOpenDocFile()
        {

        }
        public static IPreview CreateIPreview()
        {
            string IsDependOffice = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsDependOffice");
            // The value is lowercased first, so "True" or "TRUE" select FrmEdit, while any other
            // value, such as "yes" or "1", falls through to FrmEditPdf.
            bool IsDependOfficeVar = IsDependOffice.ToLower() == "true";
            if (IsDependOfficeVar)
            {
                return new FrmEdit();
            }
            else
                return new FrmEditPdf();
        }
    }
}

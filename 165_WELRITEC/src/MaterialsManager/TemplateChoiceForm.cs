using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using ObjectListViewEx;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 选择素材：列出本地素材库中某一素材类型（templateCode）的素材，“应用”一个素材后以 OK 关闭。
    /// MeterialFilePath 为所选素材的文件；素材是文件夹（如资格条件、投标文件结构）时为其目录（以分隔符结尾）。
    /// </summary>
    public class TemplateChoiceForm : SkinForm.FormUI.FrmSkin
    {
        private readonly string _templateCode;
        private readonly TemplateCategory _templateCategory;
        private readonly FastObjectListView olvMaterialList = new FastObjectListView();
        private readonly HeaderFormatStyle headerFormatStyle = new HeaderFormatStyle();

        /// <summary>所选素材的文件（或目录）</summary>
        public string MeterialFilePath { get; private set; }
        /// <summary>所选素材的名称</summary>
        public string MeterialFileName { get; private set; }
        /// <summary>所选素材的编号</summary>
        public string MaterialFileId { get; private set; }
        /// <summary>预览素材：参数为素材制作工具的启动参数（素材所在目录、类型、编号），由打开者显示</summary>
        public event Action<string> PreviewFileHandle;

        public TemplateChoiceForm(string templateCode, string fileId, string professionalTypeCode = "", string accessToken = "",
            string userName = "", string password = "", string editPath = "")
        {
            _templateCode = templateCode;
            Text = "选择素材";
            ClientSize = new Size(920, 520);
            StartPosition = FormStartPosition.CenterParent;
            olvMaterialList.Name = "olvMaterialList";
            olvMaterialList.Location = new Point(10, 40);
            olvMaterialList.Size = new Size(900, 470);
            olvMaterialList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            olvMaterialList.FullRowSelect = true;
            olvMaterialList.HeaderFormatStyle = headerFormatStyle;
            olvMaterialList.CellClick += olvMaterialList_CellClick;
            Controls.Add(olvMaterialList);

            _templateCategory = MaterialsTemplateController.Manager.GetMaterialsType(templateCode);
            List<TemplateCategory> typeList = new List<TemplateCategory>();
            if (_templateCategory != null) typeList.Add(_templateCategory);
            MaterialsTemplateController.Manager.AddListViewColumn(olvMaterialList, FileChoiceGetMethod.LocalFile, headerFormatStyle, typeList, true);
            olvMaterialList.SetObjects(_templateCategory == null
                ? new List<TemplateCategoryItem>()
                : MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(typeList));
        }

        private void olvMaterialList_CellClick(object sender, CellClickEventArgs e)
        {
            TemplateCategoryItem item = e.Model as TemplateCategoryItem;
            bool apply = e.HitTest != null && e.HitTest.UserData is TemplateChoiceOperTypes
                && (TemplateChoiceOperTypes)e.HitTest.UserData == TemplateChoiceOperTypes.application;
            if (item != null && (apply || e.ClickCount == 2))
            {
                Apply(item);
            }
            else if (item != null && PreviewFileHandle != null && e.HitTest != null && e.HitTest.UserData is TemplateChoiceOperTypes
                && (TemplateChoiceOperTypes)e.HitTest.UserData == TemplateChoiceOperTypes.preview)
            {
                string path = Path.Combine(MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(_templateCategory), item.filePath ?? "");
                PreviewFileHandle(MaterialsTemplateController.Manager.GetTemplateToolParaStr(path, item.TemplateName, item.TemplateCode, "", "", item.professionalName, item.professionalCode, item.id));
            }
        }

        /// <summary>
        /// 应用素材：素材文件在素材类型目录下（TemplateManage_GBWJInstanceDir + 素材的 filePath）。
        /// </summary>
        public void Apply(TemplateCategoryItem item)
        {
            string path = Path.Combine(MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(_templateCategory), item.filePath ?? "");
            if (Directory.Exists(path))
            {
                MeterialFilePath = path + Path.DirectorySeparatorChar;
            }
            else if (File.Exists(path))
            {
                MeterialFilePath = path;
            }
            else
            {
                LogHelper.WriteLog("所选素材不存在：" + path);
                WELRITEC.FrmMessageBox.FrmMessage.Show("所选素材的文件不存在");
                return;
            }
            MeterialFileName = item.name;
            MaterialFileId = item.id;
            DialogResult = DialogResult.OK;
        }
    }
}

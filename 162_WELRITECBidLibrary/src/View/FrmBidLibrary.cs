using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Base.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.XML;
using LinQManage.Models;
using ObjectListViewEx;
using WELRITEC.BaseHelper;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 标书库主窗体：左侧为资质库分类（库目录下的 BidFileCategory.xml），右侧为所选分类的记录，
    /// 添加、修改打开分类的编辑窗体（FrmClassName）。
    /// </summary>
    public class FrmBidLibrary : Form
    {
        private readonly TreeViewEx tvCategory = new TreeViewEx { Name = "tvCategory", Dock = DockStyle.Left, Width = 200, HideSelection = false };
        private readonly ObjectListView olvRecords = new ObjectListView { Name = "olvRecords", Dock = DockStyle.Fill, FullRowSelect = true, MultiSelect = false };
        private readonly Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 40 };
        private readonly Button btnAdd = new Button { Name = "btnAdd", Text = "添加", Location = new Point(210, 8), Size = new Size(80, 26) };
        private readonly Button btnEdit = new Button { Name = "btnEdit", Text = "修改", Location = new Point(300, 8), Size = new Size(80, 26) };
        private readonly Label lblCount = new Label { Name = "lblCount", Location = new Point(400, 12), AutoSize = true };

        /// <summary>
        /// 资质库目录
        /// </summary>
        private readonly string libraryPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();

        public FrmBidLibrary()
        {
            Text = "标书库";
            Size = new Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;
            pnlTop.Controls.AddRange(new Control[] { btnAdd, btnEdit, lblCount });
            Controls.Add(olvRecords);
            Controls.Add(tvCategory);
            Controls.Add(pnlTop);
            BidLibraryConsts.SetOLVGridSttyle(olvRecords, new HeaderFormatStyle());
            tvCategory.AfterSelect += (s, e) => LoadRecords();
            btnAdd.Click += (s, e) => OpenEditor(null);
            btnEdit.Click += (s, e) =>
            {
                if (olvRecords.SelectedObject != null) OpenEditor((IStructModel)olvRecords.SelectedObject);
            };
            olvRecords.DoubleClick += (s, e) =>
            {
                if (olvRecords.SelectedObject != null) OpenEditor((IStructModel)olvRecords.SelectedObject);
            };
            Load += FrmBidLibrary_Load;
        }

        /// <summary>
        /// 所选分类
        /// </summary>
        public BidFileCategory CurrentCategory
        {
            get { return tvCategory.SelectedNode?.Tag as BidFileCategory; }
        }

        /// <summary>
        /// 所选分类的章节模型
        /// </summary>
        public IModel CurrentModel { get; private set; }

        private void FrmBidLibrary_Load(object sender, EventArgs e)
        {
            Directory.CreateDirectory(libraryPath);
            // 库目录中没有分类文件时，从程序的资质模板目录拷入
            string categoryFile = Path.Combine(libraryPath, "BidFileCategory.xml");
            if (!File.Exists(categoryFile))
            {
                File.Copy(Path.Combine(QuaModelConsts.BidQuaFormConfigPath, "BidFileCategory.xml"), categoryFile);
            }
            LoadConfigFromDatabase();
            List<BidFileCategory> categories = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(categoryFile, "BidFileCategorys") ?? new List<BidFileCategory>();
            // 编号 100 以上为范本数据的分类（FillBidFileHelper），不在库中显示
            foreach (BidFileCategory category in categories.FindAll(c => c.IsShow && int.Parse(c.Id) < 100))
            {
                tvCategory.Nodes.Add(new TreeNode(category.Name) { Tag = category });
            }
            if (tvCategory.Nodes.Count > 0)
            {
                tvCategory.SelectedNode = tvCategory.Nodes[0];
            }
        }

        /// <summary>
        /// 读取库数据库中的编辑表单配置、下拉项及其他信息
        /// </summary>
        private void LoadConfigFromDatabase()
        {
            try
            {
                using (var connection = new SQLiteConnection(BidLibraryConsts.dbConnectStr))
                using (var context = new LinqModelContext(connection))
                {
                    BidLibraryConsts.EditForms = context.TConfigEditForm.ToList();
                    string seedFile = Path.Combine(QuaModelConsts.BidQuaFormConfigPath, "..", "BidLibraryConfig.sql");
                    // 新建的库没有表单配置时，写入程序自带的配置
                    if (BidLibraryConsts.EditForms.Count == 0 && File.Exists(seedFile))
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = File.ReadAllText(seedFile);
                            command.ExecuteNonQuery();
                        }
                        BidLibraryConsts.EditForms = context.TConfigEditForm.ToList();
                    }
                    BidLibraryConsts.ConfigCmbItems = context.TConfigCmbItems.ToList();
                    BidLibraryConsts.OtherInfoTemplates = context.TOtherInfoTemplate.ToList();
                    BidLibraryConsts.OtherInfos = context.TOtherInfo.ToList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取标书库配置失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 按分类类型创建章节模型（Type + "Model"），载入其表单配置
        /// </summary>
        public IModel CreateModel(BidFileCategory category)
        {
            Type typeInfo = typeof(IModel);
            IModel model = (IModel)Assembly.GetAssembly(typeInfo).CreateInstance(typeInfo.Namespace + "." + category.Type + "Model", true);
            model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(Path.Combine(QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName, model.ConfigXmlName));
            model.workPath = libraryPath;
            model.QuaName = category.Name;
            model.TemplateType = category.MTType;
            return model;
        }

        /// <summary>
        /// 分类记录所在的库文件：库目录\分类目录\分类目录.xml
        /// </summary>
        private string GetXmlPath(BidFileCategory category)
        {
            return Path.Combine(libraryPath, category.FilePath, category.FilePath + ".xml");
        }

        /// <summary>
        /// 载入所选分类的记录
        /// </summary>
        public void LoadRecords()
        {
            BidFileCategory category = CurrentCategory;
            if (category == null) return;
            CurrentModel = CreateModel(category);
            olvRecords.Columns.Clear();
            olvRecords.AllColumns.Clear();
            foreach (OlvColumn column in CurrentModel.FormInfos?.OlvColumnlist ?? new List<OlvColumn>())
            {
                var olvColumn = new OLVColumn(column.Text, column.AspectName) { Width = column.Width > 0 ? column.Width : 150 };
                olvRecords.AllColumns.Add(olvColumn);
                olvRecords.Columns.Add(olvColumn);
            }
            IList records = GetRecords(category) ?? new List<IStructModel>();
            olvRecords.SetObjects(records);
            lblCount.Text = string.Format("共{0}条", records.Count);
        }

        /// <summary>
        /// 从库中（或云端）读取分类的记录
        /// </summary>
        private IList GetRecords(BidFileCategory category)
        {
            string path = GetXmlPath(category);
            switch (category.FrmClassName)
            {
                case "WELRITEC.BidLibrary.View.FrmDealPerformance":
                    return OperationData.GetTotalStructList(path, new Performance { ChapterType = CurrentModel.ChapterType });
                case "WELRITEC.BidLibrary.View.FrmDealProjectLeader":
                    return OperationData.GetTotalStructList(path, new ProjectLeader { MtType = category.MTType });
                case "WELRITEC.BidLibrary.View.FrmDealFinaceV2":
                    return OperationData.GetTotalStructList(path, new Finance());
                case "WELRITEC.BidLibrary.View.FrmCloudDealQualification":
                    return OperationData.GetTotalStructList(path, new Qualification { ChapterType = CurrentModel.ChapterType });
                case "WELRITEC.BidLibrary.View.FrmDealBusinessLicense":
                    return OperationData.GetTotalStructList(path, new BusinessLicense());
                case "WELRITEC.BidLibrary.View.FrmDealBidderInfo":
                    return OperationData.GetTotalStructList(path, new BidderBasicInfo { MtType = category.MTType });
            }
            return null;
        }

        /// <summary>
        /// 打开分类的编辑窗体：record 为空时添加，否则修改该记录
        /// </summary>
        public Form CreateEditor(IStructModel record)
        {
            BidFileCategory category = CurrentCategory;
            IModel model = CurrentModel;
            string fileType = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetRootImportFileFilter();
            string imagePath = Path.Combine(libraryPath, category.FilePath, "Images");
            // 分类的附件目录，编辑窗体把附件拷入其中
            Directory.CreateDirectory(imagePath);
            string orgName = BidLibraryConsts.OrganizationName;
            switch (category.FrmClassName)
            {
                case "WELRITEC.BidLibrary.View.FrmDealPerformance":
                    return record == null
                        ? new FrmDealPerformance(category.FilePath, fileType, (PerformanceModelBase)model, orgName)
                        : new FrmDealPerformance(category.FilePath, fileType, (PerformanceModelBase)model, imagePath, (Performance)record);
                case "WELRITEC.BidLibrary.View.FrmDealProjectLeader":
                    return record == null
                        ? new FrmDealProjectLeader(category.FilePath, fileType, model.FormInfos, model, orgName)
                        : new FrmDealProjectLeader(category.FilePath, fileType, imagePath, model.FormInfos, model, (ProjectLeader)record);
                case "WELRITEC.BidLibrary.View.FrmDealFinaceV2":
                    return record == null
                        ? new FrmDealFinaceV2(model, category.FilePath, fileType, orgName, model.FormInfos)
                        : new FrmDealFinaceV2(model, category.FilePath, fileType, imagePath, (Finance)record, model.FormInfos);
                case "WELRITEC.BidLibrary.View.FrmCloudDealQualification":
                    List<TConfigEditForm> editForms = (BidLibraryConsts.EditForms ?? new List<TConfigEditForm>()).FindAll(c => c.TypeCode == category.Type);
                    return record == null
                        ? new FrmCloudDealQualification(category.FilePath, fileType, editForms, orgName)
                        : new FrmCloudDealQualification(category.FilePath, fileType, imagePath, editForms, (Qualification)record);
                case "WELRITEC.BidLibrary.View.FrmDealBusinessLicense":
                    if (record != null)
                        return new FrmEditorBusinessLicense(((BusinessLicense)record).Id, fileType);
                    // 添加窗体在有人接收时才把营业执照存入库中
                    FrmAddBusinessLicense add = new FrmAddBusinessLicense(fileType);
                    add.EventGetBusinessLicense += license => { };
                    return add;
                case "WELRITEC.BidLibrary.View.FrmDealBidderInfo":
                    return record == null
                        ? new FrmDealBidderInfo(category.FilePath, fileType, model)
                        : new FrmDealBidderInfo(category.FilePath, fileType, imagePath, model, (BidderBasicInfo)record);
            }
            return null;
        }

        private void OpenEditor(IStructModel record)
        {
            if (CurrentCategory == null) return;
            using (Form editor = CreateEditor(record))
            {
                if (editor != null && editor.ShowDialog(this) == DialogResult.OK)
                {
                    LoadRecords();
                }
            }
        }
    }
}

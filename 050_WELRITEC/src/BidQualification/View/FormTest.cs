/*
 * Builds a qualification model and its business-logic object by reflection for a hard-wired
 * qualification kind, then loads that model's data. The type name is formed from a prefix plus
 * "Model" or "BLL", looked up in the assembly holding the base type. The model's form settings
 * come from an XML file named by the model itself. A work folder is then assigned, and
 * LoadDataSource runs last. The button runs the construction-performance path through InitParam.
 */
using WELRITEC.BidLibrary;
using WELRITEC.BidQualificationService.View;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.StructModel;
using System;
using System.Windows.Forms;

namespace WELRITEC.BidQualification.View
{
    public partial class FormTest : Form
    {
        IModel model;

        IBLL bll;
        public FormTest()
        {
            InitializeComponent();
        }

        private void InitParam()
        {
            string temp = "EQ_Construction";
            Type parType = typeof(PerformanceModelBase);
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(parType);
            // With temp "EQ_Construction", this gives "<namespace of
            // PerformanceModelBase>.EQ_ConstructionModel", which CreateInstance matches ignoring
            // case.
            string baseClassName = parType.Namespace + "." + temp + "Model";
            model = (PerformanceModelBase)assembly.CreateInstance(baseClassName, true);
            // The model must exist first, since the config file path is BidQuaFormConfigPath
            // joined with its QuaSignName folder and ConfigXmlName.
            model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(System.IO.Path.Combine(QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));
            model.workPath = @"D:\samplefile\bidder1_d4a3c27547a5d7ce977f4f4594540ae0\Project\3149844be3ce40ccb2e768e1c28fa678\905536f6032c497b842b8f53d15a3aba\1b9f2b3af15b460d92558224cfc45dcc\EBB";
            // Here the BLL is built directly around the model instead of by reflection.
            bll = new BidQualificationService.View.EQ_PerformanceBLL((PerformanceModelBase)model);
            bll.LoadDataSource<QualificationModels.StructBaseModel.Performance>(true);
        }


        private void InitFinance()
        {

        }

        private void InitBidderBasicInfo()
        {
            string temp = "EQ_BidderBasicInfo";
            Type parType = typeof(IModel);
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(parType);
            string baseClassName = parType.Namespace + "." + temp + "Model";

            model = (IModel)assembly.CreateInstance(baseClassName, true);
            model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(System.IO.Path.Combine(QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));
            Type parTypeBLL = typeof(IBLL);
            System.Reflection.Assembly assemblyBLL = System.Reflection.Assembly.GetAssembly(parTypeBLL);
            string baseClassNameBLL = parTypeBLL.Namespace + "." + temp + "BLL";
            // The args array selects the BLL constructor that takes the model, and the name
            // resolves to "<IBLL namespace>.EQ_BidderBasicInfoBLL".
            bll = (IBLL)assemblyBLL.CreateInstance(baseClassNameBLL, true, System.Reflection.BindingFlags.Default, null, new object[] { model }, null, null);

            // The work folder is set after the BLL is built but before LoadDataSource reads data.
            model.workPath = @"D:\samplefile\agent_d4a3c27547a5d7ce977f4f4594540ae0\Project\f486b76b4b8d43bea255662bafeeaa9e\8ca78ce880e74141a48eee4c5ff27b78\4b4d2513027f494cb97a4f5b4db459bd\EBB";
            bll.LoadDataSource<QualificationModels.StructBaseModel.BidderBasicInfo>(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            InitParam();

        }
    }
}

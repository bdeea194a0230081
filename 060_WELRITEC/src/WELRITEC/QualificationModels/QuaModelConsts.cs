using System.IO;

namespace WELRITEC.QualificationModels
{
    /// <summary>
    /// 资质模型常量
    /// </summary>
    public static class QuaModelConsts
    {
        /// <summary>
        /// 资质表单配置目录：程序目录下 Template\BidLibrary\Qualifications
        /// </summary>
        public static string BidQuaFormConfigPath
        {
            get { return Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), "Template", "BidLibrary", "Qualifications"); }
        }
    }
}

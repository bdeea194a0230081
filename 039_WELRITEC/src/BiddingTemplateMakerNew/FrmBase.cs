namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// 评标办法章节：130 的评标指标编辑，以章节所在的模板目录打开；SaveFormData 保存指标
    /// </summary>
    public class FrmBase : StructuralIndicators.FrmMain
    {
        public FrmBase(string editPath, string fileId)
            : base(new StructuralIndicators.Model.StructuralIndicatorsVto
            {
                filePath = editPath,
                factorTemplatePath = Consts.FactorTemplatesPath,
                packNameConstValue = Consts.PackNameConstValue,
                isPack = false,
                fileId = fileId,
                isPrequalification = Consts.IsPrequalification,
                isShowEvlPoint = Consts.IsShowPoint
            })
        {
        }

        public void SaveFormData()
        {
            SaveData();
        }
    }
}

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 定档规则：档位名称，单项（档）得分与评分因素得分的上下限，以及各限值是否包含（≥/≤）。
    /// Written from 130's FrmFixedFile (no part declares it); stored as JSON in the factor.
    /// </summary>
    public class FixedRule
    {
        public string Name { get; set; }

        public string ItemMinScore { get; set; }

        public string ItemMaxScore { get; set; }

        public bool IncludeMin { get; set; }

        public bool IncludeMax { get; set; }

        public string FactorMinScore { get; set; }

        public string FactorMaxScore { get; set; }

        public bool IncludeFactorMinScore { get; set; }

        public bool IncludeFactorMaxScore { get; set; }
    }
}
